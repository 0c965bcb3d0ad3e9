/*
 * Assembles two generated program trees for one form or user control, a code unit and a designer
 * unit, out of values stored in the environment, then stores each under a variable and returns
 * both through Epair. Nearly every step looks up a named function in env, applies it to an
 * argument chain built with crossCons or crossAppend and ended by nil, and passes null as the
 * second argument. Results that set or define variables are forced with forceAllSolutions, so
 * later lookups see the new value. Many steps depend on order: DeclarationsTmp, ObjectImpl,
 * ObjectsList, ControlsDeclarations and TheInitializecomponentMethod are each written before a
 * later step reads them. Per-form container, data-binding and extender state is cleared near the
 * end, before ObjectUnit gets its final processing.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.PatternMatching4
{
    public partial class ClauseClosure : ClosureAtom
    {
        /// <summary>
        /// Builds the code unit and the designer unit of the current form or user control
        /// and returns them as a pair.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals)
        {
            // The nil compound serves as the empty argument list for every function called here
            // with no arguments, such as Segment, PartialDirective or the reset functions.
            Compound noArgs = (Compound)Compound.nil;
            // The same nil value ends every crossCons and crossAppend chain, so each argument list
            // built below is closed by it.
            Flowable end = (Flowable)Compound.nil;
            // Passed as the second argument of every apply call in this method.
            Flowable none = null;

            // Both type compounds are created once, on first use, and cached in
            // SexpressionConstants fields; later calls reuse the cached instance. They are passed
            // to AmpersandType, and the result is compared with OldType to tell a form from a user
            // control.
            Compound formType = SexpressionConstants.CompoundHolder52 ?? (SexpressionConstants.CompoundHolder52 = new Compound((Sexp)SexpressionConstants.FormKey, noArgs));
            Compound userControlType = SexpressionConstants.CompoundHolder53 ?? (SexpressionConstants.CompoundHolder53 = new Compound((Sexp)SexpressionConstants.UserControlKey, noArgs));

            ((Sexp)env.defineVariable(SymbolCatalog.DeclarationsTmp, env.lookupVariable(SymbolCatalog.CorrectMdiFormTerminateAndMdiFormInitialize).apply(env.lookupVariable(SymbolCatalog.Declarations).crossCons(end), none, globals))).forceAllSolutions();

            // DeclarationsTmp is defined on the line above from
            // CorrectMdiFormTerminateAndMdiFormInitialize applied to Declarations, so it exists
            // before this form test and before the branch below reads it. A test counts as true
            // when the head of its result is any object other than Globals.FALSE, compared by
            // reference.
            Flowable isForm = env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.OldType).crossCons(env.lookupVariable(SymbolCatalog.AmpersandType).apply(formType, none, globals).crossCons(end)), none, globals);
            // Only for a form, DeclarationsTmp is replaced with the result of Addactivatedevent
            // applied to Name and the current DeclarationsTmp. MigrateAndSort later reads this
            // variable, not the original Declarations.
            if ((object)isForm.getHead() != (object)Globals.FALSE)
                env.setVariable(SymbolCatalog.DeclarationsTmp, env.lookupVariable(SymbolCatalog.Addactivatedevent).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.DeclarationsTmp).crossCons(end)), none, globals)).forceAllSolutions();

            ((Sexp)env.defineVariable(SymbolCatalog.GetNewType, (Flowable)new ClauseClosure(1, env, globals))).forceAllSolutions();
            // GetNewType, defined just above as a child closure, has to exist before the extends
            // clause calls it with no arguments. The flag is cleared and the container object
            // variables are reset before ObjectImpl is computed, and the same reset runs again at
            // the end.
            env.setVariable(SymbolCatalog.InitializingCompFlag, (Flowable)Globals.FALSE).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.ResetWfcContainerObjectVars).apply(noArgs, none, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.ObjectImpl, EvaluateAlternatives(env, globals))).forceAllSolutions();

            // Object list: migrated and sorted, then extended with the extra objects.
            Flowable sortedObjects = env.lookupVariable(SymbolCatalog.MigrateAndSort).apply(
                env.lookupVariable(SymbolCatalog.Name).crossCons(
                env.lookupVariable(SymbolCatalog.DataBindings).crossCons(
                env.lookupVariable(SymbolCatalog.ObjectsList).crossCons(
                env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossCons(
                env.lookupVariable(SymbolCatalog.DeclarationsTmp).crossCons(
                env.lookupVariable(SymbolCatalog.OldType).crossCons(
                env.lookupVariable(SymbolCatalog.OldTypeCompleteName).crossCons(end))))))), none, globals);
            // ObjectsList is overwritten with the flattened result of MigrateAndSort, which takes
            // seven values in this order: Name, DataBindings, ObjectsList,
            // Propertiessettingsstatements, DeclarationsTmp, OldType and OldTypeCompleteName.
            env.setVariable(SymbolCatalog.ObjectsList, env.lookupVariable(SymbolCatalog.SegmentFlatten).apply(sortedObjects.crossCons(end), none, globals)).forceAllSolutions();

            // The head is compared with FALSE here, so the extra Objects are appended only when
            // EmptySegmentQuery says they are not empty. The result is wrapped back into a single
            // segment made of ObjectsList followed by Objects.
            Flowable objectsEmpty = env.lookupVariable(SymbolCatalog.EmptySegmentQuery).apply(env.lookupVariable(SymbolCatalog.Objects).crossCons(end), none, globals);
            if ((object)objectsEmpty.getHead() == (object)Globals.FALSE)
                env.setVariable(SymbolCatalog.ObjectsList, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ObjectsList).crossAppend(env.lookupVariable(SymbolCatalog.Objects).crossAppend(end)), none, globals)).forceAllSolutions();

            // For a user control only, each entry of ObjectsList is mapped through child closure 2
            // with MapSegment. This happens before ObjectsList is used in the class body, the
            // creation statements and the control declarations.
            Flowable isUserControl = env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.OldType).crossCons(env.lookupVariable(SymbolCatalog.AmpersandType).apply(userControlType, none, globals).crossCons(end)), none, globals);
            if ((object)isUserControl.getHead() != (object)Globals.FALSE)
                env.setVariable(SymbolCatalog.ObjectsList, env.lookupVariable(SymbolCatalog.MapSegment).apply(new ClauseClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.ObjectsList).crossCons(end)), none, globals)).forceAllSolutions();

            // Code unit: options, class header and class members.
            Flowable unitDirective = env.lookupVariable(SymbolCatalog.UnitDirective);
            // The warning test compares CurrentFormHasActivexControlArrays with TRUE. When it
            // matches, the warning is one comment line whose text comes from the string resource
            // for that id; otherwise it is the segment Segment builds from no arguments.
            Flowable hasActivexArrays = env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.CurrentFormHasActivexControlArrays).crossCons(((Sexp)Globals.TRUE).crossCons(end)), none, globals);
            Flowable activexArraysWarning = (object)hasActivexArrays.getHead() == (object)Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals)
                : env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.CommentLineDirective).apply(env.lookupVariable(SymbolCatalog.GetStringRes).apply(env.lookupVariable(SymbolCatalog.IdsBeta1MustCompileActivexControlArray).crossCons(end), none, globals).crossCons(end), none, globals).crossCons(end), none, globals);
            // Options are passed through PutOptionsVb7 first and then ResArrowName. Attributes,
            // Modifier and ObjectImpl go through ResArrowName in the same way before they enter
            // the class body.
            Flowable options = env.lookupVariable(SymbolCatalog.ResArrowName).apply(env.lookupVariable(SymbolCatalog.PutOptionsVb7).apply(env.lookupVariable(SymbolCatalog.Options).crossCons(end), none, globals).crossCons(end), none, globals);
            Flowable classDirective = env.lookupVariable(SymbolCatalog.ClassDirective);
            Flowable attributes = env.lookupVariable(SymbolCatalog.ResArrowName).apply(env.lookupVariable(SymbolCatalog.Attributes).crossCons(end), none, globals);
            Flowable className = env.lookupVariable(SymbolCatalog.Name);
            // The partial keyword goes to one of two places, depending on GenerateCsharp. When it
            // is not FALSE, leadingPartial is just the chain end and trailingPartial holds the
            // partial segment, so partial follows the modifier; otherwise partial comes before the
            // modifier. For example, with GenerateCsharp FALSE the body reads name, partial,
            // modifier.
            Flowable leadingPartial = (object)env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != (object)Globals.FALSE
                ? end
                : env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.PartialDirective).apply(noArgs, none, globals).crossCons(end), none, globals);
            Flowable modifier = env.lookupVariable(SymbolCatalog.ResArrowName).apply(env.lookupVariable(SymbolCatalog.Modifier).crossCons(end), none, globals);
            Flowable trailingPartial = (object)env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() == (object)Globals.FALSE
                ? end
                : env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.PartialDirective).apply(noArgs, none, globals).crossCons(end), none, globals);
            // When UserControlInterfaceForControlcontainer is FALSE, the base type is whatever
            // GetNewType returns when called with no arguments, wrapped in ExtendsDirective;
            // otherwise building the clause is handed to BuildControlContainerExtends.
            Flowable extendsClause = (object)env.lookupVariable(SymbolCatalog.UserControlInterfaceForControlcontainer).getHead() == (object)Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.ExtendsDirective).apply(env.lookupVariable(SymbolCatalog.GetNewType).apply(noArgs, none, globals).crossCons(end), none, globals)
                : BuildControlContainerExtends(env, globals);
            // ObjectImpl was defined earlier from EvaluateAlternatives. An empty ObjectImpl gives
            // an empty segment; otherwise it goes through ResArrowName.
            Flowable implementsEmpty = env.lookupVariable(SymbolCatalog.EmptySegmentQuery).apply(env.lookupVariable(SymbolCatalog.ObjectImpl).crossCons(end), none, globals);
            Flowable implementsClause = (object)implementsEmpty.getHead() != (object)Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals)
                : env.lookupVariable(SymbolCatalog.ResArrowName).apply(env.lookupVariable(SymbolCatalog.ObjectImpl).crossCons(end), none, globals);
            // Each entry of GlobalNewIndexVariables is mapped through child closure 3.
            Flowable indexVariables = env.lookupVariable(SymbolCatalog.MapSegment).apply(new ClauseClosure(3, env, globals).crossCons(env.lookupVariable(SymbolCatalog.GlobalNewIndexVariables).crossCons(end)), none, globals);
            Flowable isFormForComponents = env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.OldType).crossCons(env.lookupVariable(SymbolCatalog.AmpersandType).apply(formType, none, globals).crossCons(end)), none, globals);
            // Here the form test is not read directly. It is passed through flatmap with an
            // internal function bound to this closure, env and globals, and only the head of that
            // result is checked: FALSE keeps the stored DeclarationsFromComponents, anything else
            // uses BuildComponentDeclarations.
            Flowable componentDeclarations = (object)isFormForComponents.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 19, new object[] { env, globals })).getHead() == (object)Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.DeclarationsFromComponents)
                : BuildComponentDeclarations(env, globals);
            // The data-binding methods are added only when DataBindingsTables differs from the
            // empty segment. The same equality test with DataBindingsTables is evaluated again
            // further down for binding collections, the data-binding region and the support
            // classes.
            Flowable tablesEmpty = env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.DataBindingsTables).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals).crossCons(end)), none, globals);
            Flowable databindingMethods = (object)tablesEmpty.getHead() != (object)Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals)
                : env.lookupVariable(SymbolCatalog.AddDatabindingMethods).apply(noArgs, none, globals);
            Flowable databindingDefinitions = env.lookupVariable(SymbolCatalog.DataBindingsDefinitions);

            // A Main method is generated only when three things hold: GenerateCsharp is not FALSE,
            // OldType is the form type, and StartupModuleName equals Name. If either outer test
            // fails, isStartupForm stays FALSE.
            Flowable isStartupForm = Globals.FALSE;
            if ((object)env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != (object)Globals.FALSE)
            {
                Flowable isFormForMain = env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.OldType).crossCons(env.lookupVariable(SymbolCatalog.AmpersandType).apply(formType, none, globals).crossCons(end)), none, globals);
                if ((object)isFormForMain.getHead() != (object)Globals.FALSE)
                    isStartupForm = env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.StartupModuleName).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(end)), none, globals);
            }
            Flowable mainMethod = (object)isStartupForm.getHead() == (object)Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals)
                : BuildMainMethod(env, globals);

            // A main invocation is requested only when the ActivexComponentsManager answers
            // PrjNeedMainInvocation with something other than FALSE and ObjectType equals
            // ConstructorKeyword applied to the cached user-control type name. The code that is
            // produced comes from the same manager's GeneratesMainInvokationCode, called with
            // Name.
            Flowable needsMainInvocation = Globals.FALSE;
            if ((object)MUtils.the_sexecuting(SymbolCatalog.PrjNeedMainInvocation, env.lookupVariable(SymbolCatalog.ActivexComponentsManager)).apply(noArgs, none, globals).getHead() != (object)Globals.FALSE)
            {
                Compound userControlTypeName = SexpressionConstants.CompoundHolder54 ?? (SexpressionConstants.CompoundHolder54 = new Compound((Sexp)SexpressionConstants.UserControlTypeName, noArgs));
                needsMainInvocation = env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.ObjectType).crossCons(env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(userControlTypeName, none, globals).crossCons(end)), none, globals);
            }
            Flowable mainInvocation = (object)needsMainInvocation.getHead() == (object)Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals)
                : MUtils.the_sexecuting(SymbolCatalog.GeneratesMainInvokationCode, env.lookupVariable(SymbolCatalog.ActivexComponentsManager)).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(end), none, globals);

            // The class body order is fixed: attributes, name, partial or modifier in the order
            // chosen above, the extends clause, implements, index variables, component
            // declarations, data-binding methods and definitions, Main, and the main invocation.
            // The code unit then wraps the ActiveX warning, the options and the class directive
            // result inside UnitDirective.
            var classBody = attributes.crossAppend(className.crossCons(leadingPartial.crossAppend(modifier.crossCons(trailingPartial.crossAppend(extendsClause.crossCons(
                implementsClause.crossAppend(indexVariables.crossAppend(componentDeclarations.crossAppend(databindingMethods.crossAppend(
                databindingDefinitions.crossAppend(mainMethod.crossAppend(mainInvocation.crossAppend(end)))))))))))));
            ((Sexp)env.defineVariable(SymbolCatalog.ObjectUnit, unitDirective.apply(activexArraysWarning.crossAppend(options.crossAppend(classDirective.apply(classBody, none, globals).crossCons(end))), none, globals))).forceAllSolutions();

            // Both layout segments are emptied before the containers are visited. When
            // RubyHasContainers is not FALSE, child closure 4 runs once for each entry of
            // RubyContainersObjects through IterSegment, and its result is only forced, not
            // stored.
            env.setVariable(SymbolCatalog.RubyContainersSuspendLayout, env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals)).forceAllSolutions();
            env.setVariable(SymbolCatalog.RubyContainersResumeLayout, env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals)).forceAllSolutions();
            if ((object)env.lookupVariable(SymbolCatalog.RubyHasContainers).getHead() != (object)Globals.FALSE)
                env.lookupVariable(SymbolCatalog.IterSegment).apply(new ClauseClosure(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.RubyContainersObjects).crossCons(end)), none, globals).forceAllSolutions();
            // The extra creation statements are appended to
            // InitializecomponentObjectCreationStatements and the whole is re-wrapped as one
            // segment. This has to happen before the creation statements are read for
            // InitializeComponent.
            env.setVariable(SymbolCatalog.InitializecomponentObjectCreationStatements, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.InitializecomponentObjectCreationStatements).crossAppend(env.lookupVariable(SymbolCatalog.AdditionalInitializecomponentObjectCreationStatements).crossAppend(end)), none, globals)).forceAllSolutions();

            // InitializeComponent method.
            Flowable buildInitializeComponent = env.lookupVariable(SymbolCatalog.BuildTheInitializecomponentMethod);
            Flowable formName = env.lookupVariable(SymbolCatalog.Name);
            // Array creations are processed out of the creation statements with the help of the
            // ObjectsList prepared above.
            Flowable creationStatements = env.lookupVariable(SymbolCatalog.PerformProcessToStatementsRemoveArrayCreations).apply(env.lookupVariable(SymbolCatalog.InitializecomponentObjectCreationStatements).crossCons(env.lookupVariable(SymbolCatalog.ObjectsList).crossCons(end)), none, globals);
            // MoveEventDeclToEnd rearranges WfcInitformCode before it becomes the first part of
            // the form setup.
            Flowable formCode = env.lookupVariable(SymbolCatalog.MoveEventDeclToEnd).apply(env.lookupVariable(SymbolCatalog.WfcInitformCode).crossCons(end), none, globals);
            Flowable mdiSetting;
            // For an MDI form the setup gets one extra statement that assigns TRUE to the cached
            // IsMdiContainer name on this; for any other form this part is the segment built from
            // no arguments.
            if ((object)env.lookupVariable(SymbolCatalog.CurrentFormIsMdi).getHead() != (object)Globals.FALSE)
            {
                Compound isMdiContainer = SexpressionConstants.CompoundHolder43 ?? (SexpressionConstants.CompoundHolder43 = new Compound((Sexp)SexpressionConstants.IsMdiContainerName, noArgs));
                mdiSetting = env.lookupVariable(SymbolCatalog.Segment).apply(
                    env.lookupVariable(SymbolCatalog.AssignDirective).apply(
                        env.lookupVariable(SymbolCatalog.DotDirective).apply(
                            env.lookupVariable(SymbolCatalog.ThisDirective).apply(noArgs, none, globals).crossCons(
                            env.lookupVariable(SymbolCatalog.IdDirective).apply(isMdiContainer, none, globals).crossCons(end)), none, globals).crossCons(
                        env.lookupVariable(SymbolCatalog.TrueDirective).apply(noArgs, none, globals).crossCons(end)), none, globals).crossCons(end), none, globals);
            }
            else
                mdiSetting = env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals);
            // The form setup is, in order, the reordered form code, the MDI setting,
            // WfcInitformAddons and CurrentFormMenuStuff, joined into one segment.
            Flowable formSetup = env.lookupVariable(SymbolCatalog.Segment).apply(formCode.crossAppend(mdiSetting.crossAppend(env.lookupVariable(SymbolCatalog.WfcInitformAddons).crossAppend(env.lookupVariable(SymbolCatalog.CurrentFormMenuStuff).crossAppend(end)))), none, globals);
            // Event handlers are produced only when GenerateCsharp is not FALSE: each entry of
            // CurrentModuleEventHandlers goes through child closure 5, and the mapped results are
            // flattened into one segment.
            Flowable eventHandlers = (object)env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() == (object)Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals)
                : env.lookupVariable(SymbolCatalog.SegmentFlatten).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(new ClauseClosure(5, env, globals).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleEventHandlers).crossCons(end)), none, globals).crossCons(end), none, globals);
            // The begin-init part is made of popup menu events, then the extender manager's
            // InsertExtendersInit output, then the additional begin-init statements. The end-init
            // part has the additional end-init statements first, then InsertExtraInitCode and
            // InsertExtendersEndInit.
            Flowable beginInit = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AddPopupmenuEventsStuff).apply(noArgs, none, globals).crossAppend(MUtils.the_sexecuting(SymbolCatalog.InsertExtendersInit, env.lookupVariable(SymbolCatalog.ExtenderManager)).apply(noArgs, none, globals).crossAppend(env.lookupVariable(SymbolCatalog.AdditionalInitializecomponentBeginInitStatements).crossAppend(end))), none, globals);
            Flowable endInit = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AdditionalInitializecomponentEndInitStatements).crossAppend(MUtils.the_sexecuting(SymbolCatalog.InsertExtraInitCode, env.lookupVariable(SymbolCatalog.ExtenderManager)).apply(noArgs, none, globals).crossAppend(MUtils.the_sexecuting(SymbolCatalog.InsertExtendersEndInit, env.lookupVariable(SymbolCatalog.ExtenderManager)).apply(noArgs, none, globals).crossAppend(end))), none, globals);
            ((Sexp)env.defineVariable(SymbolCatalog.TheInitializecomponentMethod, buildInitializeComponent.apply(formName.crossCons(creationStatements.crossCons(formSetup.crossCons(eventHandlers.crossCons(beginInit.crossCons(endInit.crossCons(end)))))), none, globals))).forceAllSolutions();
            // The method is first defined from BuildTheInitializecomponentMethod with six
            // arguments (name, creation statements, form setup, event handlers, begin-init and
            // end-init), then replaced by its processed form. Only after that is it handed to
            // CollectInformationForObjectInitialization, so the collected information comes from
            // the processed version.
            env.setVariable(SymbolCatalog.TheInitializecomponentMethod, env.lookupVariable(SymbolCatalog.ProcessTheInitializecomponentMethod).apply(env.lookupVariable(SymbolCatalog.TheInitializecomponentMethod).crossCons(end), none, globals)).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.CollectInformationForObjectInitialization).apply(env.lookupVariable(SymbolCatalog.TheInitializecomponentMethod).crossCons(end), none, globals).forceAllSolutions();

            // Declarations of the components and controls.
            Flowable declarationsStart = env.lookupVariable(SymbolCatalog.CommentLineDirective).apply(env.lookupVariable(SymbolCatalog.GetStringRes).apply(env.lookupVariable(SymbolCatalog.IdsComponentsDeclarationStartComment).crossCons(end), none, globals).crossCons(end), none, globals);
            // These cached compounds supply the names and types of the two fixed declarations: a
            // private components variable typed with the container interface name, and a public
            // tooltip variable of the tooltip type.
            Compound componentsName = SexpressionConstants.CompoundHolder72 ?? (SexpressionConstants.CompoundHolder72 = new Compound((Sexp)SexpressionConstants.ComponentsKey, noArgs));
            Compound containerInterface = SexpressionConstants.CompoundHolder42 ?? (SexpressionConstants.CompoundHolder42 = new Compound((Sexp)SexpressionConstants.ContainerInterfaceName, noArgs));
            Flowable componentsDeclaration = env.lookupVariable(SymbolCatalog.VariableListDirective).apply(
                env.lookupVariable(SymbolCatalog.PrivateDirective).apply(noArgs, none, globals).crossCons(
                env.lookupVariable(SymbolCatalog.VariableDirective).apply(
                    env.lookupVariable(SymbolCatalog.VarDirective).apply(componentsName, none, globals).crossCons(
                    env.lookupVariable(SymbolCatalog.UserTypeDirective).apply(containerInterface, none, globals).crossCons(end)), none, globals).crossCons(end)), none, globals);
            Compound toolTipName = SexpressionConstants.CompoundHolder41 ?? (SexpressionConstants.CompoundHolder41 = new Compound((Sexp)SexpressionConstants.ToolTipMainName, noArgs));
            Compound toolTipType = SexpressionConstants.CompoundHolder40 ?? (SexpressionConstants.CompoundHolder40 = new Compound((Sexp)SexpressionConstants.ToolTipTypeName, noArgs));
            Flowable toolTipDeclaration = env.lookupVariable(SymbolCatalog.VariableListDirective).apply(
                env.lookupVariable(SymbolCatalog.PublicDirective).apply(noArgs, none, globals).crossCons(
                env.lookupVariable(SymbolCatalog.VariableDirective).apply(
                    env.lookupVariable(SymbolCatalog.VarDirective).apply(toolTipName, none, globals).crossCons(
                    env.lookupVariable(SymbolCatalog.UserTypeDirective).apply(toolTipType, none, globals).crossCons(end)), none, globals).crossCons(end)), none, globals);

            // Binding collections are added only when all three hold: DataBindingsTables is not
            // empty, the Adocommon feature is off, and the Rdocommon feature is off. For example,
            // tables present with Rdocommon on leaves addBindingCollections false.
            bool addBindingCollections = false;
            Flowable tablesEmptyForCollections = env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.DataBindingsTables).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals).crossCons(end)), none, globals);
            if ((object)tablesEmptyForCollections.getHead() == (object)Globals.FALSE
                && (object)MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQuery, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolCatalog.SwFeatureAdocommon).crossCons(end), none, globals).getHead() == (object)Globals.FALSE)
                addBindingCollections = (object)MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQuery, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolCatalog.SwFeatureRdocommon).crossCons(end), none, globals).getHead() == (object)Globals.FALSE;
            Flowable bindingCollections = addBindingCollections
                ? env.lookupVariable(SymbolCatalog.AddBindingcollections).apply(noArgs, none, globals)
                : env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals);
            // ControlsDeclarations is, in order, the start comment, the components and tooltip
            // declarations, then the binding collections, ObjectsList, popup menu declarations,
            // extender variables, the stored pre-InitializeComponent declarations and the
            // additional ones after ResArrowName.
            Flowable controlObjects = env.lookupVariable(SymbolCatalog.ObjectsList);
            Flowable popupDeclarations = env.lookupVariable(SymbolCatalog.Addpopupmenudeclarations).apply(noArgs, none, globals);
            Flowable extenderVariables = MUtils.the_sexecuting(SymbolCatalog.InsertExtendersVars, env.lookupVariable(SymbolCatalog.ExtenderManager)).apply(noArgs, none, globals);
            Flowable preInitializeDeclarations = env.lookupVariable(SymbolCatalog.PreInitializecomponentDeclaration);
            Flowable additionalPreInitialize = env.lookupVariable(SymbolCatalog.ResArrowName).apply(env.lookupVariable(SymbolCatalog.AdditionalPreInitializecomponentDeclaration).crossCons(end), none, globals);
            ((Sexp)env.defineVariable(SymbolCatalog.ControlsDeclarations, env.lookupVariable(SymbolCatalog.Segment).apply(declarationsStart.crossCons(componentsDeclaration.crossCons(toolTipDeclaration.crossCons(bindingCollections.crossAppend(controlObjects.crossAppend(popupDeclarations.crossAppend(extenderVariables.crossAppend(preInitializeDeclarations.crossAppend(additionalPreInitialize.crossAppend(end))))))))), none, globals))).forceAllSolutions();

            // Array holding all visual controls.
            Flowable visualPrivate = env.lookupVariable(SymbolCatalog.PrivateDirective).apply(noArgs, none, globals);
            // The same array type, built from DimensionValueDirective and StringDirective, is
            // created twice: once for the new-expression and once as the declared type of the
            // variable.
            Flowable visualArrayType = env.lookupVariable(SymbolCatalog.ArrayDirective).apply(env.lookupVariable(SymbolCatalog.DimensionValueDirective).apply(noArgs, none, globals).crossCons(env.lookupVariable(SymbolCatalog.StringDirective).apply(noArgs, none, globals).crossCons(end)), none, globals);
            // The initializer maps every entry of ControlsDeclarations through child closure 6,
            // flattens the results and wraps them in CurlyDirective. It therefore depends on
            // ControlsDeclarations being defined just above.
            Flowable controlsInitializer = env.lookupVariable(SymbolCatalog.CurlyDirective).apply(env.lookupVariable(SymbolCatalog.SegmentFlatten).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(new ClauseClosure(6, env, globals).crossCons(env.lookupVariable(SymbolCatalog.ControlsDeclarations).crossCons(end)), none, globals).crossCons(end), none, globals).crossAppend(end), none, globals);
            Flowable controlsVariable = env.lookupVariable(SymbolCatalog.VarDirective).apply(((Sexp)SexpressionConstants.VisualControlsKey).crossCons(env.lookupVariable(SymbolCatalog.InitValueDirective).apply(env.lookupVariable(SymbolCatalog.NewDirective).apply(visualArrayType.crossCons(controlsInitializer.crossCons(end)), none, globals).crossCons(end), none, globals).crossCons(end)), none, globals);
            Flowable controlsType = env.lookupVariable(SymbolCatalog.ArrayDirective).apply(env.lookupVariable(SymbolCatalog.DimensionValueDirective).apply(noArgs, none, globals).crossCons(env.lookupVariable(SymbolCatalog.StringDirective).apply(noArgs, none, globals).crossCons(end)), none, globals);
            ((Sexp)env.defineVariable(SymbolCatalog.VisualControlDecl, env.lookupVariable(SymbolCatalog.VariableListDirective).apply(visualPrivate.crossCons(env.lookupVariable(SymbolCatalog.VariableDirective).apply(controlsVariable.crossCons(controlsType.crossCons(end)), none, globals).crossCons(end)), none, globals))).forceAllSolutions();

            // Designer unit.
            Flowable designUnitDirective = env.lookupVariable(SymbolCatalog.UnitDirective);
            Flowable designClassDirective = env.lookupVariable(SymbolCatalog.ClassDirective);
            // The designer class starts with any toolbox-bitmap code for Name, followed by the
            // name, the partial keyword, the upgrade-support region for OldType and Name, and the
            // start of the designer-generated region.
            Flowable toolboxBitmapCode = env.lookupVariable(SymbolCatalog.GenerateCodeForGlobalUsercontrolUsingAToolboxbitmap).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(end), none, globals);
            Flowable designName = env.lookupVariable(SymbolCatalog.Name);
            Flowable partialKeyword = env.lookupVariable(SymbolCatalog.PartialDirective).apply(noArgs, none, globals);
            Flowable upgradeSupportRegion = env.lookupVariable(SymbolCatalog.GenerateUpgradeSupportRegion).apply(env.lookupVariable(SymbolCatalog.OldType).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(end)), none, globals);
            Flowable designerRegionStart = env.lookupVariable(SymbolCatalog.RegionStartDirective).apply(env.lookupVariable(SymbolCatalog.GetStringRes).apply(env.lookupVariable(SymbolCatalog.IdsWindowsFormDesignerGeneratedCode).crossCons(end), none, globals).crossCons(end), none, globals);
            Flowable isUserControlDesign = env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.OldType).crossCons(env.lookupVariable(SymbolCatalog.AmpersandType).apply(userControlType, none, globals).crossCons(end)), none, globals);
            // A form gets AddWfcFormMethods applied to Name, while a user control gets the result
            // of CollectSolutions.
            Flowable formMethods = (object)isUserControlDesign.getHead() == (object)Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.AddWfcFormMethods).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(end), none, globals)
                : CollectSolutions(env, globals);
            Flowable visualControls = env.lookupVariable(SymbolCatalog.VisualControlDecl);
            Flowable controlDeclarations = env.lookupVariable(SymbolCatalog.ControlsDeclarations);
            Flowable comment1 = env.lookupVariable(SymbolCatalog.CommentLineDirective).apply(env.lookupVariable(SymbolCatalog.GetStringRes).apply(env.lookupVariable(SymbolCatalog.IdsBeforeInitcomponentComment1).crossCons(end), none, globals).crossCons(end), none, globals);
            Flowable comment2 = env.lookupVariable(SymbolCatalog.CommentLineDirective).apply(env.lookupVariable(SymbolCatalog.GetStringRes).apply(env.lookupVariable(SymbolCatalog.IdsBeforeInitcomponentComment2).crossCons(end), none, globals).crossCons(end), none, globals);
            Flowable comment3 = env.lookupVariable(SymbolCatalog.CommentLineDirective).apply(env.lookupVariable(SymbolCatalog.GetStringRes).apply(env.lookupVariable(SymbolCatalog.IdsBeforeInitcomponentComment3).crossCons(end), none, globals).crossCons(end), none, globals);
            // TheInitializecomponentMethod is read here in its processed form.
            // ControlsDeclarations is read both as a member list and as the input of
            // GenerateInitializeCtrarraysMethods.
            Flowable initializeComponent = env.lookupVariable(SymbolCatalog.TheInitializecomponentMethod);
            Flowable reloadForm = env.lookupVariable(SymbolCatalog.GenerateReloadformMethod).apply(noArgs, none, globals);
            Flowable initializeValues = env.lookupVariable(SymbolCatalog.GenerateInitializeValuesMethod).apply(noArgs, none, globals);
            Flowable controlArrays = env.lookupVariable(SymbolCatalog.GenerateInitializeCtrarraysMethods).apply(env.lookupVariable(SymbolCatalog.ControlsDeclarations).crossCons(end), none, globals);
            Flowable listViewMethods = env.lookupVariable(SymbolCatalog.GetMscomctllibListviewMethods).apply(noArgs, none, globals);
            Flowable scrollHandlers = env.lookupVariable(SymbolCatalog.GenerateScrollHandlerMethods).apply(noArgs, none, globals);
            Flowable postInitialize = env.lookupVariable(SymbolCatalog.PostInitializecomponentDeclaration);
            Flowable designerRegionEnd = env.lookupVariable(SymbolCatalog.RegionEndDirective).apply(noArgs, none, globals);

            // When DataBindingsTables is not empty, this part opens a region titled with the
            // cached upgrade-support name and puts the data-binding methods inside it without
            // closing it. The support-class step below closes that region.
            Compound upgradeSupportTitle = SexpressionConstants.CompoundHolder39 ?? (SexpressionConstants.CompoundHolder39 = new Compound((Sexp)SexpressionConstants.UpgradeSupportKey, noArgs));
            Flowable databindingRegion;
            if ((object)env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.DataBindingsTables).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals).crossCons(end)), none, globals).getHead() == (object)Globals.FALSE)
                databindingRegion = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.RegionStartDirective).apply(upgradeSupportTitle, none, globals).crossCons(env.lookupVariable(SymbolCatalog.AddDatabindingMethods).apply(noArgs, none, globals).crossAppend(end)), none, globals);
            else
                databindingRegion = env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals);

            // The four cases keep region start and end paired. With support classes and no tables,
            // the classes get their own region start and end; with support classes and tables,
            // only the classes and an end follow, closing the data-binding region. With tables and
            // no support classes, just an end is added; with neither, nothing is added.
            Flowable supportClasses;
            Flowable supportClassesEmpty = env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.UpgradedSupportClases).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals).crossCons(end)), none, globals);
            if ((object)supportClassesEmpty.getHead() == (object)Globals.FALSE)
            {
                if ((object)env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.DataBindingsTables).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals).crossCons(end)), none, globals).getHead() != (object)Globals.FALSE)
                    supportClasses = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.RegionStartDirective).apply(upgradeSupportTitle, none, globals).crossCons(env.lookupVariable(SymbolCatalog.UpgradedSupportClases).crossAppend(env.lookupVariable(SymbolCatalog.RegionEndDirective).apply(noArgs, none, globals).crossCons(end))), none, globals);
                else
                    supportClasses = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.UpgradedSupportClases).crossAppend(env.lookupVariable(SymbolCatalog.RegionEndDirective).apply(noArgs, none, globals).crossCons(end)), none, globals);
            }
            else if ((object)env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.DataBindingsTables).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals).crossCons(end)), none, globals).getHead() == (object)Globals.FALSE)
                supportClasses = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.RegionEndDirective).apply(noArgs, none, globals).crossCons(end), none, globals);
            else
                supportClasses = env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals);

            // The designer body order is fixed. After the designer region is closed it is followed
            // by the data-binding region and then the support-class part, and the class directive
            // result is wrapped in UnitDirective.
            var designBody = toolboxBitmapCode.crossAppend(designName.crossCons(partialKeyword.crossCons(upgradeSupportRegion.crossAppend(designerRegionStart.crossCons(
                formMethods.crossAppend(visualControls.crossCons(controlDeclarations.crossAppend(comment1.crossCons(comment2.crossCons(comment3.crossCons(
                initializeComponent.crossCons(reloadForm.crossAppend(initializeValues.crossAppend(controlArrays.crossAppend(listViewMethods.crossAppend(
                scrollHandlers.crossAppend(postInitialize.crossAppend(designerRegionEnd.crossCons(databindingRegion.crossAppend(supportClasses.crossAppend(end)))))))))))))))))))));
            ((Sexp)env.defineVariable(SymbolCatalog.ObjectdesignUnit, designUnitDirective.apply(designClassDirective.apply(designBody, none, globals).crossCons(end), none, globals))).forceAllSolutions();

            // Reset the per-form state.
            env.setVariable(SymbolCatalog.RubyHasContainers, (Flowable)Globals.FALSE).forceAllSolutions();
            // Container flags, container objects and both layout segments go back to their empty
            // values, and the container, data-control-binding, data-binding and extender state is
            // reset, so the next form starts clean. This has to run after both units are built,
            // because they read that state.
            env.setVariable(SymbolCatalog.RubyContainersObjects, env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals)).forceAllSolutions();
            env.setVariable(SymbolCatalog.RubyContainersSuspendLayout, env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals)).forceAllSolutions();
            env.setVariable(SymbolCatalog.RubyContainersResumeLayout, env.lookupVariable(SymbolCatalog.Segment).apply(noArgs, none, globals)).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.ResetWfcContainerObjectVars).apply(noArgs, none, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.ResetDatacontrolBindingsVars).apply(noArgs, none, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.ResetDatabindingsVars).apply(noArgs, none, globals).forceAllSolutions();
            MUtils.the_sexecuting(SymbolCatalog.CleanExtenders, env.lookupVariable(SymbolCatalog.ExtenderManager)).apply(noArgs, none, globals).forceAllSolutions();

            // ObjectUnit is reorganized only after the reset, and the returned pair reads the
            // variables again, so it holds the reorganized code unit first and the designer unit
            // second.
            env.setVariable(SymbolCatalog.ObjectUnit, env.lookupVariable(SymbolCatalog.ProcessObjectUnitForObjectReorganization).apply(env.lookupVariable(SymbolCatalog.ObjectUnit).crossCons(end), none, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.ObjectUnit).crossCons(env.lookupVariable(SymbolCatalog.ObjectdesignUnit).crossCons(end)), none, globals);
        }
    }
}
