/*
 * Turns one argument expression into a result by ordered rule matching, with four rules held in
 * one closure class and chosen in apply by closureid. Each rule binds its single argument under a
 * rule symbol, then tries matchers in a fixed order; the first whose result is not
 * KStream.theEmptyStream selects a fixed output built through IdKeywordSymbol or DotKeywordSymbol.
 * If none fits, rules 3 and 0 test whether the value is a constant or an enum element, and rules 2
 * and 1 hand the argument to ArrowResSymbol. Deferred steps go through promise and function
 * objects whose integer label call maps back to a method.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq 
{
    using Kablok.Runtime;
    using System;

    /// <summary>
    /// A single closure class carries four rules: closureid, fixed at construction and kept by
    /// getcopy, decides which bind-and-evaluate pair apply runs. The same object is also the
    /// DelayedCallInterface target for every GenericPromise and GenericInternalFunction it creates,
    /// so the labels 0 to 6 passed to those constructors must stay in step with the switch in call.
    /// </summary>
    [Serializable]
    public class SpecialFormClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Rule 3's argument binder. It succeeds only for a list of exactly one element and returns
        /// a frame binding that element; any other shape yields KStream.theEmptyStream, which apply
        /// reads as a failed match. The env and globals parameters are not used here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
            // Starting from a fresh PairFrame.nil means the returned frame carries only the
            // binding added below, nothing taken from env.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
            // The test reads as: exp is not Compound.nil and its cdr is Compound.nil. For (x) the
            // cdr is nil, so x is bound; for (x y) the cdr is (y), so the else branch runs; for an
            // empty list exp is Compound.nil and the short-circuit || takes the else branch before
            // cdr is read.
            if (!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
            { 
                // The first element is stored under OrientationExpSymbol; EvaluateBranches,
                // ResolveBranchChoice and BindBranchOutcome all read it back by that symbol once
                // apply has adjoined this frame to env.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.OrientationExpSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)); 
                // The frame itself is returned as the Flowable result, so apply can compare it by
                // reference with KStream.theEmptyStream and then adjoin its head.
                return cframe;
            }
            else
            {
                // The shared empty-stream instance marks an arity mismatch; apply tests identity
                // against this exact object, so a different empty value would not be taken as
                // failure.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            }
        }
        /// <summary>
        /// Entry point apply uses for rule 3 once the argument frame has been adjoined; it forwards
        /// straight to EvaluateBranches with the same environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranchEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
            return EvaluateBranches(env, globals);
        }
        /// <summary>
        /// Picks an output for the bound OrientationExpSymbol value by testing four constants in
        /// order: ZeroValue gives TabAlignmentTop, OneValue TabAlignmentBottom, TwoValue
        /// TabAlignmentLeft and ThreeValue TabAlignmentRight, each wrapped in a one-element list
        /// and passed to the IdKeywordSymbol procedure. A value matching none goes to
        /// ResolveBranchChoice. Example: a value equalp to OneValue makes MatchIfKeyword return the
        /// empty stream, MatchArrowKeyword return its frame, and the call return the
        /// IdKeywordSymbol result for (TabAlignmentBottom).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
            // lookupVariable yields a Flowable; getHead takes its first element, the Sexp that
            // BindFirstOperand stored, and that value is what every matcher below compares.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(RuleSymbols.OrientationExpSymbol).getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_cexpr9 = null;
            // Each matcher gets this starting frame and returns it unchanged on success, so no
            // matcher in this method contributes bindings of its own.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the test keeps the matcher's result for the adjoin below;
            // success is judged by reference against KStream.theEmptyStream, not by content.
            if (!((object) (cframe_cexpr9 = MatchIfKeyword(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            { 
                // The matched frame is adjoined before the lookup below, so IdKeywordSymbol is
                // resolved through the same environment chain the match ran in.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                // The one-element list (TabAlignmentTop) is built on first use and stored in
                // VbConstantMappings.CompoundRule97, so later calls reuse that same object; the
                // exp argument of the called procedure is passed as null.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule97 ?? (VbConstantMappings.CompoundRule97 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.TabAlignmentTop, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (!((object) (cframe_cexpr9 = MatchArrowKeyword(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            { 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                // Same pattern for a OneValue match, caching the (TabAlignmentBottom) list in
                // CompoundRule96.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule96 ?? (VbConstantMappings.CompoundRule96 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.TabAlignmentBottom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (!((object) (cframe_cexpr9 = MatchThenKeyword(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            { 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                // Same pattern for a TwoValue match, caching (TabAlignmentLeft) in CompoundRule95.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule95 ?? (VbConstantMappings.CompoundRule95 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.TabAlignmentLeft, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (!((object) (cframe_cexpr9 = MatchElseKeyword(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            { 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                // Same pattern for a ThreeValue match, caching (TabAlignmentRight) in
                // CompoundRule94.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule94 ?? (VbConstantMappings.CompoundRule94 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.TabAlignmentRight, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else
            { 
                // No literal constant matched: a PairFrame.nil head is adjoined as in the matched
                // branches, and the value is then classified by ResolveBranchChoice instead of
                // being mapped directly.
                cframe_cexpr9 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                return ResolveBranchChoice(env, globals);
            }
        }
        /// <summary>
        /// Handles a value that is not one of the four literal constants. It stores the results of
        /// IsConstSymbol and IsEnumElementSymbol applied to the value under ConstPredicateSymbol
        /// and EnumPredicateSymbol, forcing each, then combines them through ContinueWhenTrue
        /// (label 6). A non-FALSE combined head leads to BindBranchOutcome; otherwise the result is
        /// ForceTypeSymbol applied to the TypeSymbol result for (TabOrientationConstants) paired
        /// with the value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBranchChoice(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)  env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol).apply( env.lookupVariable(RuleSymbols.OrientationExpSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,  globals))).forceAllSolutions();
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)  env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply( env.lookupVariable(RuleSymbols.OrientationExpSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,  globals))).forceAllSolutions();
                
                // Both predicates must be defined before this line: the flatmap reads
                // ConstPredicateSymbol now, and ContinueWhenTrue looks up EnumPredicateSymbol
                // through the same env when a constant result is FALSE. Only the head of the
                // flatmapped stream is compared with Globals.FALSE, by reference. If
                // IsConstSymbol's result is FALSE and IsEnumElementSymbol's is not, the head is
                // non-FALSE and BindBranchOutcome runs; if both are FALSE, the ForceTypeSymbol
                // branch runs.
                return ((object) env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 6, new object[]{env, globals})).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? BindBranchOutcome(env, globals): 
 env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply( env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule93 ?? (VbConstantMappings.CompoundRule93 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.TabOrientationConstants, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons( env.lookupVariable(RuleSymbols.OrientationExpSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Label 6 continuation for each element of the ConstPredicateSymbol stream. A non-FALSE
        /// element is passed on as the result; a FALSE element defers to the enum test by
        /// flatmapping EnumPredicateSymbol through label 5. A symbolic element throws
        /// UnknownErrorException, so a predicate that cannot be reduced to a constant aborts the
        /// rule instead of choosing a branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWhenTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
            if (arg.symbolicP ())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // Globals.FALSE is compared by reference, so only that shared instance counts as
            // false; every other non-symbolic value takes the else branch.
            if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // Falls back to the enum test; env and globals ride in the two-slot state array
                // that call unpacks for label 5.
                return env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5, new object[]{env, globals})); 
            }
            else
            {
                // arg itself becomes this step's contribution to the flatmapped stream, and its
                // non-FALSE value is what ResolveBranchChoice sees at the head.
                return arg; 
            }
        }
        /// <summary>
        /// Label 5 continuation for each element of the EnumPredicateSymbol stream, reached only
        /// after a constant result came back FALSE. It rejects symbolic elements the same way as
        /// ContinueWhenTrue and otherwise yields a value that keeps FALSE as FALSE and passes
        /// anything else through.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWhenTrueConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
            // The symbolic check runs first, so a symbolic enum result throws before the FALSE
            // comparison is made.
            if (arg.symbolicP ())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // A FALSE element keeps the combined answer FALSE, which sends ResolveBranchChoice
                // to its ForceTypeSymbol branch.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
            }
            else 
            {
                return arg; 
            }
        }
        /// <summary>
        /// Runs once the combined predicate test came back non-FALSE. It stores under
        /// ConstValueSymbol either GetValueFromEnumMemberSymbol of the value, when
        /// ConstPredicateSymbol's head is FALSE and so the enum test supplied the success, or
        /// GetConstValueSymbol of the value otherwise, forces that result, and returns
        /// GetTabAlignmentSymbol applied to the stored value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranchOutcome(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)  env.defineVariable(RuleSymbols.ConstValueSymbol, ((object) env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? 
 env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply( env.lookupVariable(RuleSymbols.OrientationExpSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,  globals): 
 env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply( env.lookupVariable(RuleSymbols.OrientationExpSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,  globals))).forceAllSolutions();
                
                // ConstValueSymbol is read back from env rather than reused from the expression
                // above, so the defineVariable and forceAllSolutions step has to finish first.
                return  env.lookupVariable(RuleSymbols.GetTabAlignmentSymbol).apply( env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Succeeds when the value is equalp to VbConstantMappings.ThreeValue, returning the
        /// incoming frame unchanged; otherwise it returns KStream.theEmptyStream. env and globals
        /// are unused.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchElseKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The match itself uses equalp on the Sexp, while the caller judges the returned
            // result by reference identity with the empty stream.
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ThreeValue)) 
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test against TwoValue; EvaluateBranches maps a match to TabAlignmentLeft.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchThenKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.TwoValue)) 
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test against OneValue, which EvaluateBranches maps to TabAlignmentBottom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArrowKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.OneValue)) 
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test against ZeroValue; as the first matcher EvaluateBranches tries, a match maps
        /// to TabAlignmentTop.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchIfKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ZeroValue)) 
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Rule 2's argument binder, with the same one-element check as BindFirstOperand, but the
        /// element is bound under ParamSymbol, which EvaluateClauses reads. A list of any other
        /// length, including the empty list, returns KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPredicateArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
            if (!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
            { 
                // ParamSymbol is also the symbol BindCondOperand binds for rule 1; each apply call
                // adjoins its own frame, so the two rules read the name from different
                // environments.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ParamSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)); 
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            }
        }
        /// <summary>
        /// Rule 2 entry, called by apply after the ParamSymbol frame is adjoined; it forwards to
        /// EvaluateClauses.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClausesEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
            return EvaluateClauses(env, globals);
        }
        /// <summary>
        /// Maps the ParamSymbol value through nine clause matchers tried from tenth down to second,
        /// each requiring the IdSymbol functor check with exactly one argument equal to a given
        /// constant. A tenth-clause match (AdXactUnspecified) or no match returns ArrowResSymbol
        /// applied to the value; the rest return IdKeywordSymbol applied to a cached list: second
        /// and third give Serializable, fourth RepeatableRead, fifth and sixth ReadCommited,
        /// seventh and eighth ReadUncommited, ninth Chaos.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
            // The head of the ParamSymbol binding is the single argument BindPredicateArgument
            // stored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(RuleSymbols.ParamSymbol).getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_cexpr9 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The tenth clause is tried first; a value of the form id(AdXactUnspecified) is not
            // rewritten but handed to ArrowResSymbol, the same treatment as an unmatched value.
            if (!((object) (cframe_cexpr9 = MatchTenthClause(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            { 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                // The ParamSymbol stream crossCons'd onto Compound.nil forms the argument list,
                // and the exp argument is passed as null.
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply( env.lookupVariable(RuleSymbols.ParamSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (!((object) (cframe_cexpr9 = MatchNinthClause(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            { 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                // id(AdXactChaos) maps to the (Chaos) list cached in CompoundRule102.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule102 ?? (VbConstantMappings.CompoundRule102 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.Chaos, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (!((object) (cframe_cexpr9 = MatchEighthClause(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            { 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                // id(AdXactBrowse) maps to (ReadUncommited) in CompoundRule101; whichever of this
                // branch or the next runs first creates that shared list.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule101 ?? (VbConstantMappings.CompoundRule101 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ReadUncommited, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (!((object) (cframe_cexpr9 = MatchSeventhClause(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            { 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                // id(AdXactReadUncommitted) reuses CompoundRule101, giving the same output as the
                // browse clause.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule101 ?? (VbConstantMappings.CompoundRule101 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ReadUncommited, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (!((object) (cframe_cexpr9 = MatchSixthClause(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            { 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                // id(AdXactCursorStability) maps to (ReadCommited), created on first use in
                // CompoundRule100.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule100 ?? (VbConstantMappings.CompoundRule100 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ReadCommited, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (!((object) (cframe_cexpr9 = MatchFifthClause(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            { 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                // id(AdXactReadCommitted) reuses CompoundRule100, so it yields the same output as
                // the cursor stability clause.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule100 ?? (VbConstantMappings.CompoundRule100 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ReadCommited, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (!((object) (cframe_cexpr9 = MatchFourthClause(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            { 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                // id(AdXactRepeatableRead) maps to (RepeatableRead) in CompoundRule99.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule99 ?? (VbConstantMappings.CompoundRule99 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.RepeatableRead, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (!((object) (cframe_cexpr9 = MatchThirdClause(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            { 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                // id(AdXactIsolated) maps to (Serializable) in CompoundRule98, which the next
                // clause shares.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule98 ?? (VbConstantMappings.CompoundRule98 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.Serializable, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if (!((object) (cframe_cexpr9 = MatchSecondClause(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            { 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                // id(AdXactSerializable) reuses CompoundRule98; as the last clause tried, it runs
                // only when all eight before it returned the empty stream.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule98 ?? (VbConstantMappings.CompoundRule98 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.Serializable, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else
            { 
                // Nothing matched: the value, whatever its shape, goes to ArrowResSymbol after a
                // PairFrame.nil head is adjoined, exactly as in the tenth-clause branch.
                cframe_cexpr9 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply( env.lookupVariable(RuleSymbols.ParamSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }
        /// <summary>
        /// All nine clause matchers share this shape: WfeHelper.wfeFunctorCheckExpression is given
        /// the value and IdSymbol; a null result means no match and yields KStream.theEmptyStream,
        /// while a non-null result is treated as a Compound and its cdr, the argument list, goes to
        /// a tail check for one specific constant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is reassigned to the helper's result, so the cdr below is taken from what the
            // helper returned, not from the original value.
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                // The cast to Compound relies on a non-null helper result being a compound; the
                // frame is passed through unchanged.
                return CheckClauseTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for an argument list of exactly one element equalp to AdXactSerializable,
        /// returning cframe. Example: (AdXactSerializable) has a nil cdr and a matching car, so it
        /// passes; (AdXactSerializable x) fails the cdr test; Compound.nil fails the first test and
        /// car is never read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Short-circuit order matters: exp is compared with Compound.nil before exp.cdr and
            // exp.car are read, and the equality test runs only when the list has exactly one
            // element.
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AdXactSerializable))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Third clause: the same functor check, then CheckThirdClauseTail for AdXactIsolated.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckThirdClauseTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (AdXactIsolated); any other list, including an empty one, returns the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AdXactIsolated))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Fourth clause: functor check followed by the AdXactRepeatableRead tail test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckFourthClauseTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (AdXactRepeatableRead), by the same one-element rule as CheckClauseTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourthClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AdXactRepeatableRead))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Fifth clause: functor check then the AdXactReadCommitted tail test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckFifthClauseTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (AdXactReadCommitted).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFifthClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AdXactReadCommitted))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Sixth clause: functor check then the AdXactCursorStability tail test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckSixthClauseTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (AdXactCursorStability); EvaluateClauses maps a match to the same output
        /// as the fifth clause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSixthClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AdXactCursorStability))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Seventh clause: functor check then the AdXactReadUncommitted tail test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckSeventhClauseTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (AdXactReadUncommitted).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSeventhClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AdXactReadUncommitted))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Eighth clause: functor check then the AdXactBrowse tail test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckEighthClauseTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (AdXactBrowse); EvaluateClauses maps it to the same list as the seventh
        /// clause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEighthClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AdXactBrowse))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Ninth clause: functor check then the AdXactChaos tail test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNinthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckNinthClauseTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (AdXactChaos).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNinthClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AdXactChaos))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Tenth clause: functor check then the AdXactUnspecified tail test; EvaluateClauses tries
        /// it before all others.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTenthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckTenthClauseTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (AdXactUnspecified); a match leads to the same ArrowResSymbol call as
        /// the no-match case.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTenthClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AdXactUnspecified))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule 1's argument binder, the same shape as BindPredicateArgument: exactly one element
        /// is bound under ParamSymbol, and any other list returns KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
            if (!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
            { 
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ParamSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)); 
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            }
        }
        /// <summary>
        /// Rule 1 entry called by apply after adjoining the frame; forwards to EvaluateCase.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCaseEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
            return EvaluateCase(env, globals);
        }
        /// <summary>
        /// Maps the ParamSymbol value through five matchers tried from fifteenth down to eleventh,
        /// each requiring the IdSymbol functor check and a single argument equal to an AdProp
        /// constant. id(AdPropNotSupported) and unmatched values go to ArrowResSymbol unchanged;
        /// id(AdPropRequired) gives Required, id(AdPropOptional) Optional, id(AdPropRead) Read and
        /// id(AdPropWrite) Write, each as IdKeywordSymbol applied to a one-element list cached in
        /// CompoundRule106 down to CompoundRule103.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(RuleSymbols.ParamSymbol).getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_cexpr9 = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // The fifteenth clause runs first, so id(AdPropNotSupported) reaches
                // ArrowResSymbol before any rewriting clause is tried.
                if (!((object) (cframe_cexpr9 = MatchFifteenthClause(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
                { 
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                    // Same ArrowResSymbol call as the fallback at the end of the method, passing
                    // the bound value as the only argument.
                    return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply( env.lookupVariable(RuleSymbols.ParamSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                }
                else if (!((object) (cframe_cexpr9 = MatchFourteenthClause(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
                { 
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                    // (Required) is created on first use and kept in CompoundRule106.
                    return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule106 ?? (VbConstantMappings.CompoundRule106 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.Required, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                }
                else if (!((object) (cframe_cexpr9 = MatchThirteenthClause(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
                { 
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                    // (Optional) is cached in CompoundRule105.
                    return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule105 ?? (VbConstantMappings.CompoundRule105 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.Optional, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                }
                else if (!((object) (cframe_cexpr9 = MatchTwelfthClause(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
                { 
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                    // (Read) is cached in CompoundRule104.
                    return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule104 ?? (VbConstantMappings.CompoundRule104 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.Read, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                }
                else if (!((object) (cframe_cexpr9 = MatchEleventhClause(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
                { 
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                    // (Write) is cached in CompoundRule103; this is the last matcher tried.
                    return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule103 ?? (VbConstantMappings.CompoundRule103 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.Write, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                }
                else
                { 
                    // No clause matched: a PairFrame.nil head is adjoined as in the matched
                    // branches and the value goes to ArrowResSymbol untouched.
                    cframe_cexpr9 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                    return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply( env.lookupVariable(RuleSymbols.ParamSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                }
        }
        /// <summary>
        /// Eleventh clause: functor check with IdSymbol, then CheckEleventhTail on the argument
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEleventhClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckEleventhTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (AdPropWrite); the nil check precedes any read of cdr or car.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEleventhTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AdPropWrite))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Twelfth clause: functor check then the AdPropRead tail test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwelfthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckTwelfthTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (AdPropRead).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTwelfthTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AdPropRead))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Thirteenth clause: functor check then the AdPropOptional tail test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirteenthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckThirteenthTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (AdPropOptional).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirteenthTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AdPropOptional))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Fourteenth clause: functor check then the AdPropRequired tail test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourteenthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckFourteenthTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (AdPropRequired).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourteenthTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AdPropRequired))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Fifteenth clause: functor check then the AdPropNotSupported tail test; EvaluateCase
        /// tries it first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifteenthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckFifteenthTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (AdPropNotSupported).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFifteenthTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AdPropNotSupported))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Rule 0's argument binder: the same one-element rule as the other binders, binding the
        /// element under StateSymbol for EvaluateLet and the methods it falls back to.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLetOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
            if (!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
            { 
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.StateSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)); 
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            }
        }
        /// <summary>
        /// Rule 0 entry called by apply; forwards to EvaluateLet.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLetEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
            return EvaluateLet(env, globals);
        }
        /// <summary>
        /// Chooses a dotted path for the StateSymbol value. Three combined matchers run in order:
        /// EvaluateOrPromise accepts ZeroValue or id(VbNormal), EvaluateDisjunction accepts
        /// OneValue or id(VbMinimized), and AmbInterleaveChoice accepts TwoValue or
        /// id(VbMaximized). They produce RootNamespace.WindowsForms.FormWindowState.Normal,
        /// .Minimized and .Maximized respectively, built as nested DotKeywordSymbol applications;
        /// any other value goes to ResolveAmbAlternatives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(RuleSymbols.StateSymbol).getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_cexpr9 = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // EvaluateOrPromise interleaves the literal ZeroValue test with a deferred
                // id(VbNormal) test; the branch is taken unless the combined stream is the
                // KStream.theEmptyStream instance itself.
                if (!((object) (cframe_cexpr9 = EvaluateOrPromise(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
                { 
                    // getHead takes the first element of the combined stream as the frame to
                    // adjoin.
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                    // The path is built right-nested: DotKeywordSymbol gets the IdKeywordSymbol
                    // result for (RootNamespace) and a list holding a further dot of
                    // (WindowsForms) with a dot of (FormWindowState) and (Normal). Each inner list
                    // is formed by crossCons onto Compound.nil, and CompoundRule237, 236, 110 and
                    // 208 cache the one-element lists.
                    return env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                        env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.RootNamespace, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                        env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                            env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.WindowsForms, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                            env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                                env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule110 ?? (VbConstantMappings.CompoundRule110 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.FormWindowState, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                                env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule208 ?? (VbConstantMappings.CompoundRule208 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.Normal, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                }
                else if (!((object) (cframe_cexpr9 = EvaluateDisjunction(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
                { 
                    // Same adjoin of the first element from EvaluateDisjunction's combined stream.
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                    // Same nested path as the first branch, ending in the (Minimized) list cached
                    // in CompoundRule109; the other three lists are the shared CompoundRule237,
                    // 236 and 110.
                    return env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                        env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.RootNamespace, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                        env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                            env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.WindowsForms, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                            env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                                env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule110 ?? (VbConstantMappings.CompoundRule110 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.FormWindowState, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                                env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule109 ?? (VbConstantMappings.CompoundRule109 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.Minimized, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                }
                else if (!((object) (cframe_cexpr9 = AmbInterleaveChoice(_exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
                { 
                    // Same adjoin for the AmbInterleaveChoice stream.
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                    // Same nested path again, ending in the (Maximized) list cached in
                    // CompoundRule108.
                    return env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                        env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.RootNamespace, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                        env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                            env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.WindowsForms, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                            env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
                                env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule110 ?? (VbConstantMappings.CompoundRule110 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.FormWindowState, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                                env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule108 ?? (VbConstantMappings.CompoundRule108 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.Maximized, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                }
                else
                { 
                    // No literal or id form matched; the value is then classified as a constant or
                    // enum element by ResolveAmbAlternatives.
                    cframe_cexpr9 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) cframe_cexpr9.getHead ());
                    return ResolveAmbAlternatives(env, globals);
                }
        }
        /// <summary>
        /// The same classification as ResolveBranchChoice, applied to the StateSymbol value:
        /// IsConstSymbol and IsEnumElementSymbol results are stored and forced under
        /// ConstPredicateSymbol and EnumPredicateSymbol, then ContinueAmbIfTrue (label 4) combines
        /// them. A non-FALSE head leads to SelectAmbAlternative; otherwise ForceTypeSymbol is
        /// applied to the TypeSymbol result for (FormWindowStateConstants) together with the value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAmbAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)  env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol).apply( env.lookupVariable(RuleSymbols.StateSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,  globals))).forceAllSolutions();
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)  env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply( env.lookupVariable(RuleSymbols.StateSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,  globals))).forceAllSolutions();
                
                // The predicates are defined into env, the same environment ContinueAmbIfTrue
                // receives through the state array, so its later EnumPredicateSymbol lookup finds
                // the value just stored. Example: if the first IsConstSymbol result is non-FALSE,
                // the first flatmapped element is that result and SelectAmbAlternative runs.
                return ((object) env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 4, new object[]{env, globals})).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? SelectAmbAlternative(env, globals): 
 env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply( env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule107 ?? (VbConstantMappings.CompoundRule107 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.FormWindowStateConstants, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons( env.lookupVariable(RuleSymbols.StateSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Label 4 continuation, matching ContinueWhenTrue: symbolic elements throw
        /// UnknownErrorException, a Globals.FALSE element (compared by reference) defers to the
        /// EnumPredicateSymbol stream through label 3, and any other element is returned as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAmbIfTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
            if (arg.symbolicP ())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // env and globals travel in a two-slot state array; call reads them back as
                // state[0] and state[1] for label 3.
                return env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3, new object[]{env, globals})); 
            }
            else
            {
                return arg; 
            }
        }
        /// <summary>
        /// Label 3 continuation over the enum-element results: symbolic elements throw, and any
        /// non-symbolic element is handed back so ResolveAmbAlternatives can read it as the
        /// combined answer.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AmbFalseConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
            if (arg.symbolicP ())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // A FALSE enum result after a FALSE constant result makes ResolveAmbAlternatives fall
            // back to ForceTypeSymbol.
            if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
            }
            else 
            {
                return arg; 
            }
        }
        /// <summary>
        /// Stores under ConstValueSymbol the enum member's value when ConstPredicateSymbol's head
        /// is FALSE, or the constant's value otherwise, and forces it. If IntegerPredicateSymbol of
        /// that value is non-FALSE, GetWindowsStateSymbol maps it to the result; otherwise the
        /// original StateSymbol value goes to ForceTypeSymbol with the (FormWindowStateConstants)
        /// type, the same fallback ResolveAmbAlternatives uses.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectAmbAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
        {
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)  env.defineVariable(RuleSymbols.ConstValueSymbol, ((object) env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? 
 env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply( env.lookupVariable(RuleSymbols.StateSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,  globals): 
 env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply( env.lookupVariable(RuleSymbols.StateSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,  globals))).forceAllSolutions();
                
                // This integer check has no counterpart in BindBranchOutcome, which passes its
                // value to GetTabAlignmentSymbol directly. Only the head of the predicate result
                // is compared with Globals.FALSE, by reference.
                return ((object) env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply( env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?
 env.lookupVariable(RuleSymbols.GetWindowsStateSymbol).apply( env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals):
 env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply( env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule107 ?? (VbConstantMappings.CompoundRule107 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.FormWindowStateConstants, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons( env.lookupVariable(RuleSymbols.StateSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Combines two ways of matching: the literal TwoValue test runs now, and the
        /// id(VbMaximized) test is wrapped in a GenericPromise with label 2, which call later
        /// routes to EvaluateAmbChoice. interleave joins the two result streams.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AmbInterleaveChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Evaluated eagerly, before the promise is created.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchAmbKeyword(exp, cframe, env, globals);
            // The four captured values are unpacked by position in call, so their order (exp,
            // cframe, env, globals) must match the casts for label 2 there.
            object[] state = new object[] { exp, cframe, env, globals };
            return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, state));
        }
        /// <summary>
        /// Label 2 target; forwards the captured values to CheckAmbChoiceTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return CheckAmbChoiceTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Literal test: succeeds when the value is equalp to TwoValue, the same constant
        /// MatchThenKeyword tests in rule 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmbKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.TwoValue)) 
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Runs the IdSymbol functor check; a non-null result's argument list goes to CheckAmbTail,
        /// and a null result gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAmbChoiceTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckAmbTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (VbMaximized), by the one-element rule used for every tail check here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAmbTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.VbMaximized))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same pairing for the minimized case: OneValue is tested now and the id(VbMinimized) test
        /// is deferred behind a GenericPromise with label 1, which call sends to
        /// EvaluateDisjunctionEntry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchOrKeyword(exp, cframe, env, globals);
            // State order must match the casts for label 1 in call.
            object[] state = new object[] { exp, cframe, env, globals };
            return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, state));
        }
        /// <summary>
        /// Label 1 target; forwards to CheckOrArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunctionEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return CheckOrArgs(exp, cframe, env, globals);
        }
        /// <summary>
        /// Literal test against OneValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.OneValue)) 
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// IdSymbol functor check; the argument list of a non-null result is checked by
        /// CheckOrTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOrArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckOrTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (VbMinimized).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOrTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.VbMinimized))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same pairing for the normal case: ZeroValue is tested now, and the id(VbNormal) test
        /// waits behind a GenericPromise with label 0, which call routes to EvaluateOrEntry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchOrLeadKeyword(exp, cframe, env, globals);
            object[] state = new object[] { exp, cframe, env, globals };
            return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, state));
        }
        /// <summary>
        /// Label 0 target; forwards to CheckOrLead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return CheckOrLead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Literal test against ZeroValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrLeadKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ZeroValue)) 
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// IdSymbol functor check, then CheckOrLeadTail on the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOrLead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return CheckOrLeadTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly (VbNormal).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOrLeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object) exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.VbNormal))) 
            { 
                return cframe; 
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Dispatch point for the deferred objects created above. Labels 0 to 2 come from
        /// GenericPromise and unpack four state slots (exp, frame, environment, globals), ignoring
        /// arg; labels 3 to 6 come from GenericInternalFunction, take the element being mapped as
        /// arg and unpack two slots (environment, globals). A label outside 0 to 6 leaves result
        /// null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // Label 6 is created by ResolveBranchChoice over the constant test.
                case 6:
                    result = ContinueWhenTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                // Label 5 is created by ContinueWhenTrue over the enum test.
                case 5:
                    result = ContinueWhenTrueConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                // Label 4 is created by ResolveAmbAlternatives.
                case 4:
                    result = ContinueAmbIfTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                // Label 3 is created by ContinueAmbIfTrue.
                case 3:
                    result = AmbFalseConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                // Label 2 resumes AmbInterleaveChoice's deferred id(VbMaximized) test.
                case 2:
                    result = EvaluateAmbChoice((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // Label 1 resumes EvaluateDisjunction's deferred id(VbMinimized) test.
                case 1:
                    result = EvaluateDisjunctionEntry((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // Label 0 resumes EvaluateOrPromise's deferred id(VbNormal) test.
                case 0:
                    result = EvaluateOrEntry((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects the rule apply runs: 3 runs BindFirstOperand and EvaluateBranches, 2
        /// BindPredicateArgument and EvaluateClauses, 1 BindCondOperand and EvaluateCase, 0
        /// BindLetOperand and EvaluateLet. The field is public and writable, so changing it after
        /// construction switches the rule.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only cid and the environment handed to the
        /// ClosureAtom base are kept, and apply later reads that base env.
        /// </summary>
        public SpecialFormClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by closureid: the matching binder turns args into a frame, and only
        /// if that is not KStream.theEmptyStream is the frame's head adjoined to the closure's env
        /// and the rule's entry method called. When binding fails, the result depends on exp:
        /// CallXOperatorSymbol yields the empty stream, any other SymbolAtom is returned as the
        /// result, and anything else throws OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Left null when closureid is not 0 to 3, so the failure test below is skipped and
            // apply returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            switch (closureid)
            {
                case 3:
                    cframe = BindFirstOperand(args, env, globals);
                    if ((object)cframe != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // apply has no environment parameter; the adjoin is on the closure's own
                        // env, captured at construction or by getcopy.
                        result = EvaluateBranchEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cframe.getHead()), globals);
                    }
                    break;
                case 2:
                    cframe = BindPredicateArgument(args, env, globals);
                    if ((object)cframe != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateClausesEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cframe.getHead()), globals);
                    }
                    break;
                case 1:
                    cframe = BindCondOperand(args, env, globals);
                    if ((object)cframe != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateCaseEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cframe.getHead()), globals);
                    }
                    break;
                case 0:
                    cframe = BindLetOperand(args, env, globals);
                    if ((object)cframe != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateLetEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cframe.getHead()), globals);
                    }
                    break;
            }
            // Reference test: only the binder's KStream.theEmptyStream counts as failure. Example:
            // args (a b) fails the one-element rule, and with exp being a SymbolAtom other than
            // CallXOperatorSymbol that symbol comes back as the result.
            if ((object)cframe == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Checked before the SymbolAtom test, so this symbol gives an empty result
                // whatever its type.
                if ((object)exp == (object)RuleSymbols.CallXOperatorSymbol)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // The unreduced symbol is returned in place of a rewritten result.
                    result = exp;
                }
                else
                {
                    // Any exp that is neither CallXOperatorSymbol nor a SymbolAtom ends evaluation
                    // with this exception, carrying exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Makes a closure for the same rule bound to a different environment; closureid is copied
        /// and globals is passed as null, which the constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SpecialFormClosure2(closureid, env, null);
        }
    }
}
