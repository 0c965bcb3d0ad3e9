/*
 * Holds a flat table of pre-built s-expression atoms and empty compound slots, all as public
 * static fields on one class with no methods besides an empty constructor. Most entries are
 * StringAtom values whose text is a dotted name under prefixes such as vb.Form, a bare member
 * name, a full System.Drawing or System.Windows.Forms path, or a name marked with a tilde. Three
 * are IntegerAtom values built from long literals. The runtime runs every field initializer once,
 * top to bottom, before any of these fields is first read. The Compound slots start out null and
 * nothing in this class fills them; since every field is writable, any code that assigns one
 * changes what every later reader sees.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq
{
    /// <summary>
    /// The attribute lets a FormSymbols instance pass through runtime serialization, but such
    /// serializers write instance fields only; every field here is static, so a serialized instance
    /// carries no data and none of the atoms or slots.
    /// </summary>
    [System.Serializable()]
    public class FormSymbols
    {
        /// <summary>
        /// Does nothing: all state is static, so reading an atom needs no instance, and creating an
        /// instance neither builds nor resets any field.
        /// </summary>
        public FormSymbols()
        {
        }
        /// <summary>
        /// Initializers run in the order written, from here down to the last slot; an initializer
        /// that referred to a field declared further down would see null, because that field is not
        /// yet built when it runs.
        /// </summary>
        public static StringAtom WhatsThisHelpSymbol = new StringAtom("WhatsThisHelp");
        /// <summary>
        /// The atoms that start with a tilde and virtual.Forms share their owner segments and
        /// differ only in the last segment, so telling them apart needs a comparison of the whole
        /// text.
        /// </summary>
        public static StringAtom VirtualFormsWhatsThisHelp = new StringAtom("~virtual.Forms.WhatsThisHelp");
        public static StringAtom VirtualFormsPrintForm = new StringAtom("~virtual.Forms.PrintForm");
        /// <summary>
        /// Lower-case, unlike most atoms here; code that matches atom text case-sensitively treats
        /// it as different from any capitalized spelling.
        /// </summary>
        public static StringAtom ThisKeyword = new StringAtom("this");
        public static StringAtom VirtualFormsPopupMenu = new StringAtom("~virtual.Forms.PopupMenu");
        public static StringAtom VirtualFormsMinButton = new StringAtom("~virtual.Forms.MinButton");
        public static StringAtom VirtualFormsMaxButton = new StringAtom("~virtual.Forms.MaxButton");
        /// <summary>
        /// The last segment Count also ends the text of ExFormsCount, CountSymbol and VbFormCount,
        /// so code keyed on a final segment alone would send all four to the same entry.
        /// </summary>
        public static StringAtom VirtualFormsCount = new StringAtom("~virtual.Forms.Count");
        public static StringAtom VirtualFormsControlBox = new StringAtom("~virtual.Forms.ControlBox");
        public static StringAtom VirtualFormsBorderStyle = new StringAtom("~virtual.Forms.BorderStyle");
        /// <summary>
        /// The MDIEXTENDERLib atoms are dotted paths three segments deep, with the owning interface
        /// or class in the middle segment.
        /// </summary>
        public static StringAtom ExFormsItem = new StringAtom("MDIEXTENDERLib.IExForms.Item");
        public static StringAtom LengthSymbol = new StringAtom("Length");
        public static StringAtom ExFormsCount = new StringAtom("MDIEXTENDERLib.IExForms.Count");
        public static StringAtom MdiChildrenSymbol = new StringAtom("MdiChildren");
        public static StringAtom MdiExtendExForms = new StringAtom("MDIEXTENDERLib.MDIExtend.ExForms");
        public static StringAtom MdiExtendActiveForm = new StringAtom("MDIEXTENDERLib.MDIExtend.ActiveForm");
        public static StringAtom ScrollBarsSymbol = new StringAtom("ScrollBars");
        /// <summary>
        /// Several vb.MDIForm atoms have a vb.Form counterpart with the same last segment, such as
        /// ScrollBars, Picture and Arrange; the texts differ only in the owner segment.
        /// </summary>
        public static StringAtom VbMdiFormScrollBars = new StringAtom("vb.MDIForm.ScrollBars");
        public static StringAtom VbMdiFormPicture = new StringAtom("vb.MDIForm.Picture");
        public static StringAtom NegotiateToolbarsSymbol = new StringAtom("NegotiateToolbars");
        public static StringAtom VbMdiFormNegotiateToolbars = new StringAtom("vb.MDIForm.NegotiateToolbars");
        public static StringAtom AppearanceSymbol = new StringAtom("Appearance");
        public static StringAtom AutoShowChildrenSymbol = new StringAtom("AutoShowChildren");
        public static StringAtom VbMdiFormAutoShowChildren = new StringAtom("vb.MDIForm.AutoShowChildren");
        public static StringAtom ActiveMdiChildSymbol = new StringAtom("ActiveMdiChild");
        public static StringAtom ActiveFormSymbol = new StringAtom("ActiveForm");
        public static StringAtom VbMdiFormActiveForm = new StringAtom("vb.MDIForm.ActiveForm");
        /// <summary>
        /// This text and IsMdiContainerCased differ only in Mdi versus MDI, so comparing atom text
        /// without regard to case would make the two collide.
        /// </summary>
        public static StringAtom IsMdiContainerSymbol = new StringAtom("IsMdiContainer");
        public static StringAtom IsMdiContainerCased = new StringAtom("IsMDIContainer");
        public static StringAtom VbMdiFormIsMdiContainer = new StringAtom("vb.MDIForm.IsMDIContainer");
        public static StringAtom BackColorSymbol = new StringAtom("BackColor");
        public static StringAtom VbMdiFormBackColor = new StringAtom("vb.MDIForm.BackColor");
        public static StringAtom LayoutMdiSymbol = new StringAtom("LayoutMdi");
        public static StringAtom VbMdiFormArrange = new StringAtom("vb.MDIForm.Arrange");
        /// <summary>
        /// The text is a full path into Microsoft.VisualBasic.Compatibility.VB6.Support, as are
        /// VbSupportWhatsThisMode and VbSupportValidateControls; ZOrderSymbol and VbFormZOrder end
        /// in the same segment but hold different, shorter text.
        /// </summary>
        public static StringAtom VbSupportZOrder = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.ZOrder");
        public static StringAtom SendToBackSymbol = new StringAtom("SendToBack");
        /// <summary>
        /// The two VBRUN.ZOrderConstants atoms share every segment but the last, while
        /// SendToBackSymbol and BringToFrontSymbol nearby hold bare member names only.
        /// </summary>
        public static StringAtom VbrunSendToBack = new StringAtom("VBRUN.ZOrderConstants.vbSendToBack");
        public static StringAtom VbrunBringToFront = new StringAtom("VBRUN.ZOrderConstants.vbBringToFront");
        public static StringAtom BringToFrontSymbol = new StringAtom("BringToFront");
        public static StringAtom ZOrderSymbol = new StringAtom("ZOrder");
        public static StringAtom VbFormZOrder = new StringAtom("vb.Form.ZOrder");
        public static StringAtom WindowStateSymbol = new StringAtom("WindowState");
        public static StringAtom VbFormWindowState = new StringAtom("vb.Form.WindowState");
        public static StringAtom LineSymbol = new StringAtom("Line");
        /// <summary>
        /// The getter and setter names differ in their first three letters, and each pair differs
        /// across axes only in the final letter, as with setCurrentY against setCurrentX.
        /// </summary>
        public static StringAtom SetCurrentYName = new StringAtom("setCurrentY");
        public static StringAtom SetCurrentXName = new StringAtom("setCurrentX");
        public static StringAtom GetCurrentYName = new StringAtom("getCurrentY");
        public static StringAtom GetCurrentXName = new StringAtom("getCurrentX");
        /// <summary>
        /// Short lower-case names such as sb, p and g are separate atoms; each field is built by
        /// its own new expression, so no two fields share an instance.
        /// </summary>
        public static StringAtom SbSymbol = new StringAtom("sb");
        /// <summary>
        /// DrawStyle is a prefix of DrawStyleConstants, so a starts-with test would accept both;
        /// only exact comparison separates them.
        /// </summary>
        public static StringAtom DrawStyleConstants = new StringAtom("DrawStyleConstants");
        public static StringAtom DashStyleSymbol = new StringAtom("DashStyle");
        public static StringAtom DrawStyleSymbol = new StringAtom("DrawStyle");
        /// <summary>
        /// B is a prefix of BF, so a starts-with test on B also accepts BF; exact comparison keeps
        /// the two apart.
        /// </summary>
        public static StringAtom BfSymbol = new StringAtom("BF");
        public static StringAtom DrawRectangleSymbol = new StringAtom("DrawRectangle");
        public static StringAtom BSymbol = new StringAtom("B");
        public static StringAtom VbInvisibleSymbol = new StringAtom("vbInvisible");
        /// <summary>
        /// Built from a long literal, so the atom holds a 64-bit integer; FiveValue, ZeroValue and
        /// OneValue are the only IntegerAtom fields in the class.
        /// </summary>
        public static IntegerAtom FiveValue = new IntegerAtom(5L);
        /// <summary>
        /// System.Drawing names are spelled with their full namespace, as with Color.Transparent
        /// here and the Pen type just below.
        /// </summary>
        public static StringAtom ColorTransparent = new StringAtom("System.Drawing.Color.Transparent");
        public static StringAtom PenType = new StringAtom("System.Drawing.Pen");
        public static StringAtom PSymbol = new StringAtom("p");
        public static StringAtom DrawLineSymbol = new StringAtom("DrawLine");
        public static StringAtom VbFormLine = new StringAtom("vb.Form.Line");
        /// <summary>
        /// WhatsThisHelpID ends in upper-case ID, while WhatsThisHelpSymbol has no suffix; they are
        /// separate texts and separate instances.
        /// </summary>
        public static StringAtom WhatsThisHelpId = new StringAtom("WhatsThisHelpID");
        public static StringAtom VbFormWhatsThisHelp = new StringAtom("vb.Form.WhatsThisHelp");
        public static StringAtom DefInstanceSymbol = new StringAtom("DefInstance");
        public static StringAtom WhatsThisModeSymbol = new StringAtom("WhatsThisMode");
        public static StringAtom VbSupportWhatsThisMode = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.WhatsThisMode");
        public static StringAtom VbFormWhatsThisMode = new StringAtom("vb.Form.WhatsThisMode");
        public static StringAtom HelpButtonSymbol = new StringAtom("HelpButton");
        public static StringAtom VbFormWhatsThisButton = new StringAtom("vb.Form.WhatsThisButton");
        public static StringAtom VbSupportValidateControls = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.ValidateControls");
        public static StringAtom ValidateControlsSymbol = new StringAtom("ValidateControls");
        public static StringAtom VbFormValidateControls = new StringAtom("vb.Form.ValidateControls");
        /// <summary>
        /// ToolTipMain appears bare here and as the first segment of ToolTipMainSetToolTip and
        /// ToolTipMainGetToolTip, which differ only in Set versus Get.
        /// </summary>
        public static StringAtom ToolTipMainSymbol = new StringAtom("ToolTipMain");
        public static StringAtom FormSymbol = new StringAtom("Form");
        /// <summary>
        /// VB.Form differs from VbFormType only in the case of its first segment, another pair that
        /// collides under case-insensitive comparison.
        /// </summary>
        public static StringAtom VbDotForm = new StringAtom("VB.Form");
        public static StringAtom ToolTipMainSetToolTip = new StringAtom("ToolTipMain.SetToolTip");
        public static StringAtom ToolTipMainGetToolTip = new StringAtom("ToolTipMain.GetToolTip");
        public static StringAtom ToolTipTextSymbol = new StringAtom("ToolTipText");
        public static StringAtom VbFormToolTipText = new StringAtom("vb.Form.ToolTipText");
        public static StringAtom TextWidthSymbol = new StringAtom("TextWidth");
        public static StringAtom VbFormTextWidth = new StringAtom("vb.Form.TextWidth");
        public static StringAtom HeightSymbol = new StringAtom("Height");
        public static StringAtom FontSymbol = new StringAtom("Font");
        public static StringAtom MeasureStringSymbol = new StringAtom("MeasureString");
        /// <summary>
        /// The tilde sits inside this text, between VB and the member name, rather than leading it;
        /// VbTwipsToPixelsY and VbTwipsToPixelsX follow the same form.
        /// </summary>
        public static StringAtom VbPixelsToTwipsY = new StringAtom("VB~PixelsToTwipsY");
        public static StringAtom TextHeightSymbol = new StringAtom("TextHeight");
        public static StringAtom VbFormTextHeight = new StringAtom("vb.Form.TextHeight");
        public static StringAtom VbFormTag = new StringAtom("vb.Form.Tag");
        public static StringAtom ActivateSymbol = new StringAtom("Activate");
        public static StringAtom VbFormSetFocus = new StringAtom("vb.Form.SetFocus");
        public static StringAtom StartPositionSymbol = new StringAtom("StartPosition");
        public static StringAtom VbFormStartUpPosition = new StringAtom("vb.Form.StartUpPosition");
        public static StringAtom LockControlsSymbol = new StringAtom("LockControls");
        public static StringAtom VbFormLockControls = new StringAtom("vb.Form.LockControls");
        public static StringAtom ShowInTaskbarSymbol = new StringAtom("ShowInTaskbar");
        public static StringAtom VbFormShowInTaskbar = new StringAtom("vb.Form.ShowInTaskbar");
        public static StringAtom MainSymbol = new StringAtom("Main");
        /// <summary>
        /// The three System.Windows.Forms.Application atoms are full type-and-method paths with no
        /// arguments attached.
        /// </summary>
        public static StringAtom ApplicationRun = new StringAtom("System.Windows.Forms.Application.Run");
        public static StringAtom ApplicationEnableVisualStyles = new StringAtom("System.Windows.Forms.Application.EnableVisualStyles");
        public static StringAtom ApplicationSetCompatibleTextRendering = new StringAtom("System.Windows.Forms.Application.SetCompatibleTextRenderingDefault");
        /// <summary>
        /// ExecuteShow, ExecuteShowDialog and ExecuteHide share the Execute prefix, and the text of
        /// ShowDialogSymbol starts with that of ShowSymbol, so prefix matching on Show accepts
        /// both.
        /// </summary>
        public static StringAtom ExecuteShowName = new StringAtom("ExecuteShow");
        public static StringAtom ShowSymbol = new StringAtom("Show");
        public static StringAtom VbModelessSymbol = new StringAtom("vbModeless");
        /// <summary>
        /// Its place among the Show atoms affects only when it is built; callers reach it by field
        /// name like any other.
        /// </summary>
        public static IntegerAtom ZeroValue = new IntegerAtom(0L);
        public static StringAtom ExecuteShowDialogName = new StringAtom("ExecuteShowDialog");
        public static StringAtom ShowDialogSymbol = new StringAtom("ShowDialog");
        public static StringAtom VbModalSymbol = new StringAtom("vbModal");
        public static StringAtom VbFormShow = new StringAtom("vb.Form.Show");
        public static StringAtom AutoScrollSymbol = new StringAtom("AutoScroll");
        public static StringAtom VbFormScrollBars = new StringAtom("vb.Form.ScrollBars");
        /// <summary>
        /// Built after FiveValue and ZeroValue, because initializers follow the order of the
        /// listing.
        /// </summary>
        public static IntegerAtom OneValue = new IntegerAtom(1L);
        public static StringAtom VbTwipsToPixelsY = new StringAtom("VB~TwipsToPixelsY");
        public static StringAtom VbTwipsToPixelsX = new StringAtom("VB~TwipsToPixelsX");
        public static StringAtom FillRectangleSymbol = new StringAtom("FillRectangle");
        public static StringAtom CreateGraphicsSymbol = new StringAtom("CreateGraphics");
        public static StringAtom DrawingGraphicsType = new StringAtom("System.Drawing.Graphics");
        public static StringAtom OleColorSymbol = new StringAtom("OLE_COLOR");
        public static StringAtom ColorBlack = new StringAtom("System.Drawing.Color.Black");
        public static StringAtom SolidBrushType = new StringAtom("System.Drawing.SolidBrush");
        public static StringAtom GSymbol = new StringAtom("g");
        public static StringAtom VbFormPSet = new StringAtom("vb.Form.PSet");
        public static StringAtom PrintSymbol = new StringAtom("Print");
        public static StringAtom ControlHelperSymbol = new StringAtom("ControlHelper");
        public static StringAtom VbFormPrint = new StringAtom("vb.Form.Print");
        public static StringAtom PrintFormSymbol = new StringAtom("PrintForm");
        public static StringAtom FormHelperSymbol = new StringAtom("FormHelper");
        public static StringAtom VbFormPrintForm = new StringAtom("vb.Form.PrintForm");
        /// <summary>
        /// Starts with a tilde like the virtual.Forms atoms but has no dotted part, so its text
        /// matches none of the owner-qualified names.
        /// </summary>
        public static StringAtom UnresolvedMarker = new StringAtom("~unresolved");
        public static StringAtom PopupMenuSymbol = new StringAtom("PopupMenu");
        public static StringAtom VbFormPopupMenu = new StringAtom("vb.Form.PopupMenu");
        public static StringAtom PointSymbol = new StringAtom("Point");
        public static StringAtom VbFormPoint = new StringAtom("vb.Form.Point");
        /// <summary>
        /// An enum member path spelled in full, System.Windows.Forms.ImageLayout.None;
        /// AutoScaleModeFont below has the same shape.
        /// </summary>
        public static StringAtom ImageLayoutNone = new StringAtom("System.Windows.Forms.ImageLayout.None");
        public static StringAtom BackgroundImageLayoutSymbol = new StringAtom("BackgroundImageLayout");
        public static StringAtom DrawingImageType = new StringAtom("System.Drawing.Image");
        /// <summary>
        /// Unlike its neighbours, this text begins with a dot and has no owner segment; IconSuffix
        /// below has the same form.
        /// </summary>
        public static StringAtom BackgroundImageSuffix = new StringAtom(".BackgroundImage");
        public static StringAtom BackgroundImageSymbol = new StringAtom("BackgroundImage");
        public static StringAtom VbFormPicture = new StringAtom("vb.Form.Picture");
        public static StringAtom PaletteModeSymbol = new StringAtom("PaletteMode");
        public static StringAtom VbFormPaletteMode = new StringAtom("vb.Form.PaletteMode");
        public static StringAtom PaletteSymbol = new StringAtom("Palette");
        public static StringAtom VbFormPalette = new StringAtom("vb.Form.Palette");
        public static StringAtom PaintPictureSymbol = new StringAtom("PaintPicture");
        public static StringAtom VbFormPaintPicture = new StringAtom("vb.Form.PaintPicture");
        public static StringAtom NegotiateMenusSymbol = new StringAtom("NegotiateMenus");
        public static StringAtom VbFormNegotiateMenus = new StringAtom("vb.Form.NegotiateMenus");
        public static StringAtom MoveableSymbol = new StringAtom("Moveable");
        public static StringAtom VbFormMoveable = new StringAtom("vb.Form.Moveable");
        public static StringAtom MinimizeBoxSymbol = new StringAtom("MinimizeBox");
        public static StringAtom VbFormMinButton = new StringAtom("vb.Form.MinButton");
        /// <summary>
        /// MdiParent and MDIChild spell the same three letters in different case, so case-sensitive
        /// matching has to use each spelling exactly as written.
        /// </summary>
        public static StringAtom MdiParentSymbol = new StringAtom("MdiParent");
        public static StringAtom MdiChildSymbol = new StringAtom("MDIChild");
        public static StringAtom VbFormMdiChild = new StringAtom("vb.Form.MDIChild");
        public static StringAtom MaximizeBoxSymbol = new StringAtom("MaximizeBox");
        public static StringAtom VbFormMaxButton = new StringAtom("vb.Form.MaxButton");
        public static StringAtom KeyPreviewSymbol = new StringAtom("KeyPreview");
        public static StringAtom VbFormKeyPreview = new StringAtom("vb.Form.KeyPreview");
        public static StringAtom IconSuffix = new StringAtom(".Icon");
        /// <summary>
        /// Its text holds a hyphen and ends in an exclamation mark, characters no other atom in the
        /// class contains.
        /// </summary>
        public static StringAtom MatchCaseMarker = new StringAtom("match-case!");
        public static StringAtom GetObjectSymbol = new StringAtom("GetObject");
        public static StringAtom ResourcesSymbol = new StringAtom("resources");
        public static StringAtom CTypeSymbol = new StringAtom("CType");
        public static StringAtom PictureIconSymbol = new StringAtom("PictureIcon");
        public static StringAtom GetHiconSymbol = new StringAtom("GetHicon");
        public static StringAtom DrawingBitmapType = new StringAtom("System.Drawing.Bitmap");
        public static StringAtom FromHandleSymbol = new StringAtom("FromHandle");
        public static StringAtom PictureSymbol = new StringAtom("Picture");
        public static StringAtom ListImagesSymbol = new StringAtom("ListImages");
        public static StringAtom DrawingIconType = new StringAtom("System.Drawing.Icon");
        public static StringAtom LoadPictureSymbol = new StringAtom("LoadPicture");
        public static StringAtom IconSymbol = new StringAtom("Icon");
        public static StringAtom VbFormIcon = new StringAtom("vb.Form.Icon");
        public static StringAtom ExecuteHideName = new StringAtom("ExecuteHide");
        /// <summary>
        /// FormsHelperSymbol differs from FormHelperSymbol above by the single letter s; both
        /// exist, so a one-character slip in a caller's field name quietly yields the other text.
        /// </summary>
        public static StringAtom FormsHelperSymbol = new StringAtom("FormsHelper");
        public static StringAtom HideSymbol = new StringAtom("Hide");
        public static StringAtom VbFormHide = new StringAtom("vb.Form.Hide");
        /// <summary>
        /// Both UpgradeSupport.helpSupport atoms have a lower-case middle segment and differ only
        /// in Set versus Get.
        /// </summary>
        public static StringAtom HelpSupportSetContextId = new StringAtom("UpgradeSupport.helpSupport.SetHelpContextId");
        public static StringAtom HelpSupportGetContextId = new StringAtom("UpgradeSupport.helpSupport.GetHelpContextId");
        public static StringAtom HelpContextIdSymbol = new StringAtom("HelpContextID");
        public static StringAtom VbFormHelpContextId = new StringAtom("vb.Form.HelpContextID");
        public static StringAtom BorderStyleSymbol = new StringAtom("BorderStyle");
        public static StringAtom VbFormFsBorderStyle = new StringAtom("vb.Form.FSBorderStyle");
        public static StringAtom ContainerHelperSymbol = new StringAtom("ContainerHelper");
        public static StringAtom ControlsItem = new StringAtom("Controls.Item");
        /// <summary>
        /// The only atom text in the class that contains a space, so unlike its neighbours it
        /// cannot be a dotted identifier path.
        /// </summary>
        public static StringAtom ControlsCollectionName = new StringAtom("Controls Collection");
        public static StringAtom VbFormControls = new StringAtom("vb.Form.Controls");
        public static StringAtom ControlsSymbol = new StringAtom("Controls");
        public static StringAtom CountSymbol = new StringAtom("Count");
        public static StringAtom VbFormCount = new StringAtom("vb.Form.Count");
        public static StringAtom ControlBoxSymbol = new StringAtom("ControlBox");
        public static StringAtom VbFormControlBox = new StringAtom("vb.Form.ControlBox");
        public static StringAtom RefreshSymbol = new StringAtom("Refresh");
        public static StringAtom ClsSymbol = new StringAtom("Cls");
        /// <summary>
        /// vb.Form is the first two segments of every vb.Form atom, held here without the joining
        /// dot.
        /// </summary>
        public static StringAtom VbFormType = new StringAtom("vb.Form");
        public static StringAtom VbFormCls = new StringAtom("vb.Form.Cls");
        public static StringAtom FormBorderStyleSymbol = new StringAtom("FormBorderStyle");
        public static StringAtom VbFormBorderStyle = new StringAtom("vb.Form.BorderStyle");
        /// <summary>
        /// AutoScaleMode appears both as the bare name just below and as the second-to-last segment
        /// of this text; the two are different strings.
        /// </summary>
        public static StringAtom AutoScaleModeFont = new StringAtom("System.Windows.Forms.AutoScaleMode.Font");
        public static StringAtom AutoScaleModeSymbol = new StringAtom("AutoScaleMode");
        public static StringAtom FormBorderStyleConstants = new StringAtom("FormBorderStyleConstants");
        /// <summary>
        /// The Size type path is a prefix of the SizeF path, so only an exact match separates them.
        /// </summary>
        public static StringAtom DrawingSizeFType = new StringAtom("System.Drawing.SizeF");
        public static StringAtom DrawingSizeType = new StringAtom("System.Drawing.Size");
        public static StringAtom AutoScaleDimensionsSymbol = new StringAtom("AutoScaleDimensions");
        /// <summary>
        /// Most vb.Form atoms sit beside a bare name with the same last segment, as AutoRedraw does
        /// below, but here the nearby bare name AutoScaleDimensions ends differently.
        /// </summary>
        public static StringAtom VbFormAutoScaleBaseSize = new StringAtom("vb.Form.AutoScaleBaseSize");
        public static StringAtom AutoRedrawSymbol = new StringAtom("AutoRedraw");
        public static StringAtom VbFormAutoRedraw = new StringAtom("vb.Form.AutoRedraw");
        public static StringAtom ArrangeSymbol = new StringAtom("Arrange");
        public static StringAtom VbFormArrange = new StringAtom("vb.Form.Arrange");
        public static StringAtom ActiveControlSymbol = new StringAtom("ActiveControl");
        public static StringAtom VbFormActiveControl = new StringAtom("vb.Form.ActiveControl");
        public static StringAtom EmptyString = new StringAtom("");

        /// <summary>
        /// Compound slots begin null and no line of this class assigns them, so code reading a slot
        /// has to handle null until some caller stores a compound; as each slot is a writable
        /// public static, a stored value is visible to every later reader in the application
        /// domain.
        /// </summary>
        public static Compound CompoundSlot001 = null;
        public static Compound CompoundSlot002 = null;
        public static Compound CompoundSlot003 = null;
        public static Compound CompoundSlot004 = null;
        public static Compound CompoundSlot005 = null;
        public static Compound CompoundSlot006 = null;
        public static Compound CompoundSlot007 = null;
        public static Compound CompoundSlot008 = null;
        public static Compound CompoundSlot009 = null;
        public static Compound CompoundSlot010 = null;
        public static Compound CompoundSlot011 = null;
        public static Compound CompoundSlot012 = null;
        public static Compound CompoundSlot013 = null;
        public static Compound CompoundSlot014 = null;
        public static Compound CompoundSlot015 = null;
        public static Compound CompoundSlot016 = null;
        public static Compound CompoundSlot017 = null;
        public static Compound CompoundSlot018 = null;
        public static Compound CompoundSlot019 = null;
        public static Compound CompoundSlot020 = null;
        public static Compound CompoundSlot021 = null;
        public static Compound CompoundSlot022 = null;
        public static Compound CompoundSlot023 = null;
        public static Compound CompoundSlot024 = null;
        /// <summary>
        /// The explicit null matches the default of a reference field; the initializer still runs
        /// during type initialization, after every atom above and before any code can touch the
        /// field, so it never overwrites a value stored later.
        /// </summary>
        public static Compound CompoundSlot025 = null;
        public static Compound CompoundSlot026 = null;
        public static Compound CompoundSlot027 = null;
        public static Compound CompoundSlot028 = null;
        public static Compound CompoundSlot029 = null;
        public static Compound CompoundSlot030 = null;
        public static Compound CompoundSlot031 = null;
        public static Compound CompoundSlot032 = null;
        public static Compound CompoundSlot033 = null;
        public static Compound CompoundSlot034 = null;
        public static Compound CompoundSlot035 = null;
        public static Compound CompoundSlot036 = null;
        public static Compound CompoundSlot037 = null;
        public static Compound CompoundSlot038 = null;
        public static Compound CompoundSlot039 = null;
        public static Compound CompoundSlot040 = null;
        public static Compound CompoundSlot041 = null;
        public static Compound CompoundSlot042 = null;
        public static Compound CompoundSlot043 = null;
        public static Compound CompoundSlot044 = null;
        public static Compound CompoundSlot045 = null;
        public static Compound CompoundSlot046 = null;
        public static Compound CompoundSlot047 = null;
        public static Compound CompoundSlot048 = null;
        public static Compound CompoundSlot049 = null;
        /// <summary>
        /// When two callers store into the same slot, it keeps whichever value was written last,
        /// and every reader after that sees only that value.
        /// </summary>
        public static Compound CompoundSlot050 = null;
        public static Compound CompoundSlot051 = null;
        public static Compound CompoundSlot052 = null;
        public static Compound CompoundSlot053 = null;
        public static Compound CompoundSlot054 = null;
        public static Compound CompoundSlot055 = null;
        public static Compound CompoundSlot056 = null;
        public static Compound CompoundSlot057 = null;
        public static Compound CompoundSlot058 = null;
        public static Compound CompoundSlot059 = null;
        public static Compound CompoundSlot060 = null;
        public static Compound CompoundSlot061 = null;
        public static Compound CompoundSlot062 = null;
        public static Compound CompoundSlot063 = null;
        public static Compound CompoundSlot064 = null;
        public static Compound CompoundSlot065 = null;
        public static Compound CompoundSlot066 = null;
        public static Compound CompoundSlot067 = null;
        public static Compound CompoundSlot068 = null;
        public static Compound CompoundSlot069 = null;
        public static Compound CompoundSlot070 = null;
        public static Compound CompoundSlot071 = null;
        public static Compound CompoundSlot072 = null;
        public static Compound CompoundSlot073 = null;
        public static Compound CompoundSlot074 = null;
        public static Compound CompoundSlot075 = null;
        public static Compound CompoundSlot076 = null;
        public static Compound CompoundSlot077 = null;
        public static Compound CompoundSlot078 = null;
        public static Compound CompoundSlot079 = null;
        public static Compound CompoundSlot080 = null;
        public static Compound CompoundSlot081 = null;
        public static Compound CompoundSlot082 = null;
        public static Compound CompoundSlot083 = null;
        public static Compound CompoundSlot084 = null;
        public static Compound CompoundSlot085 = null;
        public static Compound CompoundSlot086 = null;
        public static Compound CompoundSlot087 = null;
        public static Compound CompoundSlot088 = null;
        public static Compound CompoundSlot089 = null;
        public static Compound CompoundSlot090 = null;
        public static Compound CompoundSlot091 = null;
        public static Compound CompoundSlot092 = null;
        public static Compound CompoundSlot093 = null;
        public static Compound CompoundSlot094 = null;
        public static Compound CompoundSlot095 = null;
        public static Compound CompoundSlot096 = null;
        public static Compound CompoundSlot097 = null;
        public static Compound CompoundSlot098 = null;
        public static Compound CompoundSlot099 = null;
        public static Compound CompoundSlot100 = null;
        /// <summary>
        /// Slot numbers run from 001 through 101, padded to three digits, giving 101 slots; there
        /// is no array or index over them, so each slot is reached only through its own field name.
        /// </summary>
        public static Compound CompoundSlot101 = null;
    }
}
