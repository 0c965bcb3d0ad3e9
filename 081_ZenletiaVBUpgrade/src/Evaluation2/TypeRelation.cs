/*
 * Defines a type constructor whose body fills an environment with a large table of method
 * registrations, resets a group of shared state variables, and optionally rebinds two entries when
 * Asp answers. The constructor binds each new instance under SymbolTable in the environment it is
 * given. Define adds a second binding under a functor chosen by the caller. execbody looks up
 * Segment, MakehashEqual and Asp in env and applies each to an empty argument list, so those names
 * must resolve there before the body runs. match accepts only an empty argument list.
 */
namespace Zenletia.VBUpgrade.Evaluation2 {
    [System.Serializable]
    public class TypeRelation : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// The constructor already binds the new instance under SymbolTable, so Define leaves two
        /// bindings in env: that one and this one under functor. The Flowable returned is whatever
        /// defineVariable yields for the functor binding.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return (env.defineVariable(functor, new TypeRelation(env, globals))); }

        /// <summary>
        /// Runs in three phases. First come the defineMethod registrations, guarded by
        /// IsInitialized. Next, six state variables are bound outside the guard. Last come two
        /// Asp-dependent bindings, each forced with forceAllSolutions. Because the middle phase is
        /// unguarded, every call binds those six variables again. Each call applies Segment and
        /// MakehashEqual afresh and sets ByrefUserHintsLoadedP back to FALSE, even when
        /// registration is skipped.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Skipping this block when env already reports initialized stops a repeated execbody
            // from calling defineMethod again for every pair below.
            if (!(env.IsInitialized())) {
                // Each closure class carries four bodies chosen by an index from 0 to 3, and each
                // instance here picks one. Several instances often share a symbol; those become
                // successive clauses of one method, so the order of these lines sets the order in
                // which clauses are tried: the last registered first.
                env.defineMethod(SymbolCatalog.RegisterUserClass, new PredicateClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.IsUserClassP, new PredicateClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.RegisterModule, new PredicateClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.IsModuleP, new PredicateClosure(3, env, globals));
                // IsLibraryP gets two registrations, DefineClosure indexes 0 and 1. IsPublicClassP
                // then gets three: DefineClosure 2 and 3 plus PatternMatchClosure 0.
                env.defineMethod(SymbolCatalog.IsLibraryP, new DefineClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.IsLibraryP, new DefineClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.IsPublicClassP, new DefineClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.IsPublicClassP, new DefineClosure(3, env, globals));
                env.defineMethod(SymbolCatalog.IsPublicClassP, new PatternMatchClosure(0, env, globals));
                // IsGlobalClassP gets PatternMatchClosure 1 and 2, while index 3 of the same class
                // serves IsArgumentChangedToByvalP. One closure class's indexes are therefore not
                // tied to a single symbol.
                env.defineMethod(SymbolCatalog.IsGlobalClassP, new PatternMatchClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.IsGlobalClassP, new PatternMatchClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.IsArgumentChangedToByvalP, new PatternMatchClosure(3, env, globals));
                // GetArgumentsInfo gets three registrations, ArgumentsInfoClosure 0 to 2. Index 3
                // goes to UpdateArgumentsInfo instead.
                env.defineMethod(SymbolCatalog.GetArgumentsInfo, new ArgumentsInfoClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetArgumentsInfo, new ArgumentsInfoClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetArgumentsInfo, new ArgumentsInfoClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.UpdateArgumentsInfo, new ArgumentsInfoClosure(3, env, globals));
                // Each of the four hint symbols here takes exactly one AmbSearchClosure index and
                // appears nowhere else in this block.
                env.defineMethod(SymbolCatalog.AddByrefUserHint, new AmbSearchClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.LoadUserHints, new AmbSearchClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.UserHintValue, new AmbSearchClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.UpdateByrefUserHints, new AmbSearchClosure(3, env, globals));
                // IsArgumentByvalP takes two registrations, QueryClosure5 0 and 1.
                // IsTypeForcedToPublicP and AddTypeForcedToPublic get one each.
                env.defineMethod(SymbolCatalog.IsArgumentByvalP, new QueryClosure5(0, env, globals));
                env.defineMethod(SymbolCatalog.IsArgumentByvalP, new QueryClosure5(1, env, globals));
                env.defineMethod(SymbolCatalog.IsTypeForcedToPublicP, new QueryClosure5(2, env, globals));
                env.defineMethod(SymbolCatalog.AddTypeForcedToPublic, new QueryClosure5(3, env, globals));
                env.defineMethod(SymbolCatalog.IsFormSpecialCondition, new SpecialFormClosure(0, env, globals));
                // GetTypeInfoForNameResolution spans two closure classes: SpecialFormClosure 1 to
                // 3 and DefinedInClassClosure 0, four registrations in all. IsFormSpecialCondition
                // keeps only SpecialFormClosure 0.
                env.defineMethod(SymbolCatalog.GetTypeInfoForNameResolution, new SpecialFormClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetTypeInfoForNameResolution, new SpecialFormClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.GetTypeInfoForNameResolution, new SpecialFormClosure(3, env, globals));
                env.defineMethod(SymbolCatalog.GetTypeInfoForNameResolution, new DefinedInClassClosure(0, env, globals));
                // IsDefinedInThisSpecificClass takes DefinedInClassClosure 1 to 3.
                // IsDefinedInThisClass takes AssertionClosure 0 to 2. Each has three
                // registrations.
                env.defineMethod(SymbolCatalog.IsDefinedInThisSpecificClass, new DefinedInClassClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.IsDefinedInThisSpecificClass, new DefinedInClassClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.IsDefinedInThisSpecificClass, new DefinedInClassClosure(3, env, globals));
                env.defineMethod(SymbolCatalog.IsDefinedInThisClass, new AssertionClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.IsDefinedInThisClass, new AssertionClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.IsDefinedInThisClass, new AssertionClosure(2, env, globals));
                // IsDefinedInAnyClassP crosses a class boundary: AssertionClosure 3 plus
                // SpecialFormClosure4 0 and 1, three registrations. IsPublicIdP then gets
                // SpecialFormClosure4 2 and 3.
                env.defineMethod(SymbolCatalog.IsDefinedInAnyClassP, new AssertionClosure(3, env, globals));
                env.defineMethod(SymbolCatalog.IsDefinedInAnyClassP, new SpecialFormClosure4(0, env, globals));
                env.defineMethod(SymbolCatalog.IsDefinedInAnyClassP, new SpecialFormClosure4(1, env, globals));
                env.defineMethod(SymbolCatalog.IsPublicIdP, new SpecialFormClosure4(2, env, globals));
                env.defineMethod(SymbolCatalog.IsPublicIdP, new SpecialFormClosure4(3, env, globals));
                env.defineMethod(SymbolCatalog.StoreAccessModifier, new RelationalClosure(0, env, globals));
                // ResolveTypeInLibrary gets three registrations, RelationalClosure 1 to 3.
                // StoreAccessModifier holds index 0 alone.
                env.defineMethod(SymbolCatalog.ResolveTypeInLibrary, new RelationalClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.ResolveTypeInLibrary, new RelationalClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.ResolveTypeInLibrary, new RelationalClosure(3, env, globals));
                // GetTypeFromPreprocess gets two registrations and GetDotType2 one. GetDotType
                // gets four: TypePreprocessClosure 3 and ConditionalClosure 0 to 2.
                env.defineMethod(SymbolCatalog.GetTypeFromPreprocess, new TypePreprocessClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetTypeFromPreprocess, new TypePreprocessClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetDotType2, new TypePreprocessClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.GetDotType, new TypePreprocessClosure(3, env, globals));
                env.defineMethod(SymbolCatalog.GetDotType, new ConditionalClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetDotType, new ConditionalClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetDotType, new ConditionalClosure(2, env, globals));
                // GetType2 receives eleven registrations in this block: ConditionalClosure 3 (1),
                // TypeLookupClosure 0 to 3 (4), RuleClosure8 0 to 2 (3) and TypeLookupClosure2 0
                // to 2 (3).
                env.defineMethod(SymbolCatalog.GetType2, new ConditionalClosure(3, env, globals));
                env.defineMethod(SymbolCatalog.GetType2, new TypeLookupClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetType2, new TypeLookupClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetType2, new TypeLookupClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.GetType2, new TypeLookupClosure(3, env, globals));
                // RuleClosure8 index 3 is not registered here. After this block it is bound to
                // GetType2 through defineVariable, and only when the head of Asp's result is not
                // FALSE.
                env.defineMethod(SymbolCatalog.GetType2, new RuleClosure8(0, env, globals));
                env.defineMethod(SymbolCatalog.GetType2, new RuleClosure8(1, env, globals));
                env.defineMethod(SymbolCatalog.GetType2, new RuleClosure8(2, env, globals));
                env.defineMethod(SymbolCatalog.GetType2, new TypeLookupClosure2(0, env, globals));
                env.defineMethod(SymbolCatalog.GetType2, new TypeLookupClosure2(1, env, globals));
                env.defineMethod(SymbolCatalog.GetType2, new TypeLookupClosure2(2, env, globals));
                // GetType gets two registrations, TypeLookupClosure2 3 and MatchClosure3 0.
                // GetType2 above has eleven.
                env.defineMethod(SymbolCatalog.GetType, new TypeLookupClosure2(3, env, globals));
                env.defineMethod(SymbolCatalog.GetType, new MatchClosure3(0, env, globals));
                // FixActiveXOriginalType gets four registrations: MatchClosure3 1 to 3 and
                // QueryClosure3 0.
                env.defineMethod(SymbolCatalog.FixActiveXOriginalType, new MatchClosure3(1, env, globals));
                env.defineMethod(SymbolCatalog.FixActiveXOriginalType, new MatchClosure3(2, env, globals));
                env.defineMethod(SymbolCatalog.FixActiveXOriginalType, new MatchClosure3(3, env, globals));
                env.defineMethod(SymbolCatalog.FixActiveXOriginalType, new QueryClosure3(0, env, globals));
                env.defineMethod(SymbolCatalog.GetTypeAdjusted, new QueryClosure3(1, env, globals));
                env.defineMethod(SymbolCatalog.GetDefaultContext, new QueryClosure3(2, env, globals));
                env.defineMethod(SymbolCatalog.GetInstanceCompleteName, new QueryClosure3(3, env, globals));
                // GetInstanceCompleteName has four registrations: QueryClosure3 3 on the line
                // above, plus GoalClosure2 0 to 2.
                env.defineMethod(SymbolCatalog.GetInstanceCompleteName, new GoalClosure2(0, env, globals));
                env.defineMethod(SymbolCatalog.GetInstanceCompleteName, new GoalClosure2(1, env, globals));
                env.defineMethod(SymbolCatalog.GetInstanceCompleteName, new GoalClosure2(2, env, globals));
                // GetModule's eight registrations are not contiguous. The RuleClosure2 1
                // registration for IsActiveXLibraryP sits between RuleClosure2 0 and 2. Keep this
                // in mind when reordering lines in this group.
                env.defineMethod(SymbolCatalog.GetModule, new GoalClosure2(3, env, globals));
                env.defineMethod(SymbolCatalog.GetModule, new RuleClosure2(0, env, globals));
                env.defineMethod(SymbolCatalog.IsActiveXLibraryP, new RuleClosure2(1, env, globals));
                env.defineMethod(SymbolCatalog.GetModule, new RuleClosure2(2, env, globals));
                env.defineMethod(SymbolCatalog.GetModule, new RuleClosure2(3, env, globals));
                env.defineMethod(SymbolCatalog.GetModule, new ModuleLookupClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetModule, new ModuleLookupClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetModule, new ModuleLookupClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.GetModule, new ModuleLookupClosure(3, env, globals));
                // GetModuleSafe has one registration, ModuleSafeClosure 0. The next three indexes
                // of that class begin the GetCompleteName group.
                env.defineMethod(SymbolCatalog.GetModuleSafe, new ModuleSafeClosure(0, env, globals));
                // GetCompleteName collects fourteen registrations here: ModuleSafeClosure 1 to 3
                // (3), StreamClosure 0 to 3 (4), AmbClosure 0 to 2 (3) and SequenceClosure 0 to 3
                // (4).
                env.defineMethod(SymbolCatalog.GetCompleteName, new ModuleSafeClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteName, new ModuleSafeClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteName, new ModuleSafeClosure(3, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteName, new StreamClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteName, new StreamClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteName, new StreamClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteName, new StreamClosure(3, env, globals));
                // AmbClosure index 3 is held back, like RuleClosure8 3, for the Asp-dependent
                // defineVariable of GetCompleteName after this block.
                env.defineMethod(SymbolCatalog.GetCompleteName, new AmbClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteName, new AmbClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteName, new AmbClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteName, new SequenceClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteName, new SequenceClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteName, new SequenceClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteName, new SequenceClosure(3, env, globals));
                // GetCompleteNameSafe and GetCompleteNameSub take one registration each, and
                // GetCompleteNameWithProject takes two.
                env.defineMethod(SymbolCatalog.GetCompleteNameSafe, new QueryClosure6(0, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteNameSub, new QueryClosure6(1, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteNameWithProject, new QueryClosure6(2, env, globals));
                env.defineMethod(SymbolCatalog.GetCompleteNameWithProject, new QueryClosure6(3, env, globals));
                // SegmentMatchClosure splits evenly: indexes 0 and 1 go to CompleteNameToTypeDot,
                // and 2 and 3 go to CompleteNameToDot.
                env.defineMethod(SymbolCatalog.CompleteNameToTypeDot, new SegmentMatchClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.CompleteNameToTypeDot, new SegmentMatchClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.CompleteNameToDot, new SegmentMatchClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.CompleteNameToDot, new SegmentMatchClosure(3, env, globals));
                // IsMappingP and GetTypeDotInfo have one registration each. GetInfo has four:
                // SearchClosure 2 and 3 plus SpecialFormClosure2 0 and 1. UnknownTypeP takes
                // SpecialFormClosure2 2 and 3.
                env.defineMethod(SymbolCatalog.IsMappingP, new SearchClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetTypeDotInfo, new SearchClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetInfo, new SearchClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.GetInfo, new SearchClosure(3, env, globals));
                env.defineMethod(SymbolCatalog.GetInfo, new SpecialFormClosure2(0, env, globals));
                env.defineMethod(SymbolCatalog.GetInfo, new SpecialFormClosure2(1, env, globals));
                env.defineMethod(SymbolCatalog.UnknownTypeP, new SpecialFormClosure2(2, env, globals));
                env.defineMethod(SymbolCatalog.UnknownTypeP, new SpecialFormClosure2(3, env, globals));
                // Each RuleClosure3 and SyntaxClosure index serves a different scope or
                // declaration symbol. NotifyVariable is the exception, with SyntaxClosure 3 and
                // QueryClosureAtom 0.
                env.defineMethod(SymbolCatalog.ResetLocalScope, new RuleClosure3(0, env, globals));
                env.defineMethod(SymbolCatalog.RenamesLocalVar, new RuleClosure3(1, env, globals));
                env.defineMethod(SymbolCatalog.SetRenamesLocalVar, new RuleClosure3(2, env, globals));
                env.defineMethod(SymbolCatalog.DeclareVar, new RuleClosure3(3, env, globals));
                env.defineMethod(SymbolCatalog.RemoveVarFromLocalScope, new SyntaxClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.NotifyDeclaredVar, new SyntaxClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.NotifyDeclaredConst, new SyntaxClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.NotifyVariable, new SyntaxClosure(3, env, globals));
                env.defineMethod(SymbolCatalog.NotifyVariable, new QueryClosureAtom(0, env, globals));
                env.defineMethod(SymbolCatalog.GetImplicitDeclarations, new QueryClosureAtom(1, env, globals));
                // ProcessSkeleton gets QueryClosureAtom 2 and 3. PreProcessType follows with all
                // four PreProcessTypeClosure indexes.
                env.defineMethod(SymbolCatalog.ProcessSkeleton, new QueryClosureAtom(2, env, globals));
                env.defineMethod(SymbolCatalog.ProcessSkeleton, new QueryClosureAtom(3, env, globals));
                env.defineMethod(SymbolCatalog.PreProcessType, new PreProcessTypeClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.PreProcessType, new PreProcessTypeClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.PreProcessType, new PreProcessTypeClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.PreProcessType, new PreProcessTypeClosure(3, env, globals));
                // AddGlobalVar, AddGlobalSub, AddGlobalType and AddGlobalClass receive one
                // registration each.
                env.defineMethod(SymbolCatalog.AddGlobalVar, new SpecialFormClosure5(0, env, globals));
                env.defineMethod(SymbolCatalog.AddGlobalSub, new SpecialFormClosure5(1, env, globals));
                env.defineMethod(SymbolCatalog.AddGlobalType, new SpecialFormClosure5(3, env, globals));
                env.defineMethod(SymbolCatalog.AddGlobalClass, new QueryClosure4(0, env, globals));
                // IsLocalVarP gets three registrations, QueryClosure4 2 and 3 and MatchClosure4 0,
                // across two closure classes.
                env.defineMethod(SymbolCatalog.IsLocalVarP, new QueryClosure4(2, env, globals));
                env.defineMethod(SymbolCatalog.IsLocalVarP, new QueryClosure4(3, env, globals));
                env.defineMethod(SymbolCatalog.IsLocalVarP, new MatchClosure4(0, env, globals));
                // GetHighestNumericType and GetLowestNumericType take one MatchClosure4
                // registration each.
                env.defineMethod(SymbolCatalog.GetHighestNumericType, new MatchClosure4(1, env, globals));
                env.defineMethod(SymbolCatalog.GetLowestNumericType, new MatchClosure4(3, env, globals));
                env.defineMethod(SymbolCatalog.SegmentHasA, new QueryClosure7(0, env, globals));
                // TypeExtendsP gets seven registrations: QueryClosure7 2 and 3, QueryClosure8 0 to
                // 3, and RuleClosure9 0.
                env.defineMethod(SymbolCatalog.TypeExtendsP, new QueryClosure7(2, env, globals));
                env.defineMethod(SymbolCatalog.TypeExtendsP, new QueryClosure7(3, env, globals));
                env.defineMethod(SymbolCatalog.TypeExtendsP, new QueryClosure8(0, env, globals));
                env.defineMethod(SymbolCatalog.TypeExtendsP, new QueryClosure8(1, env, globals));
                env.defineMethod(SymbolCatalog.TypeExtendsP, new QueryClosure8(2, env, globals));
                env.defineMethod(SymbolCatalog.TypeExtendsP, new QueryClosure8(3, env, globals));
                env.defineMethod(SymbolCatalog.TypeExtendsP, new RuleClosure9(0, env, globals));
                // GetLowerCompleteName gets eleven registrations: RuleClosure9 1 to 3 (3),
                // EvalClosure 0 to 3 (4) and RuleClosure4 0 to 3 (4).
                env.defineMethod(SymbolCatalog.GetLowerCompleteName, new RuleClosure9(1, env, globals));
                env.defineMethod(SymbolCatalog.GetLowerCompleteName, new RuleClosure9(2, env, globals));
                env.defineMethod(SymbolCatalog.GetLowerCompleteName, new RuleClosure9(3, env, globals));
                env.defineMethod(SymbolCatalog.GetLowerCompleteName, new EvalClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetLowerCompleteName, new EvalClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetLowerCompleteName, new EvalClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.GetLowerCompleteName, new EvalClosure(3, env, globals));
                env.defineMethod(SymbolCatalog.GetLowerCompleteName, new RuleClosure4(0, env, globals));
                env.defineMethod(SymbolCatalog.GetLowerCompleteName, new RuleClosure4(1, env, globals));
                env.defineMethod(SymbolCatalog.GetLowerCompleteName, new RuleClosure4(2, env, globals));
                env.defineMethod(SymbolCatalog.GetLowerCompleteName, new RuleClosure4(3, env, globals));
                // GetEventArgs, with JoinClosure 0 to 2, is the last group registered before the
                // guard closes.
                env.defineMethod(SymbolCatalog.GetEventArgs, new JoinClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetEventArgs, new JoinClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.GetEventArgs, new JoinClosure(2, env, globals));
            }
            // ForSub, ByrefUserHints and TypesForcedToPublic each come from a separate call that
            // applies Segment to Compound.nil, with a null second argument.
            env.defineVariable(SymbolCatalog.ForSub, env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
            // UserClasses and UserModules come from two separate no-argument calls of
            // MakehashEqual, bound on every execbody run.
            env.defineVariable(SymbolCatalog.UserClasses, env.lookupVariable(SymbolCatalog.MakehashEqual).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
            env.defineVariable(SymbolCatalog.UserModules, env.lookupVariable(SymbolCatalog.MakehashEqual).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
            // ByrefUserHintsLoadedP is reset to Globals.FALSE on every run, including runs that
            // skipped the registration block.
            env.defineVariable(SymbolCatalog.ByrefUserHintsLoadedP, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            env.defineVariable(SymbolCatalog.ByrefUserHints, env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
            env.defineVariable(SymbolCatalog.TypesForcedToPublic, env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
            // Asp is applied with no arguments, and the head of its result is compared with
            // Globals.FALSE. Any head other than FALSE selects the binding, not only TRUE.
            // GetType2 is then bound with defineVariable, not defineMethod, to RuleClosure8 3.
            // typeResult takes the Flowable that binding returns; otherwise it is Globals.TRUE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable defined, typeResult; if (env.lookupVariable(SymbolCatalog.Asp).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) { defined = env.defineVariable(SymbolCatalog.GetType2, new RuleClosure8(3, env, globals)); typeResult = defined; } else { typeResult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; }
            // forceAllSolutions is always called on typeResult, whichever branch chose it. The
            // chosen Flowable is driven to completion before the second Asp check runs.
            typeResult.forceAllSolutions();
            // Asp is applied a second time instead of reusing the first result, so the two checks
            // can differ if Asp's answer changes between calls. The same shape then binds
            // GetCompleteName to AmbClosure 3 and reuses the defined local.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable completeNameResult; if (env.lookupVariable(SymbolCatalog.Asp).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) { defined = env.defineVariable(SymbolCatalog.GetCompleteName, new AmbClosure(3, env, globals)); completeNameResult = defined; } else { completeNameResult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; }
            // Like typeResult, completeNameResult is forced on both branches, Globals.TRUE
            // included, before execbody returns.
            completeNameResult.forceAllSolutions();
        }

        /// <summary>
        /// Matching ignores env and globals and looks only at the argument list.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An argument list equal to Compound.nil gets PairFrame.nil, an empty frame with no
            // bindings. Any other list gets theEmptyStream, so this constructor accepts no
            // arguments.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return emptyFrame; } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }

        /// <summary>
        /// Passes ToSymbolTable to the base constructor, stores e and g in env and globals, and
        /// sets type to SymbolTable. It also binds this instance under SymbolTable in e during
        /// construction, so that binding exists before Define adds its own under functor.
        /// </summary>
        public TypeRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.ToSymbolTable) { env = e; globals = g; type = SymbolCatalog.SymbolTable; e.defineVariable(SymbolCatalog.SymbolTable, this); }
    }
}
