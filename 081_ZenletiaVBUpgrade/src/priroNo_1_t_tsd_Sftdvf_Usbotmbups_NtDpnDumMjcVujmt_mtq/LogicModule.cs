/*
 * Installs a module's bindings into an interpreter environment through a single initialize
 * override. Each binding pairs a catalog symbol with a closure, special form or query stream, and
 * forceAllSolutions runs on it straight away. A feature check decides whether NotSupportedClasses
 * also gains 21 literal type names. FillSegment is defined four times in a row, so its final
 * content depends on how defineVariable handles a repeated name.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NtDpnDumMjcVujmt_mtq
{
	#region USINGS
	
	using System;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.VBUpgrade;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    #endregion
    
    #region REGION Define LogicModule GLOBAL
    /// <summary>
    /// Serializable with no fields of its own; all of its behaviour is the initialize override of
    /// FileBase.
    /// </summary>
    [Serializable]
    public class LogicModule : FileBase
    {
        #region Method: initialize
        /// <summary>
        /// Runs its steps strictly in order. First it binds MapListViewImage. Then it calls
        /// IsFeatureOn, taken from SwitchableFeatureManager, with a one-element list holding
        /// SwFeatureMscomctllib. If the head of that result is Globals.FALSE, the conditional
        /// yields Globals.TRUE and leaves NotSupportedClasses untouched. Otherwise the 21 type
        /// literals are appended to the current NotSupportedClasses list, the combined list is
        /// passed through SegmentSymbol, and the result is stored back into NotSupportedClasses.
        /// The FillSegment and AddInsert bindings come afterwards, whichever branch is taken.
        /// </summary>
        public override Int32 initialize(Environment env, Globals globals)
        {
			((Sexp)env.defineVariable(SymbolCatalog.MapListViewImage, 
			new SpecialFormClosure(0, env, globals))).forceAllSolutions();
			((object)MUtils.the_sexecuting(SymbolCatalog.IsFeatureOn, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager))
				.apply(env.lookupVariable(SymbolCatalog.SwFeatureMscomctllib).crossCons(Compound.nil), (Flowable)null, globals).getHead() == (object)Globals.FALSE
				? Globals.TRUE
				: env.setVariable(SymbolCatalog.NotSupportedClasses, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(
					env.lookupVariable(SymbolCatalog.NotSupportedClasses).crossAppend(
						LiteralCatalog.PanelAutoSizeConstantsType.crossCons(
						LiteralCatalog.ClipBoardConstantsType.crossCons(
						LiteralCatalog.DragOverConstantsType.crossCons(
						LiteralCatalog.ErrorConstantsType.crossCons(
						LiteralCatalog.ListFindItemHowConstantsType.crossCons(
						LiteralCatalog.ListFindItemWhereConstantsType.crossCons(
						LiteralCatalog.ListLabelEditConstantsType.crossCons(
						LiteralCatalog.ListTextBackgroundConstantsType.crossCons(
						LiteralCatalog.OLEDragConstantsType.crossCons(
						LiteralCatalog.OLEDropConstantsType.crossCons(
						LiteralCatalog.OLEDropEffectConstantsType.crossCons(
						LiteralCatalog.SbarStyleConstantsType.crossCons(
						LiteralCatalog.ScrollingConstantsType.crossCons(
						LiteralCatalog.TabSelStyleConstantsType.crossCons(
						LiteralCatalog.TextPositionConstantsType.crossCons(
						LiteralCatalog.TreeLineStyleConstantsType.crossCons(
						LiteralCatalog.TreeRelationshipConstantsType.crossCons(
						LiteralCatalog.TreeStyleConstantsType.crossCons(
						LiteralCatalog.ValueConstantsType.crossCons(
						LiteralCatalog.DataObjectType.crossCons(
						LiteralCatalog.ImageDrawConstantsType.crossCons(
						Compound.nil)))))))))))))))))))))),
					(Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.FillSegment, 
			new SpecialFormClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.FillSegment, 
			new SpecialFormClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.FillSegment, 
			new SpecialForm(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.FillSegment, 
			new SpecialForm(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddInsertDefaultArg, 
			new SpecialForm(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddInsertImageArg, 
			new SpecialForm(4, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddInsertDefaultCtrl, 
			new QueryStream(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddInsertIbuttonsControl, 
			new QueryStream(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddInsertMap, 
			new QueryStream(4, env, globals))).forceAllSolutions();
			// Returns 1 on every path that completes, after all eleven definitions and the feature
			// step have run.
			return 1;
        }
        #endregion
    }
    #endregion
}
