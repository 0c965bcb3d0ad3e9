/*
 * Seeds a Kablok Environment with named lists, flags, counters and empty hash tables, then reads a
 * skeletons-info file to fill some of them. initialize first runs DefineBuiltins, then a fixed
 * series of setVariable calls, and forces each result before the next statement. Later steps read
 * variables that earlier steps set, so the series cannot be reordered freely. DispatchForm loads
 * the file, takes its first form and tries five matchers in a fixed order. The first matcher whose
 * result is not the empty stream decides the action. Argument lists are built once and cached in
 * static KnownTypeNames fields, so repeat initializations reuse the same list objects.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using IndexedFlowable = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TTSjccpo_Svmft_mtq.IndexedFlowable;

namespace Zenletia.VBUpgrade.Scripting {
/// <summary>
/// No fields are declared here; every method works only on the Environment and Globals passed to
/// it.
/// </summary>
[System.Serializable]
public  class RuntimeInitializer: FileBase
{

    /// <summary>
    /// Segment, Epair, TypeDotKey, IdKey, MakehashEqual, MultipleHashtableKey, SymbolTableKey,
    /// DefaultSubName and LoadFile are looked up in env and applied as callables, so they must
    /// already be bound there when this runs. Each Flowable returned by setVariable is forced
    /// before the next statement.
    /// </summary>
    public int initialize( Environment env , Globals globals )
    {

        // The order in the following statements is IMPORTANT

        DefineBuiltins( env , globals ).forceAllSolutions();

        // ConstToVar gets a Segment over a four-name list. The ?? stores that list in
        // CachedCompoundH on the first call, so later calls pass the same list object instead of
        // building a new one.
        env.setVariable( LispSymbols.ConstToVar , env.lookupVariable( LispSymbols.Segment ).apply( KnownTypeNames.CachedCompoundH ?? ( KnownTypeNames.CachedCompoundH = new Compound( KnownTypeNames.WinFormsCursorName , new Compound( KnownTypeNames.DrawingColorName , new Compound( KnownTypeNames.DrawingSystemColorsName , new Compound( KnownTypeNames.WinFormsCursorsName , Compound.nil ) ) ) ) ) , null , globals ) ).forceAllSolutions();

        // Built inside out. IdKey is applied to the VbrunName list and to the
        // MousePointerConstantsName list, and the two results are consed into a two-element list
        // for TypeDotKey. That result becomes the second element after VbControlMousePointerName,
        // Epair is applied to the pair, and Segment wraps the one-element list holding Epair's
        // result.
        env.setVariable( LispSymbols.EnumProps , env.lookupVariable( LispSymbols.Segment ).apply( ((Compound)env.lookupVariable( LispSymbols.Epair ).apply( ((Compound)((StringAtom)KnownTypeNames.VbControlMousePointerName).crossCons( (Flowable)env.lookupVariable( LispSymbols.TypeDotKey ).apply( ((Compound)env.lookupVariable( LispSymbols.IdKey ).apply( KnownTypeNames.CachedCompoundG ?? ( KnownTypeNames.CachedCompoundG = new Compound( KnownTypeNames.VbrunName , Compound.nil ) ) , null , globals ).crossCons( (Flowable)env.lookupVariable( LispSymbols.IdKey ).apply( KnownTypeNames.CachedCompoundF ?? ( KnownTypeNames.CachedCompoundF = new Compound( KnownTypeNames.MousePointerConstantsName , Compound.nil ) ) , null , globals ).crossCons( (Flowable)Compound.nil ) )) , null , globals ).crossCons( (Flowable)Compound.nil ) )) , null , globals ).crossCons( (Flowable)Compound.nil )) , null , globals ) ).forceAllSolutions();

        // EnumToClass holds a single name, cached in CachedCompoundE.
        env.setVariable( LispSymbols.EnumToClass , env.lookupVariable( LispSymbols.Segment ).apply( KnownTypeNames.CachedCompoundE ?? ( KnownTypeNames.CachedCompoundE = new Compound( KnownTypeNames.VbrunMousePointerConstantsName , Compound.nil ) ) , null , globals ) ).forceAllSolutions();

        // NotSupportedClasses starts as a Segment over this long name list, cached once in
        // CachedCompoundD. Each name needs its own Compound and one matching closing parenthesis
        // below.
        env.setVariable( LispSymbols.NotSupportedClasses , env.lookupVariable( LispSymbols.Segment ).apply( KnownTypeNames.CachedCompoundD ?? ( KnownTypeNames.CachedCompoundD =
            new Compound( KnownTypeNames.VbPropertyPageName ,
            new Compound( KnownTypeNames.LowerPropertyBagName ,
            new Compound( KnownTypeNames.LowerPropertyBagVb5Name ,
            new Compound( KnownTypeNames.LowerAsyncPropertyName ,
            new Compound( KnownTypeNames.LowerAsyncPropertyVb5Name ,
            new Compound( KnownTypeNames.LowerDataObjectFilesName ,
            new Compound( KnownTypeNames.ContainedControlsName ,
            new Compound( KnownTypeNames.GlobalName ,
            new Compound( KnownTypeNames.DataBindingsName ,
            new Compound( KnownTypeNames.DataMembersName ,
            new Compound( KnownTypeNames.DataObjectFilesName ,
            new Compound( KnownTypeNames.HyperlinkName ,
            new Compound( KnownTypeNames.PropertyBagName ,
            new Compound( KnownTypeNames.PropertyBagVb5Name ,
            new Compound( KnownTypeNames.SelectedControlsName ,
            new Compound( KnownTypeNames.ApplicationStartConstantsName ,
            new Compound( KnownTypeNames.LowerClipBoardConstantsName ,
            new Compound( KnownTypeNames.EventInfoName ,
            new Compound( KnownTypeNames.LowerEventParameterName ,
            new Compound( KnownTypeNames.AsyncReadConstantsName ,
            new Compound( KnownTypeNames.AsyncStatusCodeConstantsName ,
            new Compound( KnownTypeNames.AsyncTypeConstantsName ,
            new Compound( KnownTypeNames.DataBindingName ,
            new Compound( KnownTypeNames.DataBofConstantsName ,
            new Compound( KnownTypeNames.DataErrorConstantsName ,
            new Compound( KnownTypeNames.DataValidateConstantsName ,
            new Compound( KnownTypeNames.DefaultCursorTypeConstantsName ,
            new Compound( KnownTypeNames.DragConstantsName ,
            new Compound( KnownTypeNames.DragModeConstantsName ,
            new Compound( KnownTypeNames.DragOverConstantsName ,
            new Compound( KnownTypeNames.DrawModeConstantsName ,
            new Compound( KnownTypeNames.EventParametersName ,
            new Compound( KnownTypeNames.FillStyleConstantsName ,
            new Compound( KnownTypeNames.HitResultConstantsName ,
            new Compound( KnownTypeNames.StdoleFontEventsDispName ,
            new Compound( KnownTypeNames.LicenseInfoName ,
            new Compound( KnownTypeNames.VbLicensesName ,
            new Compound( KnownTypeNames.VbrunLicensesName ,
            new Compound( KnownTypeNames.VbAppName ,
            new Compound( KnownTypeNames.LinkErrorConstantsName ,
            new Compound( KnownTypeNames.LinkModeConstantsName ,
            new Compound( KnownTypeNames.ListBoxConstantsName ,
            new Compound( KnownTypeNames.LoadPictureColorConstantsName ,
            new Compound( KnownTypeNames.StdoleLoadPictureConstantsName ,
            new Compound( KnownTypeNames.LoadPictureSizeConstantsName ,
            new Compound( KnownTypeNames.LogModeConstantsName ,
            new Compound( KnownTypeNames.MenuControlConstantsName ,
            new Compound( KnownTypeNames.OldLinkModeConstantsName ,
            new Compound( KnownTypeNames.StdoleOleCancelBoolName ,
            new Compound( KnownTypeNames.StdoleOleOptExclusiveName ,
            new Compound( KnownTypeNames.OleContainerConstantsName ,
            new Compound( KnownTypeNames.OleDragConstantsName ,
            new Compound( KnownTypeNames.VbrunOleDropConstantsName ,
            new Compound( KnownTypeNames.PaletteModeConstantsName ,
            new Compound( KnownTypeNames.ParentControlsName ,
            new Compound( KnownTypeNames.ParentControlsTypeName ,
            new Compound( KnownTypeNames.PictureTypeConstantsName ,
            new Compound( KnownTypeNames.ShapeConstantsName ,
            new Compound( KnownTypeNames.VbUserDocumentName ,
            new Compound( KnownTypeNames.VbaVbCalendarName ,
            new Compound( KnownTypeNames.TabDlgClipBoardConstantsName ,
            new Compound( KnownTypeNames.TabDlgDataObjectName ,
            new Compound( KnownTypeNames.TabDlgMousePointerConstantsName ,
            new Compound( KnownTypeNames.TabDlgDragOverConstantsName ,
            new Compound( KnownTypeNames.TabDlgErrorConstantsName ,
            new Compound( KnownTypeNames.TabDlgOleDropConstantsName ,
            new Compound( KnownTypeNames.WebClassErrorName ,
            new Compound( KnownTypeNames.WebItemPropertiesName ,
            new Compound( KnownTypeNames.WebClassErrorConstantsName ,
            new Compound( KnownTypeNames.StateManagementName ,
            new Compound( KnownTypeNames.RecordsetTypeConstantsName ,
            new Compound( KnownTypeNames.DataMemberVirtualName ,
            new Compound( KnownTypeNames.AdodbLongPtrName ,
            new Compound( KnownTypeNames.AdodbRecordName ,
            new Compound( KnownTypeNames.VbScreenName ,
            new Compound( KnownTypeNames.VbOleName ,
            new Compound( KnownTypeNames.PridalinVsFlexGridSaveLoadName ,
            new Compound( KnownTypeNames.VsFlexSaveLoadSettingsName ,
            new Compound( KnownTypeNames.CommonDialogName ,
            new Compound( KnownTypeNames.SsRowBufferName ,
            new Compound( KnownTypeNames.CrPrintingProgressName ,
            new Compound( KnownTypeNames.MdiExtendClassName ,
            new Compound( KnownTypeNames.VbaDateTimeName , Compound.nil
            )))))))))) )))))))))) )))))))))) )))))))))) )))))))))) )))))))))) )))))))))) )))))))))) ))) ) , null , globals ) ).forceAllSolutions();

        // Reads the NotSupportedClasses value stored just above and appends a one-element list
        // holding DrDwgClassName. It then wraps the result in a new Segment, so this step depends
        // on the previous assignment having been forced. The appended list is rebuilt on every
        // call rather than cached.
        env.setVariable( LispSymbols.NotSupportedClasses , env.lookupVariable( LispSymbols.Segment ).apply( ((Compound)env.lookupVariable( LispSymbols.NotSupportedClasses ).crossAppend( ((Sexp)KnownTypeNames.DrDwgClassName).crossCons( (Flowable)Compound.nil ) )) , null , globals ) ).forceAllSolutions();

        // ClassesMigToDiffClass lists two names, cached in CachedCompoundC.
        env.setVariable( LispSymbols.ClassesMigToDiffClass , env.lookupVariable( LispSymbols.Segment ).apply( KnownTypeNames.CachedCompoundC ?? ( KnownTypeNames.CachedCompoundC = new Compound( KnownTypeNames.LineXVirtualName , new Compound( KnownTypeNames.InsertableObjectVirtualName , Compound.nil ) ) ) , null , globals ) ).forceAllSolutions();

        // LocalScope starts as a Segment over the empty list.
        env.setVariable( LispSymbols.LocalScope , env.lookupVariable( LispSymbols.Segment ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        // DeclaredVars likewise starts as an empty Segment.
        env.setVariable( LispSymbols.DeclaredVars , env.lookupVariable( LispSymbols.Segment ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        // MakehashEqual is called separately for each table variable, each time with an empty
        // argument list.
        env.setVariable( LispSymbols.LocalConstsValues , env.lookupVariable( LispSymbols.MakehashEqual ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        env.setVariable( LispSymbols.GlobalConstsValues , env.lookupVariable( LispSymbols.MakehashEqual ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        // The sequence depth counter starts at KnownTypeNames.ZeroAtom.
        env.setVariable( LispSymbols.SequenceDepthCounter , KnownTypeNames.ZeroAtom ).forceAllSolutions();

        // Copies whatever DefaultSubName holds in env at this moment.
        env.setVariable( LispSymbols.CurrentSubName , env.lookupVariable( LispSymbols.DefaultSubName ) ).forceAllSolutions();

        // The flags describing the current sub start FALSE.
        env.setVariable( LispSymbols.IsCurrentSubAFunction , Globals.FALSE ).forceAllSolutions();

        env.setVariable( LispSymbols.IsCurrentSubScopeStatic , Globals.FALSE ).forceAllSolutions();

        // The module and class state flags start FALSE as well.
        env.setVariable( LispSymbols.HasCurrentModuleDeftypes , Globals.FALSE ).forceAllSolutions();

        env.setVariable( LispSymbols.DefiningAClass , Globals.FALSE ).forceAllSolutions();

        env.setVariable( LispSymbols.ProcessingGlobalClass , Globals.FALSE ).forceAllSolutions();

        // CurrentClassDefinition comes from MultipleHashtableKey applied to the one-element list
        // (FALSE). That list is cached in CachedCompoundB.
        env.setVariable( LispSymbols.CurrentClassDefinition , env.lookupVariable( LispSymbols.MultipleHashtableKey ).apply( KnownTypeNames.CachedCompoundB ?? ( KnownTypeNames.CachedCompoundB = new Compound( Globals.FALSE , Compound.nil ) ) , null , globals ) ).forceAllSolutions();

        // CurrentLibraryName starts as KnownTypeNames.EmptyStringName.
        env.setVariable( LispSymbols.CurrentLibraryName , KnownTypeNames.EmptyStringName ).forceAllSolutions();

        // User, library and permanent tables each come from their own MakehashEqual call.
        env.setVariable( LispSymbols.UserGlobals , env.lookupVariable( LispSymbols.MakehashEqual ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        env.setVariable( LispSymbols.LibraryGlobals , env.lookupVariable( LispSymbols.MakehashEqual ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        env.setVariable( LispSymbols.UserTypes , env.lookupVariable( LispSymbols.MakehashEqual ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        env.setVariable( LispSymbols.UserGlobalsPermanent , env.lookupVariable( LispSymbols.MakehashEqual ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        env.setVariable( LispSymbols.UserTypesPermanent , env.lookupVariable( LispSymbols.MakehashEqual ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        env.setVariable( LispSymbols.LibraryTypes , env.lookupVariable( LispSymbols.MakehashEqual ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        // Pending-type work lists start as empty Segments, one for local types and one for global
        // types.
        env.setVariable( LispSymbols.LocalTypesToBeProcessed , env.lookupVariable( LispSymbols.Segment ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        env.setVariable( LispSymbols.GlobalTypesToBeProcessed , env.lookupVariable( LispSymbols.Segment ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        // BasicLibraryGlobalsVar and BasicLibraryTypesVar start as tables from MakehashEqual.
        // ApplyPrimaryRule is the method here that later assigns them the values read from the
        // skeletons file.
        env.setVariable( LispSymbols.BasicLibraryGlobalsVar , env.lookupVariable( LispSymbols.MakehashEqual ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        env.setVariable( LispSymbols.BasicLibraryTypesVar , env.lookupVariable( LispSymbols.MakehashEqual ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        ( (object)( (Sexp)Globals.FALSE ).getHead() == (object)Globals.FALSE ? (Flowable)Compound.nil : DispatchForm( env , globals ) ).forceAllSolutions();

        // Reuses the cached (FALSE) list from CachedCompoundB, so ModuleTmpTable is built from the
        // same argument list object as CurrentClassDefinition.
        env.setVariable( LispSymbols.ModuleTmpTable , env.lookupVariable( LispSymbols.MultipleHashtableKey ).apply( KnownTypeNames.CachedCompoundB ?? ( KnownTypeNames.CachedCompoundB = new Compound( Globals.FALSE , Compound.nil ) ) , null , globals ) ).forceAllSolutions();

        // The inheritance table and the default-properties table each get their own MakehashEqual
        // call.
        env.setVariable( LispSymbols.InheritanceTable , env.lookupVariable( LispSymbols.MakehashEqual ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        env.setVariable( LispSymbols.DefaultProperties , env.lookupVariable( LispSymbols.MakehashEqual ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

        // BlockInheritanceRecursion starts FALSE.
        env.setVariable( LispSymbols.BlockInheritanceRecursion , Globals.FALSE ).forceAllSolutions();

        // SymbolTable is assigned last, from SymbolTableKey applied to an empty list.
        env.setVariable( LispSymbols.SymbolTable , env.lookupVariable( LispSymbols.SymbolTableKey ).apply( Compound.nil , null , globals ) ).forceAllSolutions();

       // The result is always 1; nothing above alters it.
       return 1;
    }

    /// <summary>
    /// Acts on the first form of the skeletons-info file. If no matcher accepts it, an
    /// OutOfTheLanguageException carrying MatchCaseMarker is thrown.
    /// </summary>
    public Flowable DispatchForm( Environment env , Globals globals )
    {

            // LoadFile receives a one-element list holding BasicSkeletonsInfoPath, cached in
            // CachedCompoundA. getHead takes the first form of the result, and the cast throws if
            // that form is not an Sexp.
            Sexp expr = (Sexp)env.lookupVariable( LispSymbols.LoadFile ).apply( KnownTypeNames.CachedCompoundA ?? ( KnownTypeNames.CachedCompoundA = new Compound( KnownTypeNames.BasicSkeletonsInfoPath , Compound.nil ) ) , null , globals ).getHead();
             // Each branch condition overwrites this with the matcher's result before testing it.
             Flowable result = null;
            // Every matcher receives this same empty frame, because cframe is never reassigned
            // here. Bindings made by a matcher that fails therefore never reach the next one.
            Frame cframe = PairFrame.nil;

            // Primary case: accepted only for a BagKeyword form with exactly three arguments.
            if( ( result = MatchPrimaryRule( expr , cframe , env , globals ) ) != KStream.theEmptyStream )
            {
                // The head of the match result is cast to Frame and adjoined. This lets
                // ApplyPrimaryRule read the three bound names as ordinary variables.
                env = env.adjoin(( Frame )result.getHead());
                // The extended env is what ApplyPrimaryRule works on.
                return ApplyPrimaryRule( env, globals );
            }

            else
            if( ( result = MatchSecondaryRule( expr , cframe , env , globals ) ) != KStream.theEmptyStream )
            {
                // This branch adjoins nothing and returns only the status value.
                return KnownTypeNames.PreProcessingStatus;
            }

            else
            if( ( result = MatchTertiaryRule( expr , cframe , env , globals ) ) != KStream.theEmptyStream )
            {
                // Adjoins the frame holding IterSegment before the tertiary action runs.
                env = env.adjoin(( Frame )result.getHead());
                // ApplyTertiaryRule's result, the current GlobalTypesToBeProcessed value, is
                // returned as is.
                return ApplyTertiaryRule( env, globals );
            }

            else
            if( ( result = MatchFallbackRule( expr , cframe , env , globals ) ) != KStream.theEmptyStream )
            {
                // Like the secondary case, this returns a status value without adjoining the
                // frame.
                return KnownTypeNames.TypesPreProcessedStatus;
            }

            else
            if( ( result = MatchFinalRule( expr , cframe , env , globals ) ) != KStream.theEmptyStream )
            {
                // Adjoins the frame that binds SetOperator to the form.
                env = env.adjoin(( Frame )result.getHead());
                // RunCleanup's empty Segment becomes the result.
                return RunCleanup( env, globals );
            }

            else
            {
            // Reached only if all five matchers returned the empty stream.
            throw new OutOfTheLanguageException( KnownTypeNames.MatchCaseMarker );

            }
    }

    /// <summary>
    /// Forces the global pending-types list, then returns a new empty Segment. The returned value
    /// does not depend on that list.
    /// </summary>
    public Flowable RunCleanup( Environment env , Globals globals )
    {
        
       env.lookupVariable( LispSymbols.GlobalTypesToBeProcessed ).forceAllSolutions(); 
       return env.lookupVariable( LispSymbols.Segment ).apply( Compound.nil , null , globals ); 
    }

    /// <summary>
    /// Binds the whole form to SetOperator without inspecting it.
    /// </summary>
    public Flowable MatchFinalRule( Sexp expr , Frame cframe , Environment env , Globals globals )
    {

            // The frame returned by addBinding is the match result the caller adjoins.
            cframe = cframe.addBinding(new Binding( LispSymbols.SetOperator , expr ));
            return cframe;
    }

    /// <summary>
    /// Binds the form to WriteKeyword, the same key MatchSecondaryRule uses. Because the secondary
    /// matcher is tried first, this one runs only when that one returns the empty stream.
    /// </summary>
    public Flowable MatchFallbackRule( Sexp expr , Frame cframe , Environment env , Globals globals )
    {

            cframe = cframe.addBinding(new Binding( LispSymbols.WriteKeyword , expr ));
            return cframe;
    }

    /// <summary>
    /// Forces IndexedFlowable entry 3, built against the env that already holds the IterSegment
    /// binding. It then returns the current GlobalTypesToBeProcessed value.
    /// </summary>
    public Flowable ApplyTertiaryRule( Environment env , Globals globals )
    {
        
       ((Sexp)new IndexedFlowable(3, env, globals)).forceAllSolutions(); 
       return env.lookupVariable( LispSymbols.GlobalTypesToBeProcessed ); 
    }

    /// <summary>
    /// Binds the whole form to IterSegment without checking its shape.
    /// </summary>
    public Flowable MatchTertiaryRule( Sexp expr , Frame cframe , Environment env , Globals globals )
    {

            cframe = cframe.addBinding(new Binding( LispSymbols.IterSegment , expr ));
            return cframe;
    }

    /// <summary>
    /// No test on expr comes before the binding, unlike MatchPrimaryRule.
    /// </summary>
    public Flowable MatchSecondaryRule( Sexp expr , Frame cframe , Environment env , Globals globals )
    {

            cframe = cframe.addBinding(new Binding( LispSymbols.WriteKeyword , expr ));
            return cframe;
    }

    /// <summary>
    /// Copies two of the values bound by BindPrimaryArguments into the Var variables, overwriting
    /// the tables initialize assigned. It then sets BasicSkeletonsLoaded to TRUE and returns that
    /// setVariable Flowable without forcing it here.
    /// </summary>
    public Flowable ApplyPrimaryRule( Environment env , Globals globals )
    {
        
       // The lookup resolves through the frame DispatchForm adjoined, so this must run on that
       // extended env.
       env.setVariable( LispSymbols.BasicLibraryGlobalsVar , env.lookupVariable( LispSymbols.BasicLibraryGlobals ) ).forceAllSolutions(); 
       env.setVariable( LispSymbols.BasicLibraryTypesVar , env.lookupVariable( LispSymbols.BasicLibraryTypes ) ).forceAllSolutions(); 
       // Set last, so BasicSkeletonsLoaded turns TRUE only after both copies are forced.
       return env.setVariable( LispSymbols.BasicSkeletonsLoaded , Globals.TRUE ); 
    }

    /// <summary>
    /// wfeFunctorCheckExpression yields null when exp is not accepted as a BagKeyword form.
    /// Otherwise exp is replaced by the returned value, and its cdr goes to BindPrimaryArguments.
    /// </summary>
    public Flowable MatchPrimaryRule( Sexp exp , Frame cframe , Environment env , Globals globals )
    {

            if( ( exp =WfeHelper.wfeFunctorCheckExpression( exp , LispSymbols.BagKeyword )) != null )
            {
                    return BindPrimaryArguments( ((Compound)exp).cdr  , cframe , env , globals );
            }

    // Any other form fails with the shared empty stream.
    return KStream.theEmptyStream;
    }

    /// <summary>
    /// Example: for (bag g t gt) the cdr is (g t gt), whose length is 3, so g, t and gt are bound
    /// in that order. (bag g t) and (bag g t gt x) both fail.
    /// </summary>
    public Flowable BindPrimaryArguments( Compound exp , Frame cframe , Environment env , Globals globals )
    { // (cond ((= (length exp) 3) ...))

            if( exp.Length() == 3 )
            {
                    // Each binding takes car, then cdr moves one element forward.
                    cframe = cframe.addBinding(new Binding( LispSymbols.BasicLibraryGlobals , exp.car ));
                    exp = exp.cdr ;
                    cframe = cframe.addBinding(new Binding( LispSymbols.BasicLibraryTypes , exp.car ));
                    exp = exp.cdr ;
                    cframe = cframe.addBinding(new Binding( LispSymbols.BasicGlobalTypesTable , exp.car ));
                    exp = exp.cdr ;
                    // All three arguments have been consumed, so exp is now the empty list.
                    return cframe;
            }

    // Any other argument count fails.
    return KStream.theEmptyStream;
    }

    /// <summary>
    /// Defines DeffIdentation as the empty-string name. It gives EvalDepthFirst two successive
    /// definitions, IndexedFlowable entries 0 and then 1, each tied to env and globals. initialize
    /// calls this before any setVariable.
    /// </summary>
    public Flowable DefineBuiltins( Environment env , Globals globals )
    {
        
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)env.defineVariable( LispSymbols.DeffIdentation , KnownTypeNames.EmptyStringName )).forceAllSolutions();  // define
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)env.defineVariable( LispSymbols.EvalDepthFirst , new IndexedFlowable(0, env, globals ) )).forceAllSolutions();     // define
       ((Sexp)env.defineVariable( LispSymbols.EvalDepthFirst , new IndexedFlowable(1, env, globals ) )).forceAllSolutions();     // define
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       ((Sexp)Compound.nil).forceAllSolutions(); 
       // Returns an empty Segment, which initialize forces and discards.
       return env.lookupVariable( LispSymbols.Segment ).apply( Compound.nil , null , globals ); 
    }

}

}
