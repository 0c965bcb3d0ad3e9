/*
 * Fills an evaluator environment with the bindings of a migration rule library, in one fixed
 * sequence. initialize first forces BuildPrelude. It then binds MigrationSymbols entries to
 * closure and primitive objects built from the same env and globals, forces a few definition
 * groups built the same way in between, and ends by binding computed data values such as list
 * segments and a default font property expression. Each definition's result is forced with
 * forceAllSolutions before the next statement starts, so the written order is the order applied.
 * Constant list arguments come from ListOf and are cached in SExpressionAtoms fields, so later
 * calls reuse them.
 */
using Zenletia.VBUpgrade.Evaluation5;

namespace Zenletia.VBUpgrade.Evaluation5
{
	/// <summary>
	/// Serialization covers instance fields, and this class declares none of its own; the list
	/// caches it fills are static members of SExpressionAtoms.
	/// </summary>
	[System.Serializable]
	public class StandardLibrary:Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Runs the whole binding sequence against env and returns 1 whenever it gets to the end.
		/// Segment, TypeAmpersand, VbPropKeyword, NewKeyword and the other keyword symbols are only
		/// looked up here and are never bound in this class, so their values come from env as it
		/// stands on entry.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// BuildPrelude is forced before anything else, so the prelude bindings come first; its
			// returned Segment-of-nil value is forced and then dropped.
			BuildPrelude(env, globals).forceAllSolutions();

