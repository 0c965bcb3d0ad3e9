/*
 * Fills a Kablok runtime environment with the definitions a VB upgrade analysis relies on. These
 * cover declaration and origin predicates, event-name lists for forms and user controls, type,
 * field and name lookup helpers, a table for ribbon dummy types, and library-type builders.
 * initialize first runs BuildStartupGoal and forces its result. It then binds symbol after symbol
 * from SymbolCatalog, mostly to closure objects built from a small index plus the same env and
 * globals, forcing each binding's result before moving on. The event lists and ribbon pairs are
 * built once and cached in static WellKnownAtoms slots, so later runs reuse the same Compound
 * instances. Segment, ListStar, HashTableEqual and MakehashEqual are never defined here, so they
 * must already be bound in env.
 */
using System;

namespace Zenletia.VBUpgrade.Evaluation2
{
    
    
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using ListStream = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.ListStream;

    /// <summary>
    /// The class declares no fields of its own, so serialization only covers whatever state it
    /// inherits from FileBase.
    /// </summary>
    [Serializable()]
    public class RuntimeInitializer : Zenletia.Kablok.Runtime.utils.FileBase {

        /// <summary>
        /// The order of these statements is the order in which bindings reach env. Several symbols,
        /// such as IsFromUserP and FixArrayTypeDimensions, get several consecutive definitions from
        /// different closure objects. How repeated definitions of one symbol combine is decided by
        /// Environment, so moving or dropping a line can change what a symbol resolves to. Each
        /// closure class is built with indices 0 to 3, always with the same env and globals.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // BuildStartupGoal defines its three bindings and returns the pending Segment call.
            // Forcing it here makes that call complete before any binding below is made.
            BuildStartupGoal(env, globals).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.IsDeclaredInCurrentModuleP, new RuleClosure7(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.IsDeclaredInCurrentModuleP, new MatchClosure(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.IsFromUserP, new MatchClosure(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.IsFromUserP, new MatchClosure(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.IsFromUserP, new MatchClosure(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.IsFromUserP, new ClosureDispatch(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.IsFromUserP, new ClosureDispatch(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.IsFromCurrentProjectP, new ClosureDispatch(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.IsFromCurrentProjectP, new ClosureDispatch(3, env, globals)))).forceAllSolutions();

            // A 28-atom list of form event names, from DragDrop to OleCompleteDrag, with no
            // MouseMove. Below, it is passed as the argument list of the Segment function, so
            // Segment gets one argument per event atom, and its result is bound to
            // AmbiguousFormEvents.
            Compound formEvents = WellKnownAtoms.CompoundSlot11;
            // ReferenceEquals avoids any equality operator Compound may define. The list is built
            // only while the static slot is still empty, and every later call reuses the cached
            // instance.
            if (object.ReferenceEquals(formEvents, null)) {
                // Each Compound pairs one atom with the rest of the list, and the innermost tail
                // is Compound.nil. The list therefore reads in the written order, with
                // DragDropAtom first and OleCompleteDragAtom last before nil.
                formEvents = new Compound(WellKnownAtoms.DragDropAtom,
                    new Compound(WellKnownAtoms.DragOverAtom,
                    new Compound(WellKnownAtoms.LinkCloseAtom,
                    new Compound(WellKnownAtoms.LinkErrorAtom,
                    new Compound(WellKnownAtoms.LinkExecuteAtom,
                    new Compound(WellKnownAtoms.LinkOpenAtom,
                    new Compound(WellKnownAtoms.ResizeAtom,
                    new Compound(WellKnownAtoms.QueryUnloadAtom,
                    new Compound(WellKnownAtoms.ActivateAtom,
                    new Compound(WellKnownAtoms.DeactivateAtom,
                    new Compound(WellKnownAtoms.ClickAtom,
                    new Compound(WellKnownAtoms.DoubleClickAtom,
                    new Compound(WellKnownAtoms.GotFocusAtom,
                    new Compound(WellKnownAtoms.KeyDownAtom,
                    new Compound(WellKnownAtoms.KeyPressAtom,
                    new Compound(WellKnownAtoms.KeyUpAtom,
                    new Compound(WellKnownAtoms.LostFocusAtom,
                    new Compound(WellKnownAtoms.MouseDownAtom,
                    new Compound(WellKnownAtoms.MouseUpAtom,
                    new Compound(WellKnownAtoms.PaintAtom,
                    new Compound(WellKnownAtoms.InitializeAtom,
                    new Compound(WellKnownAtoms.TerminateAtom,
                    new Compound(WellKnownAtoms.OleDragOverAtom,
                    new Compound(WellKnownAtoms.OleDragDropAtom,
                    new Compound(WellKnownAtoms.OleGiveFeedbackAtom,
                    new Compound(WellKnownAtoms.OleStartDragAtom,
                    new Compound(WellKnownAtoms.OleSetDataAtom,
                    new Compound(WellKnownAtoms.OleCompleteDragAtom, Compound.nil))))))))))))))))))))))))))));
                // WellKnownAtoms is addressed by type name, so this slot is static. The cached
                // list is shared by every environment initialized afterwards, not just this env.
                WellKnownAtoms.CompoundSlot11 = formEvents;
            }
            ((Sexp)(env.defineVariable(
                    SymbolCatalog.AmbiguousFormEvents, 
                    env.lookupVariable(SymbolCatalog.Segment).apply(formEvents, null, globals)
                ))).forceAllSolutions();

            // A 32-atom list of user control event names. It adds MouseMove and the property,
            // focus, ambient and async-read events, and omits the Link, Activate, Deactivate and
            // QueryUnload events of the form list. Like the form list, it becomes the argument
            // list of Segment, whose result is bound to AmbiguousUserControlEvents.
            Compound userControlEvents = WellKnownAtoms.CompoundSlot10;
            // Same lazy build-once pattern as the form list, cached in CompoundSlot10 instead of
            // CompoundSlot11.
            if (object.ReferenceEquals(userControlEvents, null)) {
                // Nested as before, so InitializeAtom comes first and HitTestAtom last before
                // Compound.nil.
                userControlEvents = new Compound(WellKnownAtoms.InitializeAtom,
                    new Compound(WellKnownAtoms.DragDropAtom,
                    new Compound(WellKnownAtoms.DragOverAtom,
                    new Compound(WellKnownAtoms.ResizeAtom,
                    new Compound(WellKnownAtoms.ClickAtom,
                    new Compound(WellKnownAtoms.DoubleClickAtom,
                    new Compound(WellKnownAtoms.GotFocusAtom,
                    new Compound(WellKnownAtoms.KeyDownAtom,
                    new Compound(WellKnownAtoms.KeyPressAtom,
                    new Compound(WellKnownAtoms.KeyUpAtom,
                    new Compound(WellKnownAtoms.LostFocusAtom,
                    new Compound(WellKnownAtoms.MouseDownAtom,
                    new Compound(WellKnownAtoms.MouseMoveAtom,
                    new Compound(WellKnownAtoms.MouseUpAtom,
                    new Compound(WellKnownAtoms.PaintAtom,
                    new Compound(WellKnownAtoms.TerminateAtom,
                    new Compound(WellKnownAtoms.OleDragOverAtom,
                    new Compound(WellKnownAtoms.OleDragDropAtom,
                    new Compound(WellKnownAtoms.OleGiveFeedbackAtom,
                    new Compound(WellKnownAtoms.OleStartDragAtom,
                    new Compound(WellKnownAtoms.OleSetDataAtom,
                    new Compound(WellKnownAtoms.OleCompleteDragAtom,
                    new Compound(WellKnownAtoms.WritePropertiesAtom,
                    new Compound(WellKnownAtoms.ReadPropertiesAtom,
                    new Compound(WellKnownAtoms.InitPropertiesAtom,
                    new Compound(WellKnownAtoms.AsyncReadCompleteAtom,
                    new Compound(WellKnownAtoms.EnterFocusAtom,
                    new Compound(WellKnownAtoms.ExitFocusAtom,
                    new Compound(WellKnownAtoms.AmbientChangedAtom,
                    new Compound(WellKnownAtoms.AsyncReadProgressAtom,
                    new Compound(WellKnownAtoms.GetDataMemberAtom,
                    new Compound(WellKnownAtoms.HitTestAtom, Compound.nil))))))))))))))))))))))))))))))));
                // From here on, every call reuses this instance instead of rebuilding the 32
                // nested Compounds.
                WellKnownAtoms.CompoundSlot10 = userControlEvents;
            }
            ((Sexp)(env.defineVariable(
                    SymbolCatalog.AmbiguousUserControlEvents, 
                    env.lookupVariable(SymbolCatalog.Segment).apply(userControlEvents, null, globals)
                ))).forceAllSolutions();

            ((Sexp)(env.defineVariable(SymbolCatalog.GetFieldInfoFromClass, new MatchClosure2(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetFieldInfoFromClass, new MatchClosure2(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetFieldInfoFromClass, new MatchClosure2(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetLeftFullName, new MatchClosure2(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetLeftFullName, new PatternClosure(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetLeftFullName, new PatternClosure(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetLeftFullName, new PatternClosure(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetLeftFullName, new PatternClosure(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.MissingMemberInClassP, new SpecialFormClosure3(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.MissingMemberInClassP, new SpecialFormClosure3(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.MissingMemberInClassP, new SpecialFormClosure3(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.MissingMemberInClassP, new SpecialFormClosure3(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.MissingMemberInClassP, new GoalClosure(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetTypeInfoFromClass2, new GoalClosure(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetTypeInfoFromClass2, new GoalClosure(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetTypeInfoFromClass, new GoalClosure(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetMultPairIdInfo, new ListStream(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetGloballyAccessibleIdInfo, new ListStream(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetGloballyAccessibleDefinitionInfo, new ListStream(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetGloballyAccessibleDefinitionInfo, new ListStream(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.HasMoreThanOneApplicableDefP, new SyntaxRuleClosure(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.CallLibraryP, new SyntaxRuleClosure(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.CallLibraryP, new SyntaxRuleClosure(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.ClassModuleDotExpressionP, new SyntaxRuleClosure(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.ClassModuleDotExpressionP, new MacroClosure(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetIdInfo, new MacroClosure(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.FixArrayTypeDimensions, new MacroClosure(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.FixArrayTypeDimensions, new MacroClosure(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.FixArrayTypeDimensions, new RuleClosure(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.FixArrayTypeDimensions, new RuleClosure(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.FixArrayTypeDimensions, new RuleClosure(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.FixArrayTypeDimensions, new RuleClosure(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.FixArrayInfoDimensions, new UnifyStream(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.FixArrayInfoDimensions, new UnifyStream(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetFullyQualifiedName, new UnifyStream(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetFullyQualifiedName, new UnifyStream(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetDefaultPropAllSourcesUntilMemberPresent, new QueryClosure2(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetFullyQualifiedName, new QueryClosure2(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetFullyQualifiedName, new QueryClosure2(2, env, globals)))).forceAllSolutions();

            // Both runtime functions are resolved before either argument list is built. The table
            // constructor is applied only once both ribbon pairs exist.
            Flowable hashTableEqual = env.lookupVariable(SymbolCatalog.HashTableEqual);
            Flowable listStar = env.lookupVariable(SymbolCatalog.ListStar);
            // A two-element argument list (SSRibbonToRadioButtonAtom, SSRibbonAtom), cached in
            // static CompoundSlot08 the same way as the event lists.
            Compound ribbonToRadioButton = WellKnownAtoms.CompoundSlot08;
            // Built only on the first initialization; later calls reuse the stored list.
            if (object.ReferenceEquals(ribbonToRadioButton, null)) {
                // The dummy atom comes first and SSRibbonAtom second, so the dummy atom is the
                // head of whatever ListStar builds.
                ribbonToRadioButton = new Compound(WellKnownAtoms.SSRibbonToRadioButtonAtom,
                    new Compound(WellKnownAtoms.SSRibbonAtom, Compound.nil));
                // Caching keeps the same argument list instance for every environment that is
                // initialized.
                WellKnownAtoms.CompoundSlot08 = ribbonToRadioButton;
            }
            // ListStar is called with the two atoms as its arguments. Under the usual list*
            // convention, the last argument becomes the tail, giving a pair headed by
            // SSRibbonToRadioButtonAtom with SSRibbonAtom after it.
            Flowable radioButtonPair = listStar.apply(ribbonToRadioButton, null, globals);
            // Resolves the same ListStar symbol a second time, for the check box pair.
            Flowable listStarAgain = env.lookupVariable(SymbolCatalog.ListStar);
            // Same shape as the radio button list, with SSRibbonToCheckBoxAtom as the head, cached
            // in CompoundSlot07.
            Compound ribbonToCheckBox = WellKnownAtoms.CompoundSlot07;
            // Built only while the slot is still null.
            if (object.ReferenceEquals(ribbonToCheckBox, null)) {
                // The dummy atom is again first, so both pairs end with SSRibbonAtom.
                ribbonToCheckBox = new Compound(WellKnownAtoms.SSRibbonToCheckBoxAtom,
                    new Compound(WellKnownAtoms.SSRibbonAtom, Compound.nil));
                // After caching, crossCons chains the radio button pair and the check box pair
                // into a two-element list ending in Compound.nil. That list is the argument list
                // for HashTableEqual, and the resulting table, holding the two dummy-atom pairs,
                // is bound to DummyToOriginalTypeTable.
                WellKnownAtoms.CompoundSlot07 = ribbonToCheckBox;
            }
            ((Sexp)(env.defineVariable(
                    SymbolCatalog.DummyToOriginalTypeTable, 
                    hashTableEqual.apply(
                        radioButtonPair.crossCons(listStarAgain.apply(ribbonToCheckBox, null, globals).crossCons(Compound.nil)), 
                        null, 
                        globals
                    )
                ))).forceAllSolutions();

            ((Sexp)(env.defineVariable(SymbolCatalog.GetTypeInfo, new QueryClosure2(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.CheckDuplicatedTypedef, new PatternClosure2(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.CheckDuplicatedTypedef, new PatternClosure2(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.ArgumentsInfoGlobal, env.lookupVariable(SymbolCatalog.MakehashEqual).apply(Compound.nil, null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetInternalRep, new PatternClosure2(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetMultiHashMemberType, new PatternClosure2(3, env, globals)))).forceAllSolutions();
            // Just above, ArgumentsInfoGlobal is bound to the result of MakehashEqual called with
            // an empty argument list rather than to a closure object. Here the PairVal binding
            // comes from RecordTypeConstructor instead of defineVariable. Its returned result is
            // still forced before the AssertStream definitions that follow.
            RecordTypeConstructor.DefineConstructor(SymbolCatalog.PairVal, env, globals).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetTypeDefinitionSegment, new AssertStream(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetTypeDefinitionSegment, new AssertStream(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetTypeDefinitionSegment, new AssertStream(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.CreateNewLibraryType, new AssertStream(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.CreateNewLibraryType, new RuleClosure5(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.CreateNewLibraryType, new RuleClosure5(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.AddNewLibraryTypeMember, new RuleClosure5(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.AddNewLibraryTypeMember, new RuleClosure5(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.AddNewLibraryTypeMember, new QueryClosure(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.FixActiveXStructElements, new QueryClosure(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.FixActiveXStructElements, new QueryClosure(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.FixActiveXStructElements, new QueryClosure(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetLibraryName, new RuleClosure6(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetLibraryName, new RuleClosure6(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.GetLibraryName, new RuleClosure6(2, env, globals)))).forceAllSolutions();
            // The result is the constant 1 whenever execution reaches this point. Nothing above
            // changes it.
            return 1;
        }

        /// <summary>
        /// Binds DeffIdentation to EmptyStringAtom and gives EvalDepthFirst two definitions, from
        /// RuleClosure7 indices 0 and 1. It then returns the Segment call without forcing it. A
        /// caller other than initialize must call forceAllSolutions itself for that call to
        /// complete.
        /// </summary>
        public Flowable BuildStartupGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Sexp)(env.defineVariable(SymbolCatalog.DeffIdentation, WellKnownAtoms.EmptyStringAtom))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.EvalDepthFirst, new RuleClosure7(0, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.EvalDepthFirst, new RuleClosure7(1, env, globals)))).forceAllSolutions();
            // Compound.nil is the empty argument list, so Segment is called with no arguments. The
            // resulting Flowable is handed back to the caller rather than forced here.
            return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Holds no setup; all work happens in initialize, against the environment and globals
        /// passed to it.
        /// </summary>
        public RuntimeInitializer() {
        }
    }
}
