/*
 * Implements a closure whose behaviour is chosen by an integer id from 0 to 3, where each id pairs
 * an argument-binding method with a solve-and-dispatch method. A call to apply first checks that
 * the argument list has exactly one element and binds that element to SymbolCatalog.AStyle in a
 * fresh frame. The dispatch method then runs in the closure's environment extended with that
 * frame. It applies a callable built from SymbolCatalog.GetCompleteName and the current
 * StarSymbolTable value to the bound value, stores the result under SymbolCatalog.Cn, and compares
 * it through EqualQ against a fixed series of VbNameMappings texts. The first match calls ColonId
 * or LogConstNotUpgradedFunc with a one-element list cached in a static VbNameMappings field, and
 * no match falls through to ArrowRes. When the argument list has any other shape, apply answers
 * from its exp parameter instead: it returns the empty stream, returns exp itself, or throws.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
    /// <summary>
    /// Closure atom whose id, fixed at construction and kept by getcopy, selects which of the four
    /// bind and dispatch pairs apply runs; only ids 0 to 3 have a case.
    /// </summary>
    [Serializable()]
    public class SolveClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Binding step for closureid 3. It accepts exp only when exp is a one-element list. For
        /// args (x) the result is a frame holding AStyle = x. For () or (x y) the result is
        /// KStream.theEmptyStream, which apply treats as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the shared empty PairFrame; the value addBinding returns is kept, and
            // that returned frame is what goes back to apply.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The double negation reads as: exp is not nil and exp.cdr is nil. Example: (x)
            // passes, () fails on the first test, and (x y) fails because its cdr is (y).
            if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // The single argument exp.car becomes the value of AStyle, which every dispatch
                // method reads back through env.lookupVariable.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AStyle, exp.car));
                // The frame is returned as the Flowable, and apply casts its head back to Frame
                // before adjoining it to the closure's environment.
                return frame;
            }
            else {
                // apply compares against this exact object by reference, so a failed bind has to
                // return theEmptyStream itself and not some other empty stream.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs the body for id 3 in an environment that already holds AStyle. The first statement
        /// applies the callable returned by MUtils.the_sexecuting for GetCompleteName and the
        /// current StarSymbolTable value to the list (AStyle value). It defines Cn as that result
        /// and calls forceAllSolutions on what defineVariable returns. This happens before the
        /// tests below, and each of those tests looks Cn up again. The tests then run in order, and
        /// the first one whose head is not Globals.FALSE picks the result, so EqualQ runs between
        /// one and four times per call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveThenDispatch3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Cn, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // Holds the outcome of whichever branch runs; the if/else-if chain ends in an else, so
            // exactly one branch assigns it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression;
            // Calls EqualQ on the two-element list (Cn value, MsgStyleSetForegroundText) and takes
            // the head of the result. The branch runs when that head is any object other than
            // Globals.FALSE, because the test is by reference, not by value.
            if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleSetForegroundText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // This match and the HelpButton match further down go to LogConstNotUpgradedFunc,
                // while the other two matches in this method go to ColonId.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolLogConstNotUpgraded = env.lookupVariable(SymbolCatalog.LogConstNotUpgradedFunc);
                // The argument list is cached in the static VbNameMappings.PendingCompound29. It
                // is built on the first call that reaches this branch, and every later call reuses
                // the same Compound, whatever the instance.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logConstNotUpgradedArgs = VbNameMappings.PendingCompound29;
                if (object.ReferenceEquals(logConstNotUpgradedArgs, null)) {
                    // Builds the one-element list (VbMsgBoxSetForegroundName); the cast to Sexp
                    // lets the VbNameMappings value be the car of a Compound.
                    logConstNotUpgradedArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.VbMsgBoxSetForegroundName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound29 = logConstNotUpgradedArgs;
                }
                // Whatever the applied function returns is passed back unchanged as this method's
                // result, and apply hands it on as the answer.
                expression = symbolLogConstNotUpgraded.apply(logConstNotUpgradedArgs, null, globals);
            }
            else if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleRightVbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                // Each branch has its own cache field (09 here, 10 in the next branch), so a
                // cached list is only ever used by the branch that built it.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound09;
                if (object.ReferenceEquals(colonIdArgs, null)) {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgOptionsRightAlignText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound09 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleRtlReadingVbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // Same pattern for MsgStyleRtlReadingVbText, using the cache field
                // PendingCompound10 and the text MsgOptionsRtlReadingText.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound10;
                if (object.ReferenceEquals(colonIdArgs, null)) {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgOptionsRtlReadingText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound10 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleHelpButtonText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // Reached for MsgStyleHelpButtonText; it passes VbMsgBoxHelpButtonName to
                // LogConstNotUpgradedFunc through the list cached in PendingCompound26.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolLogConstNotUpgraded = env.lookupVariable(SymbolCatalog.LogConstNotUpgradedFunc);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logConstNotUpgradedArgs = VbNameMappings.PendingCompound26;
                if (object.ReferenceEquals(logConstNotUpgradedArgs, null)) {
                    logConstNotUpgradedArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.VbMsgBoxHelpButtonName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound26 = logConstNotUpgradedArgs;
                }
                expression = symbolLogConstNotUpgraded.apply(logConstNotUpgradedArgs, null, globals);
            }
            else expression = (!object.ReferenceEquals(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            // The chosen Flowable is returned as is; apply uses it as the answer for a successful
            // bind.
            return expression;
        }
        
        /// <summary>
        /// Same as BindArgFrame3, used when closureid is 2. A one-element list binds AStyle, and
        /// any other shape returns theEmptyStream. Example: (s) yields the frame AStyle = s.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same shape test: true only when exp is non-nil and exp.cdr is nil.
            if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AStyle, exp.car));
                return frame;
            }
            else {
                // Failure signal that apply checks by reference before it falls back to exp.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 2. The first step defines Cn as in the other dispatch methods, then four
        /// comparisons test the DefaultButton1 to DefaultButton4 texts in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveThenDispatch2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Cn, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression;
            // A DefaultButton1 match sends MsgDefaultButton1Text to ColonId through the cache
            // PendingCompound11; the next two branches use PendingCompound12 and PendingCompound13
            // the same way.
            if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleDefaultButton1VbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound11;
                if (object.ReferenceEquals(colonIdArgs, null)) {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgDefaultButton1Text, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound11 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleDefaultButton2VbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // Reached only when the DefaultButton1 comparison gave Globals.FALSE.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound12;
                if (object.ReferenceEquals(colonIdArgs, null)) {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgDefaultButton2Text, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound12 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleDefaultButton3VbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // Third comparison, reached after the DefaultButton1 and DefaultButton2 tests both
                // gave Globals.FALSE.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound13;
                if (object.ReferenceEquals(colonIdArgs, null)) {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgDefaultButton3Text, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound13 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleDefaultButton4VbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                // Unlike the first three DefaultButton matches, the fourth goes to
                // LogConstNotUpgradedFunc, with its list cached in PendingCompound30.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolLogConstNotUpgraded = env.lookupVariable(SymbolCatalog.LogConstNotUpgradedFunc);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logConstNotUpgradedArgs = VbNameMappings.PendingCompound30;
                if (object.ReferenceEquals(logConstNotUpgradedArgs, null))
                {
                    logConstNotUpgradedArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.VbDefaultButton4Name, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound30 = logConstNotUpgradedArgs;
                }
                // The logging function's result becomes the dispatch result, just as ColonId's
                // does in the other branches.
                expression = symbolLogConstNotUpgraded.apply(logConstNotUpgradedArgs, null, globals);
            }
            else expression = (!object.ReferenceEquals(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            // As in the other dispatch methods, the answer when no text matched is ArrowRes
            // applied to the AStyle value.
            return expression;
        }
        
        /// <summary>
        /// Binding step for closureid 1, with the same one-element check and AStyle binding as the
        /// other BindArgFrame methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgFrame1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AStyle, exp.car));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 1. It defines Cn as above, then checks the Critical, Question, Exclamation
        /// and Information texts in that order; every match here goes to ColonId.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveThenDispatch1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Cn, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression;
            // A Critical match sends MsgIconErrorText, cached in PendingCompound14; the other icon
            // texts use PendingCompound15 to PendingCompound17.
            if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleCriticalVbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound14;
                if (object.ReferenceEquals(colonIdArgs, null)) {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgIconErrorText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound14 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleQuestionVbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // Question match: MsgIconQuestionText through the cache PendingCompound15.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound15;
                if (object.ReferenceEquals(colonIdArgs, null)) {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgIconQuestionText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound15 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleExclamationVbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // Exclamation match: MsgIconExclamationText through the cache PendingCompound16.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound16;
                if (object.ReferenceEquals(colonIdArgs, null)) {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgIconExclamationText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound16 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleInformationVbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // Information match, the last one tried before the ArrowRes default:
                // MsgIconInformationText through the cache PendingCompound17.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound17;
                if (object.ReferenceEquals(colonIdArgs, null)) {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgIconInformationText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound17 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else expression = (!object.ReferenceEquals(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            // Returns ColonId's result for a match, or the ArrowRes result otherwise.
            return expression;
        }
        
        /// <summary>
        /// Binding step for closureid 0. It behaves like BindArgFrame3, so (x) binds AStyle = x and
        /// a list of any other length fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgFrame0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AStyle, exp.car));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 0. Six tests check the OkOnly, OkCancel, AbortRetryIgnore, YesNoCancel,
        /// YesNo and RetryCancel texts, and every match dispatches to ColonId with a list cached in
        /// PendingCompound18 through PendingCompound23.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveThenDispatch0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Cn, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression;
            // First test. When its EqualQ head is not Globals.FALSE, the later five comparisons
            // are never evaluated, so EqualQ runs between one and six times per call.
            if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleOkOnlyVbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound18;
                if (object.ReferenceEquals(colonIdArgs, null)) {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgButtonsOkText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound18 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleOkCancelVbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // OkCancel match: MsgButtonsOkCancelText through the cache PendingCompound19.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound19;
                if (object.ReferenceEquals(colonIdArgs, null)) {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgButtonsOkCancelText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound19 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleAbortRetryIgnoreVbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // AbortRetryIgnore match: MsgButtonsAbortRetryIgnoreText through the cache
                // PendingCompound20.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound20;
                if (object.ReferenceEquals(colonIdArgs, null)) {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgButtonsAbortRetryIgnoreText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound20 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleYesNoCancelVbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // YesNoCancel is tested before YesNo; with EqualQ comparing whole values, the
                // order only matters if both texts could equal the same Cn.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound21;
                if (object.ReferenceEquals(colonIdArgs, null)) {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgButtonsYesNoCancelText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound21 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleYesNoVbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // YesNo match: MsgButtonsYesNoText through the cache PendingCompound22.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound22;
                if (object.ReferenceEquals(colonIdArgs, null)) {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgButtonsYesNoText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound22 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgStyleRetryCancelVbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                // Last button test; a miss here leaves only the ArrowRes default.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable symbolColonId = env.lookupVariable(SymbolCatalog.ColonId);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colonIdArgs = VbNameMappings.PendingCompound23;
                if (object.ReferenceEquals(colonIdArgs, null))
                {
                    colonIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameMappings.MsgButtonsRetryCancelText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbNameMappings.PendingCompound23 = colonIdArgs;
                }
                expression = symbolColonId.apply(colonIdArgs, null, globals);
            }
            else expression = (!object.ReferenceEquals(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            // Returns ColonId's result for a match, or the ArrowRes result otherwise.
            return expression;
        }
        

        /// <summary>
        /// Selects the clause in apply; it is set from the constructor's cid and copied by getcopy.
        /// It is public and mutable, so changing it after construction changes which bind and
        /// dispatch pair later calls run.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores cid as the clause id; env goes to the ClosureAtom base, whose env field apply
        /// extends with each call's argument frame.
        /// </summary>
        public SolveClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
			closureid = cid;
		}

		/// <summary>
		/// Entry point, called with the argument list. For ids 0 to 3 it binds the single argument,
		/// then runs the matching dispatch in env adjoined with that frame. When binding fails it
		/// falls back on exp: the CallxOperator object gives the empty stream, any other SymbolAtom
		/// is returned as is, and anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Stays null unless a dispatch or the fallback block sets it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
			// Left null when closureid is outside 0 to 3; the fallback test below then fails as
			// well, so such a call returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultsFrame = null;
            // Each case performs the same two steps with its own id's pair of methods.
            switch(closureid){
				case 3:
					resultsFrame = BindArgFrame3(args,env,globals);
					// Reference check against the shared empty stream that the bind methods return
					// on a shape mismatch.
					if(resultsFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						// env.adjoin puts the new frame on top of the closure's captured
						// environment, so the dispatch sees AStyle plus every name the closure
						// could already see. Example: args (x) gives the frame AStyle = x, and
						// SolveThenDispatch3 runs in that extended environment.
						answer = SolveThenDispatch3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultsFrame.getHead()),globals);
					}
					break;
				case 2:
					resultsFrame = BindArgFrame2(args,env,globals);
					if(resultsFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						// Same step for id 2, with the frame built by BindArgFrame2.
						answer = SolveThenDispatch2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultsFrame.getHead()),globals);
					}
					break;
				case 1:
					resultsFrame = BindArgFrame1(args,env,globals);
					if(resultsFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						// Same step for id 1, with the frame built by BindArgFrame1.
						answer = SolveThenDispatch1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultsFrame.getHead()),globals);
					}
					break;
				case 0:
					resultsFrame = BindArgFrame0(args,env,globals);
					if(resultsFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						// Same step for id 0, with the frame built by BindArgFrame0.
						answer = SolveThenDispatch0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultsFrame.getHead()),globals);
					}
					break;
			}
			// Runs only after a failed bind, for example args () or (a b). A successful bind never
			// reaches here, even if the dispatch answer is itself the empty stream.
			if(resultsFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// Identity test: only the exact CallxOperator object yields the empty stream.
				if(object.ReferenceEquals(exp, SymbolCatalog.CallxOperator)){
					answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
					answer = exp;
				}
				else{
					// Any exp that is neither CallxOperator nor a SymbolAtom ends the call with an
					// OutOfTheLanguageException carrying exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			// This is the dispatch result after a successful bind, or the fallback result
			// otherwise.
			return answer;
		}
		/// <summary>
		/// Makes a closure with the same id over a different environment, so the copy runs the same
		/// clause but resolves names such as EqualQ, ColonId and ArrowRes against the env it is
		/// given.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
			return new SolveClosure(closureid,env,null);
		}
    }
}
