/*
 * Holds shared atoms as public static fields. Most are string atoms that pair a short member name,
 * such as "Top", with a "vb.UserControl." form of it, such as "vb.UserControl.Top". There are also
 * two integer atoms and twenty-eight compound slots. All values are created once, in declaration
 * order, when the type is first initialized, so every reader gets the same instances instead of
 * building new atoms. The class has no methods and no instance state.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_7_mtq
{
	[Serializable]
	public partial class CachedConstants
	{
		public static StringAtom SupportZOrder = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.ZOrder");
		public static StringAtom SendToBack = new StringAtom("SendToBack");
		public static StringAtom VbSendToBack = new StringAtom("VBRUN.ZOrderConstants.vbSendToBack");
		/// <summary>
		/// The literals are 1L and 0L, so One and Zero are built from Int64 values, not int.
		/// </summary>
		public static IntegerAtom One = new IntegerAtom(1L);
		public static StringAtom VbBringToFront = new StringAtom("VBRUN.ZOrderConstants.vbBringToFront");
		public static IntegerAtom Zero = new IntegerAtom(0L);
		public static StringAtom BringToFront = new StringAtom("BringToFront");
		public static StringAtom ZOrder = new StringAtom("ZOrder");
		/// <summary>
		/// The pairs below are tied only by sitting next to each other. Nothing in the code links a
		/// short name to its qualified form.
		/// </summary>
		public static StringAtom UserControlZOrder = new StringAtom("vb.UserControl.ZOrder");
		public static StringAtom WhatsThisHelpID = new StringAtom("WhatsThisHelpID");
		public static StringAtom UserControlWhatsThisHelpID = new StringAtom("vb.UserControl.WhatsThisHelpID");
		public static StringAtom Visible = new StringAtom("Visible");
		public static StringAtom UserControlVisible = new StringAtom("vb.UserControl.Visible");
		public static StringAtom Top = new StringAtom("Top");
		public static StringAtom UserControlTop = new StringAtom("vb.UserControl.Top");
		/// <summary>
		/// These two atoms and TooltipTextLowercase differ from ToolTipMainSetToolTip,
		/// ToolTipMainGetToolTip and ToolTipText only in the case of one letter. Each spelling is a
		/// separate atom, so a case-sensitive comparison matches only one of each pair.
		/// </summary>
		public static StringAtom ToolTipMainSetTooltipLowercase = new StringAtom("ToolTipMain.SetTooltip");
		public static StringAtom ToolTipMainGetTooltipLowercase = new StringAtom("ToolTipMain.GetTooltip");
		public static StringAtom TooltipTextLowercase = new StringAtom("TooltipText");
		public static StringAtom ToolTipMainSetToolTip = new StringAtom("ToolTipMain.SetToolTip");
		public static StringAtom ToolTipMainGetToolTip = new StringAtom("ToolTipMain.GetToolTip");
		public static StringAtom ToolTipText = new StringAtom("ToolTipText");
		/// <summary>
		/// "vb.Form" is the only "vb." name here that is not under UserControl.
		/// </summary>
		public static StringAtom VbForm = new StringAtom("vb.Form");
		public static StringAtom UserControlToolTipText = new StringAtom("vb.UserControl.ToolTipText");
		public static StringAtom UserControlTag = new StringAtom("vb.UserControl.Tag");
		public static StringAtom TabStop = new StringAtom("TabStop");
		public static StringAtom UserControlTabStop = new StringAtom("vb.UserControl.TabStop");
		public static StringAtom TabIndex = new StringAtom("TabIndex");
		public static StringAtom UserControlTabIndex = new StringAtom("vb.UserControl.TabIndex");
		public static StringAtom ShowWhatsThis = new StringAtom("ShowWhatsThis");
		public static StringAtom UserControlShowWhatsThis = new StringAtom("vb.UserControl.ShowWhatsThis");
		/// <summary>
		/// The short and qualified names do not always match. Focus pairs with
		/// "vb.UserControl.SetFocus", and Dock, further down, pairs with "vb.UserControl.Align".
		/// </summary>
		public static StringAtom Focus = new StringAtom("Focus");
		public static StringAtom UserControlSetFocus = new StringAtom("vb.UserControl.SetFocus");
		public static StringAtom FindForm = new StringAtom("FindForm");
		public static StringAtom Control = new StringAtom("Control");
		public static StringAtom UserControlParent = new StringAtom("vb.UserControl.Parent");
		/// <summary>
		/// The field name differs from its text. This atom holds "Object", while UserControlObject
		/// ends in lower-case "object".
		/// </summary>
		public static StringAtom ObjectType = new StringAtom("Object");
		public static StringAtom UserControlObject = new StringAtom("vb.UserControl.object");
		public static StringAtom Name = new StringAtom("Name");
		public static StringAtom UserControlName = new StringAtom("vb.UserControl.Name");
		public static StringAtom Menu = new StringAtom("Menu");
		public static StringAtom UserControlMenu = new StringAtom("vb.UserControl.Menu");
		public static StringAtom Left = new StringAtom("Left");
		public static StringAtom UserControlLeft = new StringAtom("vb.UserControl.Left");
		public static StringAtom Index = new StringAtom("Index");
		public static StringAtom UserControlIndex = new StringAtom("vb.UserControl.Index");
		/// <summary>
		/// The set and get accessor names come before HelpContextID, in the same way the
		/// ToolTipMain accessors come before ToolTipText.
		/// </summary>
		public static StringAtom HelpSupportSetHelpContextId = new StringAtom("UpgradeSupport.helpSupport.SetHelpContextId");
		public static StringAtom HelpSupportGetHelpContextId = new StringAtom("UpgradeSupport.helpSupport.GetHelpContextId");
		public static StringAtom HelpContextID = new StringAtom("HelpContextID");
		public static StringAtom UserControlHelpContextID = new StringAtom("vb.UserControl.HelpContextID");
		public static StringAtom DragIcon = new StringAtom("DragIcon");
		public static StringAtom UserControlDragIcon = new StringAtom("vb.UserControl.DragIcon");
		/// <summary>
		/// Parent stands apart from UserControlParent, which follows FindForm and Control instead.
		/// </summary>
		public static StringAtom Parent = new StringAtom("Parent");
		public static StringAtom Container = new StringAtom("Container");
		public static StringAtom UserControlContainer = new StringAtom("vb.UserControl.Container");
		public static StringAtom CausesValidation = new StringAtom("CausesValidation");
		public static StringAtom UserControlCausesValidation = new StringAtom("vb.UserControl.CausesValidation");
		public static StringAtom Dock = new StringAtom("Dock");
		public static StringAtom UserControlAlign = new StringAtom("vb.UserControl.Align");
		public static StringAtom EmptyString = new StringAtom("");
		/// <summary>
		/// Every compound slot starts as null and nothing here assigns one. A reader must therefore
		/// allow for null until some code stores a compound. Because the fields are not readonly,
		/// any assignment changes the value for every user.
		/// </summary>
		public static Compound CachedCompound1 = null;
		public static Compound CachedCompound2 = null;
		public static Compound CachedCompound3 = null;
		public static Compound CachedCompound4 = null;
		public static Compound CachedCompound5 = null;
		public static Compound CachedCompound6 = null;
		public static Compound CachedCompound7 = null;
		public static Compound CachedCompound8 = null;
		public static Compound CachedCompound9 = null;
		public static Compound CachedCompound10 = null;
		public static Compound CachedCompound11 = null;
		public static Compound CachedCompound12 = null;
		public static Compound CachedCompound13 = null;
		public static Compound CachedCompound14 = null;
		public static Compound CachedCompound15 = null;
		public static Compound CachedCompound16 = null;
		public static Compound CachedCompound17 = null;
		public static Compound CachedCompound18 = null;
		public static Compound CachedCompound19 = null;
		public static Compound CachedCompound20 = null;
		public static Compound CachedCompound21 = null;
		public static Compound CachedCompound22 = null;
		public static Compound CachedCompound23 = null;
		public static Compound CachedCompound24 = null;
		public static Compound CachedCompound25 = null;
		public static Compound CachedCompound26 = null;
		public static Compound CachedCompound27 = null;
		/// <summary>
		/// The slots are separate numbered fields, not an array, so adding one means declaring
		/// another field.
		/// </summary>
		public static Compound CachedCompound28 = null;
	}
}
