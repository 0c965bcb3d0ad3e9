/*
 * Holds, as process-wide static fields, the pieces of a rule set that relates grid settings,
 * enumeration member names and .NET type names. It has two blocks: Compound expression slots that
 * start as null, and string and integer atoms built once from literals. Nothing here runs any
 * logic, so other code reads the atoms and fills or reads the Compound slots, and every caller
 * shares one copy of each field. The static initializers run in textual order the first time the
 * class is used, so every atom exists before any field is read.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace MaRisRuleBase.VSFlexGrid
{
	#region "VSFlexGridRules"
	/// <summary>
	/// Marked serializable, but it declares only static fields, and static fields are not part of a
	/// serialized object graph. Serializing an instance therefore records no rule data, and
	/// deserializing one restores none; the values exist only in the running process.
	/// </summary>
	[Serializable]
	public class VSFlexGridRules
	{
		/// <summary>
		/// Creating an instance neither sets nor resets any field. Every field is static and gets
		/// its value from its initializer once per application domain, however many instances are
		/// made.
		/// </summary>
		public VSFlexGridRules()
		{
		}

		/// <summary>
		/// Every Compound slot from here to the end of this block starts as null, and nothing in
		/// this class assigns one. A reader that dereferences a slot before it is assigned
		/// elsewhere gets a NullReferenceException. The slots are grouped by topic much like the
		/// atom blocks below, but the two blocks are not in the same order, so pair a slot with its
		/// atom by name rather than by position.
		/// </summary>
		public static Compound FlexMCTrimNoCaseExpression = null;
		public static Compound CaseInsensitiveComparerExpression = null;
		/// <summary>
		/// Numbered slots such as ComparerExpression2 and ComparerExpression1 are independent
		/// fields. Nothing in this class gives the number a meaning of position or precedence.
		/// </summary>
		public static Compound ComparerExpression2 = null;
		public static Compound ComparerExpression1 = null;
		/// <summary>
		/// Ten type slots, one for each type atom from ObjectKeyword through BooleanTypeName. Those
		/// atoms mix lowercase language keywords such as object and int with capitalized names such
		/// as Single and Integer, so each spelling has its own slot.
		/// </summary>
		public static Compound ObjectTypeExpression = null;
		public static Compound StringTypeExpression = null;
		public static Compound SingleTypeExpression = null;
		public static Compound ShortTypeExpression = null;
		public static Compound IntTypeExpression = null;
		public static Compound IntegerTypeExpression = null;
		public static Compound DoubleTypeExpression = null;
		public static Compound DateTimeTypeExpression = null;
		public static Compound DecimalTypeExpression = null;
		public static Compound BooleanTypeExpression = null;
		/// <summary>
		/// Type-query slots. TypeofKeyword, GetTypeMethodName and SystemTypeName are the matching
		/// atoms, and this class draws no distinction between the two numbered SystemTypeExpression
		/// slots.
		/// </summary>
		public static Compound TypeofExpression = null;
		public static Compound GetTypeExpression = null;
		public static Compound SystemTypeExpression2 = null;
		public static Compound SystemTypeExpression1 = null;
		/// <summary>
		/// Border-style slots are split into two blocks. This block holds XpThemes, Light3D,
		/// FixedSingle, an extra entry slot and two map slots, while None, Fixed3D and three
		/// further map slots come later. All five member atoms share the single BorderStyleEnumName
		/// prefix.
		/// </summary>
		public static Compound BorderStyleXpThemesExpression = null;
		public static Compound SecondBorderStyleEntryExpression = null;
		public static Compound BorderStyleLight3DExpression = null;
		public static Compound BorderStyleFixedSingleExpression = null;
		public static Compound SecondBorderStyleMapExpression2 = null;
		public static Compound SecondBorderStyleMapExpression1 = null;
		/// <summary>
		/// Tree-style slots: one for the separately named flexOutlineBarSymbolsLeaf atom, six that
		/// match the six TreeStyleFlags member atoms, and then three map slots.
		/// </summary>
		public static Compound FlexOutlineBarSymbolsLeafExpression = null;
		public static Compound TreeStyleSymbolsExpression = null;
		public static Compound TreeStyleSimpleExpression = null;
		public static Compound TreeStyleNoneExpression = null;
		public static Compound TreeStyleCompleteLeafExpression = null;
		public static Compound TreeStyleCompleteExpression = null;
		public static Compound TreeStyleSimpleLeafExpression = null;
		public static Compound TreeStyleMapExpression3 = null;
		public static Compound TreeStyleMapExpression2 = null;
		public static Compound TreeStyleMapExpression1 = null;
		/// <summary>
		/// Six check slots: three whose names carry a TS prefix (TSUnchecked, TSGrayed, TSChecked)
		/// and three without it (None, Checked, Unchecked), each matched by the atom with the same
		/// suffix, followed by three map slots.
		/// </summary>
		public static Compound CheckTSUncheckedExpression = null;
		public static Compound CheckTSGrayedExpression = null;
		public static Compound CheckTSCheckedExpression = null;
		public static Compound CheckNoneExpression = null;
		public static Compound CheckCheckedExpression = null;
		public static Compound CheckUncheckedExpression = null;
		public static Compound CheckMapExpression3 = null;
		public static Compound CheckMapExpression2 = null;
		public static Compound CheckMapExpression1 = null;
		/// <summary>
		/// Ten text-alignment member slots, one per TextAlignEnum atom, then three map slots.
		/// GeneralCenter is the only member whose first part is not Left, Center or Right.
		/// </summary>
		public static Compound TextAlignRightBottomExpression = null;
		public static Compound TextAlignLeftBottomExpression = null;
		public static Compound TextAlignGeneralCenterExpression = null;
		public static Compound TextAlignCenterBottomExpression = null;
		public static Compound TextAlignLeftCenterExpression = null;
		public static Compound TextAlignCenterCenterExpression = null;
		public static Compound TextAlignRightCenterExpression = null;
		public static Compound TextAlignRightTopExpression = null;
		public static Compound TextAlignCenterTopExpression = null;
		public static Compound TextAlignLeftTopExpression = null;
		public static Compound TextAlignMapExpression3 = null;
		public static Compound TextAlignMapExpression2 = null;
		public static Compound TextAlignMapExpression1 = null;
		/// <summary>
		/// Eleven image-alignment slots: nine positions formed from Left, Center or Right combined
		/// with Top, Center or Bottom (3 × 3 = 9), plus Tile and Stretch, followed by three map
		/// slots.
		/// </summary>
		public static Compound ImageAlignTileExpression = null;
		public static Compound ImageAlignStretchExpression = null;
		public static Compound ImageAlignRightBottomExpression = null;
		public static Compound ImageAlignRightCenterExpression = null;
		public static Compound ImageAlignRightTopExpression = null;
		public static Compound ImageAlignCenterBottomExpression = null;
		public static Compound ImageAlignCenterCenterExpression = null;
		public static Compound ImageAlignCenterTopExpression = null;
		public static Compound ImageAlignLeftBottomExpression = null;
		public static Compound ImageAlignLeftCenterExpression = null;
		public static Compound ImageAlignLeftTopExpression = null;
		public static Compound ImageAlignMapExpression3 = null;
		public static Compound ImageAlignMapExpression2 = null;
		public static Compound ImageAlignMapExpression1 = null;
		/// <summary>
		/// Four freezing members (Both, Rows, Columns, None) followed by three map slots.
		/// </summary>
		public static Compound AllowFreezingBothExpression = null;
		public static Compound AllowFreezingRowsExpression = null;
		public static Compound AllowFreezingColumnsExpression = null;
		public static Compound AllowFreezingNoneExpression = null;
		public static Compound AllowFreezingMapExpression3 = null;
		public static Compound AllowFreezingMapExpression2 = null;
		public static Compound AllowFreezingMapExpression1 = null;
		/// <summary>
		/// The shared-map group has no atoms of its own in this class: just two entry slots and
		/// three map slots, all null here.
		/// </summary>
		public static Compound SharedMapEntryExpression2 = null;
		public static Compound SharedMapEntryExpression1 = null;
		public static Compound SharedMapExpression3 = null;
		public static Compound SharedMapExpression2 = null;
		public static Compound SharedMapExpression1 = null;
		public static Compound TextEffectRaisedExpression = null;
		public static Compound TextEffectInsetExpression = null;
		public static Compound TextEffectFlatExpression = null;
		public static Compound TextEffectMapExpression3 = null;
		public static Compound TextEffectMapExpression2 = null;
		public static Compound TextEffectMapExpression1 = null;
		/// <summary>
		/// Key action has only two slots, None and MoveAcross, matching the only two KeyActionEnum
		/// atoms declared below.
		/// </summary>
		public static Compound KeyActionNoneExpression = null;
		public static Compound KeyActionMoveAcrossExpression = null;
		public static Compound KeyActionMapExpression3 = null;
		public static Compound KeyActionMapExpression2 = null;
		public static Compound KeyActionMapExpression1 = null;
		public static Compound SubtotalPositionBelowDataExpression = null;
		public static Compound SubtotalPositionAboveDataExpression = null;
		public static Compound SubtotalPositionMapExpression3 = null;
		public static Compound SubtotalPositionMapExpression2 = null;
		public static Compound SubtotalPositionMapExpression1 = null;
		/// <summary>
		/// The show-buttons, selection-mode and scroll-bar groups follow the common pattern: one
		/// slot per member atom, then three numbered map slots.
		/// </summary>
		public static Compound ShowButtonsWithFocusExpression = null;
		public static Compound ShowButtonsWhenEditingExpression = null;
		public static Compound ShowButtonsAlwaysExpression = null;
		public static Compound ShowButtonsMapExpression3 = null;
		public static Compound ShowButtonsMapExpression2 = null;
		public static Compound ShowButtonsMapExpression1 = null;
		public static Compound SelectionModeListBoxExpression = null;
		public static Compound SelectionModeDefaultExpression = null;
		public static Compound SelectionModeRowExpression = null;
		public static Compound SelectionModeColumnExpression = null;
		public static Compound SelectionModeMapExpression3 = null;
		public static Compound SelectionModeMapExpression2 = null;
		public static Compound SelectionModeMapExpression1 = null;
		/// <summary>
		/// Scroll-bar slots pair with atoms that name a Windows Forms platform enumeration rather
		/// than a grid enumeration. Platform types and grid types use the same slot-and-atom
		/// pattern.
		/// </summary>
		public static Compound ScrollBarsVerticalExpression = null;
		public static Compound ScrollBarsNoneExpression = null;
		public static Compound ScrollBarsHorizontalExpression = null;
		public static Compound ScrollBarsBothExpression = null;
		public static Compound ScrollBarsMapExpression3 = null;
		public static Compound ScrollBarsMapExpression2 = null;
		public static Compound ScrollBarsMapExpression1 = null;
		/// <summary>
		/// Seven merging members. Only text alignment and image alignment have more members among
		/// the groups in this class.
		/// </summary>
		public static Compound AllowMergingSpillExpression = null;
		public static Compound AllowMergingRestrictRowsExpression = null;
		public static Compound AllowMergingRestrictColsExpression = null;
		public static Compound AllowMergingRestrictAllExpression = null;
		public static Compound AllowMergingNoneExpression = null;
		public static Compound AllowMergingFreeExpression = null;
		public static Compound AllowMergingFixedOnlyExpression = null;
		public static Compound AllowMergingMapExpression3 = null;
		public static Compound AllowMergingMapExpression2 = null;
		public static Compound AllowMergingMapExpression1 = null;
		public static Compound HighLightWithFocusExpression = null;
		public static Compound HighLightNeverExpression = null;
		public static Compound HighLightAlwaysExpression = null;
		public static Compound HighLightMapExpression3 = null;
		public static Compound HighLightMapExpression2 = null;
		public static Compound HighLightMapExpression1 = null;
		/// <summary>
		/// Six focus-rectangle members. Many groups have a None member, so each None atom keeps its
		/// full enumeration prefix, and the strings stay distinct from one another.
		/// </summary>
		public static Compound FocusRectSolidExpression = null;
		public static Compound FocusRectRaisedExpression = null;
		public static Compound FocusRectNoneExpression = null;
		public static Compound FocusRectLightExpression = null;
		public static Compound FocusRectInsetExpression = null;
		public static Compound FocusRectHeavyExpression = null;
		public static Compound FocusRectMapExpression3 = null;
		public static Compound FocusRectMapExpression2 = null;
		public static Compound FocusRectMapExpression1 = null;
		/// <summary>
		/// String trimming refers to a System.Drawing enumeration. Only three of its members, None,
		/// EllipsisPath and EllipsisCharacter, have slots and atoms here.
		/// </summary>
		public static Compound StringTrimmingNoneExpression = null;
		public static Compound StringTrimmingEllipsisPathExpression = null;
		public static Compound StringTrimmingEllipsisCharacterExpression = null;
		public static Compound StringTrimmingMapExpression3 = null;
		public static Compound StringTrimmingMapExpression2 = null;
		public static Compound StringTrimmingMapExpression1 = null;
		/// <summary>
		/// None and Fixed3D complete the five border-style members begun above. These three map
		/// slots are separate from the two SecondBorderStyleMap slots.
		/// </summary>
		public static Compound BorderStyleNoneExpression = null;
		public static Compound BorderStyleFixed3DExpression = null;
		public static Compound BorderStyleMapExpression3 = null;
		public static Compound BorderStyleMapExpression2 = null;
		public static Compound BorderStyleMapExpression1 = null;
		public static Compound AutoSearchNoneExpression = null;
		public static Compound AutoSearchFromTopExpression = null;
		public static Compound AutoSearchFromCursorExpression = null;
		public static Compound AutoSearchMapExpression3 = null;
		public static Compound AutoSearchMapExpression2 = null;
		public static Compound AutoSearchMapExpression1 = null;
		/// <summary>
		/// Five resizing members, including BothUniform, and three map slots. These close the
		/// Compound block.
		/// </summary>
		public static Compound AllowResizingRowsExpression = null;
		public static Compound AllowResizingNoneExpression = null;
		public static Compound AllowResizingColumnsExpression = null;
		public static Compound AllowResizingBothUniformExpression = null;
		public static Compound AllowResizingBothExpression = null;
		public static Compound AllowResizingMapExpression3 = null;
		public static Compound AllowResizingMapExpression2 = null;
		public static Compound AllowResizingMapExpression1 = null;

		/// <summary>
		/// Each atom below is built from a literal, in declaration order, when the class is first
		/// used, and is then shared by reference. The fields are not readonly, so any reassignment
		/// is seen by every later reader. The compiler does not check any of these strings against
		/// a real type, so a misspelling shows up only where the atom's text is compared or written
		/// out.
		/// </summary>
		public static StringAtom FlexMCTrimNoCaseName = new StringAtom("flexMCTrimNoCase");
		/// <summary>
		/// The full text, leading dashes included, of the message for a rule that did not match the
		/// no-case merge-compare setting. ExactMismatchMessage below is the matching message for
		/// the exact setting, and the two texts differ only in their final name.
		/// </summary>
		public static StringAtom NoCaseMismatchMessage = new StringAtom("--------------Rule didn't match _PRIDALIN_VSFlexGrid.MergeCompareSettings.flexMCNoCase");
		/// <summary>
		/// Fully qualified .NET type names are held as plain text, not as loaded types.
		/// ComparerTypeName below names System.Collections.IComparer, the interface that
		/// System.Collections.CaseInsensitiveComparer implements.
		/// </summary>
		public static StringAtom CaseInsensitiveComparerTypeName = new StringAtom("System.Collections.CaseInsensitiveComparer");
		public static StringAtom FlexMCNoCaseName = new StringAtom("flexMCNoCase");
		/// <summary>
		/// Integer atoms are built from 64-bit literals, hence the L suffix. OneValue holds 1 and
		/// ZeroValue holds 0, and nothing in this class ties either value to a particular
		/// merge-compare setting.
		/// </summary>
		public static IntegerAtom OneValue = new IntegerAtom(1L);
		public static StringAtom ExactMismatchMessage = new StringAtom("--------------Rule didn't match _PRIDALIN_VSFlexGrid.MergeCompareSettings.flexMCExact");
		public static StringAtom MergeCompareSettingsName = new StringAtom("MergeCompareSettings");
		public static StringAtom FlexMCExactName = new StringAtom("flexMCExact");
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
		public static StringAtom ComparerTypeName = new StringAtom("System.Collections.IComparer");
		/// <summary>
		/// Type atoms hold different text for the same type in its two spellings. For example, int
		/// here and Integer below are different strings, so any exact text comparison treats them
		/// as different even though they name related types.
		/// </summary>
		public static StringAtom ObjectKeyword = new StringAtom("object");
		public static StringAtom StringKeyword = new StringAtom("string");
		public static StringAtom SingleTypeName = new StringAtom("Single");
		public static StringAtom ShortKeyword = new StringAtom("short");
		public static StringAtom IntKeyword = new StringAtom("int");
		public static StringAtom IntegerTypeName = new StringAtom("Integer");
		public static StringAtom DoubleTypeName = new StringAtom("Double");
		public static StringAtom DateTimeTypeName = new StringAtom("DateTime");
		public static StringAtom DecimalTypeName = new StringAtom("Decimal");
		public static StringAtom BooleanTypeName = new StringAtom("Boolean");
		/// <summary>
		/// typeof is stored as its keyword and GetType as a bare method name with no parentheses.
		/// Together with SystemTypeName, these three atoms pair with the type-query slots above.
		/// </summary>
		public static StringAtom TypeofKeyword = new StringAtom("typeof");
		public static StringAtom GetTypeMethodName = new StringAtom("GetType");
		public static StringAtom SystemTypeName = new StringAtom("System.Type");
		/// <summary>
		/// This block starts with three border-style members, XpThemes, Light3D and FixedSingle.
		/// None, Fixed3D and the enumeration-name atom appear much later, so a search for every
		/// border-style atom must cover both places.
		/// </summary>
		public static StringAtom BorderStyleXpThemes = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes");
		public static StringAtom BorderStyleLight3D = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D");
		public static StringAtom BorderStyleFixedSingle = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle");
		/// <summary>
		/// Unlike the tree-style atoms after it, this name has no dotted enumeration prefix, so it
		/// holds a bare member name and not a qualified one.
		/// </summary>
		public static StringAtom FlexOutlineBarSymbolsLeafName = new StringAtom("flexOutlineBarSymbolsLeaf");
		/// <summary>
		/// Each member atom is its group's enumeration-name text plus a dot plus the member. For
		/// example, TreeStyleFlagsName followed by .Symbols gives TreeStyleSymbols. In every group
		/// the enumeration-name atom comes after all of that group's member atoms.
		/// </summary>
		public static StringAtom TreeStyleSymbols = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Symbols");
		public static StringAtom TreeStyleSimple = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Simple");
		public static StringAtom TreeStyleNone = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.None");
		public static StringAtom TreeStyleCompleteLeaf = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf");
		public static StringAtom TreeStyleComplete = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Complete");
		public static StringAtom TreeStyleSimpleLeaf = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf");
		public static StringAtom TreeStyleFlagsName = new StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags");
		/// <summary>
		/// The TS prefix is part of the member text, so TSChecked and Checked are different strings
		/// within the same enumeration.
		/// </summary>
		public static StringAtom CheckTSUnchecked = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSUnchecked");
		public static StringAtom CheckTSGrayed = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSGrayed");
		public static StringAtom CheckTSChecked = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSChecked");
		public static StringAtom CheckNone = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.None");
		public static StringAtom CheckChecked = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.Checked");
		public static StringAtom CheckUnchecked = new StringAtom("C1.Win.C1FlexGrid.CheckEnum.Unchecked");
		public static StringAtom CheckEnumName = new StringAtom("C1.Win.C1FlexGrid.CheckEnum");
		public static StringAtom TextAlignRightBottom = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightBottom");
		public static StringAtom TextAlignLeftBottom = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom");
		public static StringAtom TextAlignGeneralCenter = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.GeneralCenter");
		public static StringAtom TextAlignCenterBottom = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterBottom");
		public static StringAtom TextAlignLeftCenter = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter");
		public static StringAtom TextAlignCenterCenter = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter");
		public static StringAtom TextAlignRightCenter = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightCenter");
		public static StringAtom TextAlignRightTop = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightTop");
		public static StringAtom TextAlignCenterTop = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterTop");
		public static StringAtom TextAlignLeftTop = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftTop");
		public static StringAtom TextAlignEnumName = new StringAtom("C1.Win.C1FlexGrid.TextAlignEnum");
		/// <summary>
		/// Tile and Stretch come before the nine position members, the same order used by the
		/// image-alignment slots above.
		/// </summary>
		public static StringAtom ImageAlignTile = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Tile");
		public static StringAtom ImageAlignStretch = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Stretch");
		public static StringAtom ImageAlignRightBottom = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightBottom");
		public static StringAtom ImageAlignRightCenter = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightCenter");
		public static StringAtom ImageAlignRightTop = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightTop");
		public static StringAtom ImageAlignCenterBottom = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterBottom");
		public static StringAtom ImageAlignCenterCenter = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter");
		public static StringAtom ImageAlignCenterTop = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterTop");
		public static StringAtom ImageAlignLeftBottom = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftBottom");
		public static StringAtom ImageAlignLeftCenter = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftCenter");
		public static StringAtom ImageAlignLeftTop = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop");
		public static StringAtom ImageAlignEnumName = new StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum");
		public static StringAtom AllowFreezingBoth = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Both");
		public static StringAtom AllowFreezingRows = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Rows");
		public static StringAtom AllowFreezingColumns = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Columns");
		public static StringAtom AllowFreezingNone = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.None");
		public static StringAtom AllowFreezingEnumName = new StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum");
		public static StringAtom TextEffectRaised = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
		public static StringAtom TextEffectInset = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
		public static StringAtom TextEffectFlat = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
		public static StringAtom TextEffectEnumName = new StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
		/// <summary>
		/// Only two key-action members are named, so a value of that enumeration other than None or
		/// MoveAcross has no atom in this class.
		/// </summary>
		public static StringAtom KeyActionNone = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.None");
		public static StringAtom KeyActionMoveAcross = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");
		public static StringAtom KeyActionEnumName = new StringAtom("C1.Win.C1FlexGrid.KeyActionEnum");
		public static StringAtom SubtotalPositionBelowData = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
		public static StringAtom SubtotalPositionAboveData = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
		public static StringAtom SubtotalPositionEnumName = new StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");
		public static StringAtom ShowButtonsWithFocus = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
		public static StringAtom ShowButtonsWhenEditing = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
		public static StringAtom ShowButtonsAlways = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
		public static StringAtom ShowButtonsEnumName = new StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
		public static StringAtom SelectionModeListBox = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
		public static StringAtom SelectionModeDefault = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
		public static StringAtom SelectionModeRow = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
		public static StringAtom SelectionModeColumn = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
		public static StringAtom SelectionModeEnumName = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
		/// <summary>
		/// These four atoms and their enumeration name use the System.Windows.Forms.ScrollBars
		/// prefix rather than a grid prefix, because the enumeration belongs to the platform.
		/// </summary>
		public static StringAtom ScrollBarsVertical = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static StringAtom ScrollBarsNone = new StringAtom("System.Windows.Forms.ScrollBars.None");
		public static StringAtom ScrollBarsHorizontal = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static StringAtom ScrollBarsBoth = new StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static StringAtom ScrollBarsEnumName = new StringAtom("System.Windows.Forms.ScrollBars");
		public static StringAtom AllowMergingSpill = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");
		public static StringAtom AllowMergingRestrictRows = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
		public static StringAtom AllowMergingRestrictCols = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
		public static StringAtom AllowMergingRestrictAll = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
		public static StringAtom AllowMergingNone = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
		public static StringAtom AllowMergingFree = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
		public static StringAtom AllowMergingFixedOnly = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");
		public static StringAtom AllowMergingEnumName = new StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
		public static StringAtom HighLightWithFocus = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
		public static StringAtom HighLightNever = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
		public static StringAtom HighLightAlways = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
		public static StringAtom HighLightEnumName = new StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
		public static StringAtom FocusRectSolid = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
		public static StringAtom FocusRectRaised = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
		public static StringAtom FocusRectNone = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
		public static StringAtom FocusRectLight = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
		public static StringAtom FocusRectInset = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
		public static StringAtom FocusRectHeavy = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
		public static StringAtom FocusRectEnumName = new StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
		/// <summary>
		/// The System.Drawing prefix makes this the second platform enumeration, after scroll bars,
		/// among groups that otherwise name grid enumerations.
		/// </summary>
		public static StringAtom StringTrimmingNone = new StringAtom("System.Drawing.StringTrimming.None");
		public static StringAtom StringTrimmingEllipsisPath = new StringAtom("System.Drawing.StringTrimming.EllipsisPath");
		public static StringAtom StringTrimmingEllipsisCharacter = new StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
		public static StringAtom StringTrimmingEnumName = new StringAtom("System.Drawing.StringTrimming");
		/// <summary>
		/// With these two, all five border-style member atoms share the prefix in
		/// BorderStyleEnumName. That prefix includes a Util.BaseControls segment that no other grid
		/// enumeration here has.
		/// </summary>
		public static StringAtom BorderStyleNone = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		public static StringAtom BorderStyleFixed3D = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
		public static StringAtom BorderStyleEnumName = new StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
		public static StringAtom AutoSearchNone = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
		public static StringAtom AutoSearchFromTop = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
		public static StringAtom AutoSearchFromCursor = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
		public static StringAtom AutoSearchEnumName = new StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
		public static StringAtom AllowResizingRows = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		public static StringAtom AllowResizingNone = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		public static StringAtom AllowResizingColumns = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		public static StringAtom AllowResizingBothUniform = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
		public static StringAtom AllowResizingBoth = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		/// <summary>
		/// The uppercase keyword atoms and the identifier atom next to them sit inside the resizing
		/// group, between its members and AllowResizingEnumName. Their position affects only the
		/// order of initialization, because every field is read by name.
		/// </summary>
		public static StringAtom TypeMapsKeyword = new StringAtom("TYPEMAPS");
		public static StringAtom ControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKeyword = new StringAtom("INHERITANCE");
		public static StringAtom AllowResizingEnumName = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		public static StringAtom ActiveXToIntrinsicKeyword = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyString = new StringAtom("");
	}

	#endregion
}
