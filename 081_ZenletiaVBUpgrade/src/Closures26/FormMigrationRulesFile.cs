/*
 * Sets up the state and rule bindings for form migration inside a Kablok runtime environment.
 * initialize first runs DefineBaseRules. It then gives a fixed list of environment variables fresh
 * starting values: results of calling Segment or MakeHashEqual with no arguments, Globals.FALSE,
 * or string and number atoms. After that it binds a long run of symbols to closure objects, each
 * built from a small integer plus the same env and globals, and calls two static constructor
 * helpers along the way. Each statement's result goes through forceAllSolutions before the next
 * statement starts, so bindings are made strictly in order. Neither SegmentSymbol nor
 * MakeHashEqualSymbol is bound here, so both must already be bound in env before initialize is
 * called.
 */
namespace Zenletia.VBUpgrade.Closures26 {
    /// <summary>
    /// The class declares no fields of its own, so serializing it carries only whatever its
    /// FileBase base class holds; all of its rules live in the Environment passed to initialize,
    /// not in the object.
    /// </summary>
    [System.Serializable]
    public class FormMigrationRulesFile : Zenletia.Kablok.Runtime.utils.FileBase {
        /// <summary>
        /// Every lookup and every write goes through the one env argument, and every closure
        /// constructed below receives that same env and globals pair, so running this against a
        /// different environment builds a separate, independent rule set. The only explicit result
        /// is the constant 1 at the end; any failure inside a lookup, apply or forceAllSolutions
        /// call is not caught here and leaves the environment partly initialised, with every
        /// binding made before the failing statement already in place.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // DefineBaseRules binds DeffIdentationSymbol and two EvalDepthFirstSymbol closures
            // before any statement below runs. It then returns the flowable from applying Segment
            // to an empty list; that value is forced here and then dropped, since nothing stores
            // it.
            DefineBaseRules(env, globals).forceAllSolutions();
            // Each line of this form looks SegmentSymbol up in env afresh, then calls apply with
            // Compound.nil as the argument list, a null Flowable as the second argument and the
            // shared globals. It stores the result under the target symbol with setVariable rather
            // than defineVariable. Because apply is called once per variable, each variable
            // receives the result of its own call, not one value shared across the whole list.
            env.setVariable(WellKnownSymbols.WfcInitformCodeSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // WfcInitformAddonsSymbol and WfcInitformAddonsTmpSymbol on the next line are filled
            // by two separate Segment calls, so this code does not make them refer to one shared
            // value.
            env.setVariable(WellKnownSymbols.WfcInitformAddonsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Set right after its non-temporary counterpart with the same empty-argument Segment
            // call; nothing in this method gives the two a different starting value.
            env.setVariable(WellKnownSymbols.WfcInitformAddonsTmpSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Same Segment-with-nil initialisation as above. Only the target symbol differs, so
            // moving this line within the setVariable block does not change what value it
            // receives.
            env.setVariable(WellKnownSymbols.DeclarationsFromComponentsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // The data-bindings group spans this line and the next two. Definitions and tables
            // start from Segment results, while the info entry below is built by MakeHashEqual
            // instead, so code reading these three variables meets two different kinds of starting
            // value.
            env.setVariable(WellKnownSymbols.DataBindingsDefinitionsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Paired with DataBindingsDefinitionsSymbol above; both come from independent Segment
            // calls made in sequence, definitions first.
            env.setVariable(WellKnownSymbols.DataBindingsTablesSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // MakeHashEqualSymbol is looked up in env just like SegmentSymbol, and it is applied
            // with the same nil argument list and null second argument, so it must also be bound
            // before initialize runs.
            env.setVariable(WellKnownSymbols.DataBindingsInfoSymbol, env.lookupVariable(WellKnownSymbols.MakeHashEqualSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // NewMethodStatementsSymbol and the two Dispose variables on the following lines each
            // get their own Segment result, in the order new, dispose statements, dispose vars.
            env.setVariable(WellKnownSymbols.NewMethodStatementsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Built the same way as NewMethodStatementsSymbol just above; only the target symbol
            // differs.
            env.setVariable(WellKnownSymbols.DisposeMethodStatementsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // The third of the method-related variables; like the others it starts from a fresh
            // Segment result rather than FALSE or an atom.
            env.setVariable(WellKnownSymbols.DisposeMethodVarsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Another empty-argument Segment call, stored under
            // InitializeComponentCreationStatementsSymbol; nothing else in this method writes this
            // symbol again.
            env.setVariable(WellKnownSymbols.InitializeComponentCreationStatementsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Control-array setup starts here. The members-init variable gets a Segment result,
            // while the two index variables on the next lines are built with MakeHashEqual.
            env.setVariable(WellKnownSymbols.WfcControlArrayMembersInitSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // ControlArrayIndexesSymbol and ControlArrayIndexesRuntSymbol below are built by two
            // separate MakeHashEqual calls, so this code does not alias one to the other.
            env.setVariable(WellKnownSymbols.ControlArrayIndexesSymbol, env.lookupVariable(WellKnownSymbols.MakeHashEqualSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Same construction as ControlArrayIndexesSymbol on the previous line: MakeHashEqual
            // looked up anew and applied to the empty list.
            env.setVariable(WellKnownSymbols.ControlArrayIndexesRuntSymbol, env.lookupVariable(WellKnownSymbols.MakeHashEqualSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // MscomctllibListviewKeySymbol also starts from its own MakeHashEqual result, like the
            // two control-array index variables before it.
            env.setVariable(WellKnownSymbols.MscomctllibListviewKeySymbol, env.lookupVariable(WellKnownSymbols.MakeHashEqualSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // CurrentFormActiveXSymbol starts from a Segment result. The ActiveX-related flag two
            // lines below starts from FALSE instead, so it does not use any of the collection
            // values built so far.
            env.setVariable(WellKnownSymbols.CurrentFormActiveXSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // From here on, the boolean variables take the Globals.FALSE constant directly, cast
            // to Flowable. Because no env lookup is involved, these assignments do not depend on
            // Segment or MakeHashEqual being bound.
            env.setVariable(WellKnownSymbols.RubyDefaultPropertySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            // Another flag reset to FALSE. Every boolean variable in this block starts false, so
            // any true value must come from code run after initialize.
            env.setVariable(WellKnownSymbols.CurrentFormHasActiveXControlArraysSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            // CurrentFormIsMdiSymbol starts FALSE; its MDI-related companions NameForMdiFormSymbol
            // and CurrentFormIsMdiChildSymbol are set two and three lines below.
            env.setVariable(WellKnownSymbols.CurrentFormIsMdiSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            // CurrentFormMenuStuffSymbol starts from a fresh Segment result. Segment-built and
            // FALSE-valued variables are interleaved in this block, so their order here is not
            // grouped by kind.
            env.setVariable(WellKnownSymbols.CurrentFormMenuStuffSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Unlike the neighbouring flags, NameForMdiFormSymbol starts from the
            // VbUpgradeNameAtoms.EmptyString atom rather than Globals.FALSE, so its starting value
            // is a string atom, not a boolean.
            env.setVariable(WellKnownSymbols.NameForMdiFormSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbUpgradeNameAtoms.EmptyString).forceAllSolutions();
            // Set to FALSE separately from CurrentFormIsMdiSymbol; nothing here links the two, so
            // each must be set on its own later.
            env.setVariable(WellKnownSymbols.CurrentFormIsMdiChildSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            // AutoShowChildrenStarSymbol starts FALSE. The related MdiFormAutoShowChildrenSymbol
            // is handled separately further down through NilTypeConstructor.DefineTypeConstructor,
            // not through setVariable.
            env.setVariable(WellKnownSymbols.AutoShowChildrenStarSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            // IsMigratingFormSymbol starts FALSE with every other flag here; since initialize only
            // ever writes FALSE, it needs a later write to become true.
            env.setVariable(WellKnownSymbols.IsMigratingFormSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            // WithEventsTableSymbol gets its own MakeHashEqual result, like the control-array and
            // list-view tables above.
            env.setVariable(WellKnownSymbols.WithEventsTableSymbol, env.lookupVariable(WellKnownSymbols.MakeHashEqualSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Another FALSE flag, again assigned the Globals.FALSE constant directly with no
            // lookup.
            env.setVariable(WellKnownSymbols.CurrentFormHasResourcesSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            // IsDesignModeSymbol starts FALSE, like the other flags in this block.
            env.setVariable(WellKnownSymbols.IsDesignModeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            // This is the last setVariable in the opening block. From the next statement on the
            // method switches to defineVariable, mostly to bind closure objects, and it wraps each
            // result in a cast to Sexp before calling forceAllSolutions.
            env.setVariable(WellKnownSymbols.ListboxPreprocessTableSymbol, env.lookupVariable(WellKnownSymbols.MakeHashEqualSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.CurrentControlIsContainerSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.ResetWfcContainerObjectVarsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.ResetDataBindingsVarsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConstraintClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.ResetDataControlBindingsVarsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConstraintClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.AddDataControlBindingsVarsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConstraintClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.CurrentFormUsesVbDataControlSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConstraintClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsComponentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsControlSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsControlArraySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsControlArraySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.GetControlArrayFromElementSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure2(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.GetControlArrayFromElementSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure2(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsControlArrayElementSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure2(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsFormPmeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure2(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.HasActiveXDefaultPropertySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.BelongActiveXSkeletonSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.BelongActiveXSkeletonSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.BelongActiveXSkeletonSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.BelongActiveXSkeletonSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure3(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure3(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsCompleteNameFromOtherProjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure3(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsFromOtherProjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure3(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsFromOtherProjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsCompleteNameForEventActiveXComponentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsCompleteNameEventActiveXToActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsCompleteNameFromActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsCompleteNameFromActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClauseClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsFromActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClauseClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsFromActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClauseClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsFromActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClauseClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsFromActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsFromActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsFromActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsTypeCompleteNameToActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsMappedActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SearchClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsMappedActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SearchClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsLibraryMappedSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SearchClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsLibraryMappedSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SearchClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsLibraryMappedSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsToActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsToActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsToActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsToActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure4(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsArgInListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure4(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsArgInListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure4(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsArgumentFromActiveXEventSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure4(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsArgumentFromActiveXEventSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure4(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsToActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure4(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsToActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure4(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsToActiveXSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure4(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsToActiveXVerifyingInterfaceSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.GetPropertyRefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.GetPropertyRefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsIntrinsicSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsIntrinsicSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AmbClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsIntrinsicSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AmbClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsIntrinsicSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AmbClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsVbNativeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AmbClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.TypeExtendsVbControlExtenderSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure3(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsActiveXControlArraySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure3(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsUserControlArraySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure3(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsComReferenceSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure3(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsComReferenceExpSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new GoalClosure(0, env, globals))).forceAllSolutions();
            // SegmentMatchConstructor.DefineSegmentConstructor is called on VbAttributeAmpSymbol
            // with the same env and globals, and its result is forced right away. Its position in
            // the sequence means every defineVariable above has already run when it executes, and
            // none of those below have.
            SegmentMatchConstructor.DefineSegmentConstructor(WellKnownSymbols.VbAttributeAmpSymbol, env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.ResetMappingFlagsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new GoalClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.BuildCallRenamesSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new GoalClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.NewCallRenamedEventsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new GoalClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.AddImportSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure(0, env, globals))).forceAllSolutions();
            // NilTypeConstructor.DefineTypeConstructor works on MdiFormAutoShowChildrenSymbol,
            // separately from the AutoShowChildrenStarSymbol variable set to FALSE earlier. Like
            // the call at the segment constructor, it runs between two PatternMatchClosure
            // bindings and is forced before the next one.
            NilTypeConstructor.DefineTypeConstructor(WellKnownSymbols.MdiFormAutoShowChildrenSymbol, env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.SortStatusstripObjectsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.CheckMultipleStatusstripObjectsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.CheckMultipleStatusstripObjectsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.SortToolstripObjectsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.CheckMultipleToolstripObjectsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.CheckMultipleToolstripObjectsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.SortDesignTimeObjectsRulesSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.AddWfcFormMethodsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure5(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.GenerateHelpControlsFromCommandDialogsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure5(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.AddPopupMenuDeclarationsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ProcedureClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.AddPopupMenuEventsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ProcedureClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.GenerateDesignFileCodeForPopupMenusSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ProcedureClosure(4, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.MapComponentNameForAddSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure6(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.MapComponentNameForAddSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure6(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.MapComponentNameForEventSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure6(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.MapComponentNameForEventSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure6(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.MapComponentNameForEventSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure2(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsWithEventsFieldSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure2(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.GetParentTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure2(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.GetParentTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure2(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.GetParentTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure3(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.GetObjectTypeNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure3(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.GetObjectTypeNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure3(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.GetObjectTypeNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure3(3, env, globals))).forceAllSolutions();
            // MenuArraysCounterSymbol is set with setVariable to the VbUpgradeNameAtoms.OneValue
            // atom, among the defineVariable calls and not in the opening setVariable block. So
            // the counter's starting value is written only after every binding above it has been
            // made.
            env.setVariable(WellKnownSymbols.MenuArraysCounterSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbUpgradeNameAtoms.OneValue).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.ChangePreviousSubDeclSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsPropertyInActiveXListNoRenamedInDesignSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsActiveXControlArrayElementRefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.TurnOffGeneratingDefInstanceSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.TurnOffDefInstanceCodeGenSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionClosureAtom(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsDotNetTypeContainerWithoutAddSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionClosureAtom(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.IsDotNetTypeContainerWithComponentsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionClosureAtom(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.ConvertMenuItemInstanceForMapSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionClosureAtom(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.ConvertMenuItemInstanceForMapSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure3(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.ConvertMenuItemInstanceForMapSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure3(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.MapAssignmentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternMatchClosure3(2, env, globals))).forceAllSolutions();
            // The result is the constant 1 on every path that reaches here. It reports nothing
            // about what the statements above produced, because each of their forced results has
            // already been dropped.
            return 1;
        }
        /// <summary>
        /// Binds DeffIdentationSymbol to the EmptyString atom, then binds EvalDepthFirstSymbol
        /// twice, to RuleClosure2 instances built with 0 and then 1. RuleClosure2 built with 3 is
        /// bound later, in initialize, under a different symbol. Each defineVariable result is
        /// forced before the next, so these three bindings happen in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBaseRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.DeffIdentationSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbUpgradeNameAtoms.EmptyString)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.EvalDepthFirstSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.EvalDepthFirstSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(1, env, globals))).forceAllSolutions();
            // The return value is a fresh Segment-with-nil flowable rather than anything from the
            // bindings above, so SegmentSymbol must already be bound when this runs. initialize
            // forces this value and then discards it.
            return env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// The constructor does nothing. A new instance has no rules in any environment until
        /// initialize is called with an env and globals.
        /// </summary>
        public FormMigrationRulesFile() {
        }
    }
}
