using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_4_mtq
{
	/// <summary>
	/// The class marks itself Serializable but declares only static fields. Serialization stores
	/// instance state only, so a serialized instance carries no atoms or compounds, and
	/// deserializing one restores none of them. Every value here lives once per application domain,
	/// not per object.
	/// </summary>
	[Serializable()]
	public class ControlExtenderSymbols
	{
		/// <summary>
		/// The constructor does nothing, and creating an instance sets up nothing. The static atoms
		/// are built by the type initializer the first time the class is touched, whether or not an
		/// instance ever exists. All members are static, so code reads them through the class name.
		/// </summary>
		public ControlExtenderSymbols()
		{
		}
		/// <summary>
		/// Atom initialization for ~virtual._UserControlExtender_Intrinsic.Top
		/// </summary>
		public static StringAtom UserExtenderTopPath = new StringAtom("~virtual._UserControlExtender_Intrinsic.Top");
		/// <summary>
		/// Atom initialization for Container
		/// </summary>
		public static StringAtom ContainerMember = new StringAtom("Container");
		/// <summary>
		/// Atom initialization for ~virtual._UserControlExtender_Intrinsic.Container
		/// </summary>
		public static StringAtom UserExtenderContainerPath = new StringAtom("~virtual._UserControlExtender_Intrinsic.Container");
		/// <summary>
		/// Atom initialization for ~virtual._UserControlExtender_Intrinsic.Zorder
		/// </summary>
		public static StringAtom UserExtenderZOrderPath = new StringAtom("~virtual._UserControlExtender_Intrinsic.Zorder");
		/// <summary>
		/// Atom initialization for ~virtual._UserControlExtender_Intrinsic.Visible
		/// </summary>
		public static StringAtom UserExtenderVisiblePath = new StringAtom("~virtual._UserControlExtender_Intrinsic.Visible");
		/// <summary>
		/// Atom initialization for ~virtual._UserControlExtender_Intrinsic.SetFocus
		/// </summary>
		public static StringAtom UserExtenderSetFocusPath = new StringAtom("~virtual._UserControlExtender_Intrinsic.SetFocus");
		/// <summary>
		/// Atom initialization for ~virtual._UserControlExtender_Intrinsic.Parent
		/// </summary>
		public static StringAtom UserExtenderParentPath = new StringAtom("~virtual._UserControlExtender_Intrinsic.Parent");
		/// <summary>
		/// Atom initialization for ~virtual._UserControlExtender_Intrinsic.Left
		/// </summary>
		public static StringAtom UserExtenderLeftPath = new StringAtom("~virtual._UserControlExtender_Intrinsic.Left");
		/// <summary>
		/// Atom initialization for WhatsThisHelp
		/// </summary>
		public static StringAtom WhatsThisHelpMember = new StringAtom("WhatsThisHelp");
		/// <summary>
		/// Atom initialization for VBControlExtender WhatsThisHelp
		/// </summary>
		public static StringAtom ExtenderWhatsThisHelpLabel = new StringAtom("VBControlExtender WhatsThisHelp");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.WhatsThisHelp
		/// </summary>
		public static StringAtom ExtenderWhatsThisHelpQualifiedName = new StringAtom("vb.VBControlExtender.WhatsThisHelp");
		/// <summary>
		/// Atom initialization for ScaleTop
		/// </summary>
		public static StringAtom ScaleTopMember = new StringAtom("ScaleTop");
		/// <summary>
		/// Atom initialization for VBControlExtender ScaleTop
		/// </summary>
		public static StringAtom ExtenderScaleTopLabel = new StringAtom("VBControlExtender ScaleTop");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.ScaleTop
		/// </summary>
		public static StringAtom ExtenderScaleTopQualifiedName = new StringAtom("vb.VBControlExtender.ScaleTop");
		/// <summary>
		/// Atom initialization for ScaleLeft
		/// </summary>
		public static StringAtom ScaleLeftMember = new StringAtom("ScaleLeft");
		/// <summary>
		/// Atom initialization for VBControlExtender ScaleLeft
		/// </summary>
		public static StringAtom ExtenderScaleLeftLabel = new StringAtom("VBControlExtender ScaleLeft");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.ScaleLeft
		/// </summary>
		public static StringAtom ExtenderScaleLeftQualifiedName = new StringAtom("vb.VBControlExtender.ScaleLeft");
		/// <summary>
		/// Atom initialization for RightToLeft
		/// </summary>
		public static StringAtom RightToLeftMember = new StringAtom("RightToLeft");
		/// <summary>
		/// Atom initialization for VBControlExtender RightToLeft
		/// </summary>
		public static StringAtom ExtenderRightToLeftLabel = new StringAtom("VBControlExtender RightToLeft");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.RightToLeft
		/// </summary>
		public static StringAtom ExtenderRightToLeftQualifiedName = new StringAtom("vb.VBControlExtender.RightToLeft");
		/// <summary>
		/// Atom initialization for OLEDropMode
		/// </summary>
		public static StringAtom OleDropModeMember = new StringAtom("OLEDropMode");
		/// <summary>
		/// Atom initialization for VBControlExtender OLEDropMode
		/// </summary>
		public static StringAtom ExtenderOleDropModeLabel = new StringAtom("VBControlExtender OLEDropMode");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.OLEDropMode
		/// </summary>
		public static StringAtom ExtenderOleDropModeQualifiedName = new StringAtom("vb.VBControlExtender.OLEDropMode");
		/// <summary>
		/// Atom initialization for OLEDragMode
		/// </summary>
		public static StringAtom OleDragModeMember = new StringAtom("OLEDragMode");
		/// <summary>
		/// Atom initialization for VBControlExtender OLEDragMode
		/// </summary>
		public static StringAtom ExtenderOleDragModeLabel = new StringAtom("VBControlExtender OLEDragMode");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.OLEDragMode
		/// </summary>
		public static StringAtom ExtenderOleDragModeQualifiedName = new StringAtom("vb.VBControlExtender.OLEDragMode");
		/// <summary>
		/// Atom initialization for OLEDrag
		/// </summary>
		public static StringAtom OleDragMember = new StringAtom("OLEDrag");
		/// <summary>
		/// Atom initialization for VBControlExtender OLEDrag
		/// </summary>
		public static StringAtom ExtenderOleDragLabel = new StringAtom("VBControlExtender OLEDrag");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.OLEDrag
		/// </summary>
		public static StringAtom ExtenderOleDragQualifiedName = new StringAtom("vb.VBControlExtender.OLEDrag");
		/// <summary>
		/// Atom initialization for MouseIcon
		/// </summary>
		public static StringAtom MouseIconMember = new StringAtom("MouseIcon");
		/// <summary>
		/// Atom initialization for VBControlExtender MouseIcon
		/// </summary>
		public static StringAtom ExtenderMouseIconLabel = new StringAtom("VBControlExtender MouseIcon");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.MouseIcon
		/// </summary>
		public static StringAtom ExtenderMouseIconQualifiedName = new StringAtom("vb.VBControlExtender.MouseIcon");
		/// <summary>
		/// Atom initialization for LinkTimeout
		/// </summary>
		public static StringAtom LinkTimeoutMember = new StringAtom("LinkTimeout");
		/// <summary>
		/// Atom initialization for VBControlExtender LinkTimeout
		/// </summary>
		public static StringAtom ExtenderLinkTimeoutLabel = new StringAtom("VBControlExtender LinkTimeout");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.LinkTimeout
		/// </summary>
		public static StringAtom ExtenderLinkTimeoutQualifiedName = new StringAtom("vb.VBControlExtender.LinkTimeout");
		/// <summary>
		/// Atom initialization for LinkMode
		/// </summary>
		public static StringAtom LinkModeMember = new StringAtom("LinkMode");
		/// <summary>
		/// Atom initialization for VBControlExtender LinkMode
		/// </summary>
		public static StringAtom ExtenderLinkModeLabel = new StringAtom("VBControlExtender LinkMode");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.LinkMode
		/// </summary>
		public static StringAtom ExtenderLinkModeQualifiedName = new StringAtom("vb.VBControlExtender.LinkMode");
		/// <summary>
		/// Atom initialization for LinkItem
		/// </summary>
		public static StringAtom LinkItemMember = new StringAtom("LinkItem");
		/// <summary>
		/// Atom initialization for VBControlExtender LinkItem
		/// </summary>
		public static StringAtom ExtenderLinkItemLabel = new StringAtom("VBControlExtender LinkItem");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.LinkItem
		/// </summary>
		public static StringAtom ExtenderLinkItemQualifiedName = new StringAtom("vb.VBControlExtender.LinkItem");
		/// <summary>
		/// Atom initialization for hWnd
		/// </summary>
		public static StringAtom HWndMember = new StringAtom("hWnd");
		/// <summary>
		/// Atom initialization for Handle.ToInt32
		/// </summary>
		public static StringAtom HandleToInt32Member = new StringAtom("Handle.ToInt32");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.hWnd
		/// </summary>
		public static StringAtom ExtenderHWndQualifiedName = new StringAtom("vb.VBControlExtender.hWnd");
		/// <summary>
		/// Atom initialization for hDC
		/// </summary>
		public static StringAtom HDcMember = new StringAtom("hDC");
		/// <summary>
		/// Atom initialization for VBControlExtender hDC
		/// </summary>
		public static StringAtom ExtenderHDcLabel = new StringAtom("VBControlExtender hDC");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.hDC
		/// </summary>
		public static StringAtom ExtenderHDcQualifiedName = new StringAtom("vb.VBControlExtender.hDC");
		/// <summary>
		/// Atom initialization for HasDC
		/// </summary>
		public static StringAtom HasDcMember = new StringAtom("HasDC");
		/// <summary>
		/// Atom initialization for VBControlExtender HasDC
		/// </summary>
		public static StringAtom ExtenderHasDcLabel = new StringAtom("VBControlExtender HasDC");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.HasDC
		/// </summary>
		public static StringAtom ExtenderHasDcQualifiedName = new StringAtom("vb.VBControlExtender.HasDC");
		/// <summary>
		/// Atom initialization for FontTransparent
		/// </summary>
		public static StringAtom FontTransparentMember = new StringAtom("FontTransparent");
		/// <summary>
		/// Atom initialization for VBControlExtender FontTransparent
		/// </summary>
		public static StringAtom ExtenderFontTransparentLabel = new StringAtom("VBControlExtender FontTransparent");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.FontTransparent
		/// </summary>
		public static StringAtom ExtenderFontTransparentQualifiedName = new StringAtom("vb.VBControlExtender.FontTransparent");
		/// <summary>
		/// Atom initialization for FillStyle
		/// </summary>
		public static StringAtom FillStyleMember = new StringAtom("FillStyle");
		/// <summary>
		/// Atom initialization for VBControlExtender FillStyle
		/// </summary>
		public static StringAtom ExtenderFillStyleLabel = new StringAtom("VBControlExtender FillStyle");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.FillStyle
		/// </summary>
		public static StringAtom ExtenderFillStyleQualifiedName = new StringAtom("vb.VBControlExtender.FillStyle");
		/// <summary>
		/// Atom initialization for FillColor
		/// </summary>
		public static StringAtom FillColorMember = new StringAtom("FillColor");
		/// <summary>
		/// Atom initialization for VBControlExtender FillColor
		/// </summary>
		public static StringAtom ExtenderFillColorLabel = new StringAtom("VBControlExtender FillColor");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.FillColor
		/// </summary>
		public static StringAtom ExtenderFillColorQualifiedName = new StringAtom("vb.VBControlExtender.FillColor");
		/// <summary>
		/// Atom initialization for CurrentY
		/// </summary>
		public static StringAtom CurrentYMember = new StringAtom("CurrentY");
		/// <summary>
		/// Atom initialization for VBControlExtender CurrentY
		/// </summary>
		public static StringAtom ExtenderCurrentYLabel = new StringAtom("VBControlExtender CurrentY");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.CurrentY
		/// </summary>
		public static StringAtom ExtenderCurrentYQualifiedName = new StringAtom("vb.VBControlExtender.CurrentY");
		/// <summary>
		/// Atom initialization for CurrentX
		/// </summary>
		public static StringAtom CurrentXMember = new StringAtom("CurrentX");
		/// <summary>
		/// Atom initialization for VBControlExtender CurrentX
		/// </summary>
		public static StringAtom ExtenderCurrentXLabel = new StringAtom("VBControlExtender CurrentX");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.CurrentX
		/// </summary>
		public static StringAtom ExtenderCurrentXQualifiedName = new StringAtom("vb.VBControlExtender.CurrentX");
		/// <summary>
		/// Atom initialization for ClipControls
		/// </summary>
		public static StringAtom ClipControlsMember = new StringAtom("ClipControls");
		/// <summary>
		/// Atom initialization for VBControlExtender ClipControls
		/// </summary>
		public static StringAtom ExtenderClipControlsLabel = new StringAtom("VBControlExtender ClipControls");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.ClipControls
		/// </summary>
		public static StringAtom ExtenderClipControlsQualifiedName = new StringAtom("vb.VBControlExtender.ClipControls");
		/// <summary>
		/// Atom initialization for BackStyle
		/// </summary>
		public static StringAtom BackStyleMember = new StringAtom("BackStyle");
		/// <summary>
		/// Atom initialization for VBControlExtender BackStyle
		/// </summary>
		public static StringAtom ExtenderBackStyleLabel = new StringAtom("VBControlExtender BackStyle");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.BackStyle
		/// </summary>
		public static StringAtom ExtenderBackStyleQualifiedName = new StringAtom("vb.VBControlExtender.BackStyle");
		/// <summary>
		/// Atom initialization for AutoScaleBaseSize
		/// </summary>
		public static StringAtom AutoScaleBaseSizeMember = new StringAtom("AutoScaleBaseSize");
		/// <summary>
		/// Atom initialization for VBControlExtender AutoScaleBaseSize
		/// </summary>
		public static StringAtom ExtenderAutoScaleBaseSizeLabel = new StringAtom("VBControlExtender AutoScaleBaseSize");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.AutoScaleBaseSize
		/// </summary>
		public static StringAtom ExtenderAutoScaleBaseSizeQualifiedName = new StringAtom("vb.VBControlExtender.AutoScaleBaseSize");
		/// <summary>
		/// Atom initialization for AutoRedraw
		/// </summary>
		public static StringAtom AutoRedrawMember = new StringAtom("AutoRedraw");
		/// <summary>
		/// Atom initialization for VBControlExtender AutoRedraw
		/// </summary>
		public static StringAtom ExtenderAutoRedrawLabel = new StringAtom("VBControlExtender AutoRedraw");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.AutoRedraw
		/// </summary>
		public static StringAtom ExtenderAutoRedrawQualifiedName = new StringAtom("vb.VBControlExtender.AutoRedraw");
		/// <summary>
		/// Atom initialization for Microsoft.VisualBasic.Compatibility.VB6.Support.ZOrder
		/// </summary>
		public static StringAtom ZOrderSupportTypeName = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.ZOrder");
		/// <summary>
		/// Atom initialization for SendToBack
		/// </summary>
		public static StringAtom SendToBackMember = new StringAtom("SendToBack");
		/// <summary>
		/// Atom initialization for VBRUN.ZOrderConstants.vbSendToBack
		/// </summary>
		public static StringAtom SendToBackConstantName = new StringAtom("VBRUN.ZOrderConstants.vbSendToBack");
		/// <summary>
		/// Atom initialization for VBRUN.ZOrderConstants.vbBringToFront
		/// </summary>
		public static StringAtom BringToFrontConstantName = new StringAtom("VBRUN.ZOrderConstants.vbBringToFront");
		/// <summary>
		/// Atom initialization for BringToFront
		/// </summary>
		public static StringAtom BringToFrontMember = new StringAtom("BringToFront");
		/// <summary>
		/// Atom initialization for ZOrder
		/// </summary>
		public static StringAtom ZOrderMember = new StringAtom("ZOrder");
		/// <summary>
		/// Atom initialization for VBControlExtender ZOrder
		/// </summary>
		public static StringAtom ExtenderZOrderLabel = new StringAtom("VBControlExtender ZOrder");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.ZOrder
		/// </summary>
		public static StringAtom ExtenderZOrderQualifiedName = new StringAtom("vb.VBControlExtender.ZOrder");
		/// <summary>
		/// Atom initialization for Width
		/// </summary>
		public static StringAtom WidthMember = new StringAtom("Width");
		/// <summary>
		/// Atom initialization for VBControlExtender Width
		/// </summary>
		public static StringAtom ExtenderWidthLabel = new StringAtom("VBControlExtender Width");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Width
		/// </summary>
		public static StringAtom ExtenderWidthQualifiedName = new StringAtom("vb.VBControlExtender.Width");
		/// <summary>
		/// Atom initialization for WhatsThisHelpID
		/// </summary>
		public static StringAtom WhatsThisHelpIdMember = new StringAtom("WhatsThisHelpID");
		/// <summary>
		/// Atom initialization for VBControlExtender WhatsThisHelpID
		/// </summary>
		public static StringAtom ExtenderWhatsThisHelpIdLabel = new StringAtom("VBControlExtender WhatsThisHelpID");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.WhatsThisHelpID
		/// </summary>
		public static StringAtom ExtenderWhatsThisHelpIdQualifiedName = new StringAtom("vb.VBControlExtender.WhatsThisHelpID");
		/// <summary>
		/// Atom initialization for Visible
		/// </summary>
		public static StringAtom VisibleMember = new StringAtom("Visible");
		/// <summary>
		/// Atom initialization for VBControlExtender Visible
		/// </summary>
		public static StringAtom ExtenderVisibleLabel = new StringAtom("VBControlExtender Visible");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Visible
		/// </summary>
		public static StringAtom ExtenderVisibleQualifiedName = new StringAtom("vb.VBControlExtender.Visible");
		/// <summary>
		/// Atom initialization for VBControlExtender Tag
		/// </summary>
		public static StringAtom ExtenderTagLabel = new StringAtom("VBControlExtender Tag");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Tag
		/// </summary>
		public static StringAtom ExtenderTagQualifiedName = new StringAtom("vb.VBControlExtender.Tag");
		/// <summary>
		/// Atom initialization for Top
		/// </summary>
		public static StringAtom TopMember = new StringAtom("Top");
		/// <summary>
		/// Atom initialization for VBControlExtender Top
		/// </summary>
		public static StringAtom ExtenderTopLabel = new StringAtom("VBControlExtender Top");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Top
		/// </summary>
		public static StringAtom ExtenderTopQualifiedName = new StringAtom("vb.VBControlExtender.Top");
		/// <summary>
		/// Atom initialization for TabStop
		/// </summary>
		public static StringAtom TabStopMember = new StringAtom("TabStop");
		/// <summary>
		/// Atom initialization for VBControlExtender TabStop
		/// </summary>
		public static StringAtom ExtenderTabStopLabel = new StringAtom("VBControlExtender TabStop");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.TabStop
		/// </summary>
		public static StringAtom ExtenderTabStopQualifiedName = new StringAtom("vb.VBControlExtender.TabStop");
		/// <summary>
		/// Atom initialization for TabIndex
		/// </summary>
		public static StringAtom TabIndexMember = new StringAtom("TabIndex");
		/// <summary>
		/// Atom initialization for VBControlExtender TabIndex
		/// </summary>
		public static StringAtom ExtenderTabIndexLabel = new StringAtom("VBControlExtender TabIndex");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.TabIndex
		/// </summary>
		public static StringAtom ExtenderTabIndexQualifiedName = new StringAtom("vb.VBControlExtender.TabIndex");
		/// <summary>
		/// Atom initialization for ShowWhatsThis
		/// </summary>
		public static StringAtom ShowWhatsThisMember = new StringAtom("ShowWhatsThis");
		/// <summary>
		/// Atom initialization for VBControlExtender ShowWhatsThis
		/// </summary>
		public static StringAtom ExtenderShowWhatsThisLabel = new StringAtom("VBControlExtender ShowWhatsThis");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.ShowWhatsThis
		/// </summary>
		public static StringAtom ExtenderShowWhatsThisQualifiedName = new StringAtom("vb.VBControlExtender.ShowWhatsThis");
		/// <summary>
		/// Atom initialization for Picture
		/// </summary>
		public static StringAtom PictureMember = new StringAtom("Picture");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Picture
		/// </summary>
		public static StringAtom ExtenderPictureQualifiedName = new StringAtom("vb.VBControlExtender.Picture");
		/// <summary>
		/// Atom initialization for Alignment
		/// </summary>
		public static StringAtom AlignmentMember = new StringAtom("Alignment");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Alignment
		/// </summary>
		public static StringAtom ExtenderAlignmentQualifiedName = new StringAtom("vb.VBControlExtender.Alignment");
		/// <summary>
		/// Atom initialization for OLE_COLOR
		/// </summary>
		public static StringAtom OleColorTypeName = new StringAtom("OLE_COLOR");
		/// <summary>
		/// Atom initialization for ForeColor
		/// </summary>
		public static StringAtom ForeColorMember = new StringAtom("ForeColor");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.ForeColor
		/// </summary>
		public static StringAtom ExtenderForeColorQualifiedName = new StringAtom("vb.VBControlExtender.ForeColor");
		/// <summary>
		/// Atom initialization for Caption
		/// </summary>
		public static StringAtom CaptionMember = new StringAtom("Caption");
		/// <summary>
		/// Atom initialization for HeaderText
		/// </summary>
		public static StringAtom HeaderTextMember = new StringAtom("HeaderText");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Caption
		/// </summary>
		public static StringAtom ExtenderCaptionQualifiedName = new StringAtom("vb.VBControlExtender.Caption");
		/// <summary>
		/// Atom initialization for Focus
		/// </summary>
		public static StringAtom FocusMember = new StringAtom("Focus");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.SetFocus
		/// </summary>
		public static StringAtom ExtenderSetFocusQualifiedName = new StringAtom("vb.VBControlExtender.SetFocus");
		/// <summary>
		/// Atom initialization for Refresh
		/// </summary>
		public static StringAtom RefreshMember = new StringAtom("Refresh");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Refresh
		/// </summary>
		public static StringAtom ExtenderRefreshQualifiedName = new StringAtom("vb.VBControlExtender.Refresh");
		/// <summary>
		/// Atom initialization for ObjectEvent
		/// </summary>
		public static StringAtom ObjectEventMember = new StringAtom("ObjectEvent");
		/// <summary>
		/// Atom initialization for VBControlExtender ObjectEvent
		/// </summary>
		public static StringAtom ExtenderObjectEventLabel = new StringAtom("VBControlExtender ObjectEvent");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.ObjectEvent
		/// </summary>
		public static StringAtom ExtenderObjectEventQualifiedName = new StringAtom("vb.VBControlExtender.ObjectEvent");
		/// <summary>
		/// Atom initialization for VBControlExtender Object
		/// </summary>
		public static StringAtom ExtenderObjectLabel = new StringAtom("VBControlExtender Object");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.object
		/// </summary>
		public static StringAtom ExtenderObjectQualifiedName = new StringAtom("vb.VBControlExtender.object");
		/// <summary>
		/// Atom initialization for FindForm
		/// </summary>
		public static StringAtom FindFormMember = new StringAtom("FindForm");
		/// <summary>
		/// Atom initialization for Control
		/// </summary>
		public static StringAtom ControlMember = new StringAtom("Control");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Parent
		/// </summary>
		public static StringAtom ExtenderParentQualifiedName = new StringAtom("vb.VBControlExtender.Parent");
		/// <summary>
		/// Atom initialization for Name
		/// </summary>
		public static StringAtom NameMember = new StringAtom("Name");
		/// <summary>
		/// Atom initialization for VBControlExtender Name
		/// </summary>
		public static StringAtom ExtenderNameLabel = new StringAtom("VBControlExtender Name");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Name
		/// </summary>
		public static StringAtom ExtenderNameQualifiedName = new StringAtom("vb.VBControlExtender.Name");
		/// <summary>
		/// Atom initialization for Image
		/// </summary>
		public static StringAtom ImageMember = new StringAtom("Image");
		/// <summary>
		/// Atom initialization for VBControlExtender Image
		/// </summary>
		public static StringAtom ExtenderImageLabel = new StringAtom("VBControlExtender Image");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Image
		/// </summary>
		public static StringAtom ExtenderImageQualifiedName = new StringAtom("vb.VBControlExtender.Image");
		/// <summary>
		/// Atom initialization for Left
		/// </summary>
		public static StringAtom LeftMember = new StringAtom("Left");
		/// <summary>
		/// Atom initialization for VBControlExtender Left
		/// </summary>
		public static StringAtom ExtenderLeftLabel = new StringAtom("VBControlExtender Left");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Left
		/// </summary>
		public static StringAtom ExtenderLeftQualifiedName = new StringAtom("vb.VBControlExtender.Left");
		/// <summary>
		/// Atom initialization for Index
		/// </summary>
		public static StringAtom IndexMember = new StringAtom("Index");
		/// <summary>
		/// Atom initialization for VBControlExtender Index
		/// </summary>
		public static StringAtom ExtenderIndexLabel = new StringAtom("VBControlExtender Index");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Index
		/// </summary>
		public static StringAtom ExtenderIndexQualifiedName = new StringAtom("vb.VBControlExtender.Index");
		/// <summary>
		/// Atom initialization for UpgradeSupport.helpSupport.SetHelpContextId
		/// </summary>
		public static StringAtom SetHelpContextIdPath = new StringAtom("UpgradeSupport.helpSupport.SetHelpContextId");
		/// <summary>
		/// Atom initialization for UpgradeSupport.helpSupport.GetHelpContextId
		/// </summary>
		public static StringAtom GetHelpContextIdPath = new StringAtom("UpgradeSupport.helpSupport.GetHelpContextId");
		/// <summary>
		/// Atom initialization for HelpContextID
		/// </summary>
		public static StringAtom HelpContextIdMember = new StringAtom("HelpContextID");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.HelpContextID
		/// </summary>
		public static StringAtom ExtenderHelpContextIdQualifiedName = new StringAtom("vb.VBControlExtender.HelpContextID");
		/// <summary>
		/// Atom initialization for Height
		/// </summary>
		public static StringAtom HeightMember = new StringAtom("Height");
		/// <summary>
		/// Atom initialization for VBControlExtender Height
		/// </summary>
		public static StringAtom ExtenderHeightLabel = new StringAtom("VBControlExtender Height");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Height
		/// </summary>
		public static StringAtom ExtenderHeightQualifiedName = new StringAtom("vb.VBControlExtender.Height");
		/// <summary>
		/// Atom initialization for Enabled
		/// </summary>
		public static StringAtom EnabledMember = new StringAtom("Enabled");
		/// <summary>
		/// Atom initialization for VBControlExtender Enabled
		/// </summary>
		public static StringAtom ExtenderEnabledLabel = new StringAtom("VBControlExtender Enabled");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Enabled
		/// </summary>
		public static StringAtom ExtenderEnabledQualifiedName = new StringAtom("vb.VBControlExtender.Enabled");
		/// <summary>
		/// Atom initialization for DragIcon
		/// </summary>
		public static StringAtom DragIconMember = new StringAtom("DragIcon");
		/// <summary>
		/// Atom initialization for VBControlExtender DragIcon
		/// </summary>
		public static StringAtom ExtenderDragIconLabel = new StringAtom("VBControlExtender DragIcon");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.DragIcon
		/// </summary>
		public static StringAtom ExtenderDragIconQualifiedName = new StringAtom("vb.VBControlExtender.DragIcon");
		/// <summary>
		/// Atom initialization for Default
		/// </summary>
		public static StringAtom DefaultMember = new StringAtom("Default");
		/// <summary>
		/// Atom initialization for VBControlExtender Default
		/// </summary>
		public static StringAtom ExtenderDefaultLabel = new StringAtom("VBControlExtender Default");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Default
		/// </summary>
		public static StringAtom ExtenderDefaultQualifiedName = new StringAtom("vb.VBControlExtender.Default");
		/// <summary>
		/// Atom initialization for DataSource
		/// </summary>
		public static StringAtom DataSourceMember = new StringAtom("DataSource");
		/// <summary>
		/// Atom initialization for VBControlExtender DataSource
		/// </summary>
		public static StringAtom ExtenderDataSourceLabel = new StringAtom("VBControlExtender DataSource");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.DataSource
		/// </summary>
		public static StringAtom ExtenderDataSourceQualifiedName = new StringAtom("vb.VBControlExtender.DataSource");
		/// <summary>
		/// Atom initialization for DataMember
		/// </summary>
		public static StringAtom DataMemberMember = new StringAtom("DataMember");
		/// <summary>
		/// Atom initialization for VBControlExtender DataMember
		/// </summary>
		public static StringAtom ExtenderDataMemberLabel = new StringAtom("VBControlExtender DataMember");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.DataMember
		/// </summary>
		public static StringAtom ExtenderDataMemberQualifiedName = new StringAtom("vb.VBControlExtender.DataMember");
		/// <summary>
		/// Atom initialization for DataFormat
		/// </summary>
		public static StringAtom DataFormatMember = new StringAtom("DataFormat");
		/// <summary>
		/// Atom initialization for VBControlExtender DataFormat
		/// </summary>
		public static StringAtom ExtenderDataFormatLabel = new StringAtom("VBControlExtender DataFormat");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.DataFormat
		/// </summary>
		public static StringAtom ExtenderDataFormatQualifiedName = new StringAtom("vb.VBControlExtender.DataFormat");
		/// <summary>
		/// Atom initialization for DataField
		/// </summary>
		public static StringAtom DataFieldMember = new StringAtom("DataField");
		/// <summary>
		/// Atom initialization for VBControlExtender DataField
		/// </summary>
		public static StringAtom ExtenderDataFieldLabel = new StringAtom("VBControlExtender DataField");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.DataField
		/// </summary>
		public static StringAtom ExtenderDataFieldQualifiedName = new StringAtom("vb.VBControlExtender.DataField");
		/// <summary>
		/// Atom initialization for DataChanged
		/// </summary>
		public static StringAtom DataChangedMember = new StringAtom("DataChanged");
		/// <summary>
		/// Atom initialization for VBControlExtender DataChanged
		/// </summary>
		public static StringAtom ExtenderDataChangedLabel = new StringAtom("VBControlExtender DataChanged");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.DataChanged
		/// </summary>
		public static StringAtom ExtenderDataChangedQualifiedName = new StringAtom("vb.VBControlExtender.DataChanged");
		/// <summary>
		/// Atom initialization for DataBindings
		/// </summary>
		public static StringAtom DataBindingsMember = new StringAtom("DataBindings");
		/// <summary>
		/// Atom initialization for VBControlExtender DataBindings
		/// </summary>
		public static StringAtom ExtenderDataBindingsLabel = new StringAtom("VBControlExtender DataBindings");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.DataBindings
		/// </summary>
		public static StringAtom ExtenderDataBindingsQualifiedName = new StringAtom("vb.VBControlExtender.DataBindings");
		/// <summary>
		/// Atom initialization for Parent
		/// </summary>
		public static StringAtom ParentMember = new StringAtom("Parent");
		/// <summary>
		/// Atom initialization for VBControlExtender Container
		/// </summary>
		public static StringAtom ExtenderContainerLabel = new StringAtom("VBControlExtender Container");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Container
		/// </summary>
		public static StringAtom ExtenderContainerQualifiedName = new StringAtom("vb.VBControlExtender.Container");
		/// <summary>
		/// Atom initialization for CausesValidation
		/// </summary>
		public static StringAtom CausesValidationMember = new StringAtom("CausesValidation");
		/// <summary>
		/// Atom initialization for VBControlExtender CausesValidation
		/// </summary>
		public static StringAtom ExtenderCausesValidationLabel = new StringAtom("VBControlExtender CausesValidation");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.CausesValidation
		/// </summary>
		public static StringAtom ExtenderCausesValidationQualifiedName = new StringAtom("vb.VBControlExtender.CausesValidation");
		/// <summary>
		/// Atom initialization for Cancel
		/// </summary>
		public static StringAtom CancelMember = new StringAtom("Cancel");
		/// <summary>
		/// Atom initialization for VBControlExtender Cancel
		/// </summary>
		public static StringAtom ExtenderCancelLabel = new StringAtom("VBControlExtender Cancel");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Cancel
		/// </summary>
		public static StringAtom ExtenderCancelQualifiedName = new StringAtom("vb.VBControlExtender.Cancel");
		/// <summary>
		/// Atom initialization for VBRUN
		/// </summary>
		public static StringAtom VbRunNamespace = new StringAtom("VBRUN");
		/// <summary>
		/// Atom initialization for MousePointerConstants
		/// </summary>
		public static StringAtom MousePointerConstantsName = new StringAtom("MousePointerConstants");
		/// <summary>
		/// Atom initialization for 0
		/// </summary>
		public static IntegerAtom MousePointerDefaultValue = new IntegerAtom(0L);
		/// <summary>
		/// Atom initialization for MousePointer
		/// </summary>
		public static StringAtom MousePointerMember = new StringAtom("MousePointer");
		/// <summary>
		/// Atom initialization for VBControlExtender MousePointer
		/// </summary>
		public static StringAtom ExtenderMousePointerLabel = new StringAtom("VBControlExtender MousePointer");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.MousePointer
		/// </summary>
		public static StringAtom ExtenderMousePointerQualifiedName = new StringAtom("vb.VBControlExtender.MousePointer");
		/// <summary>
		/// Atom initialization for BorderStyle
		/// </summary>
		public static StringAtom BorderStyleMember = new StringAtom("BorderStyle");
		/// <summary>
		/// Atom initialization for VBControlExtender BorderStyle
		/// </summary>
		public static StringAtom ExtenderBorderStyleLabel = new StringAtom("VBControlExtender BorderStyle");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.BorderStyle
		/// </summary>
		public static StringAtom ExtenderBorderStyleQualifiedName = new StringAtom("vb.VBControlExtender.BorderStyle");
		/// <summary>
		/// Atom initialization for Appearance
		/// </summary>
		public static StringAtom AppearanceMember = new StringAtom("Appearance");
		/// <summary>
		/// Atom initialization for VBControlExtender Appearance
		/// </summary>
		public static StringAtom ExtenderAppearanceLabel = new StringAtom("VBControlExtender Appearance");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Appearance
		/// </summary>
		public static StringAtom ExtenderAppearanceQualifiedName = new StringAtom("vb.VBControlExtender.Appearance");
		/// <summary>
		/// Atom initialization for Dock
		/// </summary>
		public static StringAtom DockMember = new StringAtom("Dock");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Align
		/// </summary>
		public static StringAtom ExtenderAlignQualifiedName = new StringAtom("vb.VBControlExtender.Align");
		/// <summary>
		/// Atom initialization for vb.VBControlExtender.Remove
		/// </summary>
		public static StringAtom ExtenderRemoveQualifiedName = new StringAtom("vb.VBControlExtender.Remove");
		/// <summary>
		/// Atom initialization for 1
		/// </summary>
		public static IntegerAtom RemoveAtIndexOneValue = new IntegerAtom(1L);
		/// <summary>
		/// Atom initialization for RemoveAt
		/// </summary>
		public static StringAtom RemoveAtMember = new StringAtom("RemoveAt");
		/// <summary>
		/// Atom initialization for ~virtual._VbControlExtender_Intrinsic.Remove
		/// </summary>
		public static StringAtom VbExtenderRemovePath = new StringAtom("~virtual._VbControlExtender_Intrinsic.Remove");
		/// <summary>
		/// Atom initialization for 
		/// </summary>
		public static StringAtom EmptyTextAtom = new StringAtom("");
		/// <summary>
		/// From here on, every Compound field starts as null. Writing "= null" matches the default
		/// a static reference field gets anyway, so removing it changes nothing. No line in this
		/// class ever gives these fields a value. Any reader must expect null until some other code
		/// stores a compound, and must check for it before dereferencing.
		/// </summary>
		public static Compound SeedCompound = null;
		/// <summary>
		/// This and the compound fields below are public, static and writable. Whatever one caller
		/// stores is seen by every later reader in the same application domain, and a later store
		/// silently replaces an earlier one. No lock or ordering is applied here, so code that
		/// assigns them from several threads must arrange its own ordering.
		/// </summary>
		public static Compound WhatsThisHelpCompound = null;
		/// <summary>
		/// The ScaleTop and ScaleLeft compounds share the same null start. Because the fields are
		/// independent, filling one implies nothing about whether the other has been filled.
		/// </summary>
		public static Compound ScaleTopCompound = null;
		public static Compound ScaleLeftCompound = null;
		public static Compound RightToLeftCompound = null;
		public static Compound OleDropModeCompound = null;
		public static Compound OleDragModeCompound = null;
		public static Compound OleDragCompound = null;
		public static Compound MouseIconCompound = null;
		public static Compound LinkTimeoutCompound = null;
		public static Compound LinkModeCompound = null;
		public static Compound LinkItemCompound = null;
		/// <summary>
		/// HWndCompound sits beside the hWnd atoms. Its atom group pairs the member name with
		/// "Handle.ToInt32" instead of a "VBControlExtender hWnd" label. That difference is in the
		/// atoms only; this field is a plain null reference like the rest.
		/// </summary>
		public static Compound HWndCompound = null;
		public static Compound HDcCompound = null;
		public static Compound HasDcCompound = null;
		public static Compound FontTransparentCompound = null;
		public static Compound FillStyleCompound = null;
		public static Compound FillColorCompound = null;
		public static Compound CurrentYCompound = null;
		public static Compound CurrentXCompound = null;
		public static Compound ClipControlsCompound = null;
		public static Compound BackStyleCompound = null;
		public static Compound AutoScaleBaseSizeCompound = null;
		public static Compound AutoRedrawCompound = null;
		/// <summary>
		/// Four z-order fields follow one another here: ZOrderSupportCompound, ZOrderCompound,
		/// SendToBackCompound and BringToFrontCompound. ZOrderMemberCompound comes later, on its
		/// own line. They are distinct fields, so storing into one never fills another. Code that
		/// expects them to agree must assign each one itself.
		/// </summary>
		public static Compound ZOrderSupportCompound = null;
		public static Compound ZOrderCompound = null;
		public static Compound SendToBackCompound = null;
		public static Compound BringToFrontCompound = null;
		public static Compound ZOrderMemberCompound = null;
		public static Compound WidthCompound = null;
		public static Compound WhatsThisHelpIdCompound = null;
		public static Compound VisibleCompound = null;
		/// <summary>
		/// TagCompound has no matching bare "Tag" member atom above, only a label and a qualified
		/// name. Nothing here ties the field to those atoms; any link is made by whatever code
		/// assigns it.
		/// </summary>
		public static Compound TagCompound = null;
		public static Compound TopCompound = null;
		public static Compound TabStopCompound = null;
		public static Compound TabIndexCompound = null;
		public static Compound ShowWhatsThisCompound = null;
		public static Compound PictureCompound = null;
		public static Compound AlignmentCompound = null;
		/// <summary>
		/// OleColorCompound is named for the OLE_COLOR type-name atom, not for an extender member.
		/// Like every other field here, it holds null until assigned.
		/// </summary>
		public static Compound OleColorCompound = null;
		public static Compound ForeColorCompound = null;
		public static Compound CaptionCompound = null;
		/// <summary>
		/// FocusCompound has a bare "Focus" member atom and a qualified "SetFocus" name, but no
		/// label atom. Its null state is the same as the others.
		/// </summary>
		public static Compound FocusCompound = null;
		public static Compound RefreshCompound = null;
		public static Compound ObjectEventCompound = null;
		/// <summary>
		/// ObjectCompound and ObjectEventCompound are separate fields. The qualified-name atom for
		/// Object uses a lowercase "object", while its label uses "Object". The atoms keep that
		/// casing exactly as written, so any comparison against them depends on how the caller
		/// compares strings.
		/// </summary>
		public static Compound ObjectCompound = null;
		public static Compound FindFormCompound = null;
		public static Compound ControlCompound = null;
		public static Compound NameCompound = null;
		public static Compound ImageCompound = null;
		public static Compound LeftCompound = null;
		public static Compound IndexCompound = null;
		/// <summary>
		/// HelpContextIdCompound sits beside the SetHelpContextId and GetHelpContextId path atoms.
		/// Those atoms are only strings; this field does not hold or call them.
		/// </summary>
		public static Compound HelpContextIdCompound = null;
		public static Compound HeightCompound = null;
		public static Compound EnabledCompound = null;
		public static Compound DragIconCompound = null;
		public static Compound DefaultCompound = null;
		public static Compound DataSourceCompound = null;
		public static Compound DataMemberCompound = null;
		public static Compound DataFormatCompound = null;
		public static Compound DataFieldCompound = null;
		public static Compound DataChangedCompound = null;
		public static Compound DataBindingsCompound = null;
		/// <summary>
		/// ParentCompound follows the data-binding fields. There is no separate Container compound,
		/// though Container atoms exist above. Adding one would mean a new field; no existing field
		/// covers it.
		/// </summary>
		public static Compound ParentCompound = null;
		public static Compound CausesValidationCompound = null;
		public static Compound CancelCompound = null;
		/// <summary>
		/// MousePointerCompound sits beside an integer atom holding 0 and the VBRUN and
		/// MousePointerConstants name atoms. The compound starts as null whatever those values are.
		/// </summary>
		public static Compound MousePointerCompound = null;
		public static Compound BorderStyleCompound = null;
		public static Compound AppearanceCompound = null;
		/// <summary>
		/// DockCompound is named for the "Dock" member atom. The qualified-name atom in that group
		/// is "vb.VBControlExtender.Align", so the field name and the extender member name differ.
		/// </summary>
		public static Compound DockCompound = null;
		/// <summary>
		/// RemoveCompound and RemoveAtCompound are separate fields. The integer atom holding 1 and
		/// the "RemoveAt" member atom are plain values defined above, and neither field refers to
		/// them until some caller stores a compound.
		/// </summary>
		public static Compound RemoveCompound = null;
		/// <summary>
		/// This is the last compound field. When adding a member, declare its atoms above and its
		/// compound field here, starting as null like the rest. Callers already have to cope with
		/// null in every one of these fields.
		/// </summary>
		public static Compound RemoveAtCompound = null;
	}
}
