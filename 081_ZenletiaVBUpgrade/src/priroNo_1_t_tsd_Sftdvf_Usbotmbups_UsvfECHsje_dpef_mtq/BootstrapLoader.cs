/*
 * Loads a set of named procedures into a runtime Environment, then updates one list variable when
 * a feature switch is on. initialize is the entry point. It first calls BuildBootstrapStream,
 * which binds an indentation value and two EvalDepthFirst closures and returns the result of
 * calling the Segment procedure, and forces that result. It then binds many SymbolTable2 symbols
 * to closure objects, each built from a small integer, the environment and the shared Globals.
 * Every call is forced at once with forceAllSolutions, so its effect on env happens before the
 * next line runs, and the whole sequence depends on that strict order.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
    #pragma warning disable 219, 162
    
    using System;
    
    
    using Zenletia.Kablok.Runtime.matcher;
    
    using Zenletia.Kablok.Runtime.evaluator;
    
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    using Zenletia.Kablok.Runtime.utils;
    
    using Zenletia.Kablok.Runtime.evaluator.streams;
    
    
    using Zenletia.Kablok.Runtime.parser;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.CachedCompounds;
    
    
    
    /// <summary>
    /// The class declares no instance fields, so an instance carries no state of its own.
    /// Everything it sets up lives in the Environment passed in, in Globals, or in the static
    /// CachedCompounds slots.
    /// </summary>
    [Serializable]
    public class BootstrapLoader : FileBase
    {
        
        /// <summary>
        /// Binds all procedures for this unit into env and returns the constant 1 on every path
        /// that completes; the value carries no status. Precondition: env must already resolve
        /// Segment, SwitchableFeatureManager, SwitchableTrueDbGridFeature, SegmentFlatten,
        /// ConsSegment and NotSupportedClasses. None of these are defined here, but they are looked
        /// up below or inside BuildBootstrapStream.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            // Forcing the value returned by BuildBootstrapStream runs its Segment call at this
            // point, before any of the closure bindings below. Each following line has the same
            // shape: defineVariable binds a symbol to a newly built closure, and forceAllSolutions
            // runs the definition at once so the order of bindings follows the order of lines.
            // Within each closure class the integer argument, 0 to 3, is the only thing that
            // differs between its instances. Some symbols are given several definitions in a row,
            // and each of those calls is made and forced in turn.
            this.BuildBootstrapStream(env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.FixCurrentValue, new RuleClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.FixCurrentValue, new MatchRuleClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventColIndexParameterCorrection, new MatchRuleClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventColIndexCorrection, new MatchRuleClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallColIndexCorrection, new MatchRuleClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.ChangeEventParam2, new VectorProcedure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.ChangeEventParam2, new VectorProcedure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.ChangeEventParam2, new VectorProcedure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.ChangeEventParam2, new VectorProcedure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.ChangeEventParam, new PatternClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.ChangeEventParam, new PatternClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.ChangeEventParam, new PatternClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.GetEventNameAt, new PatternClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.GetEventNameAt, new CharProcedure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventAfterUpdateCorrection, new CharProcedure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallAfterUpdateCorrection, new CharProcedure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventBeforeUpdateCorrection, new CharProcedure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallBeforeUpdateCorrection, new NumberProcedure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventClassicAddCorrection, new NumberProcedure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallClassicAddCorrection, new NumberProcedure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventClassicDeleteCorrection, new NumberProcedure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallClassicDeleteCorrection, new FormClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventClassicReadCorrection, new FormClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallClassicReadCorrection, new FormClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventClassicWriteCorrection, new FormClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallClassicWriteCorrection, new RuleClosure3(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventOnAddNewCorrection, new RuleClosure3(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallOnAddNewCorrection, new RuleClosure3(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventUnboundGetRelativeBookmarkCorrection, new RuleClosure3(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallUnboundGetRelativeBookmarkCorrection, new NondeterministicClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallGetObjectName, new NondeterministicClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallColumnToCellCorrection, new NondeterministicClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallColumnToCellValueCorrection, new NondeterministicClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallToRowCorrection, new RuleClosure4(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallCancelToRowCancelCorrection, new RuleClosure4(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallCancelToRowCorrection, new RuleClosure4(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallCancelToCellCorrection, new RuleClosure4(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallColumnToCellMouseCorrection, new QueryClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallRowColToCellMouseCorrection, new QueryClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallColEditingToCellCancelCorrection, new QueryClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallColUpdatingToCellValueCorrection, new QueryClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallToDataErrorCorrection, new QueryClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallToCellFormattingFromFetchCellStyleCorrection, new QueryClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallToCellFormattingCorrection, new QueryClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallAddDataToCellCorrection, new QueryClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallBookToRowCorrection, new RecordProcedure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallReadDataToCellValueCorrection, new RecordProcedure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallReadDataExToCellValueCorrection, new RecordProcedure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallWriteDataToCellValueCorrection, new RecordProcedure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventCancelParameterCorrection, new QueryClosure3(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventCancelCorrection, new QueryClosure3(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallCancelCorrection, new QueryClosure3(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventFormatErrorParameterCorrection, new QueryClosure3(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventFormatErrorCorrection, new LogicClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallFormatErrorCorrection, new LogicClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventRowColChangeParameterCorrection, new LogicClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventRowColChangeCorrection, new LogicClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallRowColChangeCorrection, new JoinClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventSelChangeParameterCorrection, new JoinClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventSelChangeCorrection, new JoinClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallSelChangeCorrection, new JoinClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventRowValidatingParameterCorrection, new HashProcedure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventRowValidatingCorrection, new HashProcedure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallRowValidatingCorrection, new HashProcedure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventRowParameterCorrection, new HashProcedure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventRowCorrection, new RuleClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallRowCorrection, new RuleClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventCellValueNeededParameterCorrection, new RuleClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventCellValueNeededCorrection, new RuleClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallCellValueNeededCorrection, new RuleClosure5(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventCellValueNeededExParameterCorrection, new RuleClosure5(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventCellValueNeededExCorrection, new RuleClosure5(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallCellValueNeeded2Correction, new RuleClosure5(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventValidatingParameterCorrection, new DispatchClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventValidatingCorrection, new DispatchClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallEventValidatingCorrection, new DispatchClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventCellValuePushedParameterCorrection, new DispatchClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventCellValuePushedCorrection, new ParameterProcedure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallCellValuePushedCorrection, new ParameterProcedure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventDataErrorParameterCorrection, new ParameterProcedure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventDataErrorCorrection, new ParameterProcedure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallDataErrorCorrection, new RuleClosure6(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventDeletedRowParameterCorrection, new RuleClosure6(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyEventDeletedRowCorrection, new RuleClosure6(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.RubyCallDeletedRowCorrection, new RuleClosure6(3, env, globals))).forceAllSolutions();
            // Holds whichever value the feature branch produces, so that a single
            // forceAllSolutions call after the if/else can run either outcome.
            Flowable result;
            // Looks up the feature manager and uses MUtils.the_sexecuting with IsFeatureOn to get
            // a callable. It applies that callable to a one-element list holding the
            // SwitchableTrueDbGridFeature value and takes the head of the result. The head is cast
            // to object, so the test is a reference comparison with the single Globals.FALSE
            // instance. If the head is that instance, the else branch runs; any other head,
            // Globals.TRUE or otherwise, takes this branch.
            if (((object)(MUtils.the_sexecuting(SymbolTable2.IsFeatureOn, env.lookupVariable(SymbolTable2.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolTable2.SwitchableTrueDbGridFeature).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).getHead())) != Globals.FALSE)
            {
                // Every lookup is done into a local before setVariable runs. notSupported
                // therefore holds the value NotSupportedClasses had before this update, and the
                // new value is built from that old value.
                Environment environment = env;
                SymbolAtom notSupportedSymbol = SymbolTable2.NotSupportedClasses;
                Flowable flatten = env.lookupVariable(SymbolTable2.SegmentFlatten);
                Flowable consSegment = env.lookupVariable(SymbolTable2.ConsSegment);
                Flowable notSupported = env.lookupVariable(SymbolTable2.NotSupportedClasses);
                Flowable segment = env.lookupVariable(SymbolTable2.Segment);
                // A static slot caches the one-element list passed to Segment, so repeated runs of
                // initialize reuse one instance instead of allocating a new one each time.
                Compound presentationCompound;
                // The cast to object makes this a plain reference null test. A slot that is still
                // empty falls through to the construction below.
                if (((object)(CachedCompounds.EventCompoundSlot02)) != null)
                    presentationCompound = CachedCompounds.EventCompoundSlot02;
                else
                {
                    // Compound(head, nil) builds a list of one element, the
                    // TrueDbGridPresentationEnumName value, ending in the empty list.
                    presentationCompound = new Compound(CachedCompounds.TrueDbGridPresentationEnumName, ((Compound)(Compound.nil)));
                    // Stores the new list so that later calls take the cached branch. Nothing
                    // resets this slot in this class.
                    CachedCompounds.EventCompoundSlot02 = presentationCompound;
                }
                // Data flows from the inside out. Segment is applied to the one-element
                // presentation list, giving seg. ConsSegment is then applied to the two-element
                // argument list (notSupported, seg), built with crossCons onto nil. That result is
                // wrapped in a one-element list and passed to SegmentFlatten. The flattened value
                // is written back to NotSupportedClasses with setVariable, whose return value
                // becomes result. None of this takes effect until result is forced.
                result = environment.setVariable(notSupportedSymbol, flatten.apply(consSegment.apply(notSupported.crossCons(segment.apply(presentationCompound, ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals));
            }
            else
                result = Globals.TRUE;
            // Forcing here runs either the setVariable above or the trivial TRUE. In the
            // switched-on case, NotSupportedClasses is therefore updated before the two
            // StreamClosure bindings that follow, and they are defined against the updated
            // environment.
            result.forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.DeclareCancelParam, new StreamClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.CallCancelEditIfCancelParam, new StreamClosure(1, env, globals))).forceAllSolutions();
            // The constant return does not reflect which branch was taken or what was defined.
            return 1;
        }
        
        /// <summary>
        /// Binds DeffIdentation to the cached CachedCompounds.EmptyString value, then binds
        /// EvalDepthFirst to RuleClosure instances 0 and 1, forcing each binding in order. It
        /// returns the unforced result of calling the Segment procedure with no arguments, so the
        /// caller chooses when that call is evaluated; initialize forces it immediately. Segment
        /// must already be bound in env, because this method looks it up and never defines it. The
        /// many forceAllSolutions calls on Compound.nil between the bindings do not touch env.
        /// </summary>
        public Flowable BuildBootstrapStream(Environment env, Globals globals)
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
            ((Sexp)env.defineVariable(SymbolTable2.DeffIdentation, CachedCompounds.EmptyString)).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.EvalDepthFirst, new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolTable2.EvalDepthFirst, new RuleClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            // Segment is applied to the empty argument list with a null second argument and the
            // shared globals, the same calling form used for every apply in initialize. The stream
            // is returned as is, not forced.
            return env.lookupVariable(SymbolTable2.Segment).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
        }

        /// <summary>
        /// The parameterless constructor does no setup. All initialization happens in initialize,
        /// which needs an Environment and Globals supplied by the caller.
        /// </summary>
        public BootstrapLoader()
        {
        }
    }

    #pragma warning restore 219, 162
}
