/*
 * Builds a Kablok expression that wraps five dialog calls, and provides helpers that split a
 * segment atom into its first item and its remaining items. ExecuteBody binds the arguments
 * matched from the source, builds one group for each of five dialog name and method name pairs,
 * and places all five after the Declaration elements inside a final Result call. The quoted
 * one-name dialog lists are built on first use and kept in the static KnownSymbols.CompoundSlot01
 * to CompoundSlot05 fields, so every later call shares them. The segment helpers run as a chain:
 * ExpandHeadSegment calls ExpandSexpSegment, then ExpandCompoundSegment, ExpandSexpItem,
 * ExpandHeadItems and BindRestSegment. At each step the KStream.theEmptyStream instance signals
 * that nothing matched, and bindings are added to the frame only in the last two steps.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq {
    public partial class ConditionalAtom: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Returns the value bound to ResultKey applied to the Declaration elements followed by
        /// five group results. The pairs are OpenFileDialogName with OpenMethodName,
        /// SaveFileDialogName with SaveMethodName, FontDialogName with FontName, ColorDialogName
        /// with ColorMethodName, and PrintDialogName with PrintMethodName. Each group is Result
        /// applied to (dim, Result applied to (invoke)). Here dim is DimArrayKeyword applied to the
        /// quoted dialog list, and invoke is the Invoke function applied to that quoted list, the
        /// method accessed on the control value, and the bound arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ArgumentsKey, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting((SymbolCatalog.ArgumentsPatternKey), env.lookupVariable((SymbolCatalog.SourceKey))))).forceAllSolutions();
            // This is the outermost Result function, applied only on the return line. ResultKey is
            // looked up again for every group instead of reusing this local.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstExpr__4 = env.lookupVariable((SymbolCatalog.ResultKey));
            // The Declaration value's elements come first in the final list, because the five
            // groups are crossAppended after them.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__6 = env.lookupVariable((SymbolCatalog.DeclarationKey));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__8 = env.lookupVariable((SymbolCatalog.ResultKey));
            // A StringAtom is used as the function of the Dim part; it is cast to Sexp below so it
            // can be applied like the looked-up values.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom innerFirstExpr__10 = KnownSymbols.DimArrayKeyword;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__12 = env.lookupVariable((SymbolCatalog.QuoteKey));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound innerFirstExpr__14;
            // The one-element list (OpenFileDialogName) is created only while CompoundSlot05 is
            // null and is then stored there. As a result, later calls and this group's Invoke part
            // use the same Compound object. Each dialog name has its own slot, from 05 down to 01.
            if (((object)KnownSymbols.CompoundSlot05 != null)) innerFirstExpr__14 = KnownSymbols.CompoundSlot05; else {
                innerFirstExpr__14 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.OpenFileDialogName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                KnownSymbols.CompoundSlot05 = innerFirstExpr__14;
            }
            // Dim part of the Open group: DimArrayKeyword applied to a one-element list holding
            // Quote applied to (OpenFileDialogName). Every argument list is closed with
            // Compound.nil, and the Flowable argument passed to each apply is null.
            var firstExpr__1 = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)innerFirstExpr__10).apply(innerFirstExpr__12.apply(innerFirstExpr__14, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__16 = env.lookupVariable((SymbolCatalog.ResultKey));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__18 = env.lookupVariable((SymbolCatalog.InvokeKey));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__20 = env.lookupVariable((SymbolCatalog.QuoteKey));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound innerFirstExpr__22;
            // Within one call the slot was filled just above, so this check picks up that same
            // Compound for the Invoke part.
            if (((object)KnownSymbols.CompoundSlot05 != null)) innerFirstExpr__22 = KnownSymbols.CompoundSlot05; else {
                innerFirstExpr__22 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.OpenFileDialogName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                KnownSymbols.CompoundSlot05 = innerFirstExpr__22;
            }
            // The Invoke argument list is built from the inside out. It starts with the quoted
            // dialog list, then MemberAccess applied to (Control, OpenMethodName), then the bound
            // arguments spliced in by crossAppend with Compound.nil. With arguments (a b), Invoke
            // gets (quoted, access, a, b). Its result is wrapped once by Result, placed after the
            // Dim part, and that pair is wrapped by Result again.
            var firstExpr__1_1 = innerFirstExpr__8.apply(firstExpr__1.crossCons(innerFirstExpr__16.apply(innerFirstExpr__18.apply(innerFirstExpr__20.apply(innerFirstExpr__22, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable((SymbolCatalog.MemberAccessKey)).apply(env.lookupVariable((SymbolCatalog.ControlKey)).crossCons((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.OpenMethodName))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable((SymbolCatalog.ArgumentsKey)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__26 = env.lookupVariable((SymbolCatalog.ResultKey));
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom innerFirstExpr__24 = KnownSymbols.DimArrayKeyword;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__28 = env.lookupVariable((SymbolCatalog.QuoteKey));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound innerFirstExpr__30;
            // Save group: same shape as the Open group, with SaveFileDialogName cached in
            // CompoundSlot04 and SaveMethodName as the accessed member.
            if (((object)KnownSymbols.CompoundSlot04 != null)) innerFirstExpr__30 = KnownSymbols.CompoundSlot04; else {
                innerFirstExpr__30 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.SaveFileDialogName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                KnownSymbols.CompoundSlot04 = innerFirstExpr__30;
            }
            var firstExpr__1_1_1 = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)innerFirstExpr__24).apply(innerFirstExpr__28.apply(innerFirstExpr__30, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__32 = env.lookupVariable((SymbolCatalog.ResultKey));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__34 = env.lookupVariable((SymbolCatalog.InvokeKey));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__36 = env.lookupVariable((SymbolCatalog.QuoteKey));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound innerFirstExpr__38;
            if (((object)KnownSymbols.CompoundSlot04 != null)) innerFirstExpr__38 = KnownSymbols.CompoundSlot04; else {
                innerFirstExpr__38 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.SaveFileDialogName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                KnownSymbols.CompoundSlot04 = innerFirstExpr__38;
            }
            // Complete Save group result; it becomes the second of the five groups in the final
            // list.
            var firstExpr__1_2 = innerFirstExpr__26.apply(firstExpr__1_1_1.crossCons(innerFirstExpr__32.apply(innerFirstExpr__34.apply(innerFirstExpr__36.apply(innerFirstExpr__38, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable((SymbolCatalog.MemberAccessKey)).apply(env.lookupVariable((SymbolCatalog.ControlKey)).crossCons((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.SaveMethodName))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable((SymbolCatalog.ArgumentsKey)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__42 = env.lookupVariable((SymbolCatalog.ResultKey));
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom innerFirstExpr__40 = KnownSymbols.DimArrayKeyword;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__44 = env.lookupVariable((SymbolCatalog.QuoteKey));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound innerFirstExpr__46;
            // Font group: FontDialogName is cached in CompoundSlot03, and FontName is the member
            // accessed on the control.
            if (((object)KnownSymbols.CompoundSlot03 != null)) innerFirstExpr__46 = KnownSymbols.CompoundSlot03; else {
                innerFirstExpr__46 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.FontDialogName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                KnownSymbols.CompoundSlot03 = innerFirstExpr__46;
            }
            var firstExpr__1_1_2 = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)innerFirstExpr__40).apply(innerFirstExpr__44.apply(innerFirstExpr__46, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__48 = env.lookupVariable((SymbolCatalog.ResultKey));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__50 = env.lookupVariable((SymbolCatalog.InvokeKey));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__52 = env.lookupVariable((SymbolCatalog.QuoteKey));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound innerFirstExpr__54;
            if (((object)KnownSymbols.CompoundSlot03 != null)) innerFirstExpr__54 = KnownSymbols.CompoundSlot03; else {
                innerFirstExpr__54 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.FontDialogName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                KnownSymbols.CompoundSlot03 = innerFirstExpr__54;
            }
            // Complete Font group result, third in the final list.
            var firstExpr__1_1_3 = innerFirstExpr__42.apply(firstExpr__1_1_2.crossCons(innerFirstExpr__48.apply(innerFirstExpr__50.apply(innerFirstExpr__52.apply(innerFirstExpr__54, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable((SymbolCatalog.MemberAccessKey)).apply(env.lookupVariable((SymbolCatalog.ControlKey)).crossCons((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.FontName))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable((SymbolCatalog.ArgumentsKey)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__58 = env.lookupVariable((SymbolCatalog.ResultKey));
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom innerFirstExpr__56 = KnownSymbols.DimArrayKeyword;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__60 = env.lookupVariable((SymbolCatalog.QuoteKey));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound innerFirstExpr__62;
            // Color group: ColorDialogName is cached in CompoundSlot02, and ColorMethodName is the
            // accessed member.
            if (((object)KnownSymbols.CompoundSlot02 != null)) innerFirstExpr__62 = KnownSymbols.CompoundSlot02; else {
                innerFirstExpr__62 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.ColorDialogName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                KnownSymbols.CompoundSlot02 = innerFirstExpr__62;
            }
            var firstExpr__1_1_1_1 = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)innerFirstExpr__56).apply(innerFirstExpr__60.apply(innerFirstExpr__62, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__64 = env.lookupVariable((SymbolCatalog.ResultKey));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__66 = env.lookupVariable((SymbolCatalog.InvokeKey));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__68 = env.lookupVariable((SymbolCatalog.QuoteKey));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound innerFirstExpr__70;
            if (((object)KnownSymbols.CompoundSlot02 != null)) innerFirstExpr__70 = KnownSymbols.CompoundSlot02; else {
                innerFirstExpr__70 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.ColorDialogName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                KnownSymbols.CompoundSlot02 = innerFirstExpr__70;
            }
            // Complete Color group result, fourth in the final list.
            var firstExpr__1_1_1_2 = innerFirstExpr__58.apply(firstExpr__1_1_1_1.crossCons(innerFirstExpr__64.apply(innerFirstExpr__66.apply(innerFirstExpr__68.apply(innerFirstExpr__70, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable((SymbolCatalog.MemberAccessKey)).apply(env.lookupVariable((SymbolCatalog.ControlKey)).crossCons((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.ColorMethodName))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable((SymbolCatalog.ArgumentsKey)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__74 = env.lookupVariable((SymbolCatalog.ResultKey));
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom innerFirstExpr__72 = KnownSymbols.DimArrayKeyword;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__76 = env.lookupVariable((SymbolCatalog.QuoteKey));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound innerFirstExpr__78;
            // Print group: PrintDialogName is cached in CompoundSlot01, and PrintMethodName is the
            // accessed member. Unlike the other groups, its outer Result call is built inline in
            // the return expression rather than in a local.
            if (((object)KnownSymbols.CompoundSlot01 != null)) innerFirstExpr__78 = KnownSymbols.CompoundSlot01; else {
                innerFirstExpr__78 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.PrintDialogName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                KnownSymbols.CompoundSlot01 = innerFirstExpr__78;
            }
            // Dim part of the Print group; it is paired with the Print Invoke result inside the
            // return expression.
            var firstExpr__1_1_1_1_1 = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)innerFirstExpr__72).apply(innerFirstExpr__76.apply(innerFirstExpr__78, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__80 = env.lookupVariable((SymbolCatalog.ResultKey));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__82 = env.lookupVariable((SymbolCatalog.InvokeKey));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFirstExpr__84 = env.lookupVariable((SymbolCatalog.QuoteKey));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound innerFirstExpr__86;
            // This reuses the Compound stored in CompoundSlot01 just above for the Print Invoke
            // part.
            if (((object)KnownSymbols.CompoundSlot01 != null)) innerFirstExpr__86 = KnownSymbols.CompoundSlot01; else {
                innerFirstExpr__86 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.PrintDialogName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                KnownSymbols.CompoundSlot01 = innerFirstExpr__86;
            }
            // The final list holds the Declaration elements, then the Open, Save, Font, Color and
            // Print groups in that order. Each group is consed in front of the next, ending in
            // Compound.nil. If Declaration holds (d1 d2), Result receives (d1, d2, open, save,
            // font, color, print).
            return firstExpr__4.apply(innerFirstExpr__6.crossAppend(firstExpr__1_1.crossCons(firstExpr__1_2.crossCons(firstExpr__1_1_3.crossCons(firstExpr__1_1_1_2.crossCons(innerFirstExpr__74.apply(firstExpr__1_1_1_1_1.crossCons(innerFirstExpr__80.apply(innerFirstExpr__82.apply(innerFirstExpr__84.apply(innerFirstExpr__86, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable((SymbolCatalog.MemberAccessKey)).apply(env.lookupVariable((SymbolCatalog.ControlKey)).crossCons((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.PrintMethodName))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable((SymbolCatalog.ArgumentsKey)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Takes the head of the InputKey value and runs the segment chain on it, starting from an
        /// empty frame. If the chain yields a stream other than theEmptyStream, the first element
        /// of that stream is treated as a Frame, adjoined to env, and HeadKey is looked up there.
        /// Otherwise the result is Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHeadSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the first element of the input is examined; the rest of the InputKey value is
            // ignored here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable((SymbolCatalog.InputKey)).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Starting from PairFrame.nil means the only bindings the chain can return are the
            // ones it adds itself.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // This is a reference comparison with the shared theEmptyStream instance, so only that
            // object counts as no match. Any other stream has its head cast to Frame.
            if (((object)(result = ExpandSexpSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // adjoin returns the environment used for the HeadKey lookup. Only the local env
                // variable is reassigned; the caller's reference is left as passed, since
                // parameters are passed by value.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead()));
                return (env.lookupVariable(SymbolCatalog.HeadKey));
            } else {
                // No match returns Compound.nil rather than null, so callers always receive a
                // Flowable.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Accepts only a SegmentAtom and walks the list held in its segmentValue. Any other Sexp,
        /// such as a plain atom, yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSexpSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return ExpandCompoundSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expands the first element of the list with ExpandSexpItem, then flatmaps that result
        /// through a GenericInternalFunction on this, with selector 0 and an array of the list's
        /// rest, env and globals. cframe is not in that array. An empty list (Compound.nil) yields
        /// theEmptyStream, so a segment with no items never matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCompoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return ExpandSexpItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the whole list under SegmentKey by delegating to BindSegmentFrame, passing exp for
        /// both list parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Wraps exp in a new SegmentAtom whose second part is Compound.nil and binds it under
        /// SegmentKey in cframe. The extended frame itself is returned as the Flowable result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolCatalog.SegmentKey), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        /// <summary>
        /// Uses the same SegmentAtom test as ExpandSexpSegment, but hands the segment's list to
        /// ExpandHeadItems, so this step splits the list into head and rest instead of walking it.
        /// Non-segment items yield theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSexpItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return ExpandHeadItems(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits a list into its first item and the rest. For (x y z), the frame gains HeadKey
        /// bound to x, and BindRestSegment then adds RestKey bound to a SegmentAtom over (y z). For
        /// a one-item list (x), RestKey holds a segment over Compound.nil. An empty list yields
        /// theEmptyStream, because there is no head to bind.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHeadItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // HeadKey is bound to the item itself, not wrapped in a segment. This is the value
                // ExpandHeadSegment later looks up.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolCatalog.HeadKey), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // exp is moved to the tail before the call, so BindRestSegment receives only the
                // remaining items, which it gets for both list parameters.
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Adds the RestKey binding, a new SegmentAtom over the tail with Compound.nil as its
        /// second part, to the frame that already holds HeadKey. The extended frame is returned as
        /// the Flowable result, so both bindings travel together into the adjoin in
        /// ExpandHeadSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolCatalog.RestKey), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
    }
}