			// CurrentRubyObject is a value computed now, not a closure. TypeAmpersand is applied
			// to the cached one-item list of VariantName. The crossCons chain ending in
			// Compound.nil joins that result with DummyRubyObjectName, and RubyObjectAmpersand is
			// applied to the joined list. This method binds RubyObjectAmpersand only further down,
			// so this lookup sees the binding env held on entry and not the later ones.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.CurrentRubyObject, env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.RubyObjectAmpersand).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.TypeAmpersand).apply(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound56 ?? (Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound56 = ListOf(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.VariantName)), null, globals).crossCons(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.DummyRubyObjectName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// WfcControlPropertiesStack starts from Segment applied to the empty list
			// Compound.nil, the same starting value that BuildPrelude returns.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.WfcControlPropertiesStack, env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// GetDesignPropertyValue is bound four times in a row, first to NumericPrimitive index
			// 3 and then to PatternMatchClosure2 indices 0 to 2. How a repeat binding relates to
			// the earlier one is decided by defineVariable, so keep the sequence and its order
			// intact when editing. Within one class, the integer is the only constructor argument
			// that differs between instances, so it alone tells them apart.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.GetDesignPropertyValue, new Zenletia.VBUpgrade.Evaluation5.NumericPrimitive(3, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.GetDesignPropertyValue, new Zenletia.VBUpgrade.Evaluation5.PatternMatchClosure2(0, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.GetDesignPropertyValue, new Zenletia.VBUpgrade.Evaluation5.PatternMatchClosure2(1, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.GetDesignPropertyValue, new Zenletia.VBUpgrade.Evaluation5.PatternMatchClosure2(2, env, globals)).forceAllSolutions();
			// ExtractVbType gets six bindings in succession: PatternMatchClosure2 index 3,
			// PatternClosure indices 0 to 3, then SyntaxRuleClosure index 0.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.ExtractVbType, new Zenletia.VBUpgrade.Evaluation5.PatternMatchClosure2(3, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.ExtractVbType, new Zenletia.VBUpgrade.Evaluation5.PatternClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.ExtractVbType, new Zenletia.VBUpgrade.Evaluation5.PatternClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.ExtractVbType, new Zenletia.VBUpgrade.Evaluation5.PatternClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.ExtractVbType, new Zenletia.VBUpgrade.Evaluation5.PatternClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.ExtractVbType, new Zenletia.VBUpgrade.Evaluation5.SyntaxRuleClosure(0, env, globals)).forceAllSolutions();
			// ProcessFormProperties and ConvertDeclaration are each bound once, to
			// SyntaxRuleClosure indices 1 and 2.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.ProcessFormProperties, new Zenletia.VBUpgrade.Evaluation5.SyntaxRuleClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.ConvertDeclaration, new Zenletia.VBUpgrade.Evaluation5.SyntaxRuleClosure(2, env, globals)).forceAllSolutions();
			// FontAttrsToOcxString gets three bindings, SyntaxRuleClosure index 5 and then
			// ControlPrimitive indices 0 and 1. FontToOcxString follows with ControlPrimitive 2
			// and 3.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.FontAttrsToOcxString, new Zenletia.VBUpgrade.Evaluation5.SyntaxRuleClosure(5, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.FontAttrsToOcxString, new Zenletia.VBUpgrade.Evaluation5.ControlPrimitive(0, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.FontAttrsToOcxString, new Zenletia.VBUpgrade.Evaluation5.ControlPrimitive(1, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.FontToOcxString, new Zenletia.VBUpgrade.Evaluation5.ControlPrimitive(2, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.FontToOcxString, new Zenletia.VBUpgrade.Evaluation5.ControlPrimitive(3, env, globals)).forceAllSolutions();
			// StoreOcxStateProps2 gets seven bindings in a row, QueryClosure2 indices 0 to 3
			// followed by OcxStatePropertyClosure 0 to 2. The similarly named StoreOcxStateProps
			// gets only OcxStatePropertyClosure index 3. The two are separate MigrationSymbols
			// members, and each instance belongs to the one shown.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.StoreOcxStateProps2, new Zenletia.VBUpgrade.Evaluation5.QueryClosure2(0, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.StoreOcxStateProps2, new Zenletia.VBUpgrade.Evaluation5.QueryClosure2(1, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.StoreOcxStateProps2, new Zenletia.VBUpgrade.Evaluation5.QueryClosure2(2, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.StoreOcxStateProps2, new Zenletia.VBUpgrade.Evaluation5.QueryClosure2(3, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.StoreOcxStateProps2, new Zenletia.VBUpgrade.Evaluation5.OcxStatePropertyClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.StoreOcxStateProps2, new Zenletia.VBUpgrade.Evaluation5.OcxStatePropertyClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.StoreOcxStateProps2, new Zenletia.VBUpgrade.Evaluation5.OcxStatePropertyClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.StoreOcxStateProps, new Zenletia.VBUpgrade.Evaluation5.OcxStatePropertyClosure(3, env, globals)).forceAllSolutions();
			// RubyObjectAmpersand takes InterleavingClosure indices 0 and 3 and PatternClosure2
			// index 0 here, and ApplyPrimitive index 2 further down. DoesntUseLocation's two
			// InterleavingClosure bindings sit in between. All of these come after
			// CurrentRubyObject was computed from the earlier lookup of this symbol.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.RubyObjectAmpersand, new Zenletia.VBUpgrade.Evaluation5.InterleavingClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.DoesntUseLocation, new Zenletia.VBUpgrade.Evaluation5.InterleavingClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.DoesntUseLocation, new Zenletia.VBUpgrade.Evaluation5.InterleavingClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.RubyObjectAmpersand, new Zenletia.VBUpgrade.Evaluation5.InterleavingClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.RubyObjectAmpersand, new Zenletia.VBUpgrade.Evaluation5.PatternClosure2(0, env, globals)).forceAllSolutions();
			// RemoveUserdefinedProps, UnifyCodeBlocks and IncludeFunCall take PatternClosure2
			// indices 1 to 3. IncludeFunCall is bound again right after, to ReaderPrimitive index
			// 0.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.RemoveUserdefinedProps, new Zenletia.VBUpgrade.Evaluation5.PatternClosure2(1, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.UnifyCodeBlocks, new Zenletia.VBUpgrade.Evaluation5.PatternClosure2(2, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.IncludeFunCall, new Zenletia.VBUpgrade.Evaluation5.PatternClosure2(3, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.IncludeFunCall, new Zenletia.VBUpgrade.Evaluation5.ReaderPrimitive(0, env, globals)).forceAllSolutions();
			// UnifyEvent takes ReaderPrimitive indices 1 and 2, and
			// AdjustWidthPropertyValueForDropDownButton takes index 3.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.UnifyEvent, new Zenletia.VBUpgrade.Evaluation5.ReaderPrimitive(1, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.UnifyEvent, new Zenletia.VBUpgrade.Evaluation5.ReaderPrimitive(2, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.AdjustWidthPropertyValueForDropDownButton, new Zenletia.VBUpgrade.Evaluation5.ReaderPrimitive(3, env, globals)).forceAllSolutions();
			// ClauseDefinitions is built from the same env and globals and forced in place rather
			// than passed to defineVariable. Whatever it does therefore runs after every binding
			// above and before CheckForMenuItem's.
			new Zenletia.VBUpgrade.Evaluation5.ClauseDefinitions(env, globals).forceAllSolutions();
			// CheckForMenuItem takes SegmentMatchClosure indices 0 and 1. CheckForShapeItem, bound
			// after DatabaseDefinitions, takes 2 and 3.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.CheckForMenuItem, new Zenletia.VBUpgrade.Evaluation5.SegmentMatchClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.CheckForMenuItem, new Zenletia.VBUpgrade.Evaluation5.SegmentMatchClosure(1, env, globals)).forceAllSolutions();
			// DatabaseDefinitions is forced between the two SegmentMatchClosure pairs, in the same
			// way as ClauseDefinitions.
			new Zenletia.VBUpgrade.Evaluation5.DatabaseDefinitions(env, globals).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.CheckForShapeItem, new Zenletia.VBUpgrade.Evaluation5.SegmentMatchClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.CheckForShapeItem, new Zenletia.VBUpgrade.Evaluation5.SegmentMatchClosure(3, env, globals)).forceAllSolutions();
			// RelationDefinitions is forced next, ahead of every PatternMatchClosure binding.
			new Zenletia.VBUpgrade.Evaluation5.RelationDefinitions(env, globals).forceAllSolutions();
			// CheckForLineItem takes PatternMatchClosure indices 0 and 1, and
			// ProcessShapeLocationValuesWhenContainedInFrame takes 2 and 3. PatternMatchClosure is
			// a different class from the PatternMatchClosure2 used for GetDesignPropertyValue and
			// ExtractVbType.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.CheckForLineItem, new Zenletia.VBUpgrade.Evaluation5.PatternMatchClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.CheckForLineItem, new Zenletia.VBUpgrade.Evaluation5.PatternMatchClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.ProcessShapeLocationValuesWhenContainedInFrame, new Zenletia.VBUpgrade.Evaluation5.PatternMatchClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.ProcessShapeLocationValuesWhenContainedInFrame, new Zenletia.VBUpgrade.Evaluation5.PatternMatchClosure(3, env, globals)).forceAllSolutions();
			// ConditionalAtom instances 0, 2 and 3 each go to a different symbol, and
			// GetDesignInstanceMapping takes ApplyPrimitive index 0.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.CollectInformationForSpecialControlsGenerateProperties, new Zenletia.VBUpgrade.Evaluation5.ConditionalAtom(0, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.AmpersandProcessContainerFormUsercontrolElements, new Zenletia.VBUpgrade.Evaluation5.ConditionalAtom(2, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.GetExtractedDesignElements, new Zenletia.VBUpgrade.Evaluation5.ConditionalAtom(3, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.GetDesignInstanceMapping, new Zenletia.VBUpgrade.Evaluation5.ApplyPrimitive(0, env, globals)).forceAllSolutions();
			// SegmentListProperty and SingleMatchProperty are forced back to back, after the
			// ConditionalAtom and ApplyPrimitive bindings and before DefaultFontProp is built.
			new Zenletia.VBUpgrade.Evaluation5.SegmentListProperty(env, globals).forceAllSolutions();
			new Zenletia.VBUpgrade.Evaluation5.SingleMatchProperty(env, globals).forceAllSolutions();
			// DefaultFontProp is a value built now: VbPropKeyword applied to the three-item list
			// FontName, a NewKeyword term, Globals.TRUE. The NewKeyword term takes six items in
			// order. These are TypeAmpersand over SystemDrawingFontName, DefaultFontFamilyName,
			// SngValueKeyword over FontSizeText, PretranslatedExpKeyword over an IdKeyword term
			// for FontStyleRegularName, and the same for GraphicsUnitPointName. The sixth is
			// CallMarker over an IdAmpersand term for VbCByteName followed by ParamListMarker over
			// IntegerAtom0. Each single-atom argument uses its own cached ListOf list.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.DefaultFontProp, env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.VbPropKeyword).apply(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.FontName.crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.NewKeyword).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.TypeAmpersand).apply(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound07 ?? (Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound07 = ListOf(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.SystemDrawingFontName)), null, globals).crossCons(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.DefaultFontFamilyName.crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.SngValueKeyword).apply(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound06 ?? (Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound06 = ListOf(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.FontSizeText)), null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.PretranslatedExpKeyword).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.IdKeyword).apply(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound05 ?? (Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound05 = ListOf(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.FontStyleRegularName)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.PretranslatedExpKeyword).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.IdKeyword).apply(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound04 ?? (Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound04 = ListOf(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.GraphicsUnitPointName)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.CallMarker).apply(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.IdAmpersand).apply(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound03 ?? (Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound03 = ListOf(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.VbCByteName)), null, globals).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.ParamListMarker).apply(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound42 ?? (Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound42 = ListOf(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.IntegerAtom0)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			// This last RubyObjectAmpersand binding comes after DefaultFontProp, whose
			// construction never looks that symbol up, so the font value does not depend on it.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.RubyObjectAmpersand, new Zenletia.VBUpgrade.Evaluation5.ApplyPrimitive(2, env, globals)).forceAllSolutions();
			// DefaultFontExceptions is Segment applied to a list of 49 type atoms, with items[0]
			// at the head in the order written. The ?? builds the list only while CachedCompound02
			// is null, so a repeat call to initialize reuses the same list object instead of
			// building a new one.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.DefaultFontExceptions, env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.Segment).apply(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound02 ?? (Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound02 = ListOf(
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ArrangedElementType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.BindingSourceType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ColorDialogType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ColumnHeaderType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CommonDialogType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ContextMenuType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.DataGridBoolColumnType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.DataGridColumnStyleType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.DataGridTableStyleType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.DataGridTextBoxColumnType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.DataGridViewColumnType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ErrorProviderType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.FileDialogType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.FolderBrowserDialogType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.FontDialogType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.HelpProviderType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ImageListType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.MainMenuType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.MenuType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.MenuItemType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.MenuStripType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.NotifyIconType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.OpenFileDialogType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.SaveFileDialogType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.StatusBarPanelType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.WinFormsTimerType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolBarButtonType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripButtonType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripComboBoxType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.TabPageCollectionType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripControlHostType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripDropDownButtonType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripDropDownItemType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripGripType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripItemType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripLabelType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripMenuItemType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripOverflowButtonType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripPanelCellType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripPanelRowType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripProgressBarType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripScrollButtonType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripSeparatorType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripSplitButtonType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripStatusLabelType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolStripTextBoxType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.ToolTipType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.PageSetupDialogType,
				Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.PrintDialogType)), null, globals)).forceAllSolutions();
			// ClassesThatNeedDefaultFont uses the same Segment form with a one-item list holding
			// TabControlExtensionType.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.ClassesThatNeedDefaultFont, env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.Segment).apply(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound01 ?? (Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.CachedCompound01 = ListOf(Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.TabControlExtensionType)), null, globals)).forceAllSolutions();
			// ControlNeedsDefaultFont is bound last, to ApplyPrimitive index 3, once
			// DefaultFontProp, DefaultFontExceptions and ClassesThatNeedDefaultFont are all in
			// env.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.ControlNeedsDefaultFont, new Zenletia.VBUpgrade.Evaluation5.ApplyPrimitive(3, env, globals)).forceAllSolutions();
			// The return value carries no status: it is the constant 1 no matter which bindings
			// were made.
			return 1;
		}

		/// <summary>
		/// Binds DefIdentation to EmptyAtom and EvalDepthFirst to NumericPrimitive indices 0 and 1,
		/// forcing each binding at once. It then returns Segment applied to Compound.nil without
		/// forcing it. initialize forces that result; any other caller gets the unforced value and
		/// must force it to match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPrelude(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.DefIdentation, Zenletia.VBUpgrade.Evaluation5.SExpressionAtoms.EmptyAtom).forceAllSolutions();
			// EvalDepthFirst is bound twice in a row, as GetDesignPropertyValue is in initialize.
			// NumericPrimitive indices 0 and 1 are used here and index 3 there.
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.EvalDepthFirst, new Zenletia.VBUpgrade.Evaluation5.NumericPrimitive(0, env, globals)).forceAllSolutions();
			env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.EvalDepthFirst, new Zenletia.VBUpgrade.Evaluation5.NumericPrimitive(1, env, globals)).forceAllSolutions();
			// Segment is looked up but never bound in this class, so env must already hold it when
			// BuildPrelude is called. The same lookup supplies WfcControlPropertiesStack and the
			// font segment lists in initialize.
			return env.lookupVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}

		/// <summary>
		/// Builds a list from items with items[0] at the head. The loop walks from the last item
		/// back to the first, wrapping each item in a Compound whose tail is the list built so far.
		/// For ListOf(a, b), index 1 gives Compound(b, nil) and index 0 gives Compound(a,
		/// Compound(b, nil)). With no arguments the loop never runs and Compound.nil itself comes
		/// back.
		/// </summary>
		private static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListOf(params Zenletia.Kablok.Runtime.parser.sexpressions.Sexp[] items)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound list = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			// Counting down keeps the caller's order; counting up would put the last item at the
			// head and reverse the list.
			for (int index = items.Length - 1; index >= 0; index--)
			{
				list = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(items[index], list);
			}
			return list;
		}
	}
}
