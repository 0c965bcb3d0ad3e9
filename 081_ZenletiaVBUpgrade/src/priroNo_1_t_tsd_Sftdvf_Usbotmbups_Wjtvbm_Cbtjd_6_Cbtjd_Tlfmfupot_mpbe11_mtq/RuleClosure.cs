/*
 * Builds a list of component type pairs and passes it to the function bound to
 * AddBasicInheritanceTable, after first binding Vlistbox and attaching info to it. The Vlistbox
 * step defines the symbol as a TypeMarker value and then applies SetInfo to that binding, calling
 * forceAllSolutions after each. Fifty blocks then each apply Segment to a list of component names
 * and TypeMarker to a list holding one marker name, and combine the two with Epair. The pairs are
 * nested in a fixed order, with the result of Evaluate as the final tail. Argument lists are built
 * once and kept in static CachedCompound fields of ComponentTypeNames, and some of these fields
 * are shared between blocks.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Cbtjd_Tlfmfupot_mpbe11_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
    
    [System.Serializable()]
    public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Runs the goal in three stages that must stay in this order: define Vlistbox, apply
        /// SetInfo to it, then build the pairs and make the final AddBasicInheritanceTable call.
        /// Only the first two stages call forceAllSolutions. The Epair results and the final apply
        /// result are kept exactly as apply returns them, and the final one is returned to the
        /// caller as is. Apart from env and globals, every value comes from LispSymbols or from
        /// static ComponentTypeNames members.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // environment and env refer to the same object. The define step writes through this
            // alias and every lookup reads through env, so the SetInfo step sees the Vlistbox
            // binding made just below.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = env;
            // This is the symbol that receives the list-box marker. The SetInfo step reads it back
            // by looking up LispSymbols.Vlistbox again rather than through this local, so both
            // names must refer to the same symbol.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom listBoxSymbol = LispSymbols.Vlistbox;
            // TypeMarker is looked up here for the Vlistbox step only. Each pair block further
            // down looks TypeMarker up again into its own local instead of reusing this value.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound listBoxArgs;
            // Lazy static cache. The first call that finds CachedCompound179 null builds the
            // one-element list (VirtualListBoxBase), and every later call reuses that instance.
            // Casting to object makes the test a plain reference comparison, so no == operator
            // defined on Compound takes part in it.
            if ((object)ComponentTypeNames.CachedCompound179 != null) listBoxArgs = ComponentTypeNames.CachedCompound179; else {
                // A Compound whose tail is Compound.nil is a list of one element. Here that
                // element is VirtualListBoxBase, and the list becomes the argument list TypeMarker
                // receives.
                listBoxArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VirtualListBoxBase, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                // Storing the list means later calls skip construction. Within this method, only
                // this statement and the test above touch CachedCompound179.
                ComponentTypeNames.CachedCompound179 = listBoxArgs;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)environment.defineVariable(listBoxSymbol, typeMarkerFn.
            apply(listBoxArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // SetInfo goes through MUtils.the_sexecuting together with the value just bound to
            // Vlistbox, so this statement cannot move above the definition. Its single argument is
            // Bag's result for the three-element list: VirtualListBoxBase, the result of
            // MakehashEqual called with no arguments, and Globals.TRUE. For example, the innermost
            // crossCons builds (TRUE), the next builds (hash TRUE), and the outer one builds
            // (VirtualListBoxBase hash TRUE). This step is forced as well, so it finishes before
            // any pair is built.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.SetInfo, env.
            lookupVariable(LispSymbols.Vlistbox)).apply(env.lookupVariable(LispSymbols.Bag).
            apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VirtualListBoxBase).crossCons(env.
            lookupVariable(LispSymbols.MakehashEqual).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
            Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // This lookup happens before any pair is built, but the value is used only in the
            // return statement. The final call therefore uses whatever was bound to
            // AddBasicInheritanceTable at this point, not at the end.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable addInheritanceTableFn = env.lookupVariable(LispSymbols.AddBasicInheritanceTable);
            // Ribbon block, which becomes element 1 of the final list. Every pair block has the
            // same shape: Segment applied to a cached name list, TypeMarker applied to a cached
            // marker list, then Epair applied to the two-element list (segment, marker). Epair and
            // Segment are looked up afresh in every block.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ribbonPairFn = env.lookupVariable(LispSymbols.Epair);
            // This is the only block whose Segment argument list has two entries instead of one.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ribbonSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ribbonArgs;
            // CachedCompound178 is read and written only by this block. It holds the two-element
            // list of ribbon names built below.
            if ((object)ComponentTypeNames.CachedCompound178 != null) ribbonArgs = ComponentTypeNames.CachedCompound178; else {
                // The constructors nest from the back. The inner Compound is
                // (SsRibbonToCheckBoxName), and the outer one puts SsRibbonToRadioButtonName in
                // front of it, so Segment sees the radio-button name first and the check-box name
                // second.
                ribbonArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.SsRibbonToRadioButtonName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.SsRibbonToCheckBoxName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil));
                // Once stored, later calls take the if branch, and both names reach Segment
                // through the same list instance every time.
                ComponentTypeNames.CachedCompound178 = ribbonArgs;
            }
            // Segment runs here, once per call, on the two-name list. Its result is used only as
            // the first element of the Epair argument list built below.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ribbonSegment = ribbonSegmentFn.
            apply(ribbonArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // The marker for this block comes from SsRibbonName. Every other block uses either the
            // VbControlExtenderIntrinsic list or the ControlName list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ribbonMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ribbonMarkerArgs;
            // CachedCompound177 holds (SsRibbonName) and belongs to this block alone. On a first
            // call it is null and gets built; after that the if branch returns the stored
            // instance.
            if ((object)ComponentTypeNames.CachedCompound177 != null) ribbonMarkerArgs = ComponentTypeNames.CachedCompound177; else {
                ribbonMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.SsRibbonName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound177 = ribbonMarkerArgs;
            }
            // Builds (segment, marker) with two crossCons calls ending in Compound.nil, then
            // applies Epair to it. Segment has already run, and TypeMarker runs inside this
            // statement. The resulting ribbonPair is the first element of the list given to
            // AddBasicInheritanceTable.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ribbonPair = ribbonPairFn.apply(ribbonSegment.
            crossCons(ribbonMarkerFn.apply(ribbonMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Common dialog block, element 2 of the final list. It follows the ribbon block's
            // shape, but its name list has a single entry.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable commonDialogPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable commonDialogSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound commonDialogArgs;
            // CachedCompound176 holds (CommonDialogProgId) and is touched by no other block.
            if ((object)ComponentTypeNames.CachedCompound176 != null) commonDialogArgs = ComponentTypeNames.CachedCompound176; else {
                commonDialogArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.CommonDialogProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound176 = commonDialogArgs;
            }
            // The segment for the common dialog name is computed before its marker, following the
            // same order as the other blocks.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable commonDialogSegment = commonDialogSegmentFn.
            apply(commonDialogArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // From here on, most blocks apply TypeMarker to the shared VbControlExtenderIntrinsic
            // list rather than to a list of their own.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable commonDialogMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound commonDialogMarkerArgs;
            // First use of CachedCompound175, the one-element list (VbControlExtenderIntrinsic).
            // On a first-ever call this block finds it null and fills it. Every later block that
            // tests CachedCompound175 then reuses this same instance, which is 45 of the 50 pair
            // blocks in all, counting this one.
            if ((object)ComponentTypeNames.CachedCompound175 != null) commonDialogMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                commonDialogMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                // Each block that tests CachedCompound175 builds the same
                // (VbControlExtenderIntrinsic) list in its else branch. The stored content
                // therefore does not depend on which block fills the field first.
                ComponentTypeNames.CachedCompound175 = commonDialogMarkerArgs;
            }
            // commonDialogPair becomes element 2 of the final list, directly after ribbonPair.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable commonDialogPair = commonDialogPairFn.apply(commonDialogSegment.
            crossCons(commonDialogMarkerFn.apply(commonDialogMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // RichTextBox block, element 3 of the final list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable richTextBoxPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable richTextBoxSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound richTextBoxArgs;
            // CachedCompound174 holds (RichTextBoxProgId) and is private to this block's name
            // list.
            if ((object)ComponentTypeNames.CachedCompound174 != null) richTextBoxArgs = ComponentTypeNames.CachedCompound174; else {
                richTextBoxArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.RichTextBoxProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound174 = richTextBoxArgs;
            }
            // Segment's result for the single RichTextBoxProgId name becomes the first half of
            // this block's pair.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable richTextBoxSegment = richTextBoxSegmentFn.
            apply(richTextBoxArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable richTextBoxMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound richTextBoxMarkerArgs;
            // Within one call the common dialog block has already stored CachedCompound175, so
            // this test normally takes the if branch. The else branch builds an equal list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) richTextBoxMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                richTextBoxMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = richTextBoxMarkerArgs;
            }
            // richTextBoxPair is element 3. This is the last pair before the MsComctl family
            // starts.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable richTextBoxPair = richTextBoxPairFn.apply(richTextBoxSegment.
            crossCons(richTextBoxMarkerFn.apply(richTextBoxMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl Toolbar block, element 4. From here until the Slider block, the MsComctl
            // blocks are built in the same order that their pairs take in the final list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlToolbarPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlToolbarSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlToolbarArgs;
            // CachedCompound173 holds (MsComctlToolbarProgId). The cache field numbers fall by one
            // with each new name list, while the shared marker fields keep their own numbers.
            if ((object)ComponentTypeNames.CachedCompound173 != null) msComctlToolbarArgs = ComponentTypeNames.CachedCompound173; else {
                msComctlToolbarArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlToolbarProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound173 = msComctlToolbarArgs;
            }
            // Segment runs on the toolbar name list. The value waits in a local until the Epair
            // call at the end of the block.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlToolbarSegment = msComctlToolbarSegmentFn.
            apply(msComctlToolbarArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlToolbarMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlToolbarMarkerArgs;
            // This block shares the VbControlExtenderIntrinsic marker list with the common dialog
            // and rich text box blocks.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlToolbarMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlToolbarMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlToolbarMarkerArgs;
            }
            // msComctlToolbarPair is element 4 of the final list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlToolbarPair = msComctlToolbarPairFn.apply(msComctlToolbarSegment.
            crossCons(msComctlToolbarMarkerFn.apply(msComctlToolbarMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl StatusBar block, element 5 of the final list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlStatusBarPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlStatusBarSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlStatusBarArgs;
            // CachedCompound172 holds (MsComctlStatusBarProgId), built on the first call and
            // reused on later ones.
            if ((object)ComponentTypeNames.CachedCompound172 != null) msComctlStatusBarArgs = ComponentTypeNames.CachedCompound172; else {
                msComctlStatusBarArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlStatusBarProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound172 = msComctlStatusBarArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlStatusBarSegment = msComctlStatusBarSegmentFn.
            apply(msComctlStatusBarArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlStatusBarMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlStatusBarMarkerArgs;
            // This block uses the shared marker list again. For example, by this point in a first
            // call, CachedCompound175 has been filled once and read three times.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlStatusBarMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlStatusBarMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlStatusBarMarkerArgs;
            }
            // msComctlStatusBarPair is element 5.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlStatusBarPair = msComctlStatusBarPairFn.apply(msComctlStatusBarSegment.
            crossCons(msComctlStatusBarMarkerFn.apply(msComctlStatusBarMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ButtonMenu block, element 6. This block and the Button block after it are
            // the only MsComctl blocks whose marker does not come from VbControlExtenderIntrinsic.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonMenuPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonMenuSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlButtonMenuArgs;
            // CachedCompound171 holds (MsComctlButtonMenuProgId).
            if ((object)ComponentTypeNames.CachedCompound171 != null) msComctlButtonMenuArgs = ComponentTypeNames.CachedCompound171; else {
                msComctlButtonMenuArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlButtonMenuProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound171 = msComctlButtonMenuArgs;
            }
            // Segment runs on the button-menu name list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonMenuSegment = msComctlButtonMenuSegmentFn.
            apply(msComctlButtonMenuArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonMenuMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlButtonMenuMarkerArgs;
            // The marker list here comes from CachedCompound170, which holds (ControlName). On a
            // first call this block finds it null and fills it. The field is read by four blocks:
            // ButtonMenu and Button in both the MsComctl and Comctl families.
            if ((object)ComponentTypeNames.CachedCompound170 != null) msComctlButtonMenuMarkerArgs = ComponentTypeNames.CachedCompound170; else {
                msComctlButtonMenuMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ControlName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                // Once this is stored, the MsComctl Button block and the two Comctl blocks that
                // test CachedCompound170 reuse this exact instance.
                ComponentTypeNames.CachedCompound170 = msComctlButtonMenuMarkerArgs;
            }
            // msComctlButtonMenuPair is element 6. Its marker half comes from the ControlName
            // list, not the shared extender list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonMenuPair = msComctlButtonMenuPairFn.apply(msComctlButtonMenuSegment.
            crossCons(msComctlButtonMenuMarkerFn.apply(msComctlButtonMenuMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl Button block, element 7.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlButtonArgs;
            // CachedCompound169 holds (MsComctlButtonProgId) for this block alone.
            if ((object)ComponentTypeNames.CachedCompound169 != null) msComctlButtonArgs = ComponentTypeNames.CachedCompound169; else {
                msComctlButtonArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlButtonProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound169 = msComctlButtonArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonSegment = msComctlButtonSegmentFn.
            apply(msComctlButtonArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlButtonMarkerArgs;
            // This test reuses the (ControlName) list that the ButtonMenu block stored in
            // CachedCompound170 a few statements earlier. Its else branch builds the same content,
            // so the order of filling does not matter.
            if ((object)ComponentTypeNames.CachedCompound170 != null) msComctlButtonMarkerArgs = ComponentTypeNames.CachedCompound170; else {
                msComctlButtonMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ControlName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound170 = msComctlButtonMarkerArgs;
            }
            // msComctlButtonPair is element 7. It is the second and last MsComctl pair with a
            // ControlName marker.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonPair = msComctlButtonPairFn.apply(msComctlButtonSegment.
            crossCons(msComctlButtonMarkerFn.apply(msComctlButtonMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl Buttons block, element 8. It returns to the VbControlExtenderIntrinsic
            // marker even though the Button block before it did not use that marker.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonsPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonsSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlButtonsArgs;
            // CachedCompound168 holds (MsComctlButtonsProgId).
            if ((object)ComponentTypeNames.CachedCompound168 != null) msComctlButtonsArgs = ComponentTypeNames.CachedCompound168; else {
                msComctlButtonsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlButtonsProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound168 = msComctlButtonsArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonsSegment = msComctlButtonsSegmentFn.
            apply(msComctlButtonsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonsMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlButtonsMarkerArgs;
            // The marker list is the shared CachedCompound175 again, not the ControlName list used
            // by the two blocks before this one.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlButtonsMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlButtonsMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlButtonsMarkerArgs;
            }
            // msComctlButtonsPair is element 8.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonsPair = msComctlButtonsPairFn.apply(msComctlButtonsSegment.
            crossCons(msComctlButtonsMarkerFn.apply(msComctlButtonsMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ButtonMenus block, element 9.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonMenusPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonMenusSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlButtonMenusArgs;
            // CachedCompound167 holds (MsComctlButtonMenusProgId). Unlike the singular ButtonMenu
            // block, this block gets the shared extender marker below.
            if ((object)ComponentTypeNames.CachedCompound167 != null) msComctlButtonMenusArgs = ComponentTypeNames.CachedCompound167; else {
                msComctlButtonMenusArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlButtonMenusProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound167 = msComctlButtonMenusArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonMenusSegment = msComctlButtonMenusSegmentFn.
            apply(msComctlButtonMenusArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonMenusMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlButtonMenusMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlButtonMenusMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlButtonMenusMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlButtonMenusMarkerArgs;
            }
            // msComctlButtonMenusPair is element 9.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlButtonMenusPair = msComctlButtonMenusPairFn.apply(msComctlButtonMenusSegment.
            crossCons(msComctlButtonMenusMarkerFn.apply(msComctlButtonMenusMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ProgressBar block, element 10.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlProgressBarPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlProgressBarSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlProgressBarArgs;
            // CachedCompound166 holds (MsComctlProgressBarProgId). It is also read by the
            // repeatedProgressBar block further down, so both blocks hand Segment the same list
            // instance.
            if ((object)ComponentTypeNames.CachedCompound166 != null) msComctlProgressBarArgs = ComponentTypeNames.CachedCompound166; else {
                msComctlProgressBarArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlProgressBarProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound166 = msComctlProgressBarArgs;
            }
            // This is the first of two Segment calls made on the progress-bar name list in each
            // run of the method.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlProgressBarSegment = msComctlProgressBarSegmentFn.
            apply(msComctlProgressBarArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlProgressBarMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlProgressBarMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlProgressBarMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlProgressBarMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlProgressBarMarkerArgs;
            }
            // msComctlProgressBarPair is element 10. The repeatedProgressBar block later puts a
            // second pair built from the same two argument lists at element 31.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlProgressBarPair = msComctlProgressBarPairFn.apply(msComctlProgressBarSegment.
            crossCons(msComctlProgressBarMarkerFn.apply(msComctlProgressBarMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl TabStrip block, element 11.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabStripPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabStripSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlTabStripArgs;
            // CachedCompound165 holds (MsComctlTabStripProgId).
            if ((object)ComponentTypeNames.CachedCompound165 != null) msComctlTabStripArgs = ComponentTypeNames.CachedCompound165; else {
                msComctlTabStripArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlTabStripProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound165 = msComctlTabStripArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabStripSegment = msComctlTabStripSegmentFn.
            apply(msComctlTabStripArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabStripMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlTabStripMarkerArgs;
            // The tab strip's marker list is the shared VbControlExtenderIntrinsic list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlTabStripMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlTabStripMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlTabStripMarkerArgs;
            }
            // msComctlTabStripPair is element 11.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabStripPair = msComctlTabStripPairFn.apply(msComctlTabStripSegment.
            crossCons(msComctlTabStripMarkerFn.apply(msComctlTabStripMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl TabStripEvents block, element 12. Its name comes from the
            // MsComctlTabStripEventsInterface member, but it is processed exactly like the ProgId
            // blocks.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabStripEventsPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabStripEventsSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlTabStripEventsArgs;
            // CachedCompound164 holds (MsComctlTabStripEventsInterface) and is owned by this
            // block.
            if ((object)ComponentTypeNames.CachedCompound164 != null) msComctlTabStripEventsArgs = ComponentTypeNames.CachedCompound164; else {
                msComctlTabStripEventsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlTabStripEventsInterface, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound164 = msComctlTabStripEventsArgs;
            }
            // Segment runs here on the events-interface name list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabStripEventsSegment = msComctlTabStripEventsSegmentFn.
            apply(msComctlTabStripEventsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabStripEventsMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlTabStripEventsMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlTabStripEventsMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlTabStripEventsMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlTabStripEventsMarkerArgs;
            }
            // msComctlTabStripEventsPair is element 12.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabStripEventsPair = msComctlTabStripEventsPairFn.apply(msComctlTabStripEventsSegment.
            crossCons(msComctlTabStripEventsMarkerFn.apply(msComctlTabStripEventsMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl Tabs block, element 13.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabsPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabsSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlTabsArgs;
            // CachedCompound163 holds (MsComctlTabsProgId). On a first call it is null, so the
            // list is built and stored; on a second call the if branch hands back the same object
            // and no Compound is created.
            if ((object)ComponentTypeNames.CachedCompound163 != null) msComctlTabsArgs = ComponentTypeNames.CachedCompound163; else {
                msComctlTabsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlTabsProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound163 = msComctlTabsArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabsSegment = msComctlTabsSegmentFn.
            apply(msComctlTabsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabsMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlTabsMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlTabsMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlTabsMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlTabsMarkerArgs;
            }
            // msComctlTabsPair is element 13.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabsPair = msComctlTabsPairFn.apply(msComctlTabsSegment.
            crossCons(msComctlTabsMarkerFn.apply(msComctlTabsMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl Tab block, element 14. Unlike the Button and ButtonMenu blocks, the
            // singular Tab block uses the extender marker.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlTabArgs;
            // CachedCompound162 holds (MsComctlTabProgId).
            if ((object)ComponentTypeNames.CachedCompound162 != null) msComctlTabArgs = ComponentTypeNames.CachedCompound162; else {
                msComctlTabArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlTabProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound162 = msComctlTabArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabSegment = msComctlTabSegmentFn.
            apply(msComctlTabArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlTabMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlTabMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlTabMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlTabMarkerArgs;
            }
            // msComctlTabPair is element 14.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTabPair = msComctlTabPairFn.apply(msComctlTabSegment.
            crossCons(msComctlTabMarkerFn.apply(msComctlTabMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ImageList block, element 15.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlImageListPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlImageListSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlImageListArgs;
            // CachedCompound161 holds (MsComctlImageListProgId).
            if ((object)ComponentTypeNames.CachedCompound161 != null) msComctlImageListArgs = ComponentTypeNames.CachedCompound161; else {
                msComctlImageListArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlImageListProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound161 = msComctlImageListArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlImageListSegment = msComctlImageListSegmentFn.
            apply(msComctlImageListArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlImageListMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlImageListMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlImageListMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlImageListMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlImageListMarkerArgs;
            }
            // msComctlImageListPair is element 15.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlImageListPair = msComctlImageListPairFn.apply(msComctlImageListSegment.
            crossCons(msComctlImageListMarkerFn.apply(msComctlImageListMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ListImages block, element 16.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListImagesPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListImagesSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlListImagesArgs;
            // CachedCompound160 holds (MsComctlListImagesProgId).
            if ((object)ComponentTypeNames.CachedCompound160 != null) msComctlListImagesArgs = ComponentTypeNames.CachedCompound160; else {
                msComctlListImagesArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlListImagesProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound160 = msComctlListImagesArgs;
            }
            // Segment runs on the ListImages name list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListImagesSegment = msComctlListImagesSegmentFn.
            apply(msComctlListImagesArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListImagesMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlListImagesMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlListImagesMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlListImagesMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlListImagesMarkerArgs;
            }
            // msComctlListImagesPair is element 16.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListImagesPair = msComctlListImagesPairFn.apply(msComctlListImagesSegment.
            crossCons(msComctlListImagesMarkerFn.apply(msComctlListImagesMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ListImage block, element 17.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListImagePairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListImageSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlListImageArgs;
            // CachedCompound159 holds (MsComctlListImageProgId).
            if ((object)ComponentTypeNames.CachedCompound159 != null) msComctlListImageArgs = ComponentTypeNames.CachedCompound159; else {
                msComctlListImageArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlListImageProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound159 = msComctlListImageArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListImageSegment = msComctlListImageSegmentFn.
            apply(msComctlListImageArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListImageMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlListImageMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlListImageMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlListImageMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlListImageMarkerArgs;
            }
            // msComctlListImagePair is element 17.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListImagePair = msComctlListImagePairFn.apply(msComctlListImageSegment.
            crossCons(msComctlListImageMarkerFn.apply(msComctlListImageMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl TreeView block, element 18.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTreeViewPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTreeViewSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlTreeViewArgs;
            // CachedCompound158 holds (MsComctlTreeViewProgId).
            if ((object)ComponentTypeNames.CachedCompound158 != null) msComctlTreeViewArgs = ComponentTypeNames.CachedCompound158; else {
                msComctlTreeViewArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlTreeViewProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound158 = msComctlTreeViewArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTreeViewSegment = msComctlTreeViewSegmentFn.
            apply(msComctlTreeViewArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTreeViewMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlTreeViewMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlTreeViewMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlTreeViewMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlTreeViewMarkerArgs;
            }
            // msComctlTreeViewPair is element 18.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlTreeViewPair = msComctlTreeViewPairFn.apply(msComctlTreeViewSegment.
            crossCons(msComctlTreeViewMarkerFn.apply(msComctlTreeViewMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl Nodes block, element 19.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlNodesPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlNodesSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlNodesArgs;
            // CachedCompound157 holds (MsComctlNodesProgId).
            if ((object)ComponentTypeNames.CachedCompound157 != null) msComctlNodesArgs = ComponentTypeNames.CachedCompound157; else {
                msComctlNodesArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlNodesProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound157 = msComctlNodesArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlNodesSegment = msComctlNodesSegmentFn.
            apply(msComctlNodesArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlNodesMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlNodesMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlNodesMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlNodesMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlNodesMarkerArgs;
            }
            // msComctlNodesPair is element 19.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlNodesPair = msComctlNodesPairFn.apply(msComctlNodesSegment.
            crossCons(msComctlNodesMarkerFn.apply(msComctlNodesMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl Node block, element 20.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlNodePairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlNodeSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlNodeArgs;
            // CachedCompound156 holds (MsComctlNodeProgId).
            if ((object)ComponentTypeNames.CachedCompound156 != null) msComctlNodeArgs = ComponentTypeNames.CachedCompound156; else {
                msComctlNodeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlNodeProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound156 = msComctlNodeArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlNodeSegment = msComctlNodeSegmentFn.
            apply(msComctlNodeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlNodeMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlNodeMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlNodeMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlNodeMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlNodeMarkerArgs;
            }
            // msComctlNodePair is element 20.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlNodePair = msComctlNodePairFn.apply(msComctlNodeSegment.
            crossCons(msComctlNodeMarkerFn.apply(msComctlNodeMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ImageCombo block, element 21. The ComboItems and ComboItem blocks come
            // right after it, both in build order and in the final list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlImageComboPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlImageComboSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlImageComboArgs;
            // CachedCompound155 holds (MsComctlImageComboProgId).
            if ((object)ComponentTypeNames.CachedCompound155 != null) msComctlImageComboArgs = ComponentTypeNames.CachedCompound155; else {
                msComctlImageComboArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlImageComboProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound155 = msComctlImageComboArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlImageComboSegment = msComctlImageComboSegmentFn.
            apply(msComctlImageComboArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlImageComboMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlImageComboMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlImageComboMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlImageComboMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlImageComboMarkerArgs;
            }
            // msComctlImageComboPair is element 21.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlImageComboPair = msComctlImageComboPairFn.apply(msComctlImageComboSegment.
            crossCons(msComctlImageComboMarkerFn.apply(msComctlImageComboMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ComboItems block, element 22.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlComboItemsPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlComboItemsSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlComboItemsArgs;
            // CachedCompound154 holds (MsComctlComboItemsProgId).
            if ((object)ComponentTypeNames.CachedCompound154 != null) msComctlComboItemsArgs = ComponentTypeNames.CachedCompound154; else {
                msComctlComboItemsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlComboItemsProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound154 = msComctlComboItemsArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlComboItemsSegment = msComctlComboItemsSegmentFn.
            apply(msComctlComboItemsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlComboItemsMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlComboItemsMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlComboItemsMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlComboItemsMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlComboItemsMarkerArgs;
            }
            // msComctlComboItemsPair is element 22.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlComboItemsPair = msComctlComboItemsPairFn.apply(msComctlComboItemsSegment.
            crossCons(msComctlComboItemsMarkerFn.apply(msComctlComboItemsMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ComboItem block, element 23.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlComboItemPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlComboItemSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlComboItemArgs;
            // CachedCompound153 holds (MsComctlComboItemProgId).
            if ((object)ComponentTypeNames.CachedCompound153 != null) msComctlComboItemArgs = ComponentTypeNames.CachedCompound153; else {
                msComctlComboItemArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlComboItemProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound153 = msComctlComboItemArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlComboItemSegment = msComctlComboItemSegmentFn.
            apply(msComctlComboItemArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlComboItemMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlComboItemMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlComboItemMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlComboItemMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlComboItemMarkerArgs;
            }
            // msComctlComboItemPair is element 23.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlComboItemPair = msComctlComboItemPairFn.apply(msComctlComboItemSegment.
            crossCons(msComctlComboItemMarkerFn.apply(msComctlComboItemMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ListView block, element 24. This block and the six after it up to
            // ListSubItem have no Comctl counterpart later in this method.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListViewPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListViewSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlListViewArgs;
            // CachedCompound152 holds (MsComctlListViewProgId).
            if ((object)ComponentTypeNames.CachedCompound152 != null) msComctlListViewArgs = ComponentTypeNames.CachedCompound152; else {
                msComctlListViewArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlListViewProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound152 = msComctlListViewArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListViewSegment = msComctlListViewSegmentFn.
            apply(msComctlListViewArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListViewMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlListViewMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlListViewMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlListViewMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlListViewMarkerArgs;
            }
            // msComctlListViewPair is element 24.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListViewPair = msComctlListViewPairFn.apply(msComctlListViewSegment.
            crossCons(msComctlListViewMarkerFn.apply(msComctlListViewMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ColumnHeaders block, element 25.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlColumnHeadersPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlColumnHeadersSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlColumnHeadersArgs;
            // CachedCompound151 holds (MsComctlColumnHeadersProgId).
            if ((object)ComponentTypeNames.CachedCompound151 != null) msComctlColumnHeadersArgs = ComponentTypeNames.CachedCompound151; else {
                msComctlColumnHeadersArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlColumnHeadersProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound151 = msComctlColumnHeadersArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlColumnHeadersSegment = msComctlColumnHeadersSegmentFn.
            apply(msComctlColumnHeadersArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlColumnHeadersMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlColumnHeadersMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlColumnHeadersMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlColumnHeadersMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlColumnHeadersMarkerArgs;
            }
            // msComctlColumnHeadersPair is element 25.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlColumnHeadersPair = msComctlColumnHeadersPairFn.apply(msComctlColumnHeadersSegment.
            crossCons(msComctlColumnHeadersMarkerFn.apply(msComctlColumnHeadersMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ColumnHeader block, element 26.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlColumnHeaderPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlColumnHeaderSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlColumnHeaderArgs;
            // CachedCompound150 holds (MsComctlColumnHeaderProgId).
            if ((object)ComponentTypeNames.CachedCompound150 != null) msComctlColumnHeaderArgs = ComponentTypeNames.CachedCompound150; else {
                msComctlColumnHeaderArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlColumnHeaderProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound150 = msComctlColumnHeaderArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlColumnHeaderSegment = msComctlColumnHeaderSegmentFn.
            apply(msComctlColumnHeaderArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlColumnHeaderMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlColumnHeaderMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlColumnHeaderMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlColumnHeaderMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlColumnHeaderMarkerArgs;
            }
            // msComctlColumnHeaderPair is element 26.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlColumnHeaderPair = msComctlColumnHeaderPairFn.apply(msComctlColumnHeaderSegment.
            crossCons(msComctlColumnHeaderMarkerFn.apply(msComctlColumnHeaderMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ListItems block, element 27.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListItemsPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListItemsSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlListItemsArgs;
            // CachedCompound149 holds (MsComctlListItemsProgId).
            if ((object)ComponentTypeNames.CachedCompound149 != null) msComctlListItemsArgs = ComponentTypeNames.CachedCompound149; else {
                msComctlListItemsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlListItemsProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound149 = msComctlListItemsArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListItemsSegment = msComctlListItemsSegmentFn.
            apply(msComctlListItemsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListItemsMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlListItemsMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlListItemsMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlListItemsMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlListItemsMarkerArgs;
            }
            // msComctlListItemsPair is element 27.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListItemsPair = msComctlListItemsPairFn.apply(msComctlListItemsSegment.
            crossCons(msComctlListItemsMarkerFn.apply(msComctlListItemsMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ListItem block, element 28.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListItemPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListItemSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlListItemArgs;
            // CachedCompound148 holds (MsComctlListItemProgId).
            if ((object)ComponentTypeNames.CachedCompound148 != null) msComctlListItemArgs = ComponentTypeNames.CachedCompound148; else {
                msComctlListItemArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlListItemProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound148 = msComctlListItemArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListItemSegment = msComctlListItemSegmentFn.
            apply(msComctlListItemArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListItemMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlListItemMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlListItemMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlListItemMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlListItemMarkerArgs;
            }
            // msComctlListItemPair is element 28.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListItemPair = msComctlListItemPairFn.apply(msComctlListItemSegment.
            crossCons(msComctlListItemMarkerFn.apply(msComctlListItemMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ListSubItems block, element 29.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListSubItemsPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListSubItemsSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlListSubItemsArgs;
            // CachedCompound147 holds (MsComctlListSubItemsProgId).
            if ((object)ComponentTypeNames.CachedCompound147 != null) msComctlListSubItemsArgs = ComponentTypeNames.CachedCompound147; else {
                msComctlListSubItemsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlListSubItemsProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound147 = msComctlListSubItemsArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListSubItemsSegment = msComctlListSubItemsSegmentFn.
            apply(msComctlListSubItemsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListSubItemsMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlListSubItemsMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlListSubItemsMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlListSubItemsMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlListSubItemsMarkerArgs;
            }
            // msComctlListSubItemsPair is element 29.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListSubItemsPair = msComctlListSubItemsPairFn.apply(msComctlListSubItemsSegment.
            crossCons(msComctlListSubItemsMarkerFn.apply(msComctlListSubItemsMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl ListSubItem block, element 30.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListSubItemPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListSubItemSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlListSubItemArgs;
            // CachedCompound146 holds (MsComctlListSubItemProgId). This is the last cache field
            // that breaks the falling number pattern only through the shared fields.
            if ((object)ComponentTypeNames.CachedCompound146 != null) msComctlListSubItemArgs = ComponentTypeNames.CachedCompound146; else {
                msComctlListSubItemArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlListSubItemProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound146 = msComctlListSubItemArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListSubItemSegment = msComctlListSubItemSegmentFn.
            apply(msComctlListSubItemArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListSubItemMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlListSubItemMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlListSubItemMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlListSubItemMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlListSubItemMarkerArgs;
            }
            // msComctlListSubItemPair is element 30.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlListSubItemPair = msComctlListSubItemPairFn.apply(msComctlListSubItemSegment.
            crossCons(msComctlListSubItemMarkerFn.apply(msComctlListSubItemMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Second progress bar block, element 31. Its Segment and TypeMarker calls receive the
            // same argument list instances as the msComctlProgressBar block.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable repeatedProgressBarPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable repeatedProgressBarSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound repeatedProgressBarArgs;
            // This test reads CachedCompound166, which the msComctlProgressBar block has already
            // filled in this call. It takes the if branch and hands Segment the identical
            // (MsComctlProgressBarProgId) list.
            if ((object)ComponentTypeNames.CachedCompound166 != null) repeatedProgressBarArgs = ComponentTypeNames.CachedCompound166; else {
                repeatedProgressBarArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlProgressBarProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound166 = repeatedProgressBarArgs;
            }
            // This is the second Segment call on the progress-bar list in this run. Its result is
            // stored separately from the first one.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable repeatedProgressBarSegment = repeatedProgressBarSegmentFn.
            apply(repeatedProgressBarArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable repeatedProgressBarMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound repeatedProgressBarMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) repeatedProgressBarMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                repeatedProgressBarMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = repeatedProgressBarMarkerArgs;
            }
            // repeatedProgressBarPair becomes element 31. The final list therefore holds two pairs
            // built from the same argument lists, at positions 10 and 31.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable repeatedProgressBarPair = repeatedProgressBarPairFn.apply(repeatedProgressBarSegment.
            crossCons(repeatedProgressBarMarkerFn.apply(repeatedProgressBarMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // MsComctl Slider block, element 32. This is the last block before the Comctl family.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlSliderPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlSliderSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlSliderArgs;
            // CachedCompound145 holds (MsComctlSliderProgId) and is used only here.
            if ((object)ComponentTypeNames.CachedCompound145 != null) msComctlSliderArgs = ComponentTypeNames.CachedCompound145; else {
                msComctlSliderArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.MsComctlSliderProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound145 = msComctlSliderArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlSliderSegment = msComctlSliderSegmentFn.
            apply(msComctlSliderArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlSliderMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound msComctlSliderMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) msComctlSliderMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                msComctlSliderMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = msComctlSliderMarkerArgs;
            }
            // msComctlSliderPair is element 32.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable msComctlSliderPair = msComctlSliderPairFn.apply(msComctlSliderSegment.
            crossCons(msComctlSliderMarkerFn.apply(msComctlSliderMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl Toolbar block, element 33. The Comctl blocks repeat the MsComctl sequence
            // from Toolbar to ImageCombo with their own Comctl names. Their name lists use cache
            // fields 144 down to 127.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlToolbarPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlToolbarSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlToolbarArgs;
            // CachedCompound144 holds (ComctlToolbarProgId). Each Comctl name list has its own
            // field, while the marker fields 175 and 170 are shared with the MsComctl blocks.
            if ((object)ComponentTypeNames.CachedCompound144 != null) comctlToolbarArgs = ComponentTypeNames.CachedCompound144; else {
                comctlToolbarArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlToolbarProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound144 = comctlToolbarArgs;
            }
            // Segment runs on the Comctl toolbar name list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlToolbarSegment = comctlToolbarSegmentFn.
            apply(comctlToolbarArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlToolbarMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlToolbarMarkerArgs;
            // The Comctl Toolbar block uses the same extender marker instance as its MsComctl
            // counterpart.
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlToolbarMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlToolbarMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlToolbarMarkerArgs;
            }
            // comctlToolbarPair is element 33.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlToolbarPair = comctlToolbarPairFn.apply(comctlToolbarSegment.
            crossCons(comctlToolbarMarkerFn.apply(comctlToolbarMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl StatusBar block, element 34.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlStatusBarPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlStatusBarSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlStatusBarArgs;
            // CachedCompound143 holds (ComctlStatusBarProgId).
            if ((object)ComponentTypeNames.CachedCompound143 != null) comctlStatusBarArgs = ComponentTypeNames.CachedCompound143; else {
                comctlStatusBarArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlStatusBarProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound143 = comctlStatusBarArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlStatusBarSegment = comctlStatusBarSegmentFn.
            apply(comctlStatusBarArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlStatusBarMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlStatusBarMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlStatusBarMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlStatusBarMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlStatusBarMarkerArgs;
            }
            // comctlStatusBarPair is element 34.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlStatusBarPair = comctlStatusBarPairFn.apply(comctlStatusBarSegment.
            crossCons(comctlStatusBarMarkerFn.apply(comctlStatusBarMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl ButtonMenu block, element 35.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonMenuPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonMenuSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlButtonMenuArgs;
            // CachedCompound142 holds (ComctlButtonMenuProgId).
            if ((object)ComponentTypeNames.CachedCompound142 != null) comctlButtonMenuArgs = ComponentTypeNames.CachedCompound142; else {
                comctlButtonMenuArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlButtonMenuProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound142 = comctlButtonMenuArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonMenuSegment = comctlButtonMenuSegmentFn.
            apply(comctlButtonMenuArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonMenuMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlButtonMenuMarkerArgs;
            // As in the MsComctl family, ButtonMenu takes the (ControlName) marker from
            // CachedCompound170. The MsComctl ButtonMenu block already filled that field earlier
            // in this call, so this test takes the if branch.
            if ((object)ComponentTypeNames.CachedCompound170 != null) comctlButtonMenuMarkerArgs = ComponentTypeNames.CachedCompound170; else {
                comctlButtonMenuMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ControlName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound170 = comctlButtonMenuMarkerArgs;
            }
            // comctlButtonMenuPair is element 35. It carries a ControlName marker.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonMenuPair = comctlButtonMenuPairFn.apply(comctlButtonMenuSegment.
            crossCons(comctlButtonMenuMarkerFn.apply(comctlButtonMenuMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl Button block, element 36.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlButtonArgs;
            // CachedCompound141 holds (ComctlButtonProgId).
            if ((object)ComponentTypeNames.CachedCompound141 != null) comctlButtonArgs = ComponentTypeNames.CachedCompound141; else {
                comctlButtonArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlButtonProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound141 = comctlButtonArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonSegment = comctlButtonSegmentFn.
            apply(comctlButtonArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlButtonMarkerArgs;
            // This is the fourth and last reader of CachedCompound170. After this block, every
            // marker comes from the extender list.
            if ((object)ComponentTypeNames.CachedCompound170 != null) comctlButtonMarkerArgs = ComponentTypeNames.CachedCompound170; else {
                comctlButtonMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ControlName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound170 = comctlButtonMarkerArgs;
            }
            // comctlButtonPair is element 36.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonPair = comctlButtonPairFn.apply(comctlButtonSegment.
            crossCons(comctlButtonMarkerFn.apply(comctlButtonMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl Buttons block, element 37.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonsPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonsSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlButtonsArgs;
            // CachedCompound140 holds (ComctlButtonsProgId).
            if ((object)ComponentTypeNames.CachedCompound140 != null) comctlButtonsArgs = ComponentTypeNames.CachedCompound140; else {
                comctlButtonsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlButtonsProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound140 = comctlButtonsArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonsSegment = comctlButtonsSegmentFn.
            apply(comctlButtonsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonsMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlButtonsMarkerArgs;
            // The Buttons block returns to the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlButtonsMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlButtonsMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlButtonsMarkerArgs;
            }
            // comctlButtonsPair is element 37.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonsPair = comctlButtonsPairFn.apply(comctlButtonsSegment.
            crossCons(comctlButtonsMarkerFn.apply(comctlButtonsMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl ButtonMenus block, element 38.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonMenusPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonMenusSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlButtonMenusArgs;
            // CachedCompound139 holds (ComctlButtonMenusProgId).
            if ((object)ComponentTypeNames.CachedCompound139 != null) comctlButtonMenusArgs = ComponentTypeNames.CachedCompound139; else {
                comctlButtonMenusArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlButtonMenusProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound139 = comctlButtonMenusArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonMenusSegment = comctlButtonMenusSegmentFn.
            apply(comctlButtonMenusArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonMenusMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlButtonMenusMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlButtonMenusMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlButtonMenusMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlButtonMenusMarkerArgs;
            }
            // comctlButtonMenusPair is element 38.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlButtonMenusPair = comctlButtonMenusPairFn.apply(comctlButtonMenusSegment.
            crossCons(comctlButtonMenusMarkerFn.apply(comctlButtonMenusMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl ProgressBar block, element 39. It has its own name list, unlike the repeated
            // MsComctl progress bar block, which shares one.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlProgressBarPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlProgressBarSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlProgressBarArgs;
            // CachedCompound138 holds (ComctlProgressBarProgId). The progress-bar list in
            // CachedCompound166 belongs to the MsComctl blocks and is not touched here.
            if ((object)ComponentTypeNames.CachedCompound138 != null) comctlProgressBarArgs = ComponentTypeNames.CachedCompound138; else {
                comctlProgressBarArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlProgressBarProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound138 = comctlProgressBarArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlProgressBarSegment = comctlProgressBarSegmentFn.
            apply(comctlProgressBarArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlProgressBarMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlProgressBarMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlProgressBarMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlProgressBarMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlProgressBarMarkerArgs;
            }
            // comctlProgressBarPair is element 39.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlProgressBarPair = comctlProgressBarPairFn.apply(comctlProgressBarSegment.
            crossCons(comctlProgressBarMarkerFn.apply(comctlProgressBarMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl TabStrip block, element 40.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabStripPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabStripSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlTabStripArgs;
            // CachedCompound137 holds (ComctlTabStripProgId).
            if ((object)ComponentTypeNames.CachedCompound137 != null) comctlTabStripArgs = ComponentTypeNames.CachedCompound137; else {
                comctlTabStripArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlTabStripProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound137 = comctlTabStripArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabStripSegment = comctlTabStripSegmentFn.
            apply(comctlTabStripArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabStripMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlTabStripMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlTabStripMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlTabStripMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlTabStripMarkerArgs;
            }
            // comctlTabStripPair is element 40.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabStripPair = comctlTabStripPairFn.apply(comctlTabStripSegment.
            crossCons(comctlTabStripMarkerFn.apply(comctlTabStripMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl TabStripEvents block, element 41. Its name comes from an Interface member, as
            // in the MsComctl family.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabStripEventsPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabStripEventsSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlTabStripEventsArgs;
            // CachedCompound136 holds (ComctlTabStripEventsInterface).
            if ((object)ComponentTypeNames.CachedCompound136 != null) comctlTabStripEventsArgs = ComponentTypeNames.CachedCompound136; else {
                comctlTabStripEventsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlTabStripEventsInterface, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound136 = comctlTabStripEventsArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabStripEventsSegment = comctlTabStripEventsSegmentFn.
            apply(comctlTabStripEventsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabStripEventsMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlTabStripEventsMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlTabStripEventsMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlTabStripEventsMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlTabStripEventsMarkerArgs;
            }
            // comctlTabStripEventsPair is element 41.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabStripEventsPair = comctlTabStripEventsPairFn.apply(comctlTabStripEventsSegment.
            crossCons(comctlTabStripEventsMarkerFn.apply(comctlTabStripEventsMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl Tabs block, element 42.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabsPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabsSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlTabsArgs;
            // CachedCompound135 holds (ComctlTabsProgId).
            if ((object)ComponentTypeNames.CachedCompound135 != null) comctlTabsArgs = ComponentTypeNames.CachedCompound135; else {
                comctlTabsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlTabsProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound135 = comctlTabsArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabsSegment = comctlTabsSegmentFn.
            apply(comctlTabsArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabsMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlTabsMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlTabsMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlTabsMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlTabsMarkerArgs;
            }
            // comctlTabsPair is element 42.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabsPair = comctlTabsPairFn.apply(comctlTabsSegment.
            crossCons(comctlTabsMarkerFn.apply(comctlTabsMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl Tab block, element 43.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlTabArgs;
            // CachedCompound134 holds (ComctlTabProgId).
            if ((object)ComponentTypeNames.CachedCompound134 != null) comctlTabArgs = ComponentTypeNames.CachedCompound134; else {
                comctlTabArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlTabProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound134 = comctlTabArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabSegment = comctlTabSegmentFn.
            apply(comctlTabArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlTabMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlTabMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlTabMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlTabMarkerArgs;
            }
            // comctlTabPair is element 43.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTabPair = comctlTabPairFn.apply(comctlTabSegment.
            crossCons(comctlTabMarkerFn.apply(comctlTabMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl ImageList block, element 44.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlImageListPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlImageListSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlImageListArgs;
            // CachedCompound133 holds (ComctlImageListProgId).
            if ((object)ComponentTypeNames.CachedCompound133 != null) comctlImageListArgs = ComponentTypeNames.CachedCompound133; else {
                comctlImageListArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlImageListProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound133 = comctlImageListArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlImageListSegment = comctlImageListSegmentFn.
            apply(comctlImageListArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlImageListMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlImageListMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlImageListMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlImageListMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlImageListMarkerArgs;
            }
            // comctlImageListPair is element 44.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlImageListPair = comctlImageListPairFn.apply(comctlImageListSegment.
            crossCons(comctlImageListMarkerFn.apply(comctlImageListMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl ListImages block, element 45.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlListImagesPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlListImagesSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlListImagesArgs;
            // CachedCompound132 holds (ComctlListImagesProgId).
            if ((object)ComponentTypeNames.CachedCompound132 != null) comctlListImagesArgs = ComponentTypeNames.CachedCompound132; else {
                comctlListImagesArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlListImagesProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound132 = comctlListImagesArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlListImagesSegment = comctlListImagesSegmentFn.
            apply(comctlListImagesArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlListImagesMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlListImagesMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlListImagesMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlListImagesMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlListImagesMarkerArgs;
            }
            // comctlListImagesPair is element 45.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlListImagesPair = comctlListImagesPairFn.apply(comctlListImagesSegment.
            crossCons(comctlListImagesMarkerFn.apply(comctlListImagesMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl ListImage block, element 46.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlListImagePairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlListImageSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlListImageArgs;
            // CachedCompound131 holds (ComctlListImageProgId).
            if ((object)ComponentTypeNames.CachedCompound131 != null) comctlListImageArgs = ComponentTypeNames.CachedCompound131; else {
                comctlListImageArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlListImageProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound131 = comctlListImageArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlListImageSegment = comctlListImageSegmentFn.
            apply(comctlListImageArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlListImageMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlListImageMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlListImageMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlListImageMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlListImageMarkerArgs;
            }
            // comctlListImagePair is element 46.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlListImagePair = comctlListImagePairFn.apply(comctlListImageSegment.
            crossCons(comctlListImageMarkerFn.apply(comctlListImageMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl TreeView block, element 47.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTreeViewPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTreeViewSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlTreeViewArgs;
            // CachedCompound130 holds (ComctlTreeViewProgId).
            if ((object)ComponentTypeNames.CachedCompound130 != null) comctlTreeViewArgs = ComponentTypeNames.CachedCompound130; else {
                comctlTreeViewArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlTreeViewProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound130 = comctlTreeViewArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTreeViewSegment = comctlTreeViewSegmentFn.
            apply(comctlTreeViewArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTreeViewMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlTreeViewMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlTreeViewMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlTreeViewMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlTreeViewMarkerArgs;
            }
            // comctlTreeViewPair is element 47.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlTreeViewPair = comctlTreeViewPairFn.apply(comctlTreeViewSegment.
            crossCons(comctlTreeViewMarkerFn.apply(comctlTreeViewMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl Nodes block, element 48.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlNodesPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlNodesSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlNodesArgs;
            // CachedCompound129 holds (ComctlNodesProgId).
            if ((object)ComponentTypeNames.CachedCompound129 != null) comctlNodesArgs = ComponentTypeNames.CachedCompound129; else {
                comctlNodesArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlNodesProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound129 = comctlNodesArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlNodesSegment = comctlNodesSegmentFn.
            apply(comctlNodesArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlNodesMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlNodesMarkerArgs;
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlNodesMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlNodesMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlNodesMarkerArgs;
            }
            // comctlNodesPair is element 48.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlNodesPair = comctlNodesPairFn.apply(comctlNodesSegment.
            crossCons(comctlNodesMarkerFn.apply(comctlNodesMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl Node block, element 49.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlNodePairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlNodeSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlNodeArgs;
            // CachedCompound128 holds (ComctlNodeProgId).
            if ((object)ComponentTypeNames.CachedCompound128 != null) comctlNodeArgs = ComponentTypeNames.CachedCompound128; else {
                comctlNodeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlNodeProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound128 = comctlNodeArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlNodeSegment = comctlNodeSegmentFn.
            apply(comctlNodeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlNodeMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlNodeMarkerArgs;
            // This block uses the shared extender marker list.
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlNodeMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlNodeMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlNodeMarkerArgs;
            }
            // comctlNodePair is element 49. It is the last pair kept in a local before the return
            // statement.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlNodePair = comctlNodePairFn.apply(comctlNodeSegment.
            crossCons(comctlNodeMarkerFn.apply(comctlNodeMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Comctl ImageCombo block, element 50. Its Epair call happens inside the return
            // statement, so no comctlImageComboPair local exists.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlImageComboPairFn = env.lookupVariable(LispSymbols.Epair);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlImageComboSegmentFn = env.lookupVariable(LispSymbols.Segment);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlImageComboArgs;
            // CachedCompound127 holds (ComctlImageComboProgId). It is the lowest-numbered cache
            // field this method uses.
            if ((object)ComponentTypeNames.CachedCompound127 != null) comctlImageComboArgs = ComponentTypeNames.CachedCompound127; else {
                comctlImageComboArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.ComctlImageComboProgId, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound127 = comctlImageComboArgs;
            }
            // This segment is computed here but only combined with its marker inside the return
            // expression.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlImageComboSegment = comctlImageComboSegmentFn.
            apply(comctlImageComboArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comctlImageComboMarkerFn = env.lookupVariable(LispSymbols.TypeMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comctlImageComboMarkerArgs;
            // This block's marker list is ready here, but TypeMarker is applied to it only inside
            // the return statement. That call happens after comctlNodePair already exists.
            if ((object)ComponentTypeNames.CachedCompound175 != null) comctlImageComboMarkerArgs = ComponentTypeNames.CachedCompound175; else {
                comctlImageComboMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComponentTypeNames.VbControlExtenderIntrinsic, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                nil);
                ComponentTypeNames.CachedCompound175 = comctlImageComboMarkerArgs;
            }
            // Nested crossCons calls put each pair in front of the list built from all later
            // pairs, so ribbonPair is first and the inline ImageCombo pair is fiftieth. The
            // innermost tail is the result of Evaluate(env, globals), not Compound.nil. Evaluate
            // runs after every Epair call, including the inline one, because the receiver is
            // evaluated before the argument. AddBasicInheritanceTable, looked up before any pair
            // was built, receives this list, and its result is returned without calling
            // forceAllSolutions.
            return addInheritanceTableFn.apply(ribbonPair.crossCons(commonDialogPair.crossCons(richTextBoxPair.crossCons(msComctlToolbarPair.
            crossCons(msComctlStatusBarPair.crossCons(msComctlButtonMenuPair.crossCons(msComctlButtonPair.crossCons(msComctlButtonsPair.
            crossCons(msComctlButtonMenusPair.crossCons(msComctlProgressBarPair.crossCons(msComctlTabStripPair.crossCons(msComctlTabStripEventsPair.
            crossCons(msComctlTabsPair.crossCons(msComctlTabPair.crossCons(msComctlImageListPair.crossCons(msComctlListImagesPair.
            crossCons(msComctlListImagePair.crossCons(msComctlTreeViewPair.crossCons(msComctlNodesPair.crossCons(msComctlNodePair.
            crossCons(msComctlImageComboPair.crossCons(msComctlComboItemsPair.crossCons(msComctlComboItemPair.crossCons(msComctlListViewPair.
            crossCons(msComctlColumnHeadersPair.crossCons(msComctlColumnHeaderPair.crossCons(msComctlListItemsPair.crossCons(msComctlListItemPair.
            crossCons(msComctlListSubItemsPair.crossCons(msComctlListSubItemPair.crossCons(repeatedProgressBarPair.crossCons(msComctlSliderPair.
            crossCons(comctlToolbarPair.crossCons(comctlStatusBarPair.crossCons(comctlButtonMenuPair.crossCons(comctlButtonPair.
            crossCons(comctlButtonsPair.crossCons(comctlButtonMenusPair.crossCons(comctlProgressBarPair.crossCons(comctlTabStripPair.
            crossCons(comctlTabStripEventsPair.crossCons(comctlTabsPair.crossCons(comctlTabPair.crossCons(comctlImageListPair.
            crossCons(comctlListImagesPair.crossCons(comctlListImagePair.crossCons(comctlTreeViewPair.crossCons(comctlNodesPair.
            crossCons(comctlNodePair.crossCons(comctlImageComboPairFn.apply(comctlImageComboSegment.crossCons(comctlImageComboMarkerFn.apply(comctlImageComboMarkerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).
            crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Evaluate(env, globals))))))))))))))))))))))))))))))))))))))))))))))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
    }
}
