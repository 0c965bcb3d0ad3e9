/*
 * Runs the body of a closure that migrates one object, apparently a form or user control, by
 * reading and rewriting variables in the environment it is given. BindSingleArgument accepts
 * exactly one argument and binds it to Parent. ApplyBody then gathers and reshapes Elements,
 * notifies the report, scope and namespace managers, and saves and later restores
 * AvoidCutNamespaces and CurrentRubyObject. ResolveSolutions splits the elements, binds the result
 * and solves it, and ContinueEvaluation post-processes Res for forms. Each step in ApplyBody is
 * forced with forceAllSolutions, so its effects on the environment and the managers happen in the
 * written order.
 */
namespace Zenletia.VBUpgrade.Evaluation5
{
    using System;
    using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;

    [Serializable]
    public partial class ClosureAtomOfId : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Returns a frame binding Parent to the sole argument, or the empty stream when the
        /// argument list is empty or has more than one element. For example, (x) gives a frame with
        /// Parent = x, while () and (x y) both give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Bindings are added onto the empty PairFrame, so the returned frame holds only
            // Parent.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The double negation is true only when exp is non-empty and its cdr is nil, that is,
            // when there is exactly one argument.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // exp.car is cast to Flowable; an argument that is not a Flowable fails the cast
                // here.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Parent, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                // The empty stream reports an argument-count mismatch to the caller instead of
                // throwing.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Performs the migration steps in a fixed order over env and returns the Res variable.
        /// Later steps depend on earlier ones: ObjectTypeCompleteName feeds the design-element
        /// extraction, and Elements is rewritten twice before ResolveSolutions reads it. Between
        /// the form checks and IsTypeAUc, VsocxlibElasticTarget is set by EvaluateBooleanQuery. It
        /// becomes GroupBoxName on FALSE and ButtonName otherwise, but only when the Vsocxlib
        /// feature is on and IsVsocxlibApplicable is not FALSE; otherwise that step does nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ObjectTypeCompleteName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetCompleteNameSafe, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.TmpAvoidCutNamespaces, env.lookupVariable(MigrationSymbols.AvoidCutNamespaces))).forceAllSolutions();
            // AvoidCutNamespaces has just been saved into TmpAvoidCutNamespaces. It is TRUE only
            // while GetExtractedDesignElements runs on the complete type name and Name.
            env.setVariable(MigrationSymbols.AvoidCutNamespaces, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.AdditionalElements, env.lookupVariable(MigrationSymbols.GetExtractedDesignElements).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            // Restores the saved flag, so AvoidCutNamespaces is unchanged once the extraction is
            // done.
            env.setVariable(MigrationSymbols.AvoidCutNamespaces, env.lookupVariable(MigrationSymbols.TmpAvoidCutNamespaces)).forceAllSolutions();
            // The extracted elements go in front of the existing Elements before Segment is
            // applied; for example, additional (a b) and elements (c) reach Segment as (a b c).
            env.setVariable(MigrationSymbols.Elements, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.AdditionalElements).crossAppend(env.lookupVariable(MigrationSymbols.Elements).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.OldRubyObject, env.lookupVariable(MigrationSymbols.CurrentRubyObject))).forceAllSolutions();
            // The previous CurrentRubyObject is kept in OldRubyObject. Self stays current until
            // ResolveSolutions has produced Res, and the old value is put back afterwards.
            env.setVariable(MigrationSymbols.CurrentRubyObject, env.lookupVariable(MigrationSymbols.Self)).forceAllSolutions();
            // Elements is rewritten a second time, by the container/form/usercontrol handler,
            // which is given the object type, the name and the segmented elements.
            env.setVariable(MigrationSymbols.Elements, env.lookupVariable(MigrationSymbols.AmpersandProcessContainerFormUsercontrolElements).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.Elements).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();

            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;

                // Each argument list is built once, kept in a SExpressionAtoms field and reused on
                // later calls; a null field means it has not been built yet.
                args = SExpressionAtoms.CachedCompound50;
                if (args == null)
                {
                    args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.SystemNamespace, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SExpressionAtoms.CachedCompound50 = args;
                }

                // Adds the import for SystemNamespace on every call.
                env.lookupVariable(MigrationSymbols.AddImport).apply(args, null, globals).forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;

                // When IsUserHintsPresent returns FALSE for NewNamespacesPrefixName, the step
                // yields TRUE and does nothing. Otherwise AddNamespace is called with
                // RubyObjectName, CurrentModuleName and an empty list.
                args = SExpressionAtoms.CachedCompound49;
                if (args == null)
                {
                    args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.NewNamespacesPrefixName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SExpressionAtoms.CachedCompound49 = args;
                }

