/*
 * Holds, as public static fields, string atoms whose text is a dotted name. Most are Visual Basic
 * 6 runtime constants under the vbrun, VBA, vb and VB prefixes, or .NET framework members, and
 * most sit in adjacent pairs that put a VB6 constant beside a .NET member of like meaning. A few
 * atoms hold bare names such as Printer, App, Math or ToString. One integer atom holds zero, and a
 * closing run of Compound fields starts as null. Every atom is built by a static field
 * initializer; these run in textual order before any field is first read, and each then stays
 * shared by every reader. The fields are not readonly, so an assignment anywhere replaces an atom
 * for all later readers.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.ClosureAtoms
{
	/// <summary>
	/// The attribute affects only instances. The class declares no instance fields, and static
	/// fields are never part of serialized data, so serializing an instance records none of the
	/// atoms below.
	/// </summary>
	[Serializable()]
	public class VbConstantMappings
	{
		#region VbConstantMappings
		/// <summary>
		/// Draw-style group: vbrun.DrawStyleConstants names mixed with
		/// System.Drawing.Drawing2D.DashStyle names. From NetDashStyleSolid onward, each VB6 name
		/// directly follows the DashStyle member of the same shape (Solid, Dot, DashDotDot,
		/// DashDot, Dash). vbInsideSolid and vbInvisible have no like-named DashStyle member, and
		/// Custom is the only DashStyle name here whose next neighbour does not share its member
		/// name.
		/// </summary>
		public static StringAtom VbInsideSolidStyle = new StringAtom("vbrun.DrawStyleConstants.vbInsideSolid");
		public static StringAtom NetDashStyleCustom = new StringAtom("System.Drawing.Drawing2D.DashStyle.Custom");
		public static StringAtom VbInvisibleStyle = new StringAtom("vbrun.DrawStyleConstants.vbInvisible");
		public static StringAtom NetDashStyleSolid = new StringAtom("System.Drawing.Drawing2D.DashStyle.Solid");
		public static StringAtom VbSolidStyle = new StringAtom("vbrun.DrawStyleConstants.vbSolid");
		public static StringAtom NetDashStyleDot = new StringAtom("System.Drawing.Drawing2D.DashStyle.Dot");
		public static StringAtom VbDotStyle = new StringAtom("vbrun.DrawStyleConstants.vbDot");
		public static StringAtom NetDashStyleDashDotDot = new StringAtom("System.Drawing.Drawing2D.DashStyle.DashDotDot");
		public static StringAtom VbDashDotDotStyle = new StringAtom("vbrun.DrawStyleConstants.vbDashDotDot");
		public static StringAtom NetDashStyleDashDot = new StringAtom("System.Drawing.Drawing2D.DashStyle.DashDot");
		public static StringAtom VbDashDotStyle = new StringAtom("vbrun.DrawStyleConstants.vbDashDot");
		public static StringAtom NetDashStyleDash = new StringAtom("System.Drawing.Drawing2D.DashStyle.Dash");
		public static StringAtom VbDashStyle = new StringAtom("vbrun.DrawStyleConstants.vbDash");
		/// <summary>
		/// System-colour group: vbrun.SystemColorConstants names beside the
		/// System.Drawing.SystemColors properties they follow. The member names often differ
		/// between the two sides: vbWindowBackground follows Window, vbMenuBar follows Menu,
		/// vbInfoBackground follows Info, and the VB6 title-bar names follow the .NET Caption
		/// names. A partner therefore cannot be derived by stripping prefixes from the other name;
		/// it has to be taken from the adjacent field.
		/// </summary>
		public static StringAtom NetWindowTextColor = new StringAtom("System.Drawing.SystemColors.WindowText");
		public static StringAtom VbWindowTextColor = new StringAtom("vbrun.SystemColorConstants.vbWindowText");
		public static StringAtom NetWindowFrameColor = new StringAtom("System.Drawing.SystemColors.WindowFrame");
		public static StringAtom VbWindowFrameColor = new StringAtom("vbrun.SystemColorConstants.vbWindowFrame");
		public static StringAtom NetWindowColor = new StringAtom("System.Drawing.SystemColors.Window");
		public static StringAtom VbWindowBackgroundColor = new StringAtom("vbrun.SystemColorConstants.vbWindowBackground");
		public static StringAtom VbTitleBarTextColor = new StringAtom("vbrun.SystemColorConstants.vbTitleBarText");
		public static StringAtom NetScrollBarColor = new StringAtom("System.Drawing.SystemColors.ScrollBar");
		public static StringAtom VbScrollBarsColor = new StringAtom("vbrun.SystemColorConstants.vbScrollBars");
		public static StringAtom NetMenuTextColor = new StringAtom("System.Drawing.SystemColors.MenuText");
		public static StringAtom VbMenuTextColor = new StringAtom("vbrun.SystemColorConstants.vbMenuText");
		public static StringAtom NetMenuColor = new StringAtom("System.Drawing.SystemColors.Menu");
		public static StringAtom VbMenuBarColor = new StringAtom("vbrun.SystemColorConstants.vbMenuBar");
		public static StringAtom NetInfoTextColor = new StringAtom("System.Drawing.SystemColors.InfoText");
		public static StringAtom VbInfoTextColor = new StringAtom("vbrun.SystemColorConstants.vbInfoText");
		public static StringAtom NetInfoColor = new StringAtom("System.Drawing.SystemColors.Info");
		public static StringAtom VbInfoBackgroundColor = new StringAtom("vbrun.SystemColorConstants.vbInfoBackground");
		public static StringAtom VbInactiveTitleBarTextColor = new StringAtom("vbrun.SystemColorConstants.vbInactiveTitleBarText");
		/// <summary>
		/// The inactive title bar is InactiveCaption on the .NET side. The next pair shows that the
		/// caption-text name exists on both sides as InactiveCaptionText and vbInactiveCaptionText.
		/// </summary>
		public static StringAtom NetInactiveCaptionColor = new StringAtom("System.Drawing.SystemColors.InactiveCaption");
		public static StringAtom VbInactiveTitleBarColor = new StringAtom("vbrun.SystemColorConstants.vbInactiveTitleBar");
		public static StringAtom NetInactiveCaptionTextColor = new StringAtom("System.Drawing.SystemColors.InactiveCaptionText");
		public static StringAtom VbInactiveCaptionTextColor = new StringAtom("vbrun.SystemColorConstants.vbInactiveCaptionText");
		public static StringAtom NetInactiveBorderColor = new StringAtom("System.Drawing.SystemColors.InactiveBorder");
		public static StringAtom VbInactiveBorderColor = new StringAtom("vbrun.SystemColorConstants.vbInactiveBorder");
		public static StringAtom NetHighlightTextColor = new StringAtom("System.Drawing.SystemColors.HighlightText");
		public static StringAtom VbHighlightTextColor = new StringAtom("vbrun.SystemColorConstants.vbHighlightText");
		public static StringAtom NetHighlightColor = new StringAtom("System.Drawing.SystemColors.Highlight");
		public static StringAtom VbHighlightColor = new StringAtom("vbrun.SystemColorConstants.vbHighlight");
		public static StringAtom NetGrayTextColor = new StringAtom("System.Drawing.SystemColors.GrayText");
		public static StringAtom VbGrayTextColor = new StringAtom("vbrun.SystemColorConstants.vbGrayText");
		public static StringAtom NetDesktopColor = new StringAtom("System.Drawing.SystemColors.Desktop");
		public static StringAtom VbDesktopColor = new StringAtom("vbrun.SystemColorConstants.vbDesktop");
		/// <summary>
		/// vbButtonText follows ControlText because Windows Forms names its 3-D and button colours
		/// after controls. The 3D pairs further down follow the same pattern: ControlDark before
		/// vb3DShadow, ControlLight before vb3DLight, ControlLightLight before vb3DHighLight,
		/// Control before vb3DFace and ControlDarkDark before vb3DDKShadow.
		/// </summary>
		public static StringAtom NetControlTextColor = new StringAtom("System.Drawing.SystemColors.ControlText");
		public static StringAtom VbButtonTextColor = new StringAtom("vbrun.SystemColorConstants.vbButtonText");
		public static StringAtom VbButtonShadowColor = new StringAtom("vbrun.SystemColorConstants.vbButtonShadow");
		public static StringAtom VbButtonFaceColor = new StringAtom("vbrun.SystemColorConstants.vbButtonFace");
		/// <summary>
		/// vbApplicationWorkspace follows AppWorkspace, and the three active title-bar and border
		/// names below follow the ActiveCaption and ActiveBorder properties. Here too the partner
		/// is positional, not derived from the text.
		/// </summary>
		public static StringAtom NetAppWorkspaceColor = new StringAtom("System.Drawing.SystemColors.AppWorkspace");
		public static StringAtom VbApplicationWorkspaceColor = new StringAtom("vbrun.SystemColorConstants.vbApplicationWorkspace");
		public static StringAtom NetActiveCaptionTextColor = new StringAtom("System.Drawing.SystemColors.ActiveCaptionText");
		public static StringAtom VbActiveTitleBarTextColor = new StringAtom("vbrun.SystemColorConstants.vbActiveTitleBarText");
		public static StringAtom NetActiveCaptionColor = new StringAtom("System.Drawing.SystemColors.ActiveCaption");
		public static StringAtom VbActiveTitleBarColor = new StringAtom("vbrun.SystemColorConstants.vbActiveTitleBar");
		public static StringAtom NetActiveBorderColor = new StringAtom("System.Drawing.SystemColors.ActiveBorder");
		public static StringAtom VbActiveBorderColor = new StringAtom("vbrun.SystemColorConstants.vbActiveBorder");
		/// <summary>
		/// The 3D colours pair by shade rather than by name. Dark goes with shadow, LightLight goes
		/// with highlight and DarkDark goes with the dark shadow (DKShadow). Swapping two of these
		/// pairs would still compile, but it would link a colour to the wrong shade.
		/// </summary>
		public static StringAtom NetControlDarkColor = new StringAtom("System.Drawing.SystemColors.ControlDark");
		public static StringAtom Vb3DShadowColor = new StringAtom("vbrun.SystemColorConstants.vb3DShadow");
		public static StringAtom NetControlLightColor = new StringAtom("System.Drawing.SystemColors.ControlLight");
		public static StringAtom Vb3DLightColor = new StringAtom("vbrun.SystemColorConstants.vb3DLight");
		public static StringAtom NetControlLightLightColor = new StringAtom("System.Drawing.SystemColors.ControlLightLight");
		public static StringAtom Vb3DHighLightColor = new StringAtom("vbrun.SystemColorConstants.vb3DHighLight");
		public static StringAtom NetControlColor = new StringAtom("System.Drawing.SystemColors.Control");
		public static StringAtom Vb3DFaceColor = new StringAtom("vbrun.SystemColorConstants.vb3DFace");
		public static StringAtom NetControlDarkDarkColor = new StringAtom("System.Drawing.SystemColors.ControlDarkDark");
		public static StringAtom Vb3DDKShadowColor = new StringAtom("vbrun.SystemColorConstants.vb3DDKShadow");
		/// <summary>
		/// Basic-colour group: System.Drawing.Color members, each followed by its
		/// vbrun.ColorConstants partner. The .NET side uses named colours (properties of Color),
		/// not SystemColors, so these names do not follow the Windows theme.
		/// </summary>
		public static StringAtom NetYellowColor = new StringAtom("System.Drawing.Color.Yellow");
		public static StringAtom VbYellowColor = new StringAtom("vbrun.ColorConstants.vbYellow");
		public static StringAtom NetWhiteColor = new StringAtom("System.Drawing.Color.White");
		public static StringAtom VbWhiteColor = new StringAtom("vbrun.ColorConstants.vbWhite");
		public static StringAtom NetRedColor = new StringAtom("System.Drawing.Color.Red");
		public static StringAtom VbRedColor = new StringAtom("vbrun.ColorConstants.vbRed");
		public static StringAtom NetMagentaColor = new StringAtom("System.Drawing.Color.Magenta");
		public static StringAtom VbMagentaColor = new StringAtom("vbrun.ColorConstants.vbMagenta");
		/// <summary>
		/// vbGreen is paired with Color.Lime, not Color.Green. In System.Drawing, Color.Green is a
		/// half-intensity green, while Lime and vbGreen are both full-intensity green. Pairing
		/// vbGreen with Color.Green would make converted colours visibly darker.
		/// </summary>
		public static StringAtom NetLimeColor = new StringAtom("System.Drawing.Color.Lime");
		public static StringAtom VbGreenColor = new StringAtom("vbrun.ColorConstants.vbGreen");
		public static StringAtom NetCyanColor = new StringAtom("System.Drawing.Color.Cyan");
		public static StringAtom VbCyanColor = new StringAtom("vbrun.ColorConstants.vbCyan");
		public static StringAtom NetBlueColor = new StringAtom("System.Drawing.Color.Blue");
		public static StringAtom VbBlueColor = new StringAtom("vbrun.ColorConstants.vbBlue");
		public static StringAtom NetBlackColor = new StringAtom("System.Drawing.Color.Black");
		public static StringAtom VbBlackColor = new StringAtom("vbrun.ColorConstants.vbBlack");
		/// <summary>
		/// Load-resource group, in threes for icon, cursor and bitmap: a bare key, then the
		/// Microsoft.VisualBasic.Compatibility.VB6.LoadResConstants name, then the
		/// vbrun.LoadResConstants name. The bare keys are not uniform: ResIcon and ResCursor carry
		/// no vb prefix while vbResBitmap does. Any text compared against them has to match each
		/// spelling as written.
		/// </summary>
		public static StringAtom ResIconKey = new StringAtom("ResIcon");
		public static StringAtom NetResIconConstant = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.LoadResConstants.ResIcon");
		public static StringAtom VbResIconConstant = new StringAtom("vbrun.LoadResConstants.vbResIcon");
		public static StringAtom ResCursorKey = new StringAtom("ResCursor");
		public static StringAtom NetResCursorConstant = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.LoadResConstants.ResCursor");
		public static StringAtom VbResCursorConstant = new StringAtom("vbrun.LoadResConstants.vbResCursor");
		public static StringAtom VbResBitmapKey = new StringAtom("vbResBitmap");
		public static StringAtom NetResBitmapConstant = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.LoadResConstants.ResBitmap");
		public static StringAtom VbResBitmapConstant = new StringAtom("vbrun.LoadResConstants.vbResBitmap");
		/// <summary>
		/// Three stdole.OLE_TRISTATE member names with no VB6 name beside them. Their member texts
		/// (Gray, Unchecked, Checked) match the VB6 CheckBoxConstants wording further down
		/// (vbGrayed, vbUnchecked, vbChecked) more closely than the Windows Forms CheckState
		/// wording, which says Indeterminate instead of Gray.
		/// </summary>
		public static StringAtom NetGrayTristate = new StringAtom("stdole.OLE_TRISTATE.Gray");
		public static StringAtom NetUncheckedTristate = new StringAtom("stdole.OLE_TRISTATE.Unchecked");
		public static StringAtom NetCheckedTristate = new StringAtom("stdole.OLE_TRISTATE.Checked");
		/// <summary>
		/// The same constant name twice, once bare and once with the vb prefix. Neither carries a
		/// namespace, unlike most atoms in this class.
		/// </summary>
		public static StringAtom UseCompareOptionKey = new StringAtom("UseCompareOption");
		public static StringAtom VbUseCompareOptionKey = new StringAtom("vbUseCompareOption");
		/// <summary>
		/// vbrun.VariantTypeConstants member names, listed without .NET partners. Their vbV prefix
		/// (vbVString, vbVLong) keeps them textually distinct from the VBA.VbVarType names further
		/// down (vbString, vbLong), which belong to a different enumeration.
		/// </summary>
		public static StringAtom VbVariantString = new StringAtom("vbrun.VariantTypeConstants.vbVString");
		public static StringAtom VbVariantSingle = new StringAtom("vbrun.VariantTypeConstants.vbVSingle");
		public static StringAtom VbVariantCurrency = new StringAtom("vbrun.VariantTypeConstants.vbVCurrency");
		public static StringAtom VbVariantNull = new StringAtom("vbrun.VariantTypeConstants.vbVNull");
		public static StringAtom VbVariantLong = new StringAtom("vbrun.VariantTypeConstants.vbVLong");
		public static StringAtom VbVariantInteger = new StringAtom("vbrun.VariantTypeConstants.vbVInteger");
		public static StringAtom VbVariantEmpty = new StringAtom("vbrun.VariantTypeConstants.vbVEmpty");
		public static StringAtom VbVariantDouble = new StringAtom("vbrun.VariantTypeConstants.vbVDouble");
		public static StringAtom VbVariantDate = new StringAtom("vbrun.VariantTypeConstants.vbVDate");
		/// <summary>
		/// Scroll-bar group: System.Windows.Forms.ScrollBars members before
		/// vbrun.ScrollBarConstants members. Vertical, Horizontal and Both keep the same member
		/// word on both sides, but the VB6 none member is vbSBNone, so a rule of simply adding vb
		/// to the .NET member would give the wrong name for that one.
		/// </summary>
		public static StringAtom NetScrollBarsVertical = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static StringAtom VbScrollBarVertical = new StringAtom("vbrun.ScrollBarConstants.vbVertical");
		public static StringAtom NetScrollBarsNone = new StringAtom("System.Windows.Forms.ScrollBars.None");
		public static StringAtom VbScrollBarNone = new StringAtom("vbrun.ScrollBarConstants.vbSBNone");
		public static StringAtom NetScrollBarsHorizontal = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static StringAtom VbScrollBarHorizontal = new StringAtom("vbrun.ScrollBarConstants.vbHorizontal");
		public static StringAtom NetScrollBarsBoth = new StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static StringAtom VbScrollBarBoth = new StringAtom("vbrun.ScrollBarConstants.vbBoth");
		/// <summary>
		/// Drop-effect group: System.Windows.Forms.DragDropEffects members before
		/// vbrun.OLEDropEffectConstants members. Both are flag sets in their libraries. A single
		/// setting can therefore combine several of these names, for example Copy together with
		/// Scroll, and each part maps through its own pair.
		/// </summary>
		public static StringAtom NetDragScroll = new StringAtom("System.Windows.Forms.DragDropEffects.Scroll");
		public static StringAtom VbDropEffectScroll = new StringAtom("vbrun.OLEDropEffectConstants.vbDropEffectScroll");
		public static StringAtom NetDragNone = new StringAtom("System.Windows.Forms.DragDropEffects.None");
		public static StringAtom VbDropEffectNone = new StringAtom("vbrun.OLEDropEffectConstants.vbDropEffectNone");
		public static StringAtom NetDragMove = new StringAtom("System.Windows.Forms.DragDropEffects.Move");
		public static StringAtom VbDropEffectMove = new StringAtom("vbrun.OLEDropEffectConstants.vbDropEffectMove");
		public static StringAtom NetDragCopy = new StringAtom("System.Windows.Forms.DragDropEffects.Copy");
		public static StringAtom VbDropEffectCopy = new StringAtom("vbrun.OLEDropEffectConstants.vbDropEffectCopy");
		/// <summary>
		/// SelectionMode.One pairs with vbMultiSelectNone: with multi-select off, a VB6 list allows
		/// one selected item, which is what One means in Windows Forms. Simple and Extended keep
		/// matching words, as MultiSimple beside vbMultiSelectSimple and MultiExtended beside
		/// vbMultiSelectExtended.
		/// </summary>
		public static StringAtom NetSelectionMultiSimple = new StringAtom("System.Windows.Forms.SelectionMode.MultiSimple");
		public static StringAtom VbMultiSelectSimple = new StringAtom("vbrun.MultiSelectConstants.vbMultiSelectSimple");
		public static StringAtom NetSelectionOne = new StringAtom("System.Windows.Forms.SelectionMode.One");
		public static StringAtom VbMultiSelectNone = new StringAtom("vbrun.MultiSelectConstants.vbMultiSelectNone");
		public static StringAtom NetSelectionMultiExtended = new StringAtom("System.Windows.Forms.SelectionMode.MultiExtended");
		public static StringAtom VbMultiSelectExtended = new StringAtom("vbrun.MultiSelectConstants.vbMultiSelectExtended");
		/// <summary>
		/// A bare popup-menu key followed by its vbrun.MenuControlConstants qualified form. No .NET
		/// member name is paired with them in this class.
		/// </summary>
		public static StringAtom VbPopupMenuRightButtonKey = new StringAtom("vbPopupMenuRightButton");
		public static StringAtom VbPopupMenuRightButton = new StringAtom("vbrun.MenuControlConstants.vbPopupMenuRightButton");
		/// <summary>
		/// Combo-box group: System.Windows.Forms.ComboBoxStyle members before
		/// vbrun.ComboBoxConstants members. The casing differs between libraries, DropDown and
		/// DropDownList against vbComboDropdown and vbComboDropdownList, and each string keeps its
		/// own library's spelling.
		/// </summary>
		public static StringAtom NetComboSimple = new StringAtom("System.Windows.Forms.ComboBoxStyle.Simple");
		public static StringAtom VbComboSimple = new StringAtom("vbrun.ComboBoxConstants.vbComboSimple");
		public static StringAtom NetComboDropDownList = new StringAtom("System.Windows.Forms.ComboBoxStyle.DropDownList");
		public static StringAtom VbComboDropdownList = new StringAtom("vbrun.ComboBoxConstants.vbComboDropdownList");
		public static StringAtom NetComboDropDown = new StringAtom("System.Windows.Forms.ComboBoxStyle.DropDown");
		public static StringAtom VbComboDropdown = new StringAtom("vbrun.ComboBoxConstants.vbComboDropdown");
		/// <summary>
		/// Check-state group: System.Windows.Forms.CheckState before vbrun.CheckBoxConstants.
		/// Unchecked and Checked share their member words, while the third state is Indeterminate
		/// on the .NET side and vbGrayed on the VB6 side.
		/// </summary>
		public static StringAtom NetCheckUnchecked = new StringAtom("System.Windows.Forms.CheckState.Unchecked");
		public static StringAtom VbUnchecked = new StringAtom("vbrun.CheckBoxConstants.vbUnchecked");
		public static StringAtom NetCheckIndeterminate = new StringAtom("System.Windows.Forms.CheckState.Indeterminate");
		public static StringAtom VbGrayed = new StringAtom("vbrun.CheckBoxConstants.vbGrayed");
		public static StringAtom NetCheckChecked = new StringAtom("System.Windows.Forms.CheckState.Checked");
		public static StringAtom VbChecked = new StringAtom("vbrun.CheckBoxConstants.vbChecked");
		/// <summary>
		/// Text-alignment group: System.Windows.Forms.HorizontalAlignment members before
		/// vbrun.AlignmentConstants members. The VB6 names carry Justify for the sides
		/// (vbRightJustify after Right, vbLeftJustify after Left), and only Center keeps a plain
		/// match in vbCenter.
		/// </summary>
		public static StringAtom NetHorizontalRight = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static StringAtom VbRightJustify = new StringAtom("vbrun.AlignmentConstants.vbRightJustify");
		public static StringAtom NetHorizontalLeft = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		public static StringAtom VbLeftJustify = new StringAtom("vbrun.AlignmentConstants.vbLeftJustify");
		public static StringAtom NetHorizontalCenter = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static StringAtom VbCenter = new StringAtom("vbrun.AlignmentConstants.vbCenter");
		/// <summary>
		/// Docking group: System.Windows.Forms.DockStyle members before vbrun.AlignConstants
		/// members, one pair per edge plus None beside vbAlignNone. DockStyle also has Fill, which
		/// AlignConstants lacks, so the group holds five pairs.
		/// </summary>
		public static StringAtom NetDockTop = new StringAtom("System.Windows.Forms.DockStyle.Top");
		public static StringAtom VbAlignTop = new StringAtom("vbrun.AlignConstants.vbAlignTop");
		public static StringAtom NetDockRight = new StringAtom("System.Windows.Forms.DockStyle.Right");
		public static StringAtom VbAlignRight = new StringAtom("vbrun.AlignConstants.vbAlignRight");
		public static StringAtom NetDockNone = new StringAtom("System.Windows.Forms.DockStyle.None");
		public static StringAtom VbAlignNone = new StringAtom("vbrun.AlignConstants.vbAlignNone");
		public static StringAtom NetDockLeft = new StringAtom("System.Windows.Forms.DockStyle.Left");
		public static StringAtom VbAlignLeft = new StringAtom("vbrun.AlignConstants.vbAlignLeft");
		public static StringAtom NetDockBottom = new StringAtom("System.Windows.Forms.DockStyle.Bottom");
		public static StringAtom VbAlignBottom = new StringAtom("vbrun.AlignConstants.vbAlignBottom");
		/// <summary>
		/// VariantType.Object written without its Microsoft.VisualBasic namespace, followed by
		/// VBA.VbVarType.vbVariant. The fully qualified VariantType.Object appears again further
		/// down, beside vbObject.
		/// </summary>
		public static StringAtom VariantTypeObjectName = new StringAtom("VariantType.Object");
		public static StringAtom VbVarTypeVariant = new StringAtom("VBA.VbVarType.vbVariant");
		/// <summary>
		/// Variant-type group: Microsoft.VisualBasic.VariantType members, each listed before the
		/// VBA.VbVarType member it sits beside. Most pairs share the member word, but the integer,
		/// decimal and currency pairs below do not.
		/// </summary>
		public static StringAtom VbUserDefinedVariantType = new StringAtom("Microsoft.VisualBasic.VariantType.UserDefinedType");
		public static StringAtom VbVarTypeUserDefined = new StringAtom("VBA.VbVarType.vbUserDefinedType");
		public static StringAtom VbVariantStringType = new StringAtom("Microsoft.VisualBasic.VariantType.String");
		public static StringAtom VbVarTypeString = new StringAtom("VBA.VbVarType.vbString");
		public static StringAtom VbVariantSingleType = new StringAtom("Microsoft.VisualBasic.VariantType.Single");
		public static StringAtom VbVarTypeSingle = new StringAtom("VBA.VbVarType.vbSingle");
		public static StringAtom VbVariantObjectType = new StringAtom("Microsoft.VisualBasic.VariantType.Object");
		public static StringAtom VbVarTypeObject = new StringAtom("VBA.VbVarType.vbObject");
		public static StringAtom VbVariantNullType = new StringAtom("Microsoft.VisualBasic.VariantType.Null");
		public static StringAtom VbVarTypeNull = new StringAtom("VBA.VbVarType.vbNull");
		/// <summary>
		/// VariantType.Integer sits beside vbLong and VariantType.Short beside vbInteger. A .NET
		/// Integer is 32 bits like a VB6 Long, while a .NET Short is 16 bits like a VB6 Integer, so
		/// pairing by word would change the width of every converted value.
		/// </summary>
		public static StringAtom VbVariantIntegerType = new StringAtom("Microsoft.VisualBasic.VariantType.Integer");
		public static StringAtom VbVarTypeLong = new StringAtom("VBA.VbVarType.vbLong");
		public static StringAtom VbVariantShortType = new StringAtom("Microsoft.VisualBasic.VariantType.Short");
		public static StringAtom VbVarTypeInteger = new StringAtom("VBA.VbVarType.vbInteger");
		public static StringAtom VbVariantErrorType = new StringAtom("Microsoft.VisualBasic.VariantType.Error");
		public static StringAtom VbVarTypeError = new StringAtom("VBA.VbVarType.vbError");
		public static StringAtom VbVariantEmptyType = new StringAtom("Microsoft.VisualBasic.VariantType.Empty");
		public static StringAtom VbVarTypeEmpty = new StringAtom("VBA.VbVarType.vbEmpty");
		public static StringAtom VbVariantDoubleType = new StringAtom("Microsoft.VisualBasic.VariantType.Double");
		public static StringAtom VbVarTypeDouble = new StringAtom("VBA.VbVarType.vbDouble");
		/// <summary>
		/// VB6's own vbDecimal stands here alone, before the Date pair. The .NET Decimal name is
		/// placed further down, beside vbCurrency.
		/// </summary>
		public static StringAtom VbVarTypeDecimal = new StringAtom("VBA.VbVarType.vbDecimal");
		public static StringAtom VbVariantDateType = new StringAtom("Microsoft.VisualBasic.VariantType.Date");
		public static StringAtom VbVarTypeDate = new StringAtom("VBA.VbVarType.vbDate");
		public static StringAtom VbVariantDataObjectType = new StringAtom("Microsoft.VisualBasic.VariantType.DataObject");
		public static StringAtom VbVarTypeDataObject = new StringAtom("VBA.VbVarType.vbDataObject");
		/// <summary>
		/// VariantType.Decimal sits beside vbCurrency. VB.NET has no Currency type, and Decimal is
		/// the .NET type that holds such fixed-point amounts.
		/// </summary>
		public static StringAtom VbVariantDecimalType = new StringAtom("Microsoft.VisualBasic.VariantType.Decimal");
		public static StringAtom VbVarTypeCurrency = new StringAtom("VBA.VbVarType.vbCurrency");
		public static StringAtom VbVariantByteType = new StringAtom("Microsoft.VisualBasic.VariantType.Byte");
		public static StringAtom VbVarTypeByte = new StringAtom("VBA.VbVarType.vbByte");
		public static StringAtom VbVariantBooleanType = new StringAtom("Microsoft.VisualBasic.VariantType.Boolean");
		public static StringAtom VbVarTypeBoolean = new StringAtom("VBA.VbVarType.vbBoolean");
		public static StringAtom VbVariantArrayType = new StringAtom("Microsoft.VisualBasic.VariantType.Array");
		public static StringAtom VbVarTypeArray = new StringAtom("VBA.VbVarType.vbArray");
		/// <summary>
		/// TriState group: Microsoft.VisualBasic.TriState members before VBA.VbTriState members.
		/// UseDefault, True and False keep the same member words on both sides, with the VB6 names
		/// adding only the vb prefix.
		/// </summary>
		public static StringAtom TriStateUseDefault = new StringAtom("Microsoft.VisualBasic.TriState.UseDefault");
		public static StringAtom VbTriStateUseDefault = new StringAtom("VBA.VbTriState.vbUseDefault");
		public static StringAtom TriStateTrue = new StringAtom("Microsoft.VisualBasic.TriState.True");
		public static StringAtom VbTriStateTrue = new StringAtom("VBA.VbTriState.vbTrue");
		public static StringAtom TriStateFalse = new StringAtom("Microsoft.VisualBasic.TriState.False");
		public static StringAtom VbTriStateFalse = new StringAtom("VBA.VbTriState.vbFalse");
		/// <summary>
		/// String-conversion group: each VbStrConvEnum name is followed by its VBA.VbStrConv name.
		/// The enum-side text is qualified only by VbStrConvEnum, with no namespace in front,
		/// unlike the Microsoft.VisualBasic names in the groups around it.
		/// </summary>
		public static StringAtom VbStrConvWideEnum = new StringAtom("VbStrConvEnum.VbWide");
		public static StringAtom VbStrConvWide = new StringAtom("VBA.VbStrConv.vbWide");
		public static StringAtom VbStrConvUpperCaseEnum = new StringAtom("VbStrConvEnum.VbUpperCase");
		public static StringAtom VbStrConvUpperCase = new StringAtom("VBA.VbStrConv.vbUpperCase");
		public static StringAtom VbStrConvUnicodeEnum = new StringAtom("VbStrConvEnum.VbUnicode");
		public static StringAtom VbStrConvUnicode = new StringAtom("VBA.VbStrConv.vbUnicode");
		public static StringAtom VbStrConvProperCaseEnum = new StringAtom("VbStrConvEnum.VbProperCase");
		public static StringAtom VbStrConvProperCase = new StringAtom("VBA.VbStrConv.vbProperCase");
		public static StringAtom VbStrConvNarrowEnum = new StringAtom("VbStrConvEnum.VbNarrow");
		public static StringAtom VbStrConvNarrow = new StringAtom("VBA.VbStrConv.vbNarrow");
		public static StringAtom VbStrConvLowerCaseEnum = new StringAtom("VbStrConvEnum.VbLowerCase");
		public static StringAtom VbStrConvLowerCase = new StringAtom("VBA.VbStrConv.vbLowerCase");
		public static StringAtom VbStrConvKatakanaEnum = new StringAtom("VbStrConvEnum.VbKatakana");
		public static StringAtom VbStrConvKatakana = new StringAtom("VBA.VbStrConv.vbKatakana");
		public static StringAtom VbStrConvHiraganaEnum = new StringAtom("VbStrConvEnum.VbHiragana");
		public static StringAtom VbStrConvHiragana = new StringAtom("VBA.VbStrConv.vbHiragana");
		public static StringAtom VbStrConvFromUnicodeEnum = new StringAtom("VbStrConvEnum.VbFromUnicode");
		/// <summary>
		/// StringsHelperName is placed between the FromUnicode pair, so the adjacent-pair layout
		/// breaks at this point. The pair is still VbStrConvFromUnicodeEnum with
		/// VbStrConvFromUnicode.
		/// </summary>
		public static StringAtom StringsHelperName = new StringAtom("StringsHelper");
		public static StringAtom VbStrConvFromUnicode = new StringAtom("VBA.VbStrConv.vbFromUnicode");
		/// <summary>
		/// Message-box style group: Microsoft.VisualBasic.MsgBoxStyle members before
		/// VBA.VbMsgBoxStyle members. The style is a combinable set in both libraries. A single
		/// call can join a button set, an icon, a default button and a modality, for example YesNo
		/// with Question, and each part then maps through its own pair.
		/// </summary>
		public static StringAtom MsgBoxYesNoCancelEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.YesNoCancel");
		public static StringAtom VbMsgBoxYesNoCancel = new StringAtom("VBA.VbMsgBoxStyle.vbYesNoCancel");
		/// <summary>
		/// Some .NET members carry a MsgBox prefix (MsgBoxSetForeground, MsgBoxRtlReading,
		/// MsgBoxRight, MsgBoxHelp) and others do not. VB6 writes the help flag as
		/// vbMsgBoxHelpButton but the system-modal flag as plain vbSystemModal, so no prefix rule
		/// turns one side into the other.
		/// </summary>
		public static StringAtom MsgBoxSetForegroundEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.MsgBoxSetForeground");
		public static StringAtom VbMsgBoxSetForeground = new StringAtom("VBA.VbMsgBoxStyle.vbMsgBoxSetForeground");
		public static StringAtom MsgBoxRtlReadingEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.MsgBoxRtlReading");
		public static StringAtom VbMsgBoxRtlReading = new StringAtom("VBA.VbMsgBoxStyle.vbMsgBoxRtlReading");
		public static StringAtom MsgBoxRightEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.MsgBoxRight");
		public static StringAtom VbMsgBoxRight = new StringAtom("VBA.VbMsgBoxStyle.vbMsgBoxRight");
		public static StringAtom MsgBoxHelpEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.MsgBoxHelp");
		public static StringAtom VbMsgBoxHelpButton = new StringAtom("VBA.VbMsgBoxStyle.vbMsgBoxHelpButton");
		public static StringAtom MsgBoxSystemModalEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.SystemModal");
		public static StringAtom VbMsgBoxSystemModal = new StringAtom("VBA.VbMsgBoxStyle.vbSystemModal");
		public static StringAtom MsgBoxYesNoEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.YesNo");
		public static StringAtom VbMsgBoxYesNo = new StringAtom("VBA.VbMsgBoxStyle.vbYesNo");
		public static StringAtom MsgBoxRetryCancelEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.RetryCancel");
		public static StringAtom VbMsgBoxRetryCancel = new StringAtom("VBA.VbMsgBoxStyle.vbRetryCancel");
		public static StringAtom MsgBoxQuestionEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.Question");
		public static StringAtom VbMsgBoxQuestion = new StringAtom("VBA.VbMsgBoxStyle.vbQuestion");
		/// <summary>
		/// The .NET member is OkOnly and OkCancel while VB6 writes vbOKOnly and vbOKCancel. The two
		/// strings differ in case as well as prefix.
		/// </summary>
		public static StringAtom MsgBoxOkOnlyEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.OkOnly");
		public static StringAtom VbMsgBoxOkOnly = new StringAtom("VBA.VbMsgBoxStyle.vbOKOnly");
		public static StringAtom MsgBoxOkCancelEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.OkCancel");
		public static StringAtom VbMsgBoxOkCancel = new StringAtom("VBA.VbMsgBoxStyle.vbOKCancel");
		public static StringAtom MsgBoxInformationEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.Information");
		public static StringAtom VbMsgBoxInformation = new StringAtom("VBA.VbMsgBoxStyle.vbInformation");
		public static StringAtom MsgBoxExclamationEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.Exclamation");
		public static StringAtom VbMsgBoxExclamation = new StringAtom("VBA.VbMsgBoxStyle.vbExclamation");
		/// <summary>
		/// The default-button flags choose which of up to three buttons has focus when the box
		/// opens. Button 1, 2 and 3 keep the same number on both sides.
		/// </summary>
		public static StringAtom MsgBoxDefaultButton3Enum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.DefaultButton3");
		public static StringAtom VbMsgBoxDefaultButton3 = new StringAtom("VBA.VbMsgBoxStyle.vbDefaultButton3");
		public static StringAtom MsgBoxDefaultButton2Enum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.DefaultButton2");
		public static StringAtom VbMsgBoxDefaultButton2 = new StringAtom("VBA.VbMsgBoxStyle.vbDefaultButton2");
		public static StringAtom MsgBoxDefaultButton1Enum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.DefaultButton1");
		public static StringAtom VbMsgBoxDefaultButton1 = new StringAtom("VBA.VbMsgBoxStyle.vbDefaultButton1");
		public static StringAtom MsgBoxCriticalEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.Critical");
		public static StringAtom VbMsgBoxCritical = new StringAtom("VBA.VbMsgBoxStyle.vbCritical");
		public static StringAtom MsgBoxAbortRetryIgnoreEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.AbortRetryIgnore");
		public static StringAtom VbMsgBoxAbortRetryIgnore = new StringAtom("VBA.VbMsgBoxStyle.vbAbortRetryIgnore");
		public static StringAtom MsgBoxApplicationModalEnum = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle.ApplicationModal");
		public static StringAtom VbMsgBoxApplicationModal = new StringAtom("VBA.VbMsgBoxStyle.vbApplicationModal");
		/// <summary>
		/// Message-box result group: System.Windows.Forms.DialogResult members before
		/// VBA.VbMsgBoxResult members. This pairs VB6 results with the Windows Forms result type.
		/// DialogResult.OK and vbOK are both written in capitals, unlike OkOnly above.
		/// </summary>
		public static StringAtom DialogResultYes = new StringAtom("System.Windows.Forms.DialogResult.Yes");
		public static StringAtom VbMsgBoxResultYes = new StringAtom("VBA.VbMsgBoxResult.vbYes");
		public static StringAtom DialogResultRetry = new StringAtom("System.Windows.Forms.DialogResult.Retry");
		public static StringAtom VbMsgBoxResultRetry = new StringAtom("VBA.VbMsgBoxResult.vbRetry");
		public static StringAtom DialogResultOk = new StringAtom("System.Windows.Forms.DialogResult.OK");
		public static StringAtom VbMsgBoxResultOk = new StringAtom("VBA.VbMsgBoxResult.vbOK");
		public static StringAtom DialogResultNo = new StringAtom("System.Windows.Forms.DialogResult.No");
		public static StringAtom VbMsgBoxResultNo = new StringAtom("VBA.VbMsgBoxResult.vbNo");
		public static StringAtom DialogResultIgnore = new StringAtom("System.Windows.Forms.DialogResult.Ignore");
		public static StringAtom VbMsgBoxResultIgnore = new StringAtom("VBA.VbMsgBoxResult.vbIgnore");
		public static StringAtom DialogResultCancel = new StringAtom("System.Windows.Forms.DialogResult.Cancel");
		public static StringAtom VbMsgBoxResultCancel = new StringAtom("VBA.VbMsgBoxResult.vbCancel");
		public static StringAtom DialogResultAbort = new StringAtom("System.Windows.Forms.DialogResult.Abort");
		public static StringAtom VbMsgBoxResultAbort = new StringAtom("VBA.VbMsgBoxResult.vbAbort");
		/// <summary>
		/// First-week-of-year group: Microsoft.VisualBasic.FirstWeekOfYear members before
		/// VBA.VbFirstWeekOfYear members. The system-setting member is System on the .NET side and
		/// vbUseSystem on the VB6 side.
		/// </summary>
		public static StringAtom FirstWeekOfYearSystemEnum = new StringAtom("Microsoft.VisualBasic.FirstWeekOfYear.System");
		public static StringAtom VbFirstWeekOfYearUseSystem = new StringAtom("VBA.VbFirstWeekOfYear.vbUseSystem");
		public static StringAtom FirstWeekOfYearJan1Enum = new StringAtom("Microsoft.VisualBasic.FirstWeekOfYear.Jan1");
		public static StringAtom VbFirstWeekOfYearJan1 = new StringAtom("VBA.VbFirstWeekOfYear.VbFirstJan1");
		public static StringAtom FirstWeekOfYearFirstFullWeekEnum = new StringAtom("Microsoft.VisualBasic.FirstWeekOfYear.FirstFullWeek");
		public static StringAtom VbFirstWeekOfYearFirstFullWeek = new StringAtom("VBA.VbFirstWeekOfYear.vbFirstFullWeek");
		public static StringAtom FirstWeekOfYearFirstFourDaysEnum = new StringAtom("Microsoft.VisualBasic.FirstWeekOfYear.FirstFourDays");
		public static StringAtom VbFirstWeekOfYearFirstFourDays = new StringAtom("VBA.VbFirstWeekOfYear.vbFirstFourDays");
		/// <summary>
		/// File-attribute group: Microsoft.VisualBasic.FileAttribute members before
		/// VBA.VbFileAttribute members. Both are combinable sets, so an attribute value such as
		/// ReadOnly together with Hidden is made from two pairs. The run is split by the entries
		/// from VbFileAttributeType to VbNormalName before Normal, Hidden, Directory and Archive
		/// continue.
		/// </summary>
		public static StringAtom FileAttributeVolumeEnum = new StringAtom("Microsoft.VisualBasic.FileAttribute.Volume");
		public static StringAtom VbFileAttributeVolume = new StringAtom("VBA.VbFileAttribute.vbVolume");
		public static StringAtom FileAttributeSystemEnum = new StringAtom("Microsoft.VisualBasic.FileAttribute.System");
		public static StringAtom VbFileAttributeSystem = new StringAtom("VBA.VbFileAttribute.vbSystem");
		public static StringAtom FileAttributeReadOnlyEnum = new StringAtom("Microsoft.VisualBasic.FileAttribute.ReadOnly");
		public static StringAtom VbFileAttributeReadOnly = new StringAtom("VBA.VbFileAttribute.vbReadOnly");
		/// <summary>
		/// The bare enumeration name VBA.VbFileAttribute, without a member. It is the common prefix
		/// of the VBA file-attribute names on either side, each of which is this text plus a dot
		/// and a member name.
		/// </summary>
		public static StringAtom VbFileAttributeType = new StringAtom("VBA.VbFileAttribute");
		/// <summary>
		/// The bare enumeration name vbrun.FormWindowStateConstants, followed by the Windows Forms
		/// FormWindowState.Normal member. No vbrun member name for the normal window state is
		/// spelled out here.
		/// </summary>
		public static StringAtom FormWindowStateConstantsName = new StringAtom("vbrun.FormWindowStateConstants");
		public static StringAtom DialogFormWindowStateNormal = new StringAtom("System.Windows.Forms.FormWindowState.Normal");
		/// <summary>
		/// Zero held twice: as an IntegerAtom built from a long, and as a StringAtom holding the
		/// digit text. They are different atom types, so one cannot stand in for the other wherever
		/// code checks the type of the atom.
		/// </summary>
		public static IntegerAtom ZeroIntegerAtom = new IntegerAtom(0L);
		public static StringAtom ZeroStringAtom = new StringAtom("0");
		/// <summary>
		/// The bare name vbNormal belongs both to vbrun.FormWindowStateConstants and to
		/// VBA.VbFileAttribute. Only the qualified names around it, FormWindowStateConstantsName
		/// above and VbFileAttributeNormal below, tell the two meanings apart.
		/// </summary>
		public static StringAtom VbNormalName = new StringAtom("vbNormal");
		public static StringAtom FileAttributeNormalEnum = new StringAtom("Microsoft.VisualBasic.FileAttribute.Normal");
		public static StringAtom VbFileAttributeNormal = new StringAtom("VBA.VbFileAttribute.vbNormal");
		public static StringAtom FileAttributeHiddenEnum = new StringAtom("Microsoft.VisualBasic.FileAttribute.Hidden");
		public static StringAtom VbFileAttributeHidden = new StringAtom("VBA.VbFileAttribute.vbHidden");
		public static StringAtom FileAttributeDirectoryEnum = new StringAtom("Microsoft.VisualBasic.FileAttribute.Directory");
		public static StringAtom VbFileAttributeDirectory = new StringAtom("VBA.VbFileAttribute.vbDirectory");
		public static StringAtom FileAttributeArchiveEnum = new StringAtom("Microsoft.VisualBasic.FileAttribute.Archive");
		public static StringAtom VbFileAttributeArchive = new StringAtom("VBA.VbFileAttribute.vbArchive");
		/// <summary>
		/// The bare name vbAlias, followed by its qualified VBA.VbFileAttribute form. No
		/// Microsoft.VisualBasic.FileAttribute member name is paired with it here.
		/// </summary>
		public static StringAtom VbAliasName = new StringAtom("vbAlias");
		public static StringAtom VbFileAttributeAlias = new StringAtom("VBA.VbFileAttribute.vbAlias");
		/// <summary>
		/// First-day-of-week group: Microsoft.VisualBasic.FirstDayOfWeek members before
		/// VBA.VbDayOfWeek members, from Saturday back to Sunday. Each day keeps its English name
		/// on both sides.
		/// </summary>
		public static StringAtom FirstDayOfWeekSaturdayEnum = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Saturday");
		public static StringAtom VbDayOfWeekSaturday = new StringAtom("VBA.VbDayOfWeek.vbSaturday");
		public static StringAtom FirstDayOfWeekFridayEnum = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Friday");
		public static StringAtom VbDayOfWeekFriday = new StringAtom("VBA.VbDayOfWeek.vbFriday");
		public static StringAtom FirstDayOfWeekThursdayEnum = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Thursday");
		public static StringAtom VbDayOfWeekThursday = new StringAtom("VBA.VbDayOfWeek.vbThursday");
		public static StringAtom FirstDayOfWeekWednesdayEnum = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Wednesday");
		public static StringAtom VbDayOfWeekWednesday = new StringAtom("VBA.VbDayOfWeek.vbWednesday");
		public static StringAtom FirstDayOfWeekTuesdayEnum = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Tuesday");
		public static StringAtom VbDayOfWeekTuesday = new StringAtom("VBA.VbDayOfWeek.vbTuesday");
		public static StringAtom FirstDayOfWeekMondayEnum = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Monday");
		public static StringAtom VbDayOfWeekMonday = new StringAtom("VBA.VbDayOfWeek.vbMonday");
		public static StringAtom FirstDayOfWeekSundayEnum = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Sunday");
		public static StringAtom VbDayOfWeekSunday = new StringAtom("VBA.VbDayOfWeek.vbSunday");
		/// <summary>
		/// The system-setting member is System on the .NET side but vbUseSystemDayOfWeek on the VB6
		/// side, longer than the vbUseSystem used by the first-week group.
		/// </summary>
		public static StringAtom FirstDayOfWeekSystemEnum = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.System");
		public static StringAtom VbDayOfWeekUseSystem = new StringAtom("VBA.VbDayOfWeek.vbUseSystemDayOfWeek");
		/// <summary>
		/// Date-format group: Microsoft.VisualBasic.DateFormat members before VBA.VbDateTimeFormat
		/// members. Note that the VB6 enumeration name includes Time while the .NET one does not;
		/// the member words match apart from the vb prefix.
		/// </summary>
		public static StringAtom DateFormatShortTimeEnum = new StringAtom("Microsoft.VisualBasic.DateFormat.ShortTime");
		public static StringAtom VbDateTimeShortTime = new StringAtom("VBA.VbDateTimeFormat.vbShortTime");
		public static StringAtom DateFormatShortDateEnum = new StringAtom("Microsoft.VisualBasic.DateFormat.ShortDate");
		public static StringAtom VbDateTimeShortDate = new StringAtom("VBA.VbDateTimeFormat.vbShortDate");
		public static StringAtom DateFormatLongTimeEnum = new StringAtom("Microsoft.VisualBasic.DateFormat.LongTime");
		public static StringAtom VbDateTimeLongTime = new StringAtom("VBA.VbDateTimeFormat.vbLongTime");
		public static StringAtom DateFormatLongDateEnum = new StringAtom("Microsoft.VisualBasic.DateFormat.LongDate");
		public static StringAtom VbDateTimeLongDate = new StringAtom("VBA.VbDateTimeFormat.vbLongDate");
		public static StringAtom DateFormatGeneralDateEnum = new StringAtom("Microsoft.VisualBasic.DateFormat.GeneralDate");
		public static StringAtom VbDateTimeGeneralDate = new StringAtom("VBA.VbDateTimeFormat.vbGeneralDate");
		/// <summary>
		/// Compare-method group: Microsoft.VisualBasic.CompareMethod members before
		/// VBA.VbCompareMethod members. Text maps to vbTextCompare and Binary to vbBinaryCompare.
		/// </summary>
		public static StringAtom CompareMethodTextEnum = new StringAtom("Microsoft.VisualBasic.CompareMethod.Text");
		public static StringAtom VbCompareTextMethod = new StringAtom("VBA.VbCompareMethod.vbTextCompare");
		/// <summary>
		/// CompareMethod has only Binary and Text, so vbDatabaseCompare is held as a bare name and
		/// a qualified name with no .NET member beside them.
		/// </summary>
		public static StringAtom VbDatabaseCompareName = new StringAtom("vbDatabaseCompare");
		public static StringAtom VbCompareDatabaseMethod = new StringAtom("vba.VbCompareMethod.vbDatabaseCompare");
		public static StringAtom CompareMethodBinaryEnum = new StringAtom("Microsoft.VisualBasic.CompareMethod.Binary");
		public static StringAtom VbCompareBinaryMethod = new StringAtom("VBA.VbCompareMethod.vbBinaryCompare");
		/// <summary>
		/// Call-type group: VBA.VbCallType names, with Set, Method and Get each following its
		/// Microsoft.VisualBasic.CallType member.
		/// </summary>
		public static StringAtom VbCallTypeLet = new StringAtom("VBA.VbCallType.VbLet");
		public static StringAtom CallTypeSetEnum = new StringAtom("Microsoft.VisualBasic.CallType.Set");
		public static StringAtom VbCallTypeSet = new StringAtom("VBA.VbCallType.vbSet");
		public static StringAtom CallTypeMethodEnum = new StringAtom("Microsoft.VisualBasic.CallType.Method");
		public static StringAtom VbCallTypeMethod = new StringAtom("VBA.VbCallType.vbMethod");
		public static StringAtom CallTypeGetEnum = new StringAtom("Microsoft.VisualBasic.CallType.Get");
		public static StringAtom VbCallTypeGet = new StringAtom("VBA.VbCallType.vbGet");
		/// <summary>
		/// Window-style group: Microsoft.VisualBasic.AppWinStyle members before VBA.VbAppWinStyle
		/// members, covering normal, minimized and maximized windows with or without focus, and
		/// hidden windows. Member words match apart from the vb prefix.
		/// </summary>
		public static StringAtom AppWinStyleNormalNoFocusEnum = new StringAtom("Microsoft.VisualBasic.AppWinStyle.NormalNoFocus");
		public static StringAtom VbAppWinStyleNormalNoFocus = new StringAtom("VBA.VbAppWinStyle.vbNormalNoFocus");
		public static StringAtom AppWinStyleNormalFocusEnum = new StringAtom("Microsoft.VisualBasic.AppWinStyle.NormalFocus");
		public static StringAtom VbAppWinStyleNormalFocus = new StringAtom("VBA.VbAppWinStyle.vbNormalFocus");
		public static StringAtom AppWinStyleMinimizedNoFocusEnum = new StringAtom("Microsoft.VisualBasic.AppWinStyle.MinimizedNoFocus");
		public static StringAtom VbAppWinStyleMinimizedNoFocus = new StringAtom("VBA.VbAppWinStyle.vbMinimizedNoFocus");
		public static StringAtom AppWinStyleMinimizedFocusEnum = new StringAtom("Microsoft.VisualBasic.AppWinStyle.MinimizedFocus");
		public static StringAtom VbAppWinStyleMinimizedFocus = new StringAtom("VBA.VbAppWinStyle.vbMinimizedFocus");
		public static StringAtom AppWinStyleMaximizedFocusEnum = new StringAtom("Microsoft.VisualBasic.AppWinStyle.MaximizedFocus");
		public static StringAtom VbAppWinStyleMaximizedFocus = new StringAtom("VBA.VbAppWinStyle.vbMaximizedFocus");
		public static StringAtom AppWinStyleHideEnum = new StringAtom("Microsoft.VisualBasic.AppWinStyle.Hide");
		public static StringAtom VbAppWinStyleHide = new StringAtom("VBA.VbAppWinStyle.vbHide");
		/// <summary>
		/// The current date and time: System.DateTime.Now on the .NET side and vba.Datetime.Now on
		/// the VB6 side. These names are written with lowercase vba and Datetime, unlike the VBA
		/// group names above.
		/// </summary>
		public static StringAtom SystemDateNow = new StringAtom("System.DateTime.Now");
		public static StringAtom VbDatetimeNow = new StringAtom("vba.Datetime.Now");
		/// <summary>
		/// A .NET custom date pattern: MM is the month and dd the day, each padded to two digits,
		/// and yyyy is the four-digit year, joined by hyphens. MM is uppercase because lowercase mm
		/// means minutes in .NET patterns.
		/// </summary>
		public static StringAtom DateFormatPatternMMddyyyy = new StringAtom("MM-dd-yyyy");
		/// <summary>
		/// The bare method name ToString, held with no type in front of it.
		/// </summary>
		public static StringAtom ToStringName = new StringAtom("ToString");
		/// <summary>
		/// In VB6 the dollar suffix marks the string-returning form of a function, so Date$ yields
		/// the date as text, while Date and System.DateTime.Today below yield date values.
		/// </summary>
		public static StringAtom VbDatetimeDateDollar = new StringAtom("vba.Datetime.Date$");
		public static StringAtom SystemDateTimeToday = new StringAtom("System.DateTime.Today");
		public static StringAtom TodayName = new StringAtom("Today");
		/// <summary>
		/// The bare name Date and its qualified vba.Datetime.Date form. The bare atom Today just
		/// above holds the .NET property name without its type.
		/// </summary>
		public static StringAtom DateName = new StringAtom("Date");
		public static StringAtom VbDatetimeDate = new StringAtom("vba.Datetime.Date");
		/// <summary>
		/// The Calendar property as a bare name and as the qualified vba.DateTime.Calendar. Here
		/// DateTime is written with a capital T, unlike the Datetime spellings above.
		/// </summary>
		public static StringAtom CalendarName = new StringAtom("Calendar");
		public static StringAtom VbDateTimeCalendar = new StringAtom("vba.DateTime.Calendar");
		/// <summary>
		/// The bare type name DateTime and its qualified form vba.DateTime.
		/// </summary>
		public static StringAtom DateTimeName = new StringAtom("DateTime");
		public static StringAtom VbDateTimeName = new StringAtom("vba.DateTime");
		/// <summary>
		/// The bare name DataControl and the qualified vb.Data.Data.
		/// </summary>
		public static StringAtom DataControlName = new StringAtom("DataControl");
		public static StringAtom VbDataData = new StringAtom("vb.Data.Data");
		/// <summary>
		/// The bare names Printer and PrinterHelper, followed by the qualified vb.Global.Printer.
		/// PrinterHelper is a bare name whose code is not given here.
		/// </summary>
		public static StringAtom PrinterName = new StringAtom("Printer");
		public static StringAtom PrinterHelperName = new StringAtom("PrinterHelper");
		public static StringAtom VbGlobalPrinter = new StringAtom("vb.Global.Printer");
		/// <summary>
		/// Three qualified spellings of Licenses (VB.VBGlobal.Licenses, VB.Global.Licenses and
		/// VB.Licenses) around the bare name, all with an uppercase VB prefix, while the other
		/// global objects nearby use lowercase vb.
		/// </summary>
		public static StringAtom VbVBGlobalLicenses = new StringAtom("VB.VBGlobal.Licenses");
		public static StringAtom VbGlobalLicenses = new StringAtom("VB.Global.Licenses");
		public static StringAtom LicensesName = new StringAtom("Licenses");
		public static StringAtom VbLicenses = new StringAtom("VB.Licenses");
		/// <summary>
		/// The VB6 global Screen and App objects, each held as a bare name followed by the
		/// qualified vb.Global form.
		/// </summary>
		public static StringAtom ScreenName = new StringAtom("Screen");
		public static StringAtom VbGlobalScreen = new StringAtom("vb.Global.Screen");
		public static StringAtom AppName = new StringAtom("App");
		public static StringAtom VbGlobalApp = new StringAtom("vb.Global.App");
		/// <summary>
		/// The bare name Math, with no namespace and no VB6 partner.
		/// </summary>
		public static StringAtom MathName = new StringAtom("Math");
		public static StringAtom EmptyStringAtom = new StringAtom("");
		/// <summary>
		/// Start of a run of public static Compound fields numbered 001 to 177. Each starts as null
		/// and nothing in this class assigns one, so any reader sees null unless other code has
		/// stored a Compound there first.
		/// </summary>
		public static Compound ReservedCompound001 = null;
		public static Compound ReservedCompound002 = null;
		public static Compound ReservedCompound003 = null;
		public static Compound ReservedCompound004 = null;
		public static Compound ReservedCompound005 = null;
		public static Compound ReservedCompound006 = null;
		public static Compound ReservedCompound007 = null;
		public static Compound ReservedCompound008 = null;
		public static Compound ReservedCompound009 = null;
		public static Compound ReservedCompound010 = null;
		public static Compound ReservedCompound011 = null;
		public static Compound ReservedCompound012 = null;
		public static Compound ReservedCompound013 = null;
		public static Compound ReservedCompound014 = null;
		public static Compound ReservedCompound015 = null;
		public static Compound ReservedCompound016 = null;
		public static Compound ReservedCompound017 = null;
		public static Compound ReservedCompound018 = null;
		public static Compound ReservedCompound019 = null;
		public static Compound ReservedCompound020 = null;
		public static Compound ReservedCompound021 = null;
		public static Compound ReservedCompound022 = null;
		public static Compound ReservedCompound023 = null;
		public static Compound ReservedCompound024 = null;
		public static Compound ReservedCompound025 = null;
		public static Compound ReservedCompound026 = null;
		public static Compound ReservedCompound027 = null;
		public static Compound ReservedCompound028 = null;
		public static Compound ReservedCompound029 = null;
		public static Compound ReservedCompound030 = null;
		public static Compound ReservedCompound031 = null;
		public static Compound ReservedCompound032 = null;
		public static Compound ReservedCompound033 = null;
		public static Compound ReservedCompound034 = null;
		public static Compound ReservedCompound035 = null;
		public static Compound ReservedCompound036 = null;
		public static Compound ReservedCompound037 = null;
		public static Compound ReservedCompound038 = null;
		public static Compound ReservedCompound039 = null;
		public static Compound ReservedCompound040 = null;
		public static Compound ReservedCompound041 = null;
		public static Compound ReservedCompound042 = null;
		public static Compound ReservedCompound043 = null;
		public static Compound ReservedCompound044 = null;
		public static Compound ReservedCompound045 = null;
		public static Compound ReservedCompound046 = null;
		public static Compound ReservedCompound047 = null;
		public static Compound ReservedCompound048 = null;
		public static Compound ReservedCompound049 = null;
		public static Compound ReservedCompound050 = null;
		public static Compound ReservedCompound051 = null;
		public static Compound ReservedCompound052 = null;
		public static Compound ReservedCompound053 = null;
		public static Compound ReservedCompound054 = null;
		public static Compound ReservedCompound055 = null;
		public static Compound ReservedCompound056 = null;
		public static Compound ReservedCompound057 = null;
		public static Compound ReservedCompound058 = null;
		public static Compound ReservedCompound059 = null;
		public static Compound ReservedCompound060 = null;
		public static Compound ReservedCompound061 = null;
		public static Compound ReservedCompound062 = null;
		public static Compound ReservedCompound063 = null;
		public static Compound ReservedCompound064 = null;
		public static Compound ReservedCompound065 = null;
		public static Compound ReservedCompound066 = null;
		public static Compound ReservedCompound067 = null;
		public static Compound ReservedCompound068 = null;
		public static Compound ReservedCompound069 = null;
		public static Compound ReservedCompound070 = null;
		public static Compound ReservedCompound071 = null;
		public static Compound ReservedCompound072 = null;
		public static Compound ReservedCompound073 = null;
		public static Compound ReservedCompound074 = null;
		public static Compound ReservedCompound075 = null;
		public static Compound ReservedCompound076 = null;
		public static Compound ReservedCompound077 = null;
		public static Compound ReservedCompound078 = null;
		public static Compound ReservedCompound079 = null;
		public static Compound ReservedCompound080 = null;
		public static Compound ReservedCompound081 = null;
		public static Compound ReservedCompound082 = null;
		public static Compound ReservedCompound083 = null;
		public static Compound ReservedCompound084 = null;
		public static Compound ReservedCompound085 = null;
		public static Compound ReservedCompound086 = null;
		public static Compound ReservedCompound087 = null;
		public static Compound ReservedCompound088 = null;
		/// <summary>
		/// The Compound fields hold no atoms at start; code that reads one has to handle the null
		/// it finds until a value has been stored.
		/// </summary>
		public static Compound ReservedCompound089 = null;
		public static Compound ReservedCompound090 = null;
		public static Compound ReservedCompound091 = null;
		public static Compound ReservedCompound092 = null;
		public static Compound ReservedCompound093 = null;
		public static Compound ReservedCompound094 = null;
		public static Compound ReservedCompound095 = null;
		public static Compound ReservedCompound096 = null;
		public static Compound ReservedCompound097 = null;
		public static Compound ReservedCompound098 = null;
		public static Compound ReservedCompound099 = null;
		public static Compound ReservedCompound100 = null;
		public static Compound ReservedCompound101 = null;
		public static Compound ReservedCompound102 = null;
		public static Compound ReservedCompound103 = null;
		public static Compound ReservedCompound104 = null;
		public static Compound ReservedCompound105 = null;
		public static Compound ReservedCompound106 = null;
		public static Compound ReservedCompound107 = null;
		public static Compound ReservedCompound108 = null;
		public static Compound ReservedCompound109 = null;
		public static Compound ReservedCompound110 = null;
		public static Compound ReservedCompound111 = null;
		public static Compound ReservedCompound112 = null;
		public static Compound ReservedCompound113 = null;
		public static Compound ReservedCompound114 = null;
		public static Compound ReservedCompound115 = null;
		public static Compound ReservedCompound116 = null;
		public static Compound ReservedCompound117 = null;
		public static Compound ReservedCompound118 = null;
		public static Compound ReservedCompound119 = null;
		public static Compound ReservedCompound120 = null;
		public static Compound ReservedCompound121 = null;
		public static Compound ReservedCompound122 = null;
		public static Compound ReservedCompound123 = null;
		public static Compound ReservedCompound124 = null;
		public static Compound ReservedCompound125 = null;
		public static Compound ReservedCompound126 = null;
		public static Compound ReservedCompound127 = null;
		public static Compound ReservedCompound128 = null;
		public static Compound ReservedCompound129 = null;
		public static Compound ReservedCompound130 = null;
		public static Compound ReservedCompound131 = null;
		public static Compound ReservedCompound132 = null;
		public static Compound ReservedCompound133 = null;
		public static Compound ReservedCompound134 = null;
		public static Compound ReservedCompound135 = null;
		public static Compound ReservedCompound136 = null;
		public static Compound ReservedCompound137 = null;
		public static Compound ReservedCompound138 = null;
		public static Compound ReservedCompound139 = null;
		public static Compound ReservedCompound140 = null;
		public static Compound ReservedCompound141 = null;
		public static Compound ReservedCompound142 = null;
		public static Compound ReservedCompound143 = null;
		public static Compound ReservedCompound144 = null;
		public static Compound ReservedCompound145 = null;
		public static Compound ReservedCompound146 = null;
		public static Compound ReservedCompound147 = null;
		public static Compound ReservedCompound148 = null;
		public static Compound ReservedCompound149 = null;
		public static Compound ReservedCompound150 = null;
		public static Compound ReservedCompound151 = null;
		public static Compound ReservedCompound152 = null;
		public static Compound ReservedCompound153 = null;
		public static Compound ReservedCompound154 = null;
		public static Compound ReservedCompound155 = null;
		public static Compound ReservedCompound156 = null;
		public static Compound ReservedCompound157 = null;
		public static Compound ReservedCompound158 = null;
		public static Compound ReservedCompound159 = null;
		public static Compound ReservedCompound160 = null;
		public static Compound ReservedCompound161 = null;
		public static Compound ReservedCompound162 = null;
		public static Compound ReservedCompound163 = null;
		public static Compound ReservedCompound164 = null;
		public static Compound ReservedCompound165 = null;
		public static Compound ReservedCompound166 = null;
		public static Compound ReservedCompound167 = null;
		public static Compound ReservedCompound168 = null;
		public static Compound ReservedCompound169 = null;
		public static Compound ReservedCompound170 = null;
		public static Compound ReservedCompound171 = null;
		public static Compound ReservedCompound172 = null;
		public static Compound ReservedCompound173 = null;
		public static Compound ReservedCompound174 = null;
		public static Compound ReservedCompound175 = null;
		public static Compound ReservedCompound176 = null;
		/// <summary>
		/// Last of the 177 Compound fields, 001 through 177, all declared null.
		/// </summary>
		public static Compound ReservedCompound177 = null;
		#endregion
	}
}
