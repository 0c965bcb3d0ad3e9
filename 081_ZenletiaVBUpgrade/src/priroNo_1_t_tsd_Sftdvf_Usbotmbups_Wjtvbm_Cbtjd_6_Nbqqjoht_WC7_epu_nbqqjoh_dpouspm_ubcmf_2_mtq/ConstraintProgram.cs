/*
 * Builds a lookup table of thirty entries, keyed by ControlNameTable constants, inside a runtime
 * environment. initialize first calls DefineRules, which makes three definitions in env and
 * returns the flowable from applying Segment, and forces that result. It then pairs each key with
 * a value through ListStar, puts MapsTable in front of the pairs, and applies IncludeValuesInTable
 * to the whole list, forcing that result too. Every lookup and every closure uses the one env and
 * globals passed to initialize, so both methods share the same bindings. Several argument lists
 * are also stored in ControlNameTable members, where they persist across calls.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
	/// <summary>
	/// Marked serializable and derived from FileBase. The class declares no fields, so all the
	/// state it reads or writes lives in env, in globals, and in ControlNameTable and ParserSymbols
	/// members reached through their type names.
	/// </summary>
	[System.Serializable()]
	public class ConstraintProgram : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Builds the table in two forced steps and returns 1. Eleven entries pass an argument list
		/// cached in a ControlNameTable UnsetCompound member. For the Palette entry,
		/// UnsetCompound44 is null on the first call, so a one-element Compound holding PaletteName
		/// is built and stored. A second call finds it non-null and passes that same object to
		/// LogWorksDiffInWfcFunc. Only the argument list is kept: the function is looked up and
		/// applied anew on every call, so its result is not reused. Calling initialize again on the
		/// same env repeats every definition and every registration.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Runs before the table is built. DefineRules defines variables in env, and the closures created
// below capture that same env, so any lookup they make of DeffIdentation or EvalDepthFirst sees
// those bindings. The flowable from DefineRules is forced here and its result is discarded. If a
// lookup or apply throws at this step, the table step below never runs, and the definitions
// already made stay in env.
DefineRules (env, globals).forceAllSolutions();

// The argument list is nested from the inside out: Compound.nil ends the innermost tail, and each
// entry is crossCons'd in front of the rest, so the final order is the written order. MapsTable
// comes first, then the entries from PaintPicture through VirtualControlsAdd. Each entry is
// ListStar applied to a two-element list of a key and a value, and every apply here passes null as
// its second argument. Fifteen values are closure objects built with an index, env and globals.
// Eleven are results of functions applied to cached lists. The other four are built fresh on each
// call.
env.lookupVariable(ParserSymbols.IncludeValuesInTable).apply(
env.lookupVariable(ParserSymbols.MapsTable).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlPaintPictureKey.crossCons(new QueryClosure(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlPaletteKey.crossCons(env.lookupVariable(ParserSymbols.LogWorksDiffInWfcFunc).apply(ControlNameTable.UnsetCompound44 != null ? ControlNameTable.UnsetCompound44 : (ControlNameTable.UnsetCompound44 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.PaletteName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlPaletteModeKey.crossCons(env.lookupVariable(ParserSymbols.StandardExtender).apply(env.lookupVariable(ParserSymbols.IntegerType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(ControlNameTable.PainterName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(ControlNameTable.PaletteModeName.crossCons(ControlNameTable.PainterLowerName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlParentKey.crossCons(new QueryClosure2(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlPictureKey.crossCons(env.lookupVariable(ParserSymbols.MapControlPicture).apply(ControlNameTable.UnsetCompound42 != null ? ControlNameTable.UnsetCompound42 : (ControlNameTable.UnsetCompound42 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.ImageName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.ImageName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlPointKey.crossCons(env.lookupVariable(ParserSymbols.LogWasNotUpgradedFunc).apply(ControlNameTable.UnsetCompound41 != null ? ControlNameTable.UnsetCompound41 : (ControlNameTable.UnsetCompound41 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.PointName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlPrintKey.crossCons(new QueryClosure2(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlRefreshKey.crossCons(env.lookupVariable(ParserSymbols.StandardSubOptions).apply(ControlNameTable.UnsetCompound39 != null ? ControlNameTable.UnsetCompound39 : (ControlNameTable.UnsetCompound39 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.RefreshName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlRightToLeftKey.crossCons(new QueryClosure2(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlScaleHeightKey.crossCons(new QueryClosure2(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlScaleWidthKey.crossCons(new QueryClosure3(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlScaleLeftKey.crossCons(env.lookupVariable(ParserSymbols.LogWasNotUpgradedFunc).apply(ControlNameTable.UnsetCompound31 != null ? ControlNameTable.UnsetCompound31 : (ControlNameTable.UnsetCompound31 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.ScaleLeftName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlScaleTopKey.crossCons(env.lookupVariable(ParserSymbols.LogWasNotUpgradedFunc).apply(ControlNameTable.UnsetCompound30 != null ? ControlNameTable.UnsetCompound30 : (ControlNameTable.UnsetCompound30 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.ScaleTopName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlScaleModeKey.crossCons(env.lookupVariable(ParserSymbols.LogScaleModeNotSupported).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlScaleXKey.crossCons(new QueryClosure3(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlScaleYKey.crossCons(new QueryClosure3(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlSetFocusKey.crossCons(new QueryClosure3(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlShowWhatsThisKey.crossCons(env.lookupVariable(ParserSymbols.LogWasNotUpgradedFunc).apply(ControlNameTable.UnsetCompound28 != null ? ControlNameTable.UnsetCompound28 : (ControlNameTable.UnsetCompound28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.ShowWhatsThisName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlShowWhatsThisHelpIdKey.crossCons(env.lookupVariable(ParserSymbols.StandardSubOptions).apply(ControlNameTable.UnsetCompound27 != null ? ControlNameTable.UnsetCompound27 : (ControlNameTable.UnsetCompound27 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.ShowWhatsThisHelpIdName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlSizeKey.crossCons(new MatchClosure(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlTabIndexKey.crossCons(env.lookupVariable(ParserSymbols.StandardFieldOptions).apply(ControlNameTable.UnsetCompound24 != null ? ControlNameTable.UnsetCompound24 : (ControlNameTable.UnsetCompound24 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.TabIndexName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlTabStopKey.crossCons(env.lookupVariable(ParserSymbols.StandardFieldOptions).apply(ControlNameTable.TabStopName.crossCons(env.lookupVariable(ParserSymbols.BooleanType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlTagKey.crossCons(new MatchClosure(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlTextKey.crossCons(new MatchClosure(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlTextHeightKey.crossCons(new MatchClosure(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlVisibleKey.crossCons(env.lookupVariable(ParserSymbols.StandardFieldOptionsControlExcep).apply(ControlNameTable.VisibleName.crossCons(env.lookupVariable(ParserSymbols.BooleanType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlWhatsThisHelpKey.crossCons(env.lookupVariable(ParserSymbols.LogWasNotUpgradedFunc).apply(ControlNameTable.UnsetCompound13 != null ? ControlNameTable.UnsetCompound13 : (ControlNameTable.UnsetCompound13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.WhatsThisHelpName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VbControlWhatsThisHelpIdKey.crossCons(env.lookupVariable(ParserSymbols.LogWasNotUpgradedFunc).apply(ControlNameTable.UnsetCompound12 != null ? ControlNameTable.UnsetCompound12 : (ControlNameTable.UnsetCompound12 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.WhatsThisHelpIdName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VirtualControlsRemoveKey.crossCons(new RuleClosure(0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
env.lookupVariable(ParserSymbols.ListStar).apply(ControlNameTable.VirtualControlsAddKey.crossCons(new RuleClosure(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))))))))))))))))))))))))
, null, globals).forceAllSolutions();

				// The value 1 is fixed and does not depend on the table. The results of both
				// forced evaluations above are discarded, so the return value reports neither of
				// them. The four entries with fresh argument lists are PaletteMode, ScaleMode,
				// TabStop and Visible. For example, TabStop applies StandardFieldOptions to a new
				// list of TabStopName and the result of BooleanType, so a new list is made on
				// every call.
				return 1;
			}
			/// <summary>
			/// Makes three definitions over two names in env and returns the flowable from applying
			/// Segment to an empty argument list. This method does not force that flowable;
			/// initialize forces it. The result of each defineVariable is forced on its own line
			/// before the next definition starts. Because of this, the definitions are made in the
			/// written order, and all three come before the lookup of Segment.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
// Binds DeffIdentation to the shared EmptyStringAtom held by ControlNameTable, so every call binds
// the same atom object rather than a new one. This happens before either closure below is
// constructed and before Segment is looked up.
env.defineVariable(ParserSymbols.DeffIdentation, ControlNameTable.EmptyStringAtom).forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
// Built over the same env and globals as the table closures in initialize. Indices 0 and 1 of
// QueryClosure are used only in this method, and the table entry for PaintPicture uses index 3.
// Across all five closure classes in this file, no two instances share both a class and an index.
env.defineVariable(ParserSymbols.EvalDepthFirst, new QueryClosure(0, env, globals)).forceAllSolutions();
// Defined under the same symbol just after the index 0 closure, so this is the later of the two
// bindings made for EvalDepthFirst. Swapping these two lines would change which closure is bound
// last.
env.defineVariable(ParserSymbols.EvalDepthFirst, new QueryClosure(1, env, globals)).forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();

// Segment is looked up only after all three definitions above, in the same env, and it is applied
// with an empty argument list and a null second argument. The flowable comes back unforced, so the
// work it stands for does not run until a caller forces it. The caller here is initialize, which
// forces it before it builds the table. Any other caller that skips forcing gets the three
// definitions in env but not that work.
return env.lookupVariable(ParserSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
	}
}
