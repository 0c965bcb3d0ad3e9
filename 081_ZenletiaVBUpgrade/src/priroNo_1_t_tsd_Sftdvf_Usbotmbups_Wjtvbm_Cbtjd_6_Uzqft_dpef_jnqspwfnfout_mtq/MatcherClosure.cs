/*
 * Runs rewrite rules over the runtime's s-expression trees, and closureid chooses which rule apply
 * runs. A rule first matches its argument list into a Frame. It then evaluates a body in the
 * closure's environment extended with that frame. Without a match it yields the empty stream,
 * returns a SymbolAtom exp, or throws. Rule 1 matches one AmpSubDecl declaration shape, and its
 * body InstallPrimitives defines rules 2 to 7 in pairs, runs them over the declaration's
 * statements in a fixed order and builds a replacement declaration. ClauseMatcher, ArgsMatcher and
 * PatternMatcher hold the statement shapes that rules 7, 5 and 3 look for, and merge their
 * alternatives lazily.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
    /// <summary>
    /// A ClosureAtom whose behaviour is fixed by closureid. The constructor hands its environment
    /// to the base class, and apply and call use that inherited env field when they adjoin match
    /// frames. Ids 0 to 8 have rules. Ids 2, 4 and 6 are pass-throughs that return their single
    /// argument. InstallPrimitives registers each of them under one name together with a pattern
    /// rule (3, 5 and 7 respectively).
    /// </summary>
    [Serializable] public class MatcherClosure : ClosureAtom {
        /// <summary>
        /// Selects the rule apply runs: 0 returns nil, 1 rewrites an AmpSubDecl declaration, 2/4/6
        /// return their argument, 3/5/7 rewrite matches found by
        /// PatternMatcher/ArgsMatcher/ClauseMatcher, and 8 maps a user type. The constructor sets
        /// it and getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The match step returns either KStream.theEmptyStream or a stream whose head is a Frame.
        /// When exp is not CallxOperator, only the first solution is used: its frame is adjoined to
        /// env and the body runs once. When exp is CallxOperator, rules 1, 3, 5 and 7 flatmap every
        /// solution through call, so each match is explored. Rules 0, 2, 4, 6 and 8 use the head
        /// frame whatever exp is.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            // pcall_24_ holds the value to return and qcall_24_ holds the match stream. If
            // closureid is outside 0 to 8, both stay null; null is not theEmptyStream, so apply
            // skips the no-match branch and returns null without throwing.
            Flowable pcall_24_
                 = null;
            Flowable qcall_24_
                 = null;
            switch (closureid) {
                // Rule 7 searches its single argument with ClauseMatcher, and on a hit
                // ApplyPatternBinding calls RemoveStatementEnd again. Under CallxOperator every
                // solution is routed through call label 2, which repeats the adjoin-then-body step
                // for each frame.
                case 7:
                    qcall_24_
                         = MatchPatternArguments(args, env, globals);
                    if ((qcall_24_
                         != KStream.theEmptyStream)) {
                        if ((exp != SymbolCatalog.CallxOperator)) {
                            pcall_24_
                                 = ApplyPatternBinding(env.adjoin(((Frame)qcall_24_
                                 .getHead())), globals);
                        }
                        else {
                            // globals travels in the state array, so call can give it to the body
                            // later, when the flatmap reaches each solution.
                            pcall_24_
                                 = qcall_24_
                                .flatmap(new GenericInternalFunction(this, 2, new object[] {
                                        globals}));
                        }
                    }
                    break;
                // Rule 6 accepts any single argument and returns it through a NewFormLoadBody
                // binding. It is the rule registered with rule 7 under RemoveStatementEnd.
                case 6:
                    qcall_24_
                         = MatchBindingArgument(args, env, globals);
                    if ((qcall_24_
                         != KStream.theEmptyStream)) {
                        pcall_24_
                             = ReturnBoundValue(env.adjoin(((Frame)qcall_24_
                             .getHead())), globals);
                    }
                    break;
                // Rule 5 searches with ArgsMatcher and calls RemoveStatementGetLoginInfo again on
                // success. Call label 1 is its per-solution path under CallxOperator.
                case 5:
                    qcall_24_
                         = MatchVariableArguments(args, env, globals);
                    if ((qcall_24_
                         != KStream.theEmptyStream)) {
                        if ((exp != SymbolCatalog.CallxOperator)) {
                            pcall_24_
                                 = ApplyVariableBinding(env.adjoin(((Frame)qcall_24_
                                 .getHead())), globals);
                        }
                        else {
                            pcall_24_
                                 = qcall_24_
                                .flatmap(new GenericInternalFunction(this, 1, new object[] {
                                        globals}));
                        }
                    }
                    break;
                // Rule 4 is the pass-through registered with rule 5 under
                // RemoveStatementGetLoginInfo. It behaves exactly like rules 2 and 6.
                case 4:
                    qcall_24_
                         = MatchValueArgument(args, env, globals);
                    if ((qcall_24_
                         != KStream.theEmptyStream)) {
                        pcall_24_
                             = ReturnValueBinding(env.adjoin(((Frame)qcall_24_
                             .getHead())), globals);
                    }
                    break;
                // Rule 3 searches with PatternMatcher and calls RemoveStatementInitialize again on
                // success. Call label 0 is its per-solution path under CallxOperator.
                case 3:
                    qcall_24_
                         = MatchSchemeArguments(args, env, globals);
                    if ((qcall_24_
                         != KStream.theEmptyStream)) {
                        if ((exp != SymbolCatalog.CallxOperator)) {
                            pcall_24_
                                 = ApplySchemeBinding(env.adjoin(((Frame)qcall_24_
                                 .getHead())), globals);
                        }
                        else {
                            pcall_24_
                                 = qcall_24_
                                .flatmap(new GenericInternalFunction(this, 0, new object[] {
                                        globals}));
                        }
                    }
                    break;
                // Rule 2 is the pass-through registered with rule 3 under
                // RemoveStatementInitialize.
                case 2:
                    qcall_24_
                         = MatchKeyArgument(args, env, globals);
                    if ((qcall_24_
                         != KStream.theEmptyStream)) {
                        pcall_24_
                             = ReturnKeyBinding(env.adjoin(((Frame)qcall_24_
                             .getHead())), globals);
                    }
                    break;
                // Rule 8 takes one argument that AMHelper.isType accepts as a VbUserType, binds it
                // to Type, and lets EvaluateTypedBinding look it up.
                case 8:
                    qcall_24_
                         = MatchTypeArgument(args, env, globals);
                    if ((qcall_24_
                         != KStream.theEmptyStream)) {
                        pcall_24_
                             = EvaluateTypedBinding(env.adjoin(((Frame)qcall_24_
                             .getHead())), globals);
                    }
                    break;
                // Rule 1 matches the whole declaration traced at MatchHeadArgument and runs
                // InstallPrimitives. Under CallxOperator each solution goes through call label 6
                // instead.
                case 1:
                    qcall_24_
                         = MatchHeadArgument(args, env, globals);
                    if ((qcall_24_
                         != KStream.theEmptyStream)) {
                        if ((exp != SymbolCatalog.CallxOperator)) {
                            pcall_24_
                                 = InstallPrimitives(env.adjoin(((Frame)qcall_24_
                                 .getHead())), globals);
                        }
                        else {
                            pcall_24_
                                 = qcall_24_
                                .flatmap(new GenericInternalFunction(this, 6, new object[] {
                                        globals}));
                        }
                    }
                    break;
                // Rule 0 binds its single argument to X and returns nil whatever that argument is.
                // Only a wrong argument count makes it fail.
                case 0:
                    qcall_24_
                         = MatchLeadArgument(args, env, globals);
                    if ((qcall_24_
                         != KStream.theEmptyStream)) {
                        pcall_24_
                             = ReturnNilList(env.adjoin(((Frame)qcall_24_
                             .getHead())), globals);
                    }
                    break;
            }
            // No-match handling. Under CallxOperator the empty stream reports failure to the
            // caller. Otherwise a SymbolAtom exp is returned as the value, and any other exp
            // raises OutOfTheLanguageException. For example, rule 0 given two arguments with a
            // SymbolAtom exp returns that symbol.
            if ((qcall_24_
                 == KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.CallxOperator)) {
                    pcall_24_
                         = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        pcall_24_
                             = exp;
                    }
                    else {
                        throw (new OutOfTheLanguageException(exp));
                    }
                }
            }
            return pcall_24_;
        }
        /// <summary>
        /// Makes a fresh closure with the same rule id over another environment. globals is passed
        /// as null, which the constructor does not store.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new MatcherClosure(closureid, env, null);
        }
        /// <summary>
        /// Continuation entry for GenericInternalFunction. Labels 0, 1, 2 and 6 resume apply's
        /// CallxOperator path for rules 3, 5, 7 and 1, and read globals from state[0]. Labels 3, 4
        /// and 5 are the later steps of rule 1's declaration match: state holds (remaining items,
        /// env, globals) and arg is the frame built so far. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable tcall_4_ = null;
            switch (label)  {
                case 6:
                    // The adjoined environment is first stored in the static
                    // InternalFunction.addjoinresult and then passed to the body. Every call
                    // through labels 0, 1, 2 and 6 overwrites that field.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    tcall_4_ = InstallPrimitives(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                // Label 5 runs after the AmpPrivate item has matched and checks for the AmpVoid
                // item. Label 4 then checks the text and the AmpArgList item, and label 3 checks
                // the final AmpSeq item.
                case 5:
                    tcall_4_ = EvaluateFirstThenRest(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 4:
                    tcall_4_ = EvaluateAfterKeyword(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 3:
                    tcall_4_ = MatchSingleArgument(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    tcall_4_ = ApplyPatternBinding(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    tcall_4_ = ApplyVariableBinding(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    tcall_4_ = ApplySchemeBinding(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
            }
            return tcall_4_;
        }
        /// <summary>
        /// Only cid is stored. env goes to ClosureAtom, and globals is not kept.
        /// </summary>
        public MatcherClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid	 = cid;
        }
        /// <summary>
        /// Succeeds only for exactly one argument that AMHelper.isType reports as a VbUserType in
        /// this env. The result is the one-binding frame Type → argument, returned directly as the
        /// match result. No arguments, two or more arguments, or a rejected type give the empty
        /// stream.
        /// </summary>
        public Flowable MatchTypeArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                if ((!AMHelper.isType(SymbolCatalog.VbUserType, exp.car, env, globals))) {
                    return KStream.theEmptyStream;
                }
                else {
                    cframe	 = cframe.addBinding(new Binding(SymbolCatalog.Type, ((Flowable)exp.car)));
                    return cframe;
                }
            }
        }
        /// <summary>
        /// Asks the StarSymbolTable value for the complete name of Type, through
        /// MUtils.the_sexecuting with GetCompleteName. The answer is defined as CompleteName in
        /// env. forceAllSolutions makes the definition happen before the next line reads it.
        /// </summary>
        public Flowable EvaluateTypedBinding(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolCatalog.CompleteName, MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
            // GetHash is called with CompleteName and CiMappedTypes. Whatever it returns is itself
            // applied to a one-element list holding Type, and that second result is the rule's
            // value.
            return env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.CiMappedTypes).crossCons(((Flowable)Compound.nil))), null, globals).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(((Flowable)Compound.nil)), null, globals);
        }
        /// <summary>
        /// Rule 1's pattern, traced through the methods below: exactly one argument shaped
        /// (AmpSubDecl (AmpPrivate) (AmpVoid) FormLoadHandlerText (AmpArgList) (AmpSeq s1 … sn)).
        /// Items are checked left to right, and each step flatmaps into the next through call
        /// labels 5, 4 and 3. On success FormLoadBody is bound to a segment over s1 … sn.
        /// </summary>
        public Flowable MatchHeadArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                return CheckFunctorArguments(exp.car, cframe, env, globals);
            }
        }
        public Flowable CheckFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSubDecl)) == null))) {
                return EvaluateArgumentList(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first declaration item must be an AmpPrivate form with no arguments. The rest
        /// continues through label 5, and an empty argument list fails at once.
        /// </summary>
        public Flowable EvaluateArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchQuoteHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] {
                                 ((Compound) exp.cdr),
                                 env,
                                 globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second item must be an AmpVoid form with no arguments. The remaining items continue
        /// through label 4.
        /// </summary>
        public Flowable EvaluateFirstThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return CheckFunctorOfExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {
                                 ((Compound) exp.cdr),
                                 env,
                                 globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The third item must equal FormLoadHandlerText under equalp, and the fourth must be an
        /// AmpArgList form with no arguments. The remaining items then go to label 3. The list
        /// ending early at either point fails.
        /// </summary>
        public Flowable EvaluateAfterKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp == Compound.nil) || (!(exp.car.equalp(VbNameMappings.FormLoadHandlerText))))) {
                return KStream.theEmptyStream;
            }
            else {
                // Drops the matched text, so the next check sees the fourth item.
                exp	 = exp.cdr;
            }
            if ((exp != Compound.nil)) {
                return MatchListFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {
                                 ((Compound) exp.cdr),
                                 env,
                                 globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one item may remain after AmpArgList, so the declaration must have exactly five
        /// items. A sixth item of any kind makes the match fail.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                return CheckCompoundFunctor(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// The AmpSeq form's arguments, possibly none, become the matched body.
        /// </summary>
        public Flowable CheckCompoundFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSeq)) == null))) {
                return BuildSegmentFrame(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BuildSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds FormLoadBody to a SegmentAtom over the whole AmpSeq argument list, and returns the
        /// extended frame as the match. InstallPrimitives reads this binding as the statements to
        /// rewrite.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe			 = cframe.addBinding(new Binding(SymbolCatalog.FormLoadBody, ((Flowable) new SegmentAtom(exp, Compound.nil))));
        }
        /// <summary>
        /// The AmpArgList form must have no arguments. A declaration with any parameter is
        /// therefore not matched by rule 1.
        /// </summary>
        public Flowable MatchListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArgList)) == null))) {
                return MatchEmptyListFrame(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns the incoming frame unchanged when the tail is nil, and fails on any argument.
        /// </summary>
        public Flowable MatchEmptyListFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same idea for the AmpVoid item: it must be an AmpVoid form, and MatchEmptyFrame then
        /// rejects any arguments.
        /// </summary>
        public Flowable CheckFunctorOfExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVoid)) == null))) {
                return MatchEmptyFrame(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchEmptyFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same idea for the AmpPrivate item, with MatchEmptyTail rejecting any arguments.
        /// </summary>
        public Flowable MatchQuoteHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpPrivate)) == null))) {
                return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 1, run in env extended with the FormLoadBody frame. It copies the body into
        /// NewFormLoadBody and passes it through six rewrites in a fixed order, each result
        /// replacing NewFormLoadBody: RemoveStatementInitialize, the three Cynero rules,
        /// RemoveStatementGetLoginInfo and RemoveStatementEnd. Each local rule name is defined
        /// twice, pass-through first and pattern rule second. Result starts as nil, and
        /// SpecialCodeLines, LinesToDelete and NewArgList start as Segment() applied to no
        /// arguments.
        /// </summary>
        public Flowable InstallPrimitives(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolCatalog.Result, Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.NewFormLoadBody, env.lookupVariable(SymbolCatalog.FormLoadBody))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.SpecialCodeLines, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.LinesToDelete, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.RemoveStatementInitialize, new MatcherClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.RemoveStatementInitialize, new MatcherClosure(3, env, globals))).forceAllSolutions();
            // Each step ends in forceAllSolutions, so every rewrite completes before the next one
            // reads NewFormLoadBody. Reordering these lines changes which rule sees which rule's
            // output.
            env.setVariable(SymbolCatalog.NewFormLoadBody, env.lookupVariable(SymbolCatalog.RemoveStatementInitialize).apply(env.lookupVariable(SymbolCatalog.NewFormLoadBody).crossCons(((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            // The three Cynero rules are looked up from env and are not defined in this class.
            // They must already be bound before this body runs.
            env.setVariable(SymbolCatalog.NewFormLoadBody, env.lookupVariable(SymbolCatalog.RemoveInitfspStatementCynero).apply(env.lookupVariable(SymbolCatalog.NewFormLoadBody).crossCons(((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            env.setVariable(SymbolCatalog.NewFormLoadBody, env.lookupVariable(SymbolCatalog.ReplaceArrayStructureInitializationStatementsCynero).apply(env.lookupVariable(SymbolCatalog.NewFormLoadBody).crossCons(((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            env.setVariable(SymbolCatalog.NewFormLoadBody, env.lookupVariable(SymbolCatalog.RemoveSecurityQuestionStatementsCynero).apply(env.lookupVariable(SymbolCatalog.NewFormLoadBody).crossCons(((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.RemoveStatementGetLoginInfo, new MatcherClosure(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.RemoveStatementGetLoginInfo, new MatcherClosure(5, env, globals))).forceAllSolutions();
            // Rules 4 and 5 are defined only here, after the Cynero rewrites have run, and are
            // applied straight away.
            env.setVariable(SymbolCatalog.NewFormLoadBody, env.lookupVariable(SymbolCatalog.RemoveStatementGetLoginInfo).apply(env.lookupVariable(SymbolCatalog.NewFormLoadBody).crossCons(((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.RemoveStatementEnd, new MatcherClosure(6, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.RemoveStatementEnd, new MatcherClosure(7, env, globals))).forceAllSolutions();
            // Rules 6 and 7 run last, over the output of every earlier rewrite.
            env.setVariable(SymbolCatalog.NewFormLoadBody, env.lookupVariable(SymbolCatalog.RemoveStatementEnd).apply(env.lookupVariable(SymbolCatalog.NewFormLoadBody).crossCons(((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.NewArgList, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
            // The lines from here to the defineVariable call build NewEventHandler as
            // PercentPlusEq(x9, PercentNew(x14, PercentParam(PercentDot(PercentThis(),
            // PercentId(WindowLoadedHandlerText))))). x1 to x19 hold the pieces, and the call
            // nests them.
            Environment x1 = env;
            SymbolAtom x2 = SymbolCatalog.NewEventHandler;
            Flowable x3 = env.lookupVariable(SymbolCatalog.PercentPlusEq);
            Flowable x4 = env.lookupVariable(SymbolCatalog.PercentDot);
            Flowable x5 = env.lookupVariable(SymbolCatalog.PercentThis).apply(Compound.nil, null, globals);
            Flowable x6 = env.lookupVariable(SymbolCatalog.PercentId);
            Compound x7;
            // The argument list for PercentId is built once and cached in the static
            // VbNameMappings.PendingCompound05, and later runs reuse that same Compound. The other
            // PendingCompound fields below follow the same lazy pattern.
            if ((VbNameMappings.PendingCompound05 != null)) {
                x7 = VbNameMappings.PendingCompound05;
            }
            else {
                x7 = new Compound(VbNameMappings.LoadEventText, Compound.nil);
                VbNameMappings.PendingCompound05 = x7;
            }
            // x9 is PercentDot applied to (PercentThis(), PercentId(LoadEventText)). Each
            // crossCons onto Compound.nil ends the argument list, so every apply receives a proper
            // list.
            Flowable x9 = x4.apply(x5.crossCons(x6.apply(x7, null, globals).crossCons(((Flowable)Compound.nil))), null, globals);
            Flowable x10 = env.lookupVariable(SymbolCatalog.PercentNew);
            Flowable x11 = env.lookupVariable(SymbolCatalog.PercentUserType);
            Compound x12;
            if ((VbNameMappings.PendingCompound04 != null)) {
                x12 = VbNameMappings.PendingCompound04;
            }
            else {
                x12 = new Compound(VbNameMappings.EventHandlerTypeText, Compound.nil);
                VbNameMappings.PendingCompound04 = x12;
            }
            // x14 is PercentUserType applied to the one-element list holding EventHandlerTypeText.
            Flowable x14 = x11.apply(x12, null, globals);
            Flowable x15 = env.lookupVariable(SymbolCatalog.PercentParam);
            Flowable x16 = env.lookupVariable(SymbolCatalog.PercentDot);
            Flowable x17 = env.lookupVariable(SymbolCatalog.PercentThis).apply(Compound.nil, null, globals);
            Flowable x18 = env.lookupVariable(SymbolCatalog.PercentId);
            // x19 holds the method name given to PercentId inside PercentParam. It is the same
            // WindowLoadedHandlerText that later names the replacement declaration in Result.
            Compound x19;
            if ((VbNameMappings.PendingCompound03 != null)) {
                x19 = VbNameMappings.PendingCompound03;
            }
            else {
                x19 = new Compound(VbNameMappings.WindowLoadedHandlerText, Compound.nil);
                VbNameMappings.PendingCompound03 = x19;
            }
            ((Sexp)x1.defineVariable(x2, x3.apply(x9.crossCons(x10.apply(x14.crossCons(x15.apply(x16.apply(x17.crossCons(x18.apply(x19, null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals))).forceAllSolutions();
            // Hands StarCurrentModuleName and the event expression to AddExtraInitCode on
            // StarExtenderManager. NewEventHandler must already be defined, because it is looked
            // up here.
            MUtils.the_sexecuting(SymbolCatalog.AddExtraInitCode, env.lookupVariable(SymbolCatalog.StarExtenderManager)).apply(env.lookupVariable(SymbolCatalog.StarCurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.NewEventHandler).crossCons(((Flowable)Compound.nil))), null, globals).forceAllSolutions();
            // The lines from here build Result as AmpSubDecl(AmpPrivate(), AmpVoid(),
            // WindowLoadedHandlerText, AmpArgList(NewArgList), AmpSeq(AmpTry(AmpSeq(body…),
            // AmpCatch(x37, AmpSeq(x49, AmpPretranslated(ColonCall(ColonDot(ColonThis(),
            // ColonId(CloseName))))))))). x21 is the environment and x22 the Result symbol.
            Environment x21 = env;
            SymbolAtom x22 = SymbolCatalog.Result;
            Flowable x23 = env.lookupVariable(SymbolCatalog.AmpSubDecl);
            Flowable x24 = env.lookupVariable(SymbolCatalog.AmpPrivate).apply(Compound.nil, null, globals);
            Flowable x25 = env.lookupVariable(SymbolCatalog.AmpVoid).apply(Compound.nil, null, globals);
            StringAtom x26 = VbNameMappings.WindowLoadedHandlerText;
            // NewArgList was defined above as an empty segment, so the rebuilt AmpArgList receives
            // that value as its only argument.
            Flowable x27 = env.lookupVariable(SymbolCatalog.AmpArgList).apply(env.lookupVariable(SymbolCatalog.NewArgList).crossCons(((Flowable)Compound.nil)), null, globals);
            Flowable x28 = env.lookupVariable(SymbolCatalog.AmpSeq);
            Flowable x29 = env.lookupVariable(SymbolCatalog.AmpTry);
            // crossAppend is used instead of crossCons, so the elements of the rewritten
            // NewFormLoadBody become the arguments of this AmpSeq rather than one nested item.
            Flowable x30 = env.lookupVariable(SymbolCatalog.AmpSeq).apply(env.lookupVariable(SymbolCatalog.NewFormLoadBody).crossAppend(((Flowable)Compound.nil)), null, globals);
            Flowable x31 = env.lookupVariable(SymbolCatalog.AmpCatch);
            Flowable x32 = env.lookupVariable(SymbolCatalog.AmpException);
            Flowable x33 = env.lookupVariable(SymbolCatalog.AmpPretranslatedExp);
            Flowable x34 = env.lookupVariable(SymbolCatalog.ColonConstructor);
            Compound x35;
            if ((VbNameMappings.PendingCompound167 != null)) {
                x35 = VbNameMappings.PendingCompound167;
            }
            else {
                x35 = new Compound(VbNameMappings.SystemExceptionTypeText, Compound.nil);
                VbNameMappings.PendingCompound167 = x35;
            }
            // x37 is the catch declaration
            // AmpException(AmpPretranslatedExp(ColonConstructor(SystemExceptionTypeText)),
            // ExceptionParamText). The parameter text is a bare element here, not wrapped in
            // ColonId.
            Flowable x37 = x32.apply(x33.apply(x34.apply(x35, null, globals).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(((Sexp)VbNameMappings.ExceptionParamText).crossCons(((Flowable)Compound.nil))), null, globals);
            Flowable x38 = env.lookupVariable(SymbolCatalog.AmpSeq);
            Flowable x39 = env.lookupVariable(SymbolCatalog.AmpPretranslated);
            Flowable x40 = env.lookupVariable(SymbolCatalog.ColonCall);
            Flowable x41 = env.lookupVariable(SymbolCatalog.ColonId);
            Compound x42;
            if ((VbNameMappings.PendingCompound02 != null)) {
                x42 = VbNameMappings.PendingCompound02;
            }
            else {
                x42 = new Compound(VbNameMappings.LogErrorMethodText, Compound.nil);
                VbNameMappings.PendingCompound02 = x42;
            }
            Flowable x44 = x41.apply(x42, null, globals);
            Flowable x45 = env.lookupVariable(SymbolCatalog.ColonThis).apply(Compound.nil, null, globals);
            Flowable x46 = env.lookupVariable(SymbolCatalog.ColonId);
            Compound x47;
            if ((VbNameMappings.PendingCompound01 != null)) {
                x47 = VbNameMappings.PendingCompound01;
            }
            else {
                x47 = new Compound(VbNameMappings.ExceptionParamText, Compound.nil);
                VbNameMappings.PendingCompound01 = x47;
            }
            // x49 is the first catch statement, AmpPretranslated(ColonCall(...)). Its ColonCall
            // arguments are, in order, ColonId(LogErrorMethodText), ColonThis(),
            // ColonId(ExceptionParamText) and Globals.TRUE.
            Flowable x49 = x39.apply(x40.apply(x44.crossCons(x45.crossCons(x46.apply(x47, null, globals).crossCons(((Sexp)Globals.TRUE).crossCons(((Flowable)Compound.nil))))), null, globals).crossCons(((Flowable)Compound.nil)), null, globals);
            Flowable x50 = env.lookupVariable(SymbolCatalog.AmpPretranslated);
            Flowable x51 = env.lookupVariable(SymbolCatalog.ColonCall);
            Flowable x52 = env.lookupVariable(SymbolCatalog.ColonDot);
            Flowable x53 = env.lookupVariable(SymbolCatalog.ColonThis).apply(Compound.nil, null, globals);
            Flowable x54 = env.lookupVariable(SymbolCatalog.ColonId);
            Compound x55;
            if ((VbNameMappings.PendingCompound50 != null)) {
                x55 = VbNameMappings.PendingCompound50;
            }
            else {
                x55 = new Compound(VbNameMappings.CloseName, Compound.nil);
                VbNameMappings.PendingCompound50 = x55;
            }
            // Uses setVariable, not defineVariable, because Result was defined as nil at the start
            // of this method and this overwrites that binding. The second catch statement, built
            // inline, is AmpPretranslated(ColonCall(ColonDot(ColonThis(), ColonId(CloseName)))).
            x21.setVariable(x22, x23.apply(x24.crossCons(x25.crossCons(((Sexp)x26).crossCons(x27.crossCons(x28.apply(x29.apply(x30.crossCons(x31.apply(x37.crossCons(x38.apply(x49.crossCons(x50.apply(x51.apply(x52.apply(x53.crossCons(x54.apply(x55, null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(((Flowable)Compound.nil)))))), null, globals)).forceAllSolutions();
            // The rule's value is ArrowRes applied to the one-element list holding Result.
            return env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Result).crossCons(((Flowable) Compound.nil)), null, globals);
        }
        /// <summary>
        /// Needs exactly one argument. MatchSchArgs searches it with a list holding one
        /// ClauseMatcher, and each resulting frame is passed to SchMatcherInternalFunction with the
        /// symbol Sch. ApplyPatternBinding later looks Sch up in env extended with the head frame.
        /// Each of the two calls gets its own ClauseMatcher instance.
        /// </summary>
        public Flowable MatchPatternArguments(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new MatcherClosure.ClauseMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new MatcherClosure.ClauseMatcher(env), null), exp.car, env));
            }
        }
        /// <summary>
        /// Calls RemoveStatementEnd again, on the value of Caret applied to (Sch, AmpNop()). The
        /// rule therefore runs once more over that rebuilt value.
        /// </summary>
        public Flowable ApplyPatternBinding(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.RemoveStatementEnd).apply(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(env.lookupVariable(SymbolCatalog.AmpNop).apply(Compound.nil, null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds any single argument to NewFormLoadBody. No arguments, or two or more, give the
        /// empty stream.
        /// </summary>
        public Flowable MatchBindingArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                cframe	 = cframe.addBinding(new Binding(SymbolCatalog.NewFormLoadBody, ((Flowable)exp.car)));
                return cframe;
            }
        }
        /// <summary>
        /// Returns the argument bound by MatchBindingArgument unchanged. For example, a list L
        /// given to rule 6 comes back as L.
        /// </summary>
        public Flowable ReturnBoundValue(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.NewFormLoadBody);
        }
        /// <summary>
        /// Same structure as MatchPatternArguments, but the search uses ArgsMatcher, whose shapes
        /// involve GetLoginInfoText.
        /// </summary>
        public Flowable MatchVariableArguments(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new MatcherClosure.ArgsMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new MatcherClosure.ArgsMatcher(env), null), exp.car, env));
            }
        }
        /// <summary>
        /// Calls RemoveStatementGetLoginInfo again on Caret applied to (Sch, AmpNop()), mirroring
        /// ApplyPatternBinding.
        /// </summary>
        public Flowable ApplyVariableBinding(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.RemoveStatementGetLoginInfo).apply(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(env.lookupVariable(SymbolCatalog.AmpNop).apply(Compound.nil, null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds any single argument to NewFormLoadBody. This is rule 4's match, identical to rules
        /// 2 and 6.
        /// </summary>
        public Flowable MatchValueArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                cframe	 = cframe.addBinding(new Binding(SymbolCatalog.NewFormLoadBody, ((Flowable)exp.car)));
                return cframe;
            }
        }
        /// <summary>
        /// Returns rule 4's argument unchanged.
        /// </summary>
        public Flowable ReturnValueBinding(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.NewFormLoadBody);
        }
        /// <summary>
        /// Same structure as MatchPatternArguments, but the search uses PatternMatcher.
        /// </summary>
        public Flowable MatchSchemeArguments(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new MatcherClosure.PatternMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new MatcherClosure.PatternMatcher(env), null), exp.car, env));
            }
        }
        /// <summary>
        /// Calls RemoveStatementInitialize again on Caret applied to (Sch, AmpNop()).
        /// </summary>
        public Flowable ApplySchemeBinding(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.RemoveStatementInitialize).apply(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(env.lookupVariable(SymbolCatalog.AmpNop).apply(Compound.nil, null, globals).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil)), null, globals);
        }
        /// <summary>
        /// Rule 2's match: any single argument is bound to NewFormLoadBody.
        /// </summary>
        public Flowable MatchKeyArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                cframe	 = cframe.addBinding(new Binding(SymbolCatalog.NewFormLoadBody, ((Flowable)exp.car)));
                return cframe;
            }
        }
        /// <summary>
        /// Returns rule 2's argument unchanged.
        /// </summary>
        public Flowable ReturnKeyBinding(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.NewFormLoadBody);
        }
        /// <summary>
        /// Binds the single argument to X. The body below never reads X.
        /// </summary>
        public Flowable MatchLeadArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                cframe	 = cframe.addBinding(new Binding(SymbolCatalog.X, ((Flowable)exp.car)));
                return cframe;
            }
        }
        /// <summary>
        /// Rule 0's body. Its value is the empty list whatever X holds.
        /// </summary>
        public Flowable ReturnNilList(Environment env, Globals globals) {
            return Compound.nil;
        }
        /// <summary>
        /// SchMatcherFunc for rule 7. match tries six shapes on one expression and merges their
        /// frames. In trying order: (AmpEq (AmpId WorkFlowActionFieldText) LoadKeywordText); (AmpEq
        /// (AmpDot (AmpId FinishCommandText) (AmpId EnabledPropertyText)) FALSE); the same with
        /// CancelCommandText; the CancelCommandText form with TRUE; (AmpEq (AmpId
        /// WorkFlowResponseFieldText) (AmpCall (AmpId DealWithWorkFlowText) args…)), which binds
        /// Rest to args; and (AmpEq (AmpId WorkFlowActionFieldText) NextKeywordText).
        /// </summary>
        [Serializable] public class ClauseMatcher : SchMatcherFunc {
            /// <summary>
            /// Set by the constructor. Every matching method takes its own env parameter, and
            /// inside those methods the parameter hides this field.
            /// </summary>
            private Environment env = null;
            public ClauseMatcher(Environment e) {
                env = e;
            }
            /// <summary>
            /// The first shape is tried eagerly. The other five sit behind a GenericPromise with
            /// label 14, which call unfolds through labels 13 to 10, each interleaving one more
            /// shape with a promise for the next. Only the AmpCall shape adds a binding; the others
            /// return cframe unchanged on success.
            /// </summary>
            public Flowable MatchClauseList(Sexp exp, Frame cframe, Environment env, Globals globals) {
                Frame x2 = cframe;
                Flowable x1 = MatchPrefixPattern(exp, cframe, env, globals);
                return x1.interleave(((Forzable)new GenericPromise(this, 14, new object[] {
                                 exp,
                                 x2,
                                 env,
                                 globals})));
            }
            /// <summary>
            /// Sixth shape, reached from label 10. It delegates to the AmpEq-with-NextKeywordText
            /// test.
            /// </summary>
            public Flowable MatchSegmentPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchSymbolPattern(exp, cframe, env, globals);
            }
            /// <summary>
            /// Fifth shape, reached from label 11: the AmpCall assignment that binds Rest.
            /// </summary>
            public Flowable MatchRepeatPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchSymbolClause(exp, cframe, env, globals);
            }
            /// <summary>
            /// Fourth shape, reached from label 12: the CancelCommandText form compared with TRUE.
            /// </summary>
            public Flowable MatchGuardPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchLiteralPattern(exp, cframe, env, globals);
            }
            /// <summary>
            /// Third shape, reached from label 13: the CancelCommandText form compared with FALSE.
            /// </summary>
            public Flowable MatchOptionPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchBlockPattern(exp, cframe, env, globals);
            }
            /// <summary>
            /// Second shape, reached from label 14: the FinishCommandText form compared with FALSE.
            /// </summary>
            public Flowable MatchChoicePattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchBodyPattern(exp, cframe, env, globals);
            }
            /// <summary>
            /// AmpEq whose first argument passes MatchNamedPattern (AmpId of
            /// WorkFlowActionFieldText). Label 9 then requires the single remaining item to be
            /// NextKeywordText.
            /// </summary>
            public Flowable MatchSymbolPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEq)) == null))) {
                    return MatchSymbolTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchSymbolTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchNamedPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly one item may remain, and it must equal NextKeywordText under equalp. A third
            /// AmpEq argument makes the match fail.
            /// </summary>
            public Flowable MatchFlagPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.NextKeywordText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// Needs an AmpId form with exactly one argument, equal to WorkFlowActionFieldText.
            /// </summary>
            public Flowable MatchNamedPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchNamedTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchNamedTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.WorkFlowActionFieldText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// AmpEq whose first argument is AmpId(WorkFlowResponseFieldText), checked by
            /// MatchExpressionHead. Label 8 then requires exactly one more argument, an AmpCall
            /// form.
            /// </summary>
            public Flowable MatchSymbolClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEq)) == null))) {
                    return MatchSymbolSequence(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchSymbolSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchExpressionHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly one item must follow the AmpId. For example, (AmpEq lhs call extra) fails
            /// here.
            /// </summary>
            public Flowable MatchSingletonClause(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return MatchSingletonPattern(exp.car, cframe, env, globals);
                }
            }
            /// <summary>
            /// The AmpCall form's own argument list is checked by MatchPairedSequence.
            /// </summary>
            public Flowable MatchSingletonPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) == null))) {
                    return MatchPairedSequence(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The AmpCall's first argument must be AmpId(DealWithWorkFlowText). Label 7 then
            /// captures every remaining argument, including none.
            /// </summary>
            public Flowable MatchPairedSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchSegmentHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchPairedClause(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindSegmentClause(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds Rest to a SegmentAtom over the call's remaining arguments. For example,
            /// (AmpCall id a b) gives Rest over a and b, and (AmpCall id) gives a segment over the
            /// empty list.
            /// </summary>
            public Flowable BindSegmentClause(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                return cframe			 = cframe.addBinding(new Binding(SymbolCatalog.Rest, ((Flowable) new SegmentAtom(exp, Compound.nil))));
            }
            /// <summary>
            /// An AmpId form whose only argument equals DealWithWorkFlowText.
            /// </summary>
            public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchSegmentTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.DealWithWorkFlowText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// An AmpId form whose only argument equals WorkFlowResponseFieldText.
            /// </summary>
            public Flowable MatchExpressionHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchExpressionTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchExpressionTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.WorkFlowResponseFieldText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// Fourth shape: AmpEq(AmpDot(AmpId CancelCommandText, AmpId EnabledPropertyText),
            /// TRUE). MatchTrueHead checks the AmpDot, and label 6 checks the TRUE.
            /// </summary>
            public Flowable MatchLiteralPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEq)) == null))) {
                    return MatchLiteralTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchLiteralTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchTrueHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly one item may remain, and it must equal Globals.TRUE under equalp.
            /// </summary>
            public Flowable MatchTruePattern(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(Globals.TRUE)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// The AmpDot's first argument must be AmpId(CancelCommandText). Label 5 then requires
            /// exactly one more argument, AmpId(EnabledPropertyText).
            /// </summary>
            public Flowable MatchTrueHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) == null))) {
                    return MatchTrueTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchTrueTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchSingleValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// One item only, which MatchSingleHead checks for AmpId(EnabledPropertyText).
            /// </summary>
            public Flowable MatchSingleClause(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return MatchSingleHead(exp.car, cframe, env, globals);
                }
            }
            public Flowable MatchSingleHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchSingleTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchSingleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.EnabledPropertyText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            public Flowable MatchSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchSingleValueTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchSingleValueTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.CancelCommandText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// Third shape: the same AmpDot as the fourth, compared with FALSE. Label 3 checks
            /// EnabledPropertyText and label 4 checks the FALSE.
            /// </summary>
            public Flowable MatchBlockPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEq)) == null))) {
                    return MatchBlockTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchBlockTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchBlockHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly one item may remain, and it must equal Globals.FALSE under equalp.
            /// </summary>
            public Flowable MatchFalsePattern(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(Globals.FALSE)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// The AmpDot's items are checked by MatchBlockBody: CancelCommandText first, then
            /// EnabledPropertyText.
            /// </summary>
            public Flowable MatchBlockHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) == null))) {
                    return MatchBlockBody(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchBlockBody(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchSeqHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// One item only, AmpId(EnabledPropertyText), checked by MatchHeadPattern.
            /// </summary>
            public Flowable MatchHeadClause(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return MatchHeadPattern(exp.car, cframe, env, globals);
                }
            }
            public Flowable MatchHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchHeadTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchHeadTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.EnabledPropertyText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// An AmpId form whose only argument equals CancelCommandText.
            /// </summary>
            public Flowable MatchSeqHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchSeqTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchSeqTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.CancelCommandText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// Second shape: AmpDot(AmpId FinishCommandText, AmpId EnabledPropertyText) compared
            /// with FALSE. Labels 1 and 2 finish the check.
            /// </summary>
            public Flowable MatchBodyPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEq)) == null))) {
                    return MatchBodyTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchBodyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchBodyHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The same FALSE test as MatchFalsePattern, reached through label 2 instead of label
            /// 4.
            /// </summary>
            public Flowable MatchFalseTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(Globals.FALSE)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// The AmpDot must start with AmpId(FinishCommandText). Label 1 then requires exactly
            /// one more item.
            /// </summary>
            public Flowable MatchBodyHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) == null))) {
                    return MatchBodyRest(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchBodyRest(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchTrailingClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// One item only, AmpId(EnabledPropertyText).
            /// </summary>
            public Flowable MatchEndPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return MatchTrailingHead(exp.car, cframe, env, globals);
                }
            }
            public Flowable MatchTrailingHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchTrailingPattern(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchTrailingPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.EnabledPropertyText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// An AmpId form whose only argument equals FinishCommandText.
            /// </summary>
            public Flowable MatchTrailingClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchTrailingRest(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchTrailingRest(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.FinishCommandText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// First shape: AmpEq(AmpId WorkFlowActionFieldText, LoadKeywordText). It shares its
            /// AmpId test with the sixth shape and differs only in the final text, which label 0
            /// checks.
            /// </summary>
            public Flowable MatchPrefixPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEq)) == null))) {
                    return MatchPrefixTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchPrefixTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchUnitHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly one item may remain, and it must equal LoadKeywordText under equalp.
            /// </summary>
            public Flowable MatchUnitPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.LoadKeywordText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            public Flowable MatchUnitHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchUnitTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchUnitTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.WorkFlowActionFieldText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// Labels 10 to 14 rebuild the chain of alternatives from the four-element state (exp,
            /// frame, env, globals) and ignore arg. Labels 0 to 9 continue a single shape: state is
            /// (remaining items, env, globals) and arg is the frame matched so far. Any other label
            /// returns null.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg) {
                Flowable tcall_7_ = null;
                switch (label)  {
                    // Each promise label interleaves one shape with a promise for the next lower
                    // label. A later shape is only built when the merged stream is forced that
                    // far.
                    case 14:
                        return MatchChoicePattern(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(((Forzable) new GenericPromise(this, 13, new object[] {
                                                 ((Sexp) state[0]),
                                                 ((Frame) state[1]),
                                                 ((Environment) state[2]),
                                                 ((Globals) state[3])})));
                    case 13:
                        return MatchOptionPattern(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(((Forzable) new GenericPromise(this, 12, new object[] {
                                                 ((Sexp) state[0]),
                                                 ((Frame) state[1]),
                                                 ((Environment) state[2]),
                                                 ((Globals) state[3])})));
                    case 12:
                        return MatchGuardPattern(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(((Forzable) new GenericPromise(this, 11, new object[] {
                                                 ((Sexp) state[0]),
                                                 ((Frame) state[1]),
                                                 ((Environment) state[2]),
                                                 ((Globals) state[3])})));
                    case 11:
                        return MatchRepeatPattern(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(((Forzable) new GenericPromise(this, 10, new object[] {
                                                 ((Sexp) state[0]),
                                                 ((Frame) state[1]),
                                                 ((Environment) state[2]),
                                                 ((Globals) state[3])})));
                    // Label 10 ends the chain: the last shape is returned without another promise.
                    case 10:
                        return MatchSegmentPattern(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
                    case 9:
                        return MatchFlagPattern(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    case 8:
                        return MatchSingletonClause(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    case 7:
                        return MatchPairedClause(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    case 6:
                        return MatchTruePattern(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    case 5:
                        return MatchSingleClause(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    case 4:
                        return MatchFalsePattern(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    case 3:
                        return MatchHeadClause(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    case 2:
                        return MatchFalseTail(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    case 1:
                        return MatchEndPattern(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    case 0:
                        return MatchUnitPattern(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                }
                return tcall_7_;
            }
            /// <summary>
            /// Entry point called by the SchMatcher machinery with the expression to test and the
            /// current frame.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchClauseList(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// SchMatcherFunc for rule 5, with two shapes. One is a bare AmpId(GetLoginInfoText). The
        /// other is AmpCall(AmpId(GetLoginInfoText), args…), which binds Rest to args.
        /// </summary>
        [Serializable] public class ArgsMatcher : SchMatcherFunc {
            private Environment env = null;
            public ArgsMatcher(Environment e) {
                env = e;
            }
            /// <summary>
            /// The bare-id shape is tried first. The AmpCall shape is deferred behind a promise
            /// with label 1 and interleaved with it.
            /// </summary>
            public Flowable MatchPrefixedArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
                Frame x2 = cframe;
                Flowable x1 = MatchArgsPattern(exp, cframe, env, globals);
                return x1.interleave(((Forzable)new GenericPromise(this, 1, new object[] {
                                 exp,
                                 x2,
                                 env,
                                 globals})));
            }
            public Flowable MatchArgsDelegate(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchArgsHead(exp, cframe, env, globals);
            }
            /// <summary>
            /// The AmpCall's first argument is checked by MatchArgsValue. Label 0 then binds Rest
            /// to whatever follows, which may be empty.
            /// </summary>
            public Flowable MatchArgsHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) == null))) {
                    return MatchArgsTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchArgsTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchArgsValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchArgsClause(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindArgsSegment(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Rest holds a SegmentAtom over the call's remaining arguments. For example,
            /// AmpCall(id, x) gives a segment over x.
            /// </summary>
            public Flowable BindArgsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                return cframe			 = cframe.addBinding(new Binding(SymbolCatalog.Rest, ((Flowable) new SegmentAtom(exp, Compound.nil))));
            }
            public Flowable MatchArgsValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchArgsBody(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The AmpId must carry exactly one argument, equal to GetLoginInfoText.
            /// </summary>
            public Flowable MatchArgsBody(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.GetLoginInfoText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// The bare-id shape binds nothing, so a match returns cframe as it is.
            /// </summary>
            public Flowable MatchArgsPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchArgsRest(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchArgsRest(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.GetLoginInfoText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// Label 1 builds the deferred AmpCall shape from (exp, frame, env, globals). Label 0
            /// finishes that shape with state (remaining args, env, globals) and arg as the frame.
            /// Other labels return null.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg) {
                Flowable tcall_3_ = null;
                switch (label)  {
                    case 1:
                        return MatchArgsDelegate(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
                    case 0:
                        return MatchArgsClause(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                }
                return tcall_3_;
            }
            /// <summary>
            /// Entry point used by MatchSchArgs and SchMatcherInternalFunction for rule 5's search.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchPrefixedArgs(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// SchMatcherFunc for rule 3, with three shapes in trying order: AmpEq(AmpDot(AmpId
        /// FinishCommandText, AmpId EnabledPropertyText), FALSE); AmpSet(AmpId WorkFlowButtonText,
        /// AmpId FinishCommandText); and AmpEq(AmpId WorkFlowActionFieldText,
        /// BeginLoadingKeywordText). None of them binds a variable, so a match yields the incoming
        /// frame.
        /// </summary>
        [Serializable] public class PatternMatcher : SchMatcherFunc {
            private Environment env = null;
            public PatternMatcher(Environment e) {
                env = e;
            }
            /// <summary>
            /// The first shape is tried now. Promise label 5 interleaves the AmpSet shape with a
            /// promise, label 4, for the last shape.
            /// </summary>
            public Flowable MatchExpressionBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
                Frame x2 = cframe;
                Flowable x1 = MatchNamedBranch(exp, cframe, env, globals);
                return x1.interleave(((Forzable)new GenericPromise(this, 5, new object[] {
                                 exp,
                                 x2,
                                 env,
                                 globals})));
            }
            public Flowable MatchHeadOnlyPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchSymbolValue(exp, cframe, env, globals);
            }
            public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchOptionalHead(exp, cframe, env, globals);
            }
            /// <summary>
            /// Third shape: AmpId(WorkFlowActionFieldText), then through label 3 exactly one item
            /// equal to BeginLoadingKeywordText.
            /// </summary>
            public Flowable MatchSymbolValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEq)) == null))) {
                    return MatchSymbolRest(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchSymbolRest(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchSymbolHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// A trailing extra item or a different text makes the match fail.
            /// </summary>
            public Flowable MatchFlagClause(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.BeginLoadingKeywordText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            public Flowable MatchSymbolHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchSymbolTailClause(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchSymbolTailClause(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.WorkFlowActionFieldText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// Second shape: AmpSet whose first argument is AmpId(WorkFlowButtonText) and, through
            /// label 2, whose only other argument is AmpId(FinishCommandText).
            /// </summary>
            public Flowable MatchOptionalHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSet)) == null))) {
                    return MatchOptionalTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchOptionalTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchOptionalValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly one item must follow the first AmpSet argument.
            /// </summary>
            public Flowable MatchPairBranch(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return MatchNamedHead(exp.car, cframe, env, globals);
                }
            }
            public Flowable MatchNamedHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchNamedTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchNamedTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.FinishCommandText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            public Flowable MatchOptionalValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchOptionalFlag(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchOptionalFlag(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.WorkFlowButtonText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// First shape: the AmpDot is checked by MatchLeadValue, then label 1 requires the
            /// single remaining item to be Globals.FALSE.
            /// </summary>
            public Flowable MatchNamedBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEq)) == null))) {
                    return MatchNamedRest(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchNamedRest(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchLeadValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchPairFlag(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(Globals.FALSE)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// The AmpDot must start with AmpId(FinishCommandText). Label 0 then needs exactly one
            /// more item, AmpId(EnabledPropertyText). This is the same test as ClauseMatcher's
            /// second shape.
            /// </summary>
            public Flowable MatchLeadValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) == null))) {
                    return MatchLeadRest(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchLeadRest(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((exp != Compound.nil)) {
                    return MatchLeadHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {
                                     ((Compound) exp.cdr),
                                     env,
                                     globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// One item only, checked by MatchPairHead for AmpId(EnabledPropertyText).
            /// </summary>
            public Flowable MatchPairLead(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return MatchPairHead(exp.car, cframe, env, globals);
                }
            }
            public Flowable MatchPairHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchPairRest(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchPairRest(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.EnabledPropertyText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            public Flowable MatchLeadHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) == null))) {
                    return MatchLeadTail(((Compound) exp).cdr, cframe, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchLeadTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (((exp == Compound.nil) || ((exp.cdr != Compound.nil) || (!(exp.car.equalp(VbNameMappings.FinishCommandText)))))) {
                    return KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
            /// <summary>
            /// Labels 5 and 4 build the deferred alternatives from (exp, frame, env, globals).
            /// Labels 0 to 3 continue a single shape with state (remaining items, env, globals) and
            /// arg as the frame. Other labels return null.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg) {
                Flowable tcall_2_ = null;
                switch (label)  {
                    case 5:
                        return MatchFirstPattern(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(((Forzable) new GenericPromise(this, 4, new object[] {
                                                 ((Sexp) state[0]),
                                                 ((Frame) state[1]),
                                                 ((Environment) state[2]),
                                                 ((Globals) state[3])})));
                    case 4:
                        return MatchHeadOnlyPattern(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
                    case 3:
                        return MatchFlagClause(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    case 2:
                        return MatchPairBranch(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    case 1:
                        return MatchPairFlag(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    case 0:
                        return MatchPairLead(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                }
                return tcall_2_;
            }
            /// <summary>
            /// Entry point used by MatchSchArgs and SchMatcherInternalFunction for rule 3's search.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchExpressionBranch(exp, cframe, env, globals);
            }
        }
    }
}