                ((env.lookupVariable(MigrationSymbols.IsUserHintsPresent).apply(args, null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(MigrationSymbols.AddNamespace).apply(SExpressionAtoms.RubyObjectName.crossCons(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;

                // CachedCompound48, which holds FormName, is shared by three blocks, so whichever
                // runs first builds it. If ObjectType equals the TypeAmpersand form type, the
                // report manager gets SetModuleKind with that same list. Otherwise it gets
                // StartControl with Name, which EndEntity near the end of ApplyBody closes for
                // non-forms.
                args = SExpressionAtoms.CachedCompound48;
                if (args == null)
                {
                    args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.FormName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SExpressionAtoms.CachedCompound48 = args;
                }

                ((env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(env.lookupVariable(MigrationSymbols.TypeAmpersand).apply(args, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.SetModuleKind, env.lookupVariable(MigrationSymbols.ReportManager)).apply(args, null, globals) : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.StartControl, env.lookupVariable(MigrationSymbols.ReportManager)).apply(env.lookupVariable(MigrationSymbols.Name).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;

                // The same form test as in the previous block is evaluated again here.
                args = SExpressionAtoms.CachedCompound48;
                if (args == null)
                {
                    args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.FormName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SExpressionAtoms.CachedCompound48 = args;
                }

                // Only forms get a class scope. ContinueEvaluation removes it, and it runs only
                // when IsTypeAForm is not FALSE.
                if (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(env.lookupVariable(MigrationSymbols.TypeAmpersand).apply(args, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound scopeArgs;

                    scopeArgs = SExpressionAtoms.CachedCompound47;
                    if (scopeArgs == null)
                    {
                        scopeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.ClassKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        SExpressionAtoms.CachedCompound47 = scopeArgs;
                    }

                    // Pushes a scope labelled with ClassKeyword onto the scope info manager.
                    Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddScope, env.lookupVariable(MigrationSymbols.ScopeInfoManager)).apply(scopeArgs, null, globals).forceAllSolutions();
                }
                else
                {
                    // For non-forms this branch only forces TRUE and leaves env and the managers
                    // untouched.
                    Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.forceAllSolutions();
                }
            }

            (((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureVsocxlib).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : IsVsocxlibApplicable(env, globals)).getHead() == (object)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : EvaluateBooleanQuery(env, globals).getHead() == (object)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.setVariable(MigrationSymbols.VsocxlibElasticTarget, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SExpressionAtoms.GroupBoxName) : env.setVariable(MigrationSymbols.VsocxlibElasticTarget, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SExpressionAtoms.ButtonName))).forceAllSolutions();

            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;

                // IsTypeAUc records whether ObjectType equals the TypeAmpersand user-control type;
                // ApplyBody does not read it again.
                args = SExpressionAtoms.CachedCompound46;
                if (args == null)
                {
                    args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.UserControlName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SExpressionAtoms.CachedCompound46 = args;
                }

                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.IsTypeAUc, env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(env.lookupVariable(MigrationSymbols.TypeAmpersand).apply(args, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            }

            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;

                // IsTypeAForm stores the form comparison in env; it later decides between
                // ContinueEvaluation and EndEntity.
                args = SExpressionAtoms.CachedCompound48;
                if (args == null)
                {
                    args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.FormName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SExpressionAtoms.CachedCompound48 = args;
                }

                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.IsTypeAForm, env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(env.lookupVariable(MigrationSymbols.TypeAmpersand).apply(args, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            }

            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.Res, ResolveSolutions(env, globals))).forceAllSolutions();
            // Res has just been defined from ResolveSolutions while Self was still current, and
            // CurrentRubyObject now gets its saved value back. Next, a FALSE IsTypeAForm sends
            // EndEntity with no arguments to the report manager, and any other value runs
            // ContinueEvaluation, which replaces Res.
            env.setVariable(MigrationSymbols.CurrentRubyObject, env.lookupVariable(MigrationSymbols.OldRubyObject)).forceAllSolutions();
            ((env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead() == (object)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.EndEntity, env.lookupVariable(MigrationSymbols.ReportManager)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : ContinueEvaluation(env, globals))).forceAllSolutions();
            // Logs FormPrefix, Name and FinishedSuffix joined by StringAppend at VbLogLevelInfo,
            // for every object type.
            env.lookupVariable(MigrationSymbols.LogMessage).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(SExpressionAtoms.FormPrefix.crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(SExpressionAtoms.FinishedSuffix.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.VbLogLevelInfo).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Res is read again here, so for forms it is the value after ApplyRules, not the one
            // ResolveSolutions returned.
            return env.lookupVariable(MigrationSymbols.Res);
        }

        /// <summary>
        /// Passes Res through the selective rules manager and stores the outcome back into Res. It
        /// then pops the scope that ApplyBody pushed for forms and returns the RemoveScope result
        /// rather than Res.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueEvaluation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(MigrationSymbols.Res, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.ApplyRules, env.lookupVariable(MigrationSymbols.SelectiveRulesManager)).apply(env.lookupVariable(MigrationSymbols.Res).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.RemoveScope, env.lookupVariable(MigrationSymbols.ScopeInfoManager)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }

        /// <summary>
        /// Divides the elements, binds the outcome through BindArguments and solves it in an
        /// environment extended by that binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // DivideForm receives the IsToActivex result for ObjectType, followed by each element
            // of Elements spliced in. For example, Elements (e1 e2) gives the arguments (activex
            // e1 e2). crossCons then wraps the result into a one-element argument list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = env.lookupVariable(MigrationSymbols.DivideForm).apply(env.lookupVariable(MigrationSymbols.IsToActivex).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Elements).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            // Only the first solution's argument list is bound, and that binding is used only in
            // the singleton case below.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding = BindArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)solutions.getHead(), env, globals);

            // An empty-stream binding means the arguments did not fit. That is raised as
            // OutOfTheLanguageException carrying LetKeyword, even when more solutions follow.
            if (!((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (object)binding))
            {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(SExpressionAtoms.LetKeyword);
            }

            if (solutions.isSingletonStream())
            {
                // With one solution, the head of the binding stream is the frame adjoined to env
                // before Solve.
                return Solve(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)binding.getHead()), globals);
            }
            else
            {
                // With several solutions, each is handed to a GenericInternalFunction that
                // captures this closure, env and globals, and flatmap joins their results.
                return solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 62, new object[] { env, globals }));
            }
        }
    }
}
