/*
 * Matches Visual Basic constant expressions written as s-expressions and maps border-style values
 * to keyword compounds. Each Match method returns the incoming frame on success or the shared
 * empty stream on failure. Multi-part patterns match the list head first, then flatmap each
 * resulting frame into an indexed continuation that carries the list tail, env and globals.
 * MapBorderStyleValue tries two border patterns in order and, if neither matches, falls back to a
 * const/enum lookup. That lookup defines environment variables which MapConstantValue later reads,
 * so the definitions must happen first.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;

    public partial class StreamClosure : ClosureAtom {
        /// <summary>
        /// For a non-empty list, the head must be an id naming MsComCtlLib. Each frame that match
        /// yields is passed to continuation 47 together with the unmatched tail, env and globals.
        /// An empty list gives the empty stream without matching anything.
        /// </summary>
        public Flowable MatchMsComCtlLibArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable frame = this.MatchMsComCtlLibIdentifier(exp.car, cframe, env, globals);
                StreamClosure closure = this;
                int callIndex = 47;
                object[] arguments = new object[] { exp.cdr, env, globals };
                return frame.flatmap((InternalFunction)(new GenericInternalFunction(closure, callIndex, arguments)));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Succeeds only for a list of exactly one element. For example, (x) delegates x to
        /// MatchLvwAutomaticIdentifier, while () and (x y) both give the empty stream.
        /// </summary>
        public Flowable MatchSingleLvwAutomaticIdentifier(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return (this.MatchLvwAutomaticIdentifier(exp.car, cframe, env, globals));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression gives non-null only when exp has the id functor. Its result
        /// replaces exp and is treated as a Compound whose cdr holds the functor's arguments.
        /// </summary>
        public Flowable MatchLvwAutomaticIdentifier(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return (this.MatchLvwAutomaticArgument(((Compound)exp).cdr, cframe, env, globals));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Passes the frame through unchanged, adding no bindings, only when the argument list has
        /// one element that is equalp to LvwAutomatic. Any other length or value fails.
        /// </summary>
        public Flowable MatchLvwAutomaticArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil) || !(exp.car.equalp(VbConstantMappings.LvwAutomatic)))) {
                return (cframe);
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Same shape as MatchLvwAutomaticIdentifier, but the id's arguments are tested against
        /// MsComCtlLib.
        /// </summary>
        public Flowable MatchMsComCtlLibIdentifier(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return (this.MatchMsComCtlLibArgument(((Compound)exp).cdr, cframe, env, globals));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Accepts exactly one argument equalp to MsComCtlLib; on success the frame is returned
        /// untouched.
        /// </summary>
        public Flowable MatchMsComCtlLibArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil) || !(exp.car.equalp(VbConstantMappings.MsComCtlLib)))) {
                return (cframe);
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Uses the same id-functor check as MatchLvwAutomaticIdentifier, routing to the second
        /// LvwAutomatic argument test.
        /// </summary>
        public Flowable MatchLvwAutomaticIdentifier2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return (this.MatchLvwAutomaticArgument2(((Compound)exp).cdr, cframe, env, globals));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Same exact single-argument test against LvwAutomatic as MatchLvwAutomaticArgument.
        /// </summary>
        public Flowable MatchLvwAutomaticArgument2(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil) || !(exp.car.equalp(VbConstantMappings.LvwAutomatic)))) {
                return (cframe);
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Builds a new frame from PairFrame.nil, so no earlier bindings are carried along. In it,
        /// ValueSymbol is bound to the sole list element cast to Flowable. Lists that are empty or
        /// longer than one give the empty stream.
        /// </summary>
        public Flowable BindValue(Compound exp, Environment env, Globals globals) {
            Frame bindings = PairFrame.nil;
            if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
                bindings = bindings.addBinding(new Binding(RuleSymbols.ValueSymbol, ((Flowable)(exp.car))));
                return (bindings);
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Adds nothing beyond forwarding to MapBorderStyleValue.
        /// </summary>
        public Flowable MapBorderStyle(Environment env, Globals globals) {
            return (this.MapBorderStyleValue(env, globals));
        }
        
        /// <summary>
        /// Reads the first element of the stream bound to ValueSymbol and tests it against two
        /// patterns in a fixed order: the first success decides the result. Only the head frame of
        /// a successful match is adjoined to env, so later solutions of that match are ignored.
        /// </summary>
        public Flowable MapBorderStyleValue(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(RuleSymbols.ValueSymbol).getHead();
            Flowable result = null;
            Frame emptyFrame = PairFrame.nil;
            // The failure test compares by reference with KStream.theEmptyStream, so a matcher
            // must return that exact instance to count as failed.
            if (!(((result = this.InterleaveWithPromise2(head, emptyFrame, env, globals)) == KStream.theEmptyStream))) {
                env = env.adjoin(((Frame)(result.getHead())));
                // CompoundRule67 is built on first use and cached on VbConstantMappings. The
                // keyword function then receives the one-element list (BorderStyleNone).
                return (env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(((VbConstantMappings.CompoundRule67 != null) ? VbConstantMappings.CompoundRule67 : (VbConstantMappings.CompoundRule67 = new Compound(VbConstantMappings.BorderStyleNone, Compound.nil))), null, globals));
            }
            else {
                if (!(((result = this.MatchFixedBorderValue(head, emptyFrame, env, globals)) == KStream.theEmptyStream))) {
                    env = env.adjoin(((Frame)(result.getHead())));
                    // Reached only when the first pattern failed. The keyword function receives
                    // the cached one-element list holding BorderStyleFixed3D.
                    return (env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(((VbConstantMappings.CompoundRule66 != null) ? VbConstantMappings.CompoundRule66 : (VbConstantMappings.CompoundRule66 = new Compound(VbConstantMappings.BorderStyleFixed3D, Compound.nil))), null, globals));
                }
                else {
                    // Neither pattern matched, so env gets the head of the empty frame instead of
                    // any match bindings before the fallback runs.
                    result = PairFrame.nil;
                    env = env.adjoin(((Frame)(result.getHead())));
                    return (this.MapConstantFallback(env, globals));
                }
            }
        }
        
        /// <summary>
        /// Both predicate results are forced fully and stored in env before anything reads them.
        /// MapConstantValue depends on ConstPredicateSymbol being defined at this point.
        /// </summary>
        public Flowable MapConstantFallback(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            // Continuation 46 is applied to the stored const-predicate stream. If its first result
            // is not FALSE, the value goes through MapConstantValue; otherwise ForceType is
            // applied to the AppearanceConstants type and the original value.
            StreamClosure closure = this;
            int callIndex = 46;
            object[] arguments = new object[] { env, globals };
            if (env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap((InternalFunction)(new GenericInternalFunction(closure, callIndex, arguments))).getHead() != Globals.FALSE) return (this.MapConstantValue(env, globals));
            else return (env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(((VbConstantMappings.CompoundRule65 != null) ? VbConstantMappings.CompoundRule65 : (VbConstantMappings.CompoundRule65 = new Compound(VbConstantMappings.AppearanceConstants, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil)), null, globals));
        }
        
        /// <summary>
        /// Rejects a condition that is still symbolic. A non-FALSE argument is returned as is; only
        /// a FALSE argument leads to the stored enum predicate, which is flatmapped through
        /// continuation 45. Together the two branches act as an "or" of the argument and the enum
        /// result.
        /// </summary>
        public Flowable CheckEnumPredicate(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
            // The double negation means the branch runs only when arg is Globals.FALSE.
            if (!(arg != Globals.FALSE)) {
                StreamClosure closure = this;
                int callIndex = 45;
                object[] arguments = new object[] { env, globals };
                return (env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap((InternalFunction)(new GenericInternalFunction(closure, callIndex, arguments))));
            }
            else {
                return (arg);
            }
        }
        
        /// <summary>
        /// Both branches return the same object as arg, since the first branch runs only when arg
        /// is FALSE. The call therefore adds only the symbolic check.
        /// </summary>
        public Flowable CheckPredicateResult(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
            if (!(arg != Globals.FALSE)) {
                return (Globals.FALSE);
            }
            else {
                return (arg);
            }
        }
        
        /// <summary>
        /// ConstValueSymbol gets the enum-member value when the const predicate's head is FALSE,
        /// otherwise the const value. If the integer predicate holds on the stored value, it is
        /// mapped through GetMscomctllibAppearanceConstants. Otherwise ForceType is applied to the
        /// AppearanceConstants type and the raw ValueSymbol, not the derived value.
        /// </summary>
        public Flowable MapConstantValue(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(RuleSymbols.ConstValueSymbol, ((env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Globals.FALSE) ? env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), null, globals))))).forceAllSolutions();
            return (((env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? env.lookupVariable(RuleSymbols.GetMscomctllibAppearanceConstantsSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(((VbConstantMappings.CompoundRule65 != null) ? VbConstantMappings.CompoundRule65 : (VbConstantMappings.CompoundRule65 = new Compound(VbConstantMappings.AppearanceConstants, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil)), null, globals)));
        }
        
        /// <summary>
        /// Runs MatchOneValue eagerly and interleaves its result with a promise for continuation
        /// 44, built over the same exp and original frame. The other alternatives are therefore
        /// computed only when the stream is forced further.
        /// </summary>
        public Flowable MatchFixedBorderValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame fframe = cframe;
            Flowable matches = null;
            matches = this.MatchOneValue(exp, cframe, env, globals);
            StreamClosure closure = this;
            int callIndex = 44;
            object[] arguments = new object[] { exp, fframe, env, globals };
            return (matches.interleave((Forzable)(new GenericPromise(closure, callIndex, arguments))));
        }
        
        /// <summary>
        /// Like the three Try methods after it, this only passes its arguments straight through, so
        /// any behaviour change belongs in the target method.
        /// </summary>
        public Flowable TryDotBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (this.MatchDotExpression(exp, cframe, env, globals));
        }
        
        public Flowable TryTertiaryBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (this.EvalTertiaryBranch(exp, cframe, env, globals));
        }
        
        public Flowable TryQuinaryBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (this.EvalQuinaryBranch(exp, cframe, env, globals));
        }
        
        public Flowable TryOctonaryBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return (this.EvalOctonaryBranch(exp, cframe, env, globals));
        }
        
        /// <summary>
        /// Succeeds with the frame unchanged only when exp is equalp to OneValue; no bindings are
        /// made.
        /// </summary>
        public Flowable MatchOneValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(VbConstantMappings.OneValue))) {
                return (KStream.theEmptyStream);
            }
            else return (cframe);
        }
        
        /// <summary>
        /// Requires the dot functor at the top and hands its argument list to MatchDotArguments.
        /// </summary>
        public Flowable MatchDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null) {
                return (this.MatchDotArguments(((Compound)exp).cdr, cframe, env, globals));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// The first operand must itself be a dot expression, checked by MatchInnerDotExpression.
        /// Each frame it yields goes to continuation 40 with the remaining operands, so the top
        /// dot's first operand must be a nested dot expression.
        /// </summary>
        public Flowable MatchDotArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                Flowable frame = this.MatchInnerDotExpression(exp.car, cframe, env, globals);
                StreamClosure closure = this;
                int callIndex = 40;
                object[] arguments = new object[] { exp.cdr, env, globals };
                return frame.flatmap((InternalFunction)(new GenericInternalFunction(closure, callIndex, arguments)));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Exactly one argument, equalp to Cc3D, passes the frame through; anything else fails.
        /// </summary>
        public Flowable MatchCc3DArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil) || !(exp.car.equalp(VbConstantMappings.Cc3D)))) {
                return (cframe);
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Same functor check as MatchDotExpression, applied to the nested dot operand.
        /// </summary>
        public Flowable MatchInnerDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null) {
                return (this.MatchInnerDotArguments(((Compound)exp).cdr, cframe, env, globals));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// The first operand is matched by EvalSecondaryBranch, and continuation 39 handles the
        /// remaining operands for each resulting frame. An empty list fails.
        /// </summary>
        public Flowable MatchInnerDotArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                Flowable frame = this.EvalSecondaryBranch(exp.car, cframe, env, globals);
                StreamClosure closure = this;
                int callIndex = 39;
                object[] arguments = new object[] { exp.cdr, env, globals };
                return frame.flatmap((InternalFunction)(new GenericInternalFunction(closure, callIndex, arguments)));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Accepts only a one-element list and matches that element as an id naming Cc3D.
        /// </summary>
        public Flowable MatchSingleCc3DIdentifier(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
                return (this.MatchCc3DIdentifier(exp.car, cframe, env, globals));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Accepts only a one-element list and matches its element with EvalPrimaryBranch, keeping
        /// the incoming frame.
        /// </summary>
        public Flowable MatchSinglePrimaryBranch(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
                return (this.EvalPrimaryBranch(exp.car, cframe, env, globals));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Id-functor check whose arguments must be the single value Cc3D.
        /// </summary>
        public Flowable MatchCc3DIdentifier(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return (this.MatchCc3DArgument(((Compound)exp).cdr, cframe, env, globals));
            }
            else {
                return (KStream.theEmptyStream);
            }
        }
    }
}
