/*
 * Registers query and rule closures under symbol names in an evaluator environment, forcing each
 * definition as soon as it is made so they take effect in the order written. Between those
 * registrations it asks the switchable feature manager whether the flex-grid feature is on. If it
 * is, *not-supported-classes* is rebuilt from its old value plus a segment of three MSFlexGridLib
 * settings type names, passed through cons-segment and segment-flatten. If it is not, TRUE is
 * forced and nothing changes. The settings list is built once and kept in a static field of
 * FlexGridConstants.
 */
#pragma warning disable 109
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NTGmfyHsje_dpef_mtq {
/// <summary>
/// Subclass of FileBase whose only work is done in initialize; that method reads the feature
/// manager and the segment functions from env when it runs, so those bindings are looked up at call
/// time.
/// </summary>
[Serializable()]
public class FlexGridRules : Zenletia.Kablok.Runtime.utils.FileBase {
    /// <summary>
    /// Every closure is built from an index, this env and this globals; the indices run 0 to 3 for
    /// QueryClosure and 0 to 2 for RuleClosure. Each defineVariable result is cast to Sexp and
    /// forced at once, so one definition is evaluated before the next starts.
    /// </summary>
    public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.MatchFlexGridCursorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(0, env, globals))).forceAllSolutions();
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.GetFlexGridCursorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(1, env, globals))).forceAllSolutions();
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.GetFlexGridCursorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(2, env, globals))).forceAllSolutions();
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.GetFlexGridCursorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(3, env, globals))).forceAllSolutions();
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.GetFlexGridCursorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(0, env, globals))).forceAllSolutions();
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.GenerateAllowUserResizingSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(1, env, globals))).forceAllSolutions();
        // Both branches assign h, so the single forceAllSolutions call after the if runs on either
        // the update or on TRUE.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable h;
        // Applies is-feature-on? to the feature manager's value, with a one-element list holding
        // the flex feature's value. The head of the result is compared to Globals.FALSE by
        // reference, so any head that is not that exact object counts as on. If the head is FALSE,
        // the else branch sets h to TRUE.
        if ((object)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.IsFeatureOnSymbol,env.lookupVariable(SymbolAtoms.FeatureManagerSymbol)).apply(env.lookupVariable(SymbolAtoms.FlexFeatureSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
            // These temporaries are assigned inline inside the single expression below and keep
            // each intermediate lookup or list.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment a;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom b;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable e;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound g;
            // Evaluated inside out. FlexGridSettingsCompound is built on first use as the list
            // TextStyle, MergeCells, FillStyle and reused after that. segment is applied to that
            // list. The current *not-supported-classes* value is crossCons'd with a one-element
            // list holding that segment, and cons-segment is applied to the result.
            // segment-flatten is then applied, and setVariable writes the result back. The old
            // value is read before it is overwritten.
            h = (a=env).setVariable(b=SymbolAtoms.NotSupportedClassesSymbol, ((c=env.lookupVariable(SymbolAtoms.SegmentFlattenSymbol)).apply(((d=env.lookupVariable(SymbolAtoms.ConsSegmentSymbol)).apply(((e=env.lookupVariable(SymbolAtoms.NotSupportedClassesSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((f=env.lookupVariable(SymbolAtoms.SegmentSymbol)).apply(g=(object)FlexGridConstants.FlexGridSettingsCompound != null ? FlexGridConstants.FlexGridSettingsCompound : (FlexGridConstants.FlexGridSettingsCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FlexGridConstants.TextStyleSettingsTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FlexGridConstants.MergeCellsSettingsTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FlexGridConstants.FillStyleSettingsTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)));
        }
        else h = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        // Forcing here makes the assignment take place now, before %method is defined.
        h.forceAllSolutions();
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.MethodSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(2, env, globals))).forceAllSolutions();
        // Returns the constant 1 whichever branch ran.
        return 1;
    }


    /// <summary>
    /// No fields are set; all state lives in env, globals and static fields.
    /// </summary>
    public FlexGridRules(){
    }
}
}
#pragma warning restore 109
