/*
 * Builds one large table of key-to-value entries and passes it, together with MapsTable, to the
 * environment's IncludeValuesInTable function. initialize first runs DefineFacts, then builds its
 * own entry array. DefineMoreFacts and DefineLastFacts build two further arrays, and ChainEntries
 * links each array onto the chain returned by the next, so all three form one list ending in the
 * empty list. Each entry pairs a key atom from VbMemberAtoms with one of three values: a closure
 * object, a value computed by the caller, or the result of applying an environment function to a
 * one-name list. Those one-name lists are cached in VbMemberAtoms slots, so a name used by several
 * keys shares one list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq
{

	/// <summary>
	/// Holds no fields of its own. All state it reads or writes lives in the Environment, in
	/// Globals and in the VbMemberAtoms cache slots, so every method depends on what those already
	/// contain.
	/// </summary>
	[System.Serializable()]
	public class RelationLoader : FileBase
	{
		/// <summary>
		/// Entry point for loading the table. It always returns 1; the real result is the side
		/// effect of filling the table through includeValues.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			// Runs first and is forced at once, so the variables DefineFacts defines exist in env
			// before any entry below is built or any closure below is constructed with env.
			DefineFacts(env, globals).forceAllSolutions();
			// Both functions are looked up after DefineFacts has run, so they see whatever
			// bindings env holds at that point.
			Flowable includeValues = env.lookupVariable(UpgradeSymbols.IncludeValuesInTable);
			Flowable mapsTable = env.lookupVariable(UpgradeSymbols.MapsTable);
			// Array order becomes list order, because ChainEntries puts entries[0] at the head.
			// The initializers are evaluated left to right as the array is built, so every
			// NotUpgradedEntry, FieldOptionsEntry and ValueEntry here applies its function now,
			// before DefineMoreFacts is called. The "slot ?? (slot = NameList(...))" pattern
			// creates each name list on first use and stores it back. For example, CompoundSlot112
			// is built for VbLicensesAddKey and reused as is for VbrunLicensesAddKey.
			Flowable[] entries =
			{
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbLicensesAddKey, VbMemberAtoms.CompoundSlot112 ?? (VbMemberAtoms.CompoundSlot112 = NameList(VbMemberAtoms.AddName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbLicensesClearKey, VbMemberAtoms.CompoundSlot111 ?? (VbMemberAtoms.CompoundSlot111 = NameList(VbMemberAtoms.ClearName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbLicensesCountKey, VbMemberAtoms.CompoundSlot110 ?? (VbMemberAtoms.CompoundSlot110 = NameList(VbMemberAtoms.CountName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbLicensesItemKey, VbMemberAtoms.CompoundSlot109 ?? (VbMemberAtoms.CompoundSlot109 = NameList(VbMemberAtoms.ItemName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbLicensesRemoveKey, VbMemberAtoms.CompoundSlot108 ?? (VbMemberAtoms.CompoundSlot108 = NameList(VbMemberAtoms.RemoveName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbrunLicensesAddKey, VbMemberAtoms.CompoundSlot112 ?? (VbMemberAtoms.CompoundSlot112 = NameList(VbMemberAtoms.AddName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbrunLicensesClearKey, VbMemberAtoms.CompoundSlot111 ?? (VbMemberAtoms.CompoundSlot111 = NameList(VbMemberAtoms.ClearName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbrunLicensesCountKey, VbMemberAtoms.CompoundSlot110 ?? (VbMemberAtoms.CompoundSlot110 = NameList(VbMemberAtoms.CountName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbrunLicensesItemKey, VbMemberAtoms.CompoundSlot109 ?? (VbMemberAtoms.CompoundSlot109 = NameList(VbMemberAtoms.ItemName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbrunLicensesRemoveKey, VbMemberAtoms.CompoundSlot108 ?? (VbMemberAtoms.CompoundSlot108 = NameList(VbMemberAtoms.RemoveName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbrunLicenseInfoLicenseKeyKey, VbMemberAtoms.CompoundSlot107 ?? (VbMemberAtoms.CompoundSlot107 = NameList(VbMemberAtoms.LicenseKeyName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbrunLicenseInfoProgIdKey, VbMemberAtoms.CompoundSlot106 ?? (VbMemberAtoms.CompoundSlot106 = NameList(VbMemberAtoms.ProgIdName))),
				ClosureEntry(env, globals, VbMemberAtoms.ListBox1SelCountKey, new QueryClosure(3, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.ListBox2SelCountKey, new AmbClosure(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.ListBox2SelectedKey, new AmbClosure(1, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbListBoxAppearanceKey, new AmbClosure(2, env, globals)),
				FieldOptionsEntry(env, globals, VbMemberAtoms.VbListBoxMultiColumnKey, VbMemberAtoms.CompoundSlot094 ?? (VbMemberAtoms.CompoundSlot094 = NameList(VbMemberAtoms.MultiColumnName))),
				ClosureEntry(env, globals, VbMemberAtoms.VbListBoxColumnWidthKey, new AmbClosure(3, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbListBoxAddXKey, new ChoiceGoal(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbListBoxSelCountKey, new ChoiceGoal(1, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbListBoxSelectedKey, new ChoiceGoal(3, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.MainMenuActiveFormKey, new LookupGoal(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.MainMenuArrangeKey, new LookupGoal(1, env, globals)),
				NotUpgradedEntry(env, globals, VbMemberAtoms.MainMenuNameKey, VbMemberAtoms.CompoundSlot088 ?? (VbMemberAtoms.CompoundSlot088 = NameList(VbMemberAtoms.NameName))),
				FieldOptionsEntry(env, globals, VbMemberAtoms.MainMenuPictureKey, VbMemberAtoms.CompoundSlot087 ?? (VbMemberAtoms.CompoundSlot087 = NameList(VbMemberAtoms.BackgroundImageName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.MainMenuScrollBarsKey, VbMemberAtoms.CompoundSlot086 ?? (VbMemberAtoms.CompoundSlot086 = NameList(VbMemberAtoms.ScrollBarsForMdiFormsText))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.MainMenuTagKey, VbMemberAtoms.CompoundSlot085 ?? (VbMemberAtoms.CompoundSlot085 = NameList(VbMemberAtoms.TagName))),
				ValueEntry(env, globals, VbMemberAtoms.VbMenuCaptionKey, env.lookupVariable(UpgradeSymbols.StandardFieldOptions).apply(((Sexp)VbMemberAtoms.TextName).crossCons(env.lookupVariable(UpgradeSymbols.StringType).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbMenuCheckedKey, new LookupGoal(2, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbMenuHelpContextIdKey, new LookupGoal(3, env, globals)),
				FieldOptionsEntry(env, globals, VbMemberAtoms.VbMenuNameKey, VbMemberAtoms.CompoundSlot088 ?? (VbMemberAtoms.CompoundSlot088 = NameList(VbMemberAtoms.NameName))),
				ClosureEntry(env, globals, VbMemberAtoms.VbMenuParentKey, new StreamExpansionClosure(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbMenuShortcutKey, new StreamExpansionClosure(1, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbMenuTagKey, new StreamExpansionClosure(2, env, globals)),
				ValueEntry(env, globals, VbMemberAtoms.VbMenuVisibleKey, env.lookupVariable(UpgradeSymbols.StandardFieldOptionsWebGui).apply(((Sexp)VbMemberAtoms.VisibleName).crossCons(((Sexp)VbMemberAtoms.AvailableName).crossCons(env.lookupVariable(UpgradeSymbols.BooleanType).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil))), null, globals)),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbMenuWindowListKey, VbMemberAtoms.CompoundSlot078 ?? (VbMemberAtoms.CompoundSlot078 = NameList(VbMemberAtoms.WindowListName))),
				ClosureEntry(env, globals, VbMemberAtoms.VbMenuDefaultKey, new StreamExpansionClosure(3, env, globals)),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbOleClassKey, VbMemberAtoms.CompoundSlot076 ?? (VbMemberAtoms.CompoundSlot076 = NameList(VbMemberAtoms.ClassName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbDataAlignKey, VbMemberAtoms.CompoundSlot075 ?? (VbMemberAtoms.CompoundSlot075 = NameList(VbMemberAtoms.AlignName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbDataDatabaseKey, VbMemberAtoms.CompoundSlot074 ?? (VbMemberAtoms.CompoundSlot074 = NameList(VbMemberAtoms.DatabaseName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbDataDefaultCursorTypeKey, VbMemberAtoms.CompoundSlot073 ?? (VbMemberAtoms.CompoundSlot073 = NameList(VbMemberAtoms.DefaultCursorTypeName))),
				ClosureEntry(env, globals, VbMemberAtoms.VbDataEditModeKey, new MatchClosure(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbDataUpdateControlsKey, new MatchClosure(1, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbDataRefreshKey, new MatchClosure(2, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.DaoRecordsetBookmarkKey, new MatchClosure(3, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VirtualPrintersKey, new RuleClosure(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VirtualPrintersCountKey, new RuleClosure(1, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VirtualPrintersItemKey, new RuleClosure(2, env, globals)),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbrunPropertyBagContentsKey, VbMemberAtoms.CompoundSlot068 ?? (VbMemberAtoms.CompoundSlot068 = NameList(VbMemberAtoms.PropertyBagContentsName))),
			};
			// DefineMoreFacts is called only here, after this method's array exists, and it calls
			// DefineLastFacts in turn, so entries are built in the order initialize, more, last.
			// Putting mapsTable in front of the whole chain gives the argument list (mapsTable
			// entry1 entry2 ...) for includeValues. That call is forced so the table is filled
			// before the method returns.
			includeValues.apply(mapsTable.crossCons(ChainEntries(entries, DefineMoreFacts(env, globals))), null, globals).forceAllSolutions();
			// The constant 1 does not depend on what includeValues produced.
			return 1;
		}

		/// <summary>
		/// Builds the middle section of the table and returns it already linked to the last
		/// section. It forces nothing itself, so its result only takes effect once initialize
		/// passes the whole chain to includeValues.
		/// </summary>
		public Flowable DefineMoreFacts(Environment env, Globals globals)
		{
			// Slots first built in initialize are reused here. CompoundSlot088, created for
			// MainMenuNameKey, also serves VbTimerNameKey. CompoundSlot043 is created for
			// ShapeX3DrawModeKey and then shared by VbShapeDrawModeKey. The mouse icon entry uses
			// LogFieldNotSupportedWfc rather than LogWasNotUpgradedFunc, through FunctionEntry
			// directly.
			Flowable[] entries =
			{
				ClosureEntry(env, globals, VbMemberAtoms.VbrunPropertyBagWritePropertyKey, new RuleClosure(3, env, globals)),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbrunPropertyBagReadPropertyKey, VbMemberAtoms.CompoundSlot065 ?? (VbMemberAtoms.CompoundSlot065 = NameList(VbMemberAtoms.PropertyBagReadPropertyName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbrunPropertyBagVb5ReadPropertyKey, VbMemberAtoms.CompoundSlot064 ?? (VbMemberAtoms.CompoundSlot064 = NameList(VbMemberAtoms.PropertyBagVb5ReadPropertyName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbrunPropertyBagVb5WritePropertyKey, VbMemberAtoms.CompoundSlot063 ?? (VbMemberAtoms.CompoundSlot063 = NameList(VbMemberAtoms.PropertyBagVb5WritePropertyName))),
				ClosureEntry(env, globals, VbMemberAtoms.VbScreenActiveControlKey, new ExpressionRuleClosure(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbScreenActiveFormKey, new ExpressionRuleClosure(1, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbScreenHeightKey, new ExpressionRuleClosure(2, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbScreenFontCountKey, new ExpressionRuleClosure(3, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbScreenFontsKey, new ExpansionClosure(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbScreenMousePointerKey, new ExpansionClosure(2, env, globals)),
				FunctionEntry(env, globals, VbMemberAtoms.VbScreenMouseIconKey, env.lookupVariable(UpgradeSymbols.LogFieldNotSupportedWfc), VbMemberAtoms.CompoundSlot048 ?? (VbMemberAtoms.CompoundSlot048 = NameList(VbMemberAtoms.ScreenMouseIconName))),
				ClosureEntry(env, globals, VbMemberAtoms.VbScreenTwipsPerPixelXKey, new ExpansionClosure(3, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbScreenTwipsPerPixelYKey, new SequenceClosure(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbScreenWidthKey, new SequenceClosure(1, env, globals)),
				NotUpgradedEntry(env, globals, VbMemberAtoms.ShapeX3DrawModeKey, VbMemberAtoms.CompoundSlot043 ?? (VbMemberAtoms.CompoundSlot043 = NameList(VbMemberAtoms.DrawModeName))),
				ClosureEntry(env, globals, VbMemberAtoms.VbShapeDefaultKey, new SequenceClosure(2, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbShapeAddItemKey, new SequenceClosure(3, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbShapeBackStyleKey, new ChainedBindingClosure(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbShapeBorderColorKey, new ChainedBindingClosure(1, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbShapeBorderStyleKey, new ChainedBindingClosure(2, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbShapeBorderWidthKey, new ChainedBindingClosure(3, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbShapeClearKey, new ChainedBindingClosure2(0, env, globals)),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbShapeDrawModeKey, VbMemberAtoms.CompoundSlot043 ?? (VbMemberAtoms.CompoundSlot043 = NameList(VbMemberAtoms.DrawModeName))),
				ClosureEntry(env, globals, VbMemberAtoms.VbShapeFillColorKey, new ChainedBindingClosure2(1, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbShapeFillStyleKey, new ChainedBindingClosure2(2, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbShapeIndexKey, new ChainedBindingClosure2(3, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbShapeRemoveItemKey, new QueryClosure2(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbShapeShapeKey, new QueryClosure2(1, env, globals)),
				ValueEntry(env, globals, VbMemberAtoms.VbTimerEnabledKey, env.lookupVariable(UpgradeSymbols.StandardFieldOptions).apply(((Sexp)VbMemberAtoms.EnabledName).crossCons(env.lookupVariable(UpgradeSymbols.BooleanType).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbTimerIntervalKey, new QueryClosure2(2, env, globals)),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbTimerNameKey, VbMemberAtoms.CompoundSlot088 ?? (VbMemberAtoms.CompoundSlot088 = NameList(VbMemberAtoms.NameName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VbTimerParentKey, VbMemberAtoms.CompoundSlot082 ?? (VbMemberAtoms.CompoundSlot082 = NameList(VbMemberAtoms.ParentName))),
				ClosureEntry(env, globals, VbMemberAtoms.VbTimerTagKey, new QueryClosure2(3, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.AmbientBackColorKey, new SpecialFormClosure(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.AmbientDisplayNameKey, new SpecialFormClosure(1, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.AmbientForeColorKey, new SpecialFormClosure(2, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.AmbientFontKey, new SpecialFormClosure(3, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.AmbientLocaleIdKey, new BindingFormClosure(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.AmbientRightToLeftKey, new BindingFormClosure(1, env, globals)),
				NotUpgradedEntry(env, globals, VbMemberAtoms.AmbientDisplayAsDefaultKey, VbMemberAtoms.CompoundSlot026 ?? (VbMemberAtoms.CompoundSlot026 = NameList(VbMemberAtoms.AmbientDisplayAsDefaultName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.AmbientMessageReflectKey, VbMemberAtoms.CompoundSlot025 ?? (VbMemberAtoms.CompoundSlot025 = NameList(VbMemberAtoms.AmbientMessageReflectName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.AmbientPaletteKey, VbMemberAtoms.CompoundSlot024 ?? (VbMemberAtoms.CompoundSlot024 = NameList(VbMemberAtoms.AmbientPaletteName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.AmbientScaleUnitsKey, VbMemberAtoms.CompoundSlot023 ?? (VbMemberAtoms.CompoundSlot023 = NameList(VbMemberAtoms.AmbientScaleUnitsName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.AmbientShowGrabHandlesKey, VbMemberAtoms.CompoundSlot022 ?? (VbMemberAtoms.CompoundSlot022 = NameList(VbMemberAtoms.AmbientShowGrabHandlesName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.AmbientShowHatchingKey, VbMemberAtoms.CompoundSlot021 ?? (VbMemberAtoms.CompoundSlot021 = NameList(VbMemberAtoms.AmbientShowHatchingName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.AmbientSupportsMnemonicsKey, VbMemberAtoms.CompoundSlot020 ?? (VbMemberAtoms.CompoundSlot020 = NameList(VbMemberAtoms.AmbientSupportsMnemonicsName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.AmbientTextAlignKey, VbMemberAtoms.CompoundSlot019 ?? (VbMemberAtoms.CompoundSlot019 = NameList(VbMemberAtoms.AmbientTextAlignName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.AmbientUIDeadKey, VbMemberAtoms.CompoundSlot018 ?? (VbMemberAtoms.CompoundSlot018 = NameList(VbMemberAtoms.AmbientUIDeadName))),
				ClosureEntry(env, globals, VbMemberAtoms.AmbientUserModeKey, new BindingFormClosure(2, env, globals)),
				ValueEntry(env, globals, VbMemberAtoms.DataBoundPropertyChangedKey, env.lookupVariable(UpgradeSymbols.MapPropertyChanged).apply((Compound)Compound.nil, null, globals)),
			};
			// This array is linked in front of the chain that DefineLastFacts returns.
			// DefineLastFacts therefore runs only after every entry above has been built.
			return ChainEntries(entries, DefineLastFacts(env, globals));
		}

		/// <summary>
		/// Builds the final section of the table. Its entries become the tail of the chain from
		/// DefineMoreFacts.
		/// </summary>
		public Flowable DefineLastFacts(Environment env, Globals globals)
		{
			// Several name lists are shared here across keys. CompoundSlot015 and CompoundSlot014
			// each serve three keys, and CompoundSlot016 serves two. Each ValueEntry for a
			// PropertyChanged key calls MapPropertyChanged separately, so each entry holds the
			// result of its own call.
			Flowable[] entries =
			{
				NotUpgradedEntry(env, globals, VbMemberAtoms.DataBoundCanPropertyChangeKey, VbMemberAtoms.CompoundSlot016 ?? (VbMemberAtoms.CompoundSlot016 = NameList(VbMemberAtoms.CanPropertyChangeName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.DataSourceDataMemberChangedKey, VbMemberAtoms.CompoundSlot015 ?? (VbMemberAtoms.CompoundSlot015 = NameList(VbMemberAtoms.DataMemberChangedName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.DataSourceDataMembersKey, VbMemberAtoms.CompoundSlot014 ?? (VbMemberAtoms.CompoundSlot014 = NameList(VbMemberAtoms.DataMembersName))),
				ValueEntry(env, globals, VbMemberAtoms.DataBoundAndDataSourcePropertyChangedKey, env.lookupVariable(UpgradeSymbols.MapPropertyChanged).apply((Compound)Compound.nil, null, globals)),
				NotUpgradedEntry(env, globals, VbMemberAtoms.DataBoundAndDataSourceCanPropertyChangeKey, VbMemberAtoms.CompoundSlot016 ?? (VbMemberAtoms.CompoundSlot016 = NameList(VbMemberAtoms.CanPropertyChangeName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.DataBoundAndDataSourceDataMemberChangedKey, VbMemberAtoms.CompoundSlot015 ?? (VbMemberAtoms.CompoundSlot015 = NameList(VbMemberAtoms.DataMemberChangedName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.DataBoundAndDataSourceDataMembersKey, VbMemberAtoms.CompoundSlot014 ?? (VbMemberAtoms.CompoundSlot014 = NameList(VbMemberAtoms.DataMembersName))),
				ValueEntry(env, globals, VbMemberAtoms.PersistableClassPropertyChangedKey, env.lookupVariable(UpgradeSymbols.MapPropertyChanged).apply((Compound)Compound.nil, null, globals)),
				ValueEntry(env, globals, VbMemberAtoms.PersistableDataSourcePropertyChangedKey, env.lookupVariable(UpgradeSymbols.MapPropertyChanged).apply((Compound)Compound.nil, null, globals)),
				NotUpgradedEntry(env, globals, VbMemberAtoms.PersistableDataSourceDataMemberChangedKey, VbMemberAtoms.CompoundSlot015 ?? (VbMemberAtoms.CompoundSlot015 = NameList(VbMemberAtoms.DataMemberChangedName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.PersistableDataSourceDataMembersKey, VbMemberAtoms.CompoundSlot014 ?? (VbMemberAtoms.CompoundSlot014 = NameList(VbMemberAtoms.DataMembersName))),
				ClosureEntry(env, globals, VbMemberAtoms.VbVScrollBarMaxKey, new BindingFormClosure(3, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbVScrollBarMinKey, new StreamClosure(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbVScrollBarSmallChangeKey, new StreamClosure(1, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VirtualListBoxAddItemKey, new StreamClosure(2, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VirtualListBoxClearKey, new StreamClosure(3, env, globals)),
				FieldOptionsEntry(env, globals, VbMemberAtoms.VirtualListBoxIntegralHeightKey, VbMemberAtoms.CompoundSlot009 ?? (VbMemberAtoms.CompoundSlot009 = NameList(VbMemberAtoms.IntegralHeightName))),
				ClosureEntry(env, globals, VbMemberAtoms.VirtualListBoxListCountKey, new QueryClosure3(0, env, globals)),
				ValueEntry(env, globals, VbMemberAtoms.VirtualListBoxListIndexKey, env.lookupVariable(UpgradeSymbols.StandardFieldOptions).apply(((Sexp)VbMemberAtoms.SelectedIndexName).crossCons(env.lookupVariable(UpgradeSymbols.LongType).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VirtualListBoxMultiSelectKey, new QueryClosure3(1, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbListBoxListIndexKey, new QueryClosure3(2, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VbListBoxMultiSelectKey, new QueryClosure3(3, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VirtualListBoxNewIndexKey, new SequenceClosure2(0, env, globals)),
				ClosureEntry(env, globals, VbMemberAtoms.VirtualListBoxRemoveItemKey, new SequenceClosure2(1, env, globals)),
				FieldOptionsEntry(env, globals, VbMemberAtoms.VirtualListBoxSortedKey, VbMemberAtoms.CompoundSlot005 ?? (VbMemberAtoms.CompoundSlot005 = NameList(VbMemberAtoms.SortedName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.VirtualListBoxStyleKey, VbMemberAtoms.CompoundSlot004 ?? (VbMemberAtoms.CompoundSlot004 = NameList(VbMemberAtoms.StyleName))),
				ValueEntry(env, globals, VbMemberAtoms.VirtualListBoxTextKey, env.lookupVariable(UpgradeSymbols.StandardFieldOptions).apply(((Sexp)VbMemberAtoms.TextName).crossCons(env.lookupVariable(UpgradeSymbols.StringType).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals)),
				FieldOptionsEntry(env, globals, VbMemberAtoms.VirtualListBoxTopIndexKey, VbMemberAtoms.CompoundSlot003 ?? (VbMemberAtoms.CompoundSlot003 = NameList(VbMemberAtoms.TopIndexName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.InsertableObjectOleBlobKey, VbMemberAtoms.CompoundSlot002 ?? (VbMemberAtoms.CompoundSlot002 = NameList(VbMemberAtoms.OleObjectBlobName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.InsertableObjectObjectKey, VbMemberAtoms.CompoundSlot001 ?? (VbMemberAtoms.CompoundSlot001 = NameList(VbMemberAtoms.ObjectName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.InsertableObjectOleBlobKey, VbMemberAtoms.CompoundSlot002 ?? (VbMemberAtoms.CompoundSlot002 = NameList(VbMemberAtoms.OleObjectBlobName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.InsertableObjectOleBlobKey, VbMemberAtoms.CompoundSlot002 ?? (VbMemberAtoms.CompoundSlot002 = NameList(VbMemberAtoms.OleObjectBlobName))),
				NotUpgradedEntry(env, globals, VbMemberAtoms.InsertableObjectOleBlobKey, VbMemberAtoms.CompoundSlot002 ?? (VbMemberAtoms.CompoundSlot002 = NameList(VbMemberAtoms.OleObjectBlobName))),
			};
			// Using the empty list as tail closes the whole table. The last element of this array
			// becomes the final element of the list handed to includeValues.
			return ChainEntries(entries, (Flowable)Compound.nil);
		}

		/// <summary>
		/// Sets up the variables the later steps rely on, then returns an unforced result for
		/// initialize to force. Each defineVariable call is forced as soon as it is made, so the
		/// definitions happen in the written order: DeffIdentation first, then the two
		/// EvalDepthFirst bindings with QueryClosure 0 and then 1.
		/// </summary>
		public Flowable DefineFacts(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(UpgradeSymbols.DeffIdentation, (Flowable) VbMemberAtoms.PlaceholderAtom)).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.EvalDepthFirst, (Flowable) new QueryClosure(0, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.EvalDepthFirst, (Flowable) new QueryClosure(1, env, globals))).forceAllSolutions();
			// Segment is looked up after the definitions above and applied to an empty argument
			// list. Its result is returned without being forced.
			return env.lookupVariable(UpgradeSymbols.Segment).apply((Compound) Compound.nil, null, globals);
		}

		/// <summary>
		/// Wraps a single name as a one-element argument list.
		/// </summary>
		private static Compound NameList(Sexp name)
		{
			// For example, NameList(AddName) gives the list (AddName), whose tail is the empty
			// list. That list is what the entry functions receive as their arguments.
			return new Compound(name, (Compound)Compound.nil);
		}

		/// <summary>
		/// Stores the closure object itself as the entry's value. It is not applied here, so
		/// whatever it computes happens only when the table entry is used.
		/// </summary>
		private static Flowable ClosureEntry(Environment env, Globals globals, Sexp key, Sexp closure)
		{
			// ListStar is looked up anew on every call rather than cached. Entries are built from
			// whatever binding env holds at that moment.
			Flowable listStar = env.lookupVariable(UpgradeSymbols.ListStar);
			// Forms the argument list (key closure) and applies ListStar to it. What ListStar
			// returns becomes the table entry.
			return listStar.apply(key.crossCons(closure.crossCons((Flowable)Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same shape as ClosureEntry, but the value is already computed by the caller. For
		/// VbMenuCaptionKey, for instance, that value is StandardFieldOptions applied to (TextName
		/// &lt;result of StringType applied to ()&gt;).
		/// </summary>
		private static Flowable ValueEntry(Environment env, Globals globals, Sexp key, Flowable value)
		{
			// Looked up per call, as in ClosureEntry.
			Flowable listStar = env.lookupVariable(UpgradeSymbols.ListStar);
			// Gives ListStar the two arguments (key value).
			return listStar.apply(key.crossCons(value.crossCons((Flowable)Compound.nil)), null, globals);
		}

		/// <summary>
		/// Applies the function immediately, while the table is being built, and stores its result
		/// rather than the function.
		/// </summary>
		private static Flowable FunctionEntry(Environment env, Globals globals, Sexp key, Flowable function, Compound arguments)
		{
			// Fetched on every call, like the other entry builders.
			Flowable listStar = env.lookupVariable(UpgradeSymbols.ListStar);
			// Worked example: NotUpgradedEntry(MainMenuNameKey, (NameName)) applies
			// LogWasNotUpgradedFunc to (NameName), giving r. ListStar is then applied to
			// (MainMenuNameKey r), and that result is the entry.
			return listStar.apply(key.crossCons(function.apply(arguments, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
		}

		/// <summary>
		/// Shorthand for FunctionEntry with LogWasNotUpgradedFunc. The function is looked up from
		/// env at each call.
		/// </summary>
		private static Flowable NotUpgradedEntry(Environment env, Globals globals, Sexp key, Compound arguments)
		{
			// The arguments list is passed through unchanged, so a cached slot list is shared by
			// every key that uses it.
			return FunctionEntry(env, globals, key, env.lookupVariable(UpgradeSymbols.LogWasNotUpgradedFunc), arguments);
		}

		/// <summary>
		/// Shorthand for FunctionEntry with StandardFieldOptions applied to just a name list.
		/// ValueEntry is used instead when a type argument such as BooleanType is also needed.
		/// </summary>
		private static Flowable FieldOptionsEntry(Environment env, Globals globals, Sexp key, Compound arguments)
		{
			// As in NotUpgradedEntry, the function is resolved in env on every call.
			return FunctionEntry(env, globals, key, env.lookupVariable(UpgradeSymbols.StandardFieldOptions), arguments);
		}

		/// <summary>
		/// Links the array's elements in front of tail without changing the array. An empty array
		/// returns tail unchanged.
		/// </summary>
		private static Flowable ChainEntries(Flowable[] entries, Flowable tail)
		{
			// Starts from the tail, so the finished chain ends with it. Given the empty list, the
			// chain is a proper list.
			Flowable chain = tail;
			// Walks backward so that each crossCons puts an element in front of what is already
			// built, keeping array order. Trace for entries [a, b] with tail t: index 1 gives (b .
			// t), and index 0 gives (a b . t). A forward loop would reverse the order.
			for (int index = entries.Length - 1; index >= 0; index--)
			{
				// Each step makes a new cell whose tail is the previous chain. No existing entry
				// is modified.
				chain = entries[index].crossCons(chain);
			}
			// With at least one entry, the result begins with entries[0].
			return chain;
		}
	}
}
