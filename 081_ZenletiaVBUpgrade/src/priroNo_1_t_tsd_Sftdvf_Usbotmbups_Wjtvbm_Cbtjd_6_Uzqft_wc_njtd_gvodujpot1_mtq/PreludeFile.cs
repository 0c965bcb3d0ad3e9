/*
 * Builds up an evaluation environment by running a fixed series of steps against the Environment
 * and Globals it is given. initialize first runs LoadDefinitions and forces its result, then
 * builds a StandardLibrary over the same env and globals. Next it binds a run of RuleSymbols
 * entries to newly built closure objects, plus one constant. Last, it passes a two-element rule
 * list to the value found under the rules-manager symbol. Each statement in initialize calls
 * forceAllSolutions as soon as its value is built, so its effects on env take place in source
 * order, and every closure created here shares the caller's env and globals.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
  using System;
  using SelectorFlow = Zenletia.VBUpgrade.Closures7.SelectorFlow;
  /// <summary>
  /// Marks the class for .NET runtime serialization; the class itself declares no fields, and its
  /// state comes only through the FileBase base type.
  /// </summary>
  [System.Serializable()]
  public class PreludeFile : Zenletia.Kablok.Runtime.utils.FileBase {
    /// <summary>
    /// Runs the whole setup against env and globals and returns 1. No shown path returns any other
    /// value, so a step that fails can only surface as an exception from that step. Each
    /// defineVariable call pairs one RuleSymbols entry with a fresh closure built from an index (0
    /// to 3) and the shared env and globals, so closures of one class differ only by that index.
    /// WfcTransparentColorSymbol is the one binding to a VbConstantMappings value rather than a
    /// closure. FuncallSymbol is passed to defineVariable twice and ConvertAlignmentSymbol four
    /// times, and those calls keep the order written.
    /// </summary>
    public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // LoadDefinitions hands back the Flowable from applying the SegmentSymbol binding without
      // forcing it, so it is forced here. This happens before StandardLibrary is constructed and
      // before any RuleSymbols binding below is made, so that application sees env as it stood on
      // entry plus the one binding LoadDefinitions adds. Moving this call below the defineVariable
      // run would let the segment application see those closure bindings, which changes what it
      // runs against.
      LoadDefinitions(env, globals).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new StandardLibrary(env, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetFsBorderStyleSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SelectorFlow(0, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetComboStyleSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SelectorFlow(1, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetScrollPositionSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SelectorFlow(2, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetTextScrollSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SelectorFlow(3, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetLoggedEventTypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure(0, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.WfcTransparentColorSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(VbConstantMappings.HundredValue))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetSystemColorSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure(1, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetDragIdSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure(2, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetStartupPositionSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure(3, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetWindowsStateSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure2(0, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetPropertyAttributesSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure2(1, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetIsolationLavelSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure2(2, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetTabAlignmentSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure2(3, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetCursorMaskedBoxSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure4(0, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetBorderStyleMaskedBoxSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure4(1, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetMaskedBoxPromptIncludeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure4(2, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetMaskedBoxClipModeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure4(3, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetRichTextLibCursorSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure(0, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.GetRichTextBoxSelAlignSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure(1, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.ReturnFromContentAlignmentMiddleSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure(2, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.AssignContentAlignmentMiddleSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure(3, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.FuncallSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure3(0, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.FuncallSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure3(1, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.ConvertAlignmentSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure3(2, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.ConvertAlignmentSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure3(3, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.ConvertAlignmentSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SchemeMatchClosure(0, env, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.ConvertAlignmentSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SchemeMatchClosure(1, env, globals)))))).forceAllSolutions();
      // Builds the list (AlignmentConversionRule, SchemeMatchClosure with index 2) from two
      // crossCons calls that end in Compound.nil. It then applies to that list whatever
      // MUtils.the_sexecuting yields for RegisterRuleSymbol and the binding now found under
      // SelectiveRulesManagerSymbol. The null second argument and globals follow the same apply
      // shape used at the end of LoadDefinitions. The index-2 SchemeMatchClosure is bound to no
      // symbol, so this list holds its only reference in the shown code. Because the lookup runs
      // after every binding above, it reads the manager as left by LoadDefinitions,
      // StandardLibrary and the defineVariable run, not as it stood on entry.
      Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol, env.lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AlignmentConversionRule).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new SchemeMatchClosure(2, env, globals))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((Zenletia.Kablok.Runtime.evaluator.Globals)(globals))).forceAllSolutions();
      // The constant 1 comes back once every forced step above has run without throwing. The value
      // does not depend on any binding made or on what the forced steps produced, so a caller
      // cannot tell from it which bindings took effect.
      return 1;
    }
    /// <summary>
    /// Makes one binding and then runs the segment step, returning that step's Flowable unforced.
    /// The only defineVariable call here binds DeffIdentationSymbol to
    /// VbConstantMappings.EmptyString in env, before the final lookup. SegmentSymbol is looked up,
    /// not defined, in this method, so the binding applied at the end is whatever env holds for it
    /// by then. initialize calls this method before building StandardLibrary, so only that earlier
    /// state and the one binding made here are in place. Any caller other than initialize gets a
    /// Flowable it must force itself.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoadDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.DeffIdentationSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(VbConstantMappings.EmptyString))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      // The empty Compound.nil is the argument list, null fills the second parameter and globals
      // the third, which is the same shape as the registration call in initialize. The result is
      // returned as built and is forced by initialize right after this method returns. Because the
      // binding is read at call time, rebinding SegmentSymbol in env before this method runs
      // changes which code is applied.
      return env.lookupVariable(RuleSymbols.SegmentSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((Zenletia.Kablok.Runtime.evaluator.Globals)(globals)));
    }
  }
}
