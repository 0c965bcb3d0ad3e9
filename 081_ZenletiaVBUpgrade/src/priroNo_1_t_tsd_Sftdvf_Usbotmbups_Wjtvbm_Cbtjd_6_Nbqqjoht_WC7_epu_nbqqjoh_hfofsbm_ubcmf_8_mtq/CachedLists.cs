/*
 * Holds a fixed table of shared atoms and empty slots as public static fields of one partial
 * class, for other code to read by field name. There are 261 StringAtom and 3 IntegerAtom fields,
 * and each is built once from a literal when the type is initialized. The literals pair qualified
 * names such as vb.UserControl.Width with short member names, .NET type names and helper names.
 * The other 119 fields are Compound slots that start null and get values only when some code
 * assigns them. No field initializer reads another field, so the order of the declarations has no
 * effect on the values.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
	[Serializable()]
	public partial class CachedLists
	{
		/// <summary>
		/// Every field is static, so an instance carries no state: constructing one neither creates
		/// fresh atoms nor resets the shared ones. With no static constructor declared, the
		/// initializers below are only guaranteed to have run before the first static field is
		/// read. The class is marked Serializable but has no instance fields, so serializing an
		/// instance writes no atoms or Compound values, and deserializing one restores none of
		/// them.
		/// </summary>
		public CachedLists(){}
		/// <summary>
		/// Each initializer runs once per application domain, so every reader of this field gets
		/// the same StringAtom instance. The field is not readonly: assigning a new atom changes
		/// what all later readers see, while code that already copied the old reference keeps the
		/// old one. If any StringAtom constructor in this list throws, type initialization fails
		/// and every later access to any member of the class throws TypeInitializationException.
		/// </summary>
		public static StringAtom m233904 = new StringAtom("Windowless");
		/// <summary>
		/// This qualified entry carries the full vb.UserControl prefix, and most qualified entries
		/// sit next to a short entry holding just the member or target name, as Windowless does
		/// here. The pairing exists only in the literals; no code links the two fields.
		/// </summary>
		public static StringAtom z1233903 = new StringAtom("vb.UserControl.Windowless");
		public static StringAtom m233884 = new StringAtom("vb.UserControl.Width");
		/// <summary>
		/// The whole dotted .NET path is one literal in one atom; nothing here splits it at the
		/// dots or checks that the named member exists.
		/// </summary>
		public static StringAtom z1233871 = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.ValidateControls");
		/// <summary>
		/// The leading @ is part of the literal, so text compared with this atom must include it;
		/// it is a different string from the bare UserControl atom near the end of the list.
		/// </summary>
		public static StringAtom m233868 = new StringAtom("@UserControl");
		public static StringAtom m233856 = new StringAtom("ValidateControls");
		public static StringAtom z1233851 = new StringAtom("vb.UserControl.ValidateControls");
		public static StringAtom z1233849 = new StringAtom("ToolBoxBitmap");
		public static StringAtom m233848 = new StringAtom("vb.UserControl.ToolBoxBitmap");
		public static StringAtom z1233837 = new StringAtom("TextWidth");
		public static StringAtom m233832 = new StringAtom("vb.UserControl.TextWidth");
		public static StringAtom m233820 = new StringAtom("TextHeight");
		public static StringAtom z1233815 = new StringAtom("vb.UserControl.TextHeight");
		/// <summary>
		/// Unlike its neighbours, this qualified Tag entry has no short companion literal anywhere
		/// in this list.
		/// </summary>
		public static StringAtom m233808 = new StringAtom("vb.UserControl.Tag");
		public static StringAtom z1233795 = new StringAtom("Size");
		public static StringAtom z1233791 = new StringAtom("SetBounds");
		/// <summary>
		/// The tilde sits inside the literal. This atom and the next one pair with the two
		/// VB~TwipsToPixels atoms near the Circle entries, one per axis, with Y before X in both
		/// pairs.
		/// </summary>
		public static StringAtom z1233785 = new StringAtom("VB~PixelsToTwipsY");
		public static StringAtom z1233775 = new StringAtom("VB~PixelsToTwipsX");
		public static StringAtom z1233755 = new StringAtom("vb.UserControl.Size");
		public static StringAtom z1233751 = new StringAtom("Focus");
		public static StringAtom m233738 = new StringAtom("vb.UserControl.SetFocus");
		/// <summary>
		/// The one-letter axis names, Y here and X two lines down, are held as atoms like any other
		/// literal, and each sits directly above the ScaleY or ScaleX entry.
		/// </summary>
		public static StringAtom z1233735 = new StringAtom("Y");
		public static StringAtom z1233733 = new StringAtom("vb.UserControl.ScaleY");
		public static StringAtom m233730 = new StringAtom("X");
		public static StringAtom z1233725 = new StringAtom("vb.UserControl.ScaleX");
		public static StringAtom z1233721 = new StringAtom("ScaleWidth");
		/// <summary>
		/// Width, Top and Left are bare names placed beside the ScaleWidth, ScaleTop and ScaleLeft
		/// entries; only one atom exists per name, so every reader of this field gets the same
		/// instance.
		/// </summary>
		public static StringAtom z1233709 = new StringAtom("Width");
		public static StringAtom z1233703 = new StringAtom("vb.UserControl.ScaleWidth");
		public static StringAtom z1233699 = new StringAtom("ScaleTop");
		public static StringAtom m233688 = new StringAtom("Top");
		public static StringAtom m233682 = new StringAtom("vb.UserControl.ScaleTop");
		public static StringAtom m233680 = new StringAtom("ScaleMode");
		public static StringAtom z1233679 = new StringAtom("vb.UserControl.ScaleMode");
		public static StringAtom z1233675 = new StringAtom("ScaleLeft");
		public static StringAtom m233664 = new StringAtom("Left");
		public static StringAtom m233658 = new StringAtom("vb.UserControl.ScaleLeft");
		public static StringAtom m233654 = new StringAtom("ScaleHeight");
		/// <summary>
		/// ClientRectangle is kept as its own atom between the two ScaleHeight entries, and like
		/// the other .NET member names it is stored as plain text.
		/// </summary>
		public static StringAtom z1233643 = new StringAtom("ClientRectangle");
		public static StringAtom z1233635 = new StringAtom("vb.UserControl.ScaleHeight");
		public static StringAtom z1233585 = new StringAtom("Scale");
		public static StringAtom m233580 = new StringAtom("vb.UserControl.Scale");
		public static StringAtom m233568 = new StringAtom("RightToLeft");
		public static StringAtom m233562 = new StringAtom("vb.UserControl.RightToLeft");
		public static StringAtom m233560 = new StringAtom("vb.UserControl.Refresh");
		public static StringAtom m233558 = new StringAtom("Public");
		public static StringAtom z1233557 = new StringAtom("vb.UserControl.Public");
		public static StringAtom m233530 = new StringAtom("vb.UserControl.PSet");
		public static StringAtom m233528 = new StringAtom("PropertyPages");
		public static StringAtom z1233527 = new StringAtom("vb.UserControl.PropertyPages");
		public static StringAtom z1233525 = new StringAtom("vb.UserControl.PropertyChanged");
		/// <summary>
		/// The tilde prefix is part of the literal, as in the VB~ conversion names, so the exact
		/// text ~unresolved is what this atom holds.
		/// </summary>
		public static StringAtom z1233521 = new StringAtom("~unresolved");
		public static StringAtom m233520 = new StringAtom("PopupMenu");
		public static StringAtom m233498 = new StringAtom("vb.UserControl.PopupMenu");
		public static StringAtom m233496 = new StringAtom("Point");
		public static StringAtom z1233495 = new StringAtom("vb.UserControl.Point");
		/// <summary>
		/// Six literals come before the qualified Picture entry: the type name
		/// System.Drawing.Image, .BackgroundImage with a leading dot, GetObject, resources, CType
		/// and the bare BackgroundImage. The dotted and undotted BackgroundImage literals are two
		/// separate atoms with different text.
		/// </summary>
		public static StringAtom z1233491 = new StringAtom("System.Drawing.Image");
		public static StringAtom m233490 = new StringAtom(".BackgroundImage");
		public static StringAtom z1233479 = new StringAtom("GetObject");
		public static StringAtom z1233477 = new StringAtom("resources");
		public static StringAtom z1233475 = new StringAtom("CType");
		public static StringAtom m233464 = new StringAtom("BackgroundImage");
		public static StringAtom z1233455 = new StringAtom("vb.UserControl.Picture");
		/// <summary>
		/// Item and Count are each held as one full dotted path under VBRUN.ParentControls, ahead
		/// of the qualified ParentControls entry.
		/// </summary>
		public static StringAtom z1233437 = new StringAtom("VBRUN.ParentControls.Item");
		public static StringAtom m233436 = new StringAtom("VBRUN.ParentControls.Count");
		public static StringAtom z1233425 = new StringAtom("vb.UserControl.ParentControls");
		/// <summary>
		/// FindForm, Parent and Control come before the qualified Parent entry. Parent appears
		/// twice in this list, once bare and once with the vb.UserControl prefix, as two distinct
		/// atoms.
		/// </summary>
		public static StringAtom z1233421 = new StringAtom("FindForm");
		public static StringAtom m233420 = new StringAtom("Parent");
		public static StringAtom z1233415 = new StringAtom("Control");
		public static StringAtom z1233407 = new StringAtom("vb.UserControl.Parent");
		public static StringAtom z1233405 = new StringAtom("PaletteMode");
		public static StringAtom m233404 = new StringAtom("vb.UserControl.PaletteMode");
		public static StringAtom m233402 = new StringAtom("Palette");
		public static StringAtom z1233401 = new StringAtom("vb.UserControl.Palette");
		public static StringAtom z1233399 = new StringAtom("PaintPicture");
		public static StringAtom m233398 = new StringAtom("vb.UserControl.PaintPicture");
		public static StringAtom m233396 = new StringAtom("OLEDropMode");
		public static StringAtom z1233395 = new StringAtom("vb.UserControl.OLEDropMode");
		public static StringAtom z1233393 = new StringAtom("OleDrag");
		public static StringAtom m233392 = new StringAtom("vb.UserControl.OLEDrag");
		public static StringAtom z1233391 = new StringAtom("vb.UserControl.Name");
		/// <summary>
		/// MousePointerConstants and VBRUN are separate atoms rather than one dotted literal,
		/// unlike the VBRUN.ParentControls entries above.
		/// </summary>
		public static StringAtom z1233387 = new StringAtom("MousePointerConstants");
		public static StringAtom z1233385 = new StringAtom("VBRUN");
		public static StringAtom m233368 = new StringAtom("Cursor");
		public static StringAtom m233362 = new StringAtom("vb.UserControl.MousePointer");
		/// <summary>
		/// This literal holds UserControl.MouseIcon without the leading vb., so its text differs
		/// from the qualified entry on the next line.
		/// </summary>
		public static StringAtom m233360 = new StringAtom("UserControl.MouseIcon");
		public static StringAtom m233358 = new StringAtom("vb.UserControl.MouseIcon");
		public static StringAtom m233356 = new StringAtom("MaskPicture");
		public static StringAtom z1233355 = new StringAtom("vb.UserControl.MaskPicture");
		public static StringAtom z1233353 = new StringAtom("MaskColor");
		public static StringAtom m233352 = new StringAtom("vb.UserControl.MaskColor");
		public static StringAtom z1233343 = new StringAtom("Location");
		public static StringAtom z1233337 = new StringAtom("vb.UserControl.Location");
		/// <summary>
		/// The largest group runs up to the qualified Line entry. It mixes System.Drawing type
		/// names, drawing method names such as CreateGraphics, FillRectangle, DrawRectangle and
		/// DrawLine, and the short literals sb, B, BF, p and g. B and BF are independent atoms
		/// whose text differs by one letter.
		/// </summary>
		public static StringAtom z1233331 = new StringAtom("Line");
		public static StringAtom z1233283 = new StringAtom("sb");
		public static StringAtom m233280 = new StringAtom("DrawStyleConstants");
		public static StringAtom m233278 = new StringAtom("DashStyle");
		public static StringAtom z1233275 = new StringAtom("CreateGraphics");
		public static StringAtom z1233273 = new StringAtom("System.Drawing.Graphics");
		public static StringAtom m233268 = new StringAtom("System.Drawing.SolidBrush");
		public static StringAtom z1233267 = new StringAtom("FillRectangle");
		public static StringAtom z1233263 = new StringAtom("BF");
		public static StringAtom m233262 = new StringAtom("DrawRectangle");
		public static StringAtom z1233259 = new StringAtom("B");
		public static StringAtom z1233255 = new StringAtom("vbInvisible");
		/// <summary>
		/// This is one of only three IntegerAtom fields in the class, and the L suffix makes its
		/// argument a long literal. Its value is fixed here, but like the string atoms the field
		/// can still be reassigned.
		/// </summary>
		public static IntegerAtom z1233253 = new IntegerAtom(5L);
		/// <summary>
		/// Color.Transparent is stored as its full dotted path in one literal, as are Color.Black
		/// and the two BorderStyle values further down.
		/// </summary>
		public static StringAtom z1233249 = new StringAtom("System.Drawing.Color.Transparent");
		public static StringAtom z1233247 = new StringAtom("OLE_COLOR");
		public static StringAtom m233244 = new StringAtom("System.Drawing.Pen");
		/// <summary>
		/// p and g are single-letter literals kept as separate atoms; they sit between the Pen type
		/// name and DrawLine.
		/// </summary>
		public static StringAtom z1233235 = new StringAtom("p");
		public static StringAtom m233232 = new StringAtom("g");
		public static StringAtom z1233229 = new StringAtom("DrawLine");
		public static StringAtom m233180 = new StringAtom("vb.UserControl.Line");
		public static StringAtom m233178 = new StringAtom("KeyPreview");
		public static StringAtom z1233177 = new StringAtom("vb.UserControl.KeyPreview");
		public static StringAtom z1233175 = new StringAtom("InvisibleAtRuntime");
		public static StringAtom m233174 = new StringAtom("vb.UserControl.InvisibleAtRuntime");
		public static StringAtom z1233169 = new StringAtom("Picture");
		/// <summary>
		/// SavePicture, Image and the qualified Image entry follow the bare Picture literal.
		/// </summary>
		public static StringAtom m233140 = new StringAtom("SavePicture");
		public static StringAtom m233126 = new StringAtom("Image");
		public static StringAtom m233122 = new StringAtom("vb.UserControl.Image");
		public static StringAtom m233120 = new StringAtom("Hyperlink");
		public static StringAtom z1233119 = new StringAtom("vb.UserControl.Hyperlink");
		/// <summary>
		/// Handle.ToInt32 is one literal with a dot inside, not two atoms; nothing here separates
		/// the member from the call.
		/// </summary>
		public static StringAtom z1233115 = new StringAtom("Handle.ToInt32");
		public static StringAtom z1233107 = new StringAtom("vb.UserControl.hWnd");
		public static StringAtom z1233105 = new StringAtom("HitBehavior");
		public static StringAtom m233104 = new StringAtom("vb.UserControl.HitBehavior");
		public static StringAtom z1233087 = new StringAtom("Height");
		public static StringAtom m233080 = new StringAtom("vb.UserControl.Height");
		public static StringAtom z1233071 = new StringAtom("vb.UserControl.hDC");
		public static StringAtom z1233069 = new StringAtom("HasDC");
		public static StringAtom m233068 = new StringAtom("vb.UserControl.HasDC");
		public static StringAtom m233066 = new StringAtom("ForwardFocus");
		public static StringAtom z1233065 = new StringAtom("vb.UserControl.ForwardFocus");
		public static StringAtom z1233055 = new StringAtom("ForeColor");
		public static StringAtom z1233049 = new StringAtom("vb.UserControl.ForeColor");
		/// <summary>
		/// The font entries keep two casings of the same words as different atoms: lowercase
		/// underline, strikeout, size, italic, bold and name, alongside capitalised Strikeout,
		/// Italic, Bold and Name. Because the literals differ in case, an ordinal comparison
		/// treats, for example, bold and Bold as different text.
		/// </summary>
		public static StringAtom m233046 = new StringAtom("underline");
		/// <summary>
		/// Font.Underline is a single dotted literal, while the other font styles use bare words
		/// such as Italic and Bold.
		/// </summary>
		public static StringAtom m233036 = new StringAtom("Font.Underline");
		public static StringAtom z1233031 = new StringAtom("FontUnderline");
		public static StringAtom z1233025 = new StringAtom("vb.UserControl.FontUnderline");
		public static StringAtom z1233023 = new StringAtom("FontTransparent");
		public static StringAtom m233022 = new StringAtom("vb.UserControl.FontTransparent");
		public static StringAtom z1233019 = new StringAtom("strikeout");
		public static StringAtom z1233011 = new StringAtom("FontStrikethru");
		public static StringAtom m233008 = new StringAtom("Strikeout");
		public static StringAtom m233002 = new StringAtom("vb.UserControl.FontStrikethru");
		public static StringAtom z1232999 = new StringAtom("size");
		public static StringAtom z1232991 = new StringAtom("FontSize");
		/// <summary>
		/// SizeInPoints sits between FontSize and the qualified FontSize entry.
		/// </summary>
		public static StringAtom m232988 = new StringAtom("SizeInPoints");
		public static StringAtom m232982 = new StringAtom("vb.UserControl.FontSize");
		/// <summary>
		/// This literal and block come before the qualified FontName entry, and the text is held
		/// exactly as written.
		/// </summary>
		public static StringAtom m232964 = new StringAtom("FontInstanceFromAssingment");
		public static StringAtom z1232963 = new StringAtom("block");
		public static StringAtom z1232951 = new StringAtom("Name");
		public static StringAtom z1232945 = new StringAtom("vb.UserControl.FontName");
		public static StringAtom m232942 = new StringAtom("italic");
		public static StringAtom m232934 = new StringAtom("FontItalic");
		public static StringAtom z1232931 = new StringAtom("Italic");
		public static StringAtom z1232923 = new StringAtom("vb.UserControl.FontItalic");
		public static StringAtom m232920 = new StringAtom("bold");
		public static StringAtom m232912 = new StringAtom("FontBold");
		public static StringAtom z1232909 = new StringAtom("Bold");
		public static StringAtom z1232903 = new StringAtom("vb.UserControl.FontBold");
		/// <summary>
		/// name, Change, FontHelper, StdFont and stdole lead up to the bare and qualified Font
		/// entries; stdole is all lowercase while StdFont is capitalised.
		/// </summary>
		public static StringAtom m232880 = new StringAtom("name");
		public static StringAtom z1232877 = new StringAtom("Change");
		public static StringAtom z1232875 = new StringAtom("FontHelper");
		public static StringAtom z1232867 = new StringAtom("StdFont");
		public static StringAtom z1232865 = new StringAtom("stdole");
		public static StringAtom z1232855 = new StringAtom("Font");
		public static StringAtom z1232849 = new StringAtom("vb.UserControl.Font");
		public static StringAtom z1232847 = new StringAtom("FillStyle");
		public static StringAtom m232846 = new StringAtom("vb.UserControl.FillStyle");
		public static StringAtom m232844 = new StringAtom("FillColor");
		public static StringAtom z1232843 = new StringAtom("vb.UserControl.FillColor");
		public static StringAtom z1232841 = new StringAtom("Extender");
		public static StringAtom m232840 = new StringAtom("vb.UserControl.Extender");
		public static StringAtom m232838 = new StringAtom("EventsFrozen");
		public static StringAtom z1232837 = new StringAtom("vb.UserControl.EventsFrozen");
		public static StringAtom z1232821 = new StringAtom("Enabled");
		public static StringAtom z1232817 = new StringAtom("vb.UserControl.Enabled");
		public static StringAtom z1232815 = new StringAtom("EditAtDesignTime");
		public static StringAtom m232814 = new StringAtom("vb.UserControl.EditAtDesignTime");
		public static StringAtom m232812 = new StringAtom("DrawWidth");
		public static StringAtom z1232811 = new StringAtom("vb.UserControl.DrawWidth");
		public static StringAtom z1232809 = new StringAtom("DrawStyle");
		public static StringAtom m232808 = new StringAtom("vb.UserControl.DrawStyle");
		public static StringAtom m232806 = new StringAtom("DrawMode");
		public static StringAtom z1232805 = new StringAtom("vb.UserControl.DrawMode");
		public static StringAtom z1232803 = new StringAtom("DefaultCancel");
		public static StringAtom m232802 = new StringAtom("vb.UserControl.DefaultCancel");
		public static StringAtom m232800 = new StringAtom("Default");
		public static StringAtom z1232799 = new StringAtom("vb.UserControl.Default");
		public static StringAtom z1232797 = new StringAtom("DataMembers");
		public static StringAtom m232796 = new StringAtom("vb.UserControl.DataMembers");
		public static StringAtom m232794 = new StringAtom("DataMemberChanged");
		public static StringAtom z1232793 = new StringAtom("vb.UserControl.DataMemberChanged");
		public static StringAtom z1232791 = new StringAtom("DataSourceBehavior");
		public static StringAtom m232790 = new StringAtom("vb.UserControl.DataSourceBehavior");
		public static StringAtom m232788 = new StringAtom("DataBindingBehavior");
		public static StringAtom z1232787 = new StringAtom("vb.UserControl.DataBindingBehavior");
		/// <summary>
		/// The getter and setter names for the current position come as four plain atoms, with set
		/// before get for each axis and Y before X.
		/// </summary>
		public static StringAtom m232784 = new StringAtom("setCurrentY");
		public static StringAtom m232778 = new StringAtom("getCurrentY");
		public static StringAtom m232770 = new StringAtom("vb.UserControl.CurrentY");
		public static StringAtom z1232767 = new StringAtom("setCurrentX");
		public static StringAtom z1232761 = new StringAtom("getCurrentX");
		public static StringAtom z1232755 = new StringAtom("vb.UserControl.CurrentX");
		public static StringAtom z1232747 = new StringAtom("Count");
		public static StringAtom z1232743 = new StringAtom("vb.UserControl.Count");
		/// <summary>
		/// The exclamation mark belongs to the literal match-case!, which is kept as an ordinary
		/// StringAtom like the member names around it.
		/// </summary>
		public static StringAtom m232740 = new StringAtom("match-case!");
		public static StringAtom z1232735 = new StringAtom("ContainerHelper");
		/// <summary>
		/// Controls.Item is one dotted literal and Controls Collection contains a space, so neither
		/// is a plain identifier, but both are still ordinary string atoms.
		/// </summary>
		public static StringAtom z1232733 = new StringAtom("Controls.Item");
		public static StringAtom m232732 = new StringAtom("Controls Collection");
		public static StringAtom z1232717 = new StringAtom("Controls");
		public static StringAtom m232712 = new StringAtom("vb.UserControl.Controls");
		public static StringAtom m232696 = new StringAtom("vb.UserControl.ControlContainer");
		public static StringAtom m232694 = new StringAtom("ContainerHwnd");
		public static StringAtom z1232693 = new StringAtom("vb.UserControl.ContainerHwnd");
		public static StringAtom z1232691 = new StringAtom("ContainedControls");
		public static StringAtom m232690 = new StringAtom("vb.UserControl.ContainedControls");
		/// <summary>
		/// The bare Refresh sits before the qualified Cls entry, while the qualified Refresh entry
		/// appears much earlier in the list.
		/// </summary>
		public static StringAtom m232686 = new StringAtom("Refresh");
		public static StringAtom m232670 = new StringAtom("vb.UserControl.Cls");
		public static StringAtom m232668 = new StringAtom("ClipControls");
		public static StringAtom z1232667 = new StringAtom("vb.UserControl.ClipControls");
		public static StringAtom z1232665 = new StringAtom("ClipBehavior");
		public static StringAtom m232664 = new StringAtom("vb.UserControl.ClipBehavior");
		/// <summary>
		/// Color.Black and the two VB~TwipsToPixels atoms sit just before the Circle entries.
		/// </summary>
		public static StringAtom m232638 = new StringAtom("System.Drawing.Color.Black");
		public static StringAtom m232636 = new StringAtom("VB~TwipsToPixelsY");
		public static StringAtom m232632 = new StringAtom("VB~TwipsToPixelsX");
		public static StringAtom m232608 = new StringAtom("Circle");
		public static StringAtom z1232603 = new StringAtom("vb.UserControl.Circle");
		public static StringAtom z1232601 = new StringAtom("CanPropertyChange");
		public static StringAtom m232600 = new StringAtom("vb.UserControl.CanPropertyChange");
		public static StringAtom m232596 = new StringAtom("CanGetFocus");
		public static StringAtom m232592 = new StringAtom("vb.UserControl.CanGetFocus");
		public static StringAtom m232590 = new StringAtom("CancelAsyncRead");
		public static StringAtom z1232589 = new StringAtom("vb.UserControl.CancelAsyncRead");
		public static StringAtom z1232587 = new StringAtom("Cancel");
		public static StringAtom m232586 = new StringAtom("vb.UserControl.Cancel");
		/// <summary>
		/// Each BorderStyle value path is directly followed by an IntegerAtom: Fixed3D by 1 and
		/// None by 0. These two and the 5 after vbInvisible are the only integer atoms, and the
		/// list gives the numbers no further meaning.
		/// </summary>
		public static StringAtom m232582 = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static IntegerAtom m232580 = new IntegerAtom(1L);
		public static StringAtom m232578 = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static IntegerAtom m232576 = new IntegerAtom(0L);
		public static StringAtom z1232561 = new StringAtom("BorderStyle");
		public static StringAtom m232552 = new StringAtom("vb.UserControl.BorderStyle");
		public static StringAtom m232550 = new StringAtom("BackStyle");
		public static StringAtom z1232549 = new StringAtom("vb.UserControl.BackStyle");
		public static StringAtom m232532 = new StringAtom("BackColor");
		public static StringAtom m232528 = new StringAtom("vb.UserControl.BackColor");
		public static StringAtom m232526 = new StringAtom("AutoRedraw");
		public static StringAtom z1232525 = new StringAtom("vb.UserControl.AutoRedraw");
		public static StringAtom z1232523 = new StringAtom("AsyncRead");
		public static StringAtom m232522 = new StringAtom("vb.UserControl.AsyncRead");
		public static StringAtom m232520 = new StringAtom("Appearance");
		public static StringAtom z1232519 = new StringAtom("vb.UserControl.Appearance");
		/// <summary>
		/// Ambient, GetAmbient and ControlHelper lead up to the qualified Ambient entry;
		/// ControlHelper is the third helper-style name, alongside FontHelper and ContainerHelper.
		/// </summary>
		public static StringAtom m232516 = new StringAtom("Ambient");
		public static StringAtom m232504 = new StringAtom("GetAmbient");
		public static StringAtom z1232501 = new StringAtom("ControlHelper");
		public static StringAtom z1232491 = new StringAtom("vb.UserControl.Ambient");
		public static StringAtom z1232489 = new StringAtom("Alignable");
		public static StringAtom m232488 = new StringAtom("vb.UserControl.Alignable");
		public static StringAtom z1232465 = new StringAtom("ActiveControl");
		public static StringAtom m232460 = new StringAtom("vb.UserControl.ActiveControl");
		public static StringAtom m232454 = new StringAtom("AccessKeys");
		public static StringAtom m232450 = new StringAtom("UserControl");
		public static StringAtom m232444 = new StringAtom("vb.UserControl.AccessKeys");
		/// <summary>
		/// This is the only StringAtom built from an empty literal, and the last atom before the
		/// Compound fields.
		/// </summary>
		public static StringAtom z1232411 = new StringAtom("");
		/// <summary>
		/// The 119 Compound fields start null and nothing in this declaration assigns them, so any
		/// reader must allow for null until some code stores a Compound. Writes are plain static
		/// assignments with no lock, so if two threads set the same field, later reads see
		/// whichever write came last.
		/// </summary>
		public static Compound z1233905 = null;
		public static Compound m233872 = null;
		public static Compound m233850 = null;
		public static Compound m233796 = null;
		public static Compound m233792 = null;
		public static Compound m233752 = null;
		public static Compound m233722 = null;
		public static Compound m233710 = null;
		public static Compound m233700 = null;
		public static Compound z1233689 = null;
		public static Compound z1233681 = null;
		public static Compound m233676 = null;
		public static Compound z1233665 = null;
		public static Compound z1233655 = null;
		public static Compound m233644 = null;
		public static Compound z1233601 = null;
		public static Compound z1233569 = null;
		public static Compound z1233559 = null;
		public static Compound m233554 = null;
		public static Compound z1233529 = null;
		public static Compound z1233497 = null;
		public static Compound m233492 = null;
		public static Compound m233480 = null;
		public static Compound m233478 = null;
		public static Compound m233476 = null;
		/// <summary>
		/// Like the fields above, this one is public and static: a value stored here replaces the
		/// previous one for every reader in the process, and setting it back to null returns it to
		/// its starting state.
		/// </summary>
		public static Compound z1233465 = null;
		public static Compound z1233433 = null;
		public static Compound m233422 = null;
		public static Compound m233406 = null;
		public static Compound z1233403 = null;
		public static Compound m233400 = null;
		public static Compound z1233397 = null;
		public static Compound m233394 = null;
		public static Compound m233388 = null;
		public static Compound m233386 = null;
		public static Compound z1233369 = null;
		public static Compound z1233361 = null;
		public static Compound z1233357 = null;
		public static Compound m233354 = null;
		public static Compound m233344 = null;
		public static Compound z1233291 = null;
		public static Compound z1233285 = null;
		public static Compound m233284 = null;
		public static Compound z1233281 = null;
		public static Compound z1233279 = null;
		public static Compound m233276 = null;
		public static Compound m233274 = null;
		public static Compound z1233269 = null;
		public static Compound m233250 = null;
		public static Compound m233248 = null;
		public static Compound z1233245 = null;
		public static Compound m233236 = null;
		public static Compound z1233233 = null;
		public static Compound z1233179 = null;
		public static Compound m233176 = null;
		public static Compound m233170 = null;
		public static Compound m233132 = null;
		public static Compound z1233121 = null;
		public static Compound m233116 = null;
		public static Compound m233106 = null;
		public static Compound m233088 = null;
		public static Compound m233070 = null;
		public static Compound z1233067 = null;
		public static Compound m233056 = null;
		public static Compound z1233037 = null;
		public static Compound m233024 = null;
		public static Compound z1233009 = null;
		public static Compound z1232989 = null;
		public static Compound m232952 = null;
		public static Compound m232932 = null;
		public static Compound m232910 = null;
		public static Compound m232878 = null;
		public static Compound m232876 = null;
		public static Compound m232868 = null;
		public static Compound m232866 = null;
		/// <summary>
		/// No Compound field here has an initializer other than null, and none is readonly. Each
		/// value therefore depends only on which assignment runs last, and the declaration imposes
		/// no order among them.
		/// </summary>
		public static Compound m232856 = null;
		public static Compound m232848 = null;
		public static Compound z1232845 = null;
		public static Compound m232842 = null;
		public static Compound z1232839 = null;
		public static Compound m232826 = null;
		public static Compound m232816 = null;
		public static Compound z1232813 = null;
		public static Compound m232810 = null;
		public static Compound z1232807 = null;
		public static Compound m232804 = null;
		public static Compound z1232801 = null;
		public static Compound m232798 = null;
		public static Compound z1232795 = null;
		public static Compound m232792 = null;
		public static Compound z1232789 = null;
		public static Compound m232752 = null;
		public static Compound z1232739 = null;
		public static Compound z1232695 = null;
		public static Compound m232692 = null;
		public static Compound z1232687 = null;
		public static Compound z1232669 = null;
		public static Compound m232666 = null;
		public static Compound z1232639 = null;
		public static Compound z1232637 = null;
		public static Compound z1232633 = null;
		public static Compound m232602 = null;
		public static Compound z1232597 = null;
		public static Compound z1232595 = null;
		public static Compound z1232591 = null;
		public static Compound m232588 = null;
		public static Compound z1232583 = null;
		public static Compound z1232579 = null;
		public static Compound m232562 = null;
		public static Compound z1232551 = null;
		public static Compound z1232537 = null;
		public static Compound z1232527 = null;
		public static Compound m232524 = null;
		public static Compound z1232521 = null;
		public static Compound m232490 = null;
		public static Compound z1232475 = null;
		public static Compound z1232457 = null;
		public static Compound z1232455 = null;
		/// <summary>
		/// This is the last slot. As with every Compound here, its initial null comes from the
		/// initializer, which runs each time the type is initialized in a new application domain.
		/// </summary>
		public static Compound z1232451 = null;
	}
}
