/*
 * Holds a fixed table of parse-tree atoms as public static fields. The string atoms hold Visual
 * Basic 6 style constant, enum and library names, with rtf, msk, lvw, sbr, ad, vb and cc prefixes,
 * placed beside fully qualified System.Windows.Forms and System.Drawing member names. There are
 * also integer atoms for -1, 0 to 24, 32, 99 and 100, fourteen character atoms, and 237 Compound
 * slots. Nothing is computed: each atom is built from a literal passed to its constructor, and the
 * Compound slots start as null because nothing here fills them. The fields are static and not
 * readonly, so every reader shares the same objects, and an assignment anywhere changes what all
 * later readers get.
 */
using System;
using System.Collections.Generic;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok;

using Zenletia;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	[Serializable]
	public partial class VbConstantMappings
	{
        #region Static Methods
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance that carries nothing of its own. Every field below is static, so
        /// reading them needs no instance, and all instances see the same atoms. Static fields are
        /// not part of the state that SerializableAttribute-based serialization writes for an
        /// instance.
        /// </summary>
        public VbConstantMappings()
        {
        }
        #endregion
        #region Attributes
        /// <summary>
        /// Each initializer in this class runs once, before any static field of the class is first
        /// read, and stores one new object that every later read of the field returns. None of
        /// these initializers reads another field, so moving a declaration changes only when it is
        /// built, never what it holds.
        /// </summary>
        public static StringAtom ToContentMiddle = new StringAtom("ToContentMiddle");
        public static StringAtom ContentTop = new StringAtom("ContentTop");
        public static StringAtom ToContentTop = new StringAtom("ToContentTop");
        public static StringAtom ToHorizontal = new StringAtom("ToHorizontal");
        public static StringAtom TextAlignmentHelper = new StringAtom("TextAlignmentHelper");
        public static StringAtom Style = new StringAtom("Style");
        public static StringAtom Picture = new StringAtom("Picture");
        /// <summary>
        /// The whole dotted path is stored as one string value, not as separate namespace, type and
        /// member parts. The other System.Drawing and System.Windows.Forms texts in this class are
        /// stored the same way.
        /// </summary>
        public static StringAtom SystemDrawingContentAlignmentBottomCenter = new StringAtom("System.Drawing.ContentAlignment.BottomCenter");
        public static StringAtom TextAlign = new StringAtom("TextAlign");
        public static StringAtom ContentMiddle = new StringAtom("ContentMiddle");
        /// <summary>
        /// Texts are kept exactly as written, tilde and spaces included. Alignment~Conversion and
        /// Alignment Conversion Rule are two separate atoms with different texts, and Statement
        /// holds the lowercase word statement.
        /// </summary>
        public static StringAtom AlignmentConversion = new StringAtom("Alignment~Conversion");
        public static StringAtom AlignmentConversionRule = new StringAtom("Alignment Conversion Rule");
        public static StringAtom Statement = new StringAtom("statement");
        /// <summary>
        /// The RichTextLib alignment group pairs SelAlignmentConstants and RichTextLib with
        /// rtfCenter, rtfRight and rtfLeft. Center and HorizontalAlignment are bare words placed in
        /// the middle of the group, and none of the rtf names here carries a namespace.
        /// </summary>
        public static StringAtom SelAlignmentConstants = new StringAtom("SelAlignmentConstants");
        public static StringAtom RichTextLib = new StringAtom("RichTextLib");
        public static StringAtom Center = new StringAtom("Center");
        public static StringAtom RtfCenter = new StringAtom("rtfCenter");
        public static StringAtom RtfRight = new StringAtom("rtfRight");
        public static StringAtom HorizontalAlignment = new StringAtom("HorizontalAlignment");
        public static StringAtom RtfLeft = new StringAtom("rtfLeft");
        /// <summary>
        /// Holds the all-uppercase text VBRUN. The log event type name further down starts with the
        /// lowercase vbrun, so the two texts differ in case and are separate objects.
        /// </summary>
        public static StringAtom VbRun = new StringAtom("VBRUN");
        /// <summary>
        /// RichTextLib mouse pointer names, seventeen in all from rtfCustom to rtfDefault, with the
        /// dotted RichTextLib.MousePointerConstants type name last. The same pointer shapes appear
        /// again below with msk, vb and cc prefixes. Each prefix has its own atoms, so a shape
        /// shared by several groups is never one shared object.
        /// </summary>
        public static StringAtom RtfCustom = new StringAtom("rtfCustom");
        public static StringAtom RtfSizeAll = new StringAtom("rtfSizeAll");
        public static StringAtom RtfArrowQuestion = new StringAtom("rtfArrowQuestion");
        public static StringAtom RtfArrowHourGlass = new StringAtom("rtfArrowHourGlass");
        public static StringAtom RtfNoDrop = new StringAtom("rtfNoDrop");
        public static StringAtom RtfHourGlass = new StringAtom("rtfHourGlass");
        public static StringAtom RtfUpArrow = new StringAtom("rtfUpArrow");
        public static StringAtom RtfSizeEw = new StringAtom("rtfSizeEW");
        public static StringAtom RtfSizeNwse = new StringAtom("rtfSizeNWSE");
        public static StringAtom RtfSizeNs = new StringAtom("rtfSizeNS");
        public static StringAtom RtfSizeNesw = new StringAtom("rtfSizeNESW");
        public static StringAtom RtfSize = new StringAtom("rtfSize");
        public static StringAtom RtfIcon = new StringAtom("rtfIcon");
        public static StringAtom RtfIBeam = new StringAtom("rtfIBeam");
        public static StringAtom RtfCross = new StringAtom("rtfCross");
        public static StringAtom RtfArrow = new StringAtom("rtfArrow");
        public static StringAtom RtfDefault = new StringAtom("rtfDefault");
        public static StringAtom RichTextLibMousePointerConstants = new StringAtom("RichTextLib.MousePointerConstants");
        /// <summary>
        /// Mask clip mode: two msk literal names and the MsMask.ClipModeConstants type name, mixed
        /// with three qualified System.Windows.Forms.MaskFormat members. Three MaskFormat texts
        /// stand against two msk names, so the two sides of this group are not matched one to one
        /// by count.
        /// </summary>
        public static StringAtom MskExcludeLiterals = new StringAtom("mskExcludeLiterals");
        public static StringAtom MaskFormatIncludeLiterals = new StringAtom("System.Windows.Forms.MaskFormat.IncludeLiterals");
        public static StringAtom MskIncludeLiterals = new StringAtom("mskIncludeLiterals");
        public static StringAtom MsMaskClipModeConstants = new StringAtom("MsMask.ClipModeConstants");
        public static StringAtom MaskFormatIncludePromptAndLiterals = new StringAtom("System.Windows.Forms.MaskFormat.IncludePromptAndLiterals");
        public static StringAtom MaskFormatExcludePromptAndLiterals = new StringAtom("System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals");
        /// <summary>
        /// BorderStyleConstants and MsMask are bare words. MsMask.BorderStyleConstants is their
        /// dotted join, held as its own atom rather than built from the two, so editing either bare
        /// text leaves the joined text unchanged.
        /// </summary>
        public static StringAtom BorderStyleConstants = new StringAtom("BorderStyleConstants");
        public static StringAtom MsMask = new StringAtom("MsMask");
        public static StringAtom MskFixedSingle = new StringAtom("mskFixedSingle");
        public static StringAtom MskNone = new StringAtom("mskNone");
        public static StringAtom MskNode = new StringAtom("mskNode");
        public static StringAtom MsMaskBorderStyleConstants = new StringAtom("MsMask.BorderStyleConstants");
        /// <summary>
        /// MsMask pointer names, seventeen like the rtf group above, in the same order except for
        /// one shape. mskSizeAll comes after the four directional sizes here, while rtfSizeAll
        /// comes right after rtfCustom.
        /// </summary>
        public static StringAtom MskCustom = new StringAtom("mskCustom");
        public static StringAtom MskArrowQuestion = new StringAtom("mskArrowQuestion");
        public static StringAtom MskArrowHourGlass = new StringAtom("mskArrowHourGlass");
        public static StringAtom MskNoDrop = new StringAtom("mskNoDrop");
        public static StringAtom MskHourGlass = new StringAtom("mskHourGlass");
        public static StringAtom MskUpArrow = new StringAtom("mskUpArrow");
        public static StringAtom MskSizeEw = new StringAtom("mskSizeEW");
        public static StringAtom MskSizeNwse = new StringAtom("mskSizeNWSE");
        public static StringAtom MskSizeNs = new StringAtom("mskSizeNS");
        public static StringAtom MskSizeNesw = new StringAtom("mskSizeNESW");
        public static StringAtom MskSizeAll = new StringAtom("mskSizeAll");
        public static StringAtom MskSize = new StringAtom("mskSize");
        public static StringAtom MskIcon = new StringAtom("mskIcon");
        public static StringAtom MskIBeam = new StringAtom("mskIBeam");
        public static StringAtom MskCross = new StringAtom("mskCross");
        public static StringAtom MskArrow = new StringAtom("mskArrow");
        public static StringAtom MskDefault = new StringAtom("mskDefault");
        public static StringAtom MsMaskMousePointerConstants = new StringAtom("MsMask.MousePointerConstants");
        /// <summary>
        /// Two qualified TextImageRelation members, TextBeforeImage and ImageBeforeText, with no
        /// VB-prefixed name beside them.
        /// </summary>
        public static StringAtom TextBeforeImage = new StringAtom("System.Windows.Forms.TextImageRelation.TextBeforeImage");
        public static StringAtom ImageBeforeText = new StringAtom("System.Windows.Forms.TextImageRelation.ImageBeforeText");
        /// <summary>
        /// ListView view names: lvwReport, lvwList, lvwSmallIcon and lvwIcon each follow one
        /// qualified System.Windows.Forms.View member. The ListViewConstants type name sits between
        /// View.LargeIcon and lvwIcon.
        /// </summary>
        public static StringAtom ViewDetails = new StringAtom("System.Windows.Forms.View.Details");
        public static StringAtom LvwReport = new StringAtom("lvwReport");
        public static StringAtom ViewList = new StringAtom("System.Windows.Forms.View.List");
        public static StringAtom LvwList = new StringAtom("lvwList");
        public static StringAtom ViewSmallIcon = new StringAtom("System.Windows.Forms.View.SmallIcon");
        public static StringAtom LvwSmallIcon = new StringAtom("lvwSmallIcon");
        public static StringAtom ViewLargeIcon = new StringAtom("System.Windows.Forms.View.LargeIcon");
        public static StringAtom ListViewConstants = new StringAtom("ListViewConstants");
        public static StringAtom LvwIcon = new StringAtom("lvwIcon");
        /// <summary>
        /// Sort order names: SortOrder.Descending and lvwDescending, then SortOrder.Ascending with
        /// the ListSortOrderConstants type name and lvwAscending.
        /// </summary>
        public static StringAtom SortOrderDescending = new StringAtom("System.Windows.Forms.SortOrder.Descending");
        public static StringAtom LvwDescending = new StringAtom("lvwDescending");
        /// <summary>
        /// Holds -1 and is the only negative integer atom in the class. Like every IntegerAtom
        /// here, it is constructed from a long literal.
        /// </summary>
        public static IntegerAtom MinusOneValue = new IntegerAtom(-1L);
        public static StringAtom SortOrderAscending = new StringAtom("System.Windows.Forms.SortOrder.Ascending");
        public static StringAtom ListSortOrderConstants = new StringAtom("ListSortOrderConstants");
        public static StringAtom LvwAscending = new StringAtom("lvwAscending");
        /// <summary>
        /// Label edit names lvwManual and lvwAutomatic around their ListLabelEditConstants type
        /// name. This group has no qualified .NET text.
        /// </summary>
        public static StringAtom LvwManual = new StringAtom("lvwManual");
        public static StringAtom ListLabelEditConstants = new StringAtom("ListLabelEditConstants");
        public static StringAtom LvwAutomatic = new StringAtom("lvwAutomatic");
        /// <summary>
        /// Appearance: cc3D follows BorderStyle.Fixed3D and ccFlat follows the AppearanceConstants
        /// type name, with BorderStyle.None between them. The bare Fixed3D and None atoms declared
        /// with the form border styles are different objects from these qualified texts.
        /// </summary>
        public static StringAtom BorderStyleFixed3D = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static StringAtom Cc3D = new StringAtom("cc3D");
        public static StringAtom BorderStyleNone = new StringAtom("System.Windows.Forms.BorderStyle.None");
        public static StringAtom AppearanceConstants = new StringAtom("AppearanceConstants");
        public static StringAtom CcFlat = new StringAtom("ccFlat");
        /// <summary>
        /// ListColumnAlignmentConstants is declared alone here. The lvwColumn names and
        /// HorizontalAlignment texts that sit near it by name are declared much later, after the
        /// align and dock group.
        /// </summary>
        public static StringAtom ListColumnAlignmentConstants = new StringAtom("ListColumnAlignmentConstants");
        /// <summary>
        /// Status bar panel styles from sbrKana to sbrText, with the dotted
        /// MSComctlLib.PanelStyleConstants type name last. ToolStripItemDisplayStyle.ImageAndText
        /// is the only qualified .NET text in this run, and it sits just before sbrText.
        /// </summary>
        public static StringAtom PanelStyleConstants = new StringAtom("PanelStyleConstants");
        public static StringAtom SbrKana = new StringAtom("sbrKana");
        public static StringAtom SbrDate = new StringAtom("sbrDate");
        public static StringAtom SbrTime = new StringAtom("sbrTime");
        public static StringAtom SbrScrl = new StringAtom("sbrScrl");
        public static StringAtom SbrIns = new StringAtom("sbrIns");
        public static StringAtom SbrNum = new StringAtom("sbrNum");
        public static StringAtom SbrCaps = new StringAtom("sbrCaps");
        public static StringAtom ToolStripItemDisplayStyleImageAndText = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
        public static StringAtom SbrText = new StringAtom("sbrText");
        public static StringAtom MsComctlLibPanelStyleConstants = new StringAtom("MSComctlLib.PanelStyleConstants");
        /// <summary>
        /// Bevel names: each qualified System.Windows.Forms.Border3DStyle text comes just before
        /// one sbr name. RaisedInner precedes sbrRaised, Adjust precedes sbrNoBevel, and
        /// SunkenOuter precedes sbrInset.
        /// </summary>
        public static StringAtom PanelBevelConstants = new StringAtom("PanelBevelConstants");
        public static StringAtom Border3DStyleRaisedInner = new StringAtom("System.Windows.Forms.Border3DStyle.RaisedInner");
        public static StringAtom SbrRaised = new StringAtom("sbrRaised");
        public static StringAtom Border3DStyleAdjust = new StringAtom("System.Windows.Forms.Border3DStyle.Adjust");
        public static StringAtom SbrNoBevel = new StringAtom("sbrNoBevel");
        public static StringAtom Border3DStyleSunkenOuter = new StringAtom("System.Windows.Forms.Border3DStyle.SunkenOuter");
        public static StringAtom SbrInset = new StringAtom("sbrInset");
        /// <summary>
        /// ADODB connection prompt names: four adPrompt texts come before their dotted
        /// ADODB.ConnectPromptEnum type name, with no .NET text in this group.
        /// </summary>
        public static StringAtom AdPromptNever = new StringAtom("adPromptNever");
        public static StringAtom AdPromptCompleteRequired = new StringAtom("adPromptCompleteRequired");
        public static StringAtom AdPromptComplete = new StringAtom("adPromptComplete");
        public static StringAtom AdPromptAlways = new StringAtom("adPromptAlways");
        public static StringAtom AdoDbConnectPromptEnum = new StringAtom("ADODB.ConnectPromptEnum");
        /// <summary>
        /// File attribute names alternate a FileAttribute text with a vb text.
        /// ArchiveAttributeValue is placed inside the Archive pair, and FileAttribute.Normal is
        /// followed by the VbFileAttribute type name rather than by vbNormal, which is declared
        /// with the window state names.
        /// </summary>
        public static StringAtom FileAttributeArchive = new StringAtom("FileAttribute.Archive");
        /// <summary>
        /// Holds 32, the only integer atom in the class between 24 and 99. It is declared between
        /// the FileAttribute.Archive and vbArchive texts.
        /// </summary>
        public static IntegerAtom ArchiveAttributeValue = new IntegerAtom(32L);
        public static StringAtom VbArchive = new StringAtom("vbArchive");
        public static StringAtom FileAttributeSystem = new StringAtom("FileAttribute.System");
        public static StringAtom VbSystem = new StringAtom("vbSystem");
        public static StringAtom FileAttributeHidden = new StringAtom("FileAttribute.Hidden");
        public static StringAtom VbHidden = new StringAtom("vbHidden");
        public static StringAtom FileAttributeReadOnly = new StringAtom("FileAttribute.ReadOnly");
        public static StringAtom VbReadOnly = new StringAtom("vbReadOnly");
        public static StringAtom FileAttributeNormal = new StringAtom("FileAttribute.Normal");
        public static StringAtom VbFileAttribute = new StringAtom("VbFileAttribute");
        /// <summary>
        /// VBA is stored in uppercase, like VBRUN above. The bare text carries no dot or member
        /// part.
        /// </summary>
        public static StringAtom Vba = new StringAtom("VBA");
        /// <summary>
        /// Tab orientation: the TabOrientationConstants type name and four qualified
        /// System.Windows.Forms.TabAlignment members in the order Right, Left, Bottom, Top. No
        /// tab-prefixed VB name appears in this group.
        /// </summary>
        public static StringAtom TabOrientationConstants = new StringAtom("TabOrientationConstants");
        public static StringAtom TabAlignmentRight = new StringAtom("System.Windows.Forms.TabAlignment.Right");
        public static StringAtom TabAlignmentLeft = new StringAtom("System.Windows.Forms.TabAlignment.Left");
        public static StringAtom TabAlignmentBottom = new StringAtom("System.Windows.Forms.TabAlignment.Bottom");
        public static StringAtom TabAlignmentTop = new StringAtom("System.Windows.Forms.TabAlignment.Top");
        /// <summary>
        /// Transaction isolation: adXact names mixed with the bare words Serializable,
        /// RepeatableRead, ReadCommitted, ReadUncommitted and Chaos, which carry no namespace,
        /// unlike the Windows Forms texts. adXactIsolated, adXactCursorStability, adXactBrowse and
        /// adXactUnspecified have no bare word of matching spelling.
        /// </summary>
        public static StringAtom AdXactSerializable = new StringAtom("adXactSerializable");
        /// <summary>
        /// In an expression inside this class, the simple name Serializable binds to this field,
        /// because member lookup in the class comes before imported types. The same holds for
        /// Button, Label, TextBox, CheckBox, ComboBox, CheckState, BorderStyle and Text below.
        /// Expression code added here that means a type of one of those names has to qualify it.
        /// </summary>
        public static StringAtom Serializable = new StringAtom("Serializable");
        public static StringAtom AdXactIsolated = new StringAtom("adXactIsolated");
        public static StringAtom RepeatableRead = new StringAtom("RepeatableRead");
        public static StringAtom AdXactRepeatableRead = new StringAtom("adXactRepeatableRead");
        public static StringAtom AdXactReadCommitted = new StringAtom("adXactReadCommitted");
        public static StringAtom ReadCommited = new StringAtom("ReadCommitted");
        public static StringAtom AdXactCursorStability = new StringAtom("adXactCursorStability");
        public static StringAtom AdXactReadUncommitted = new StringAtom("adXactReadUncommitted");
        public static StringAtom ReadUncommited = new StringAtom("ReadUncommitted");
        public static StringAtom AdXactBrowse = new StringAtom("adXactBrowse");
        public static StringAtom Chaos = new StringAtom("Chaos");
        public static StringAtom AdXactChaos = new StringAtom("adXactChaos");
        public static StringAtom AdXactUnspecified = new StringAtom("adXactUnspecified");
        /// <summary>
        /// Property attribute names: the bare words Write, Read, Optional and Required each come
        /// just before their adProp name. adPropNotSupported closes the run with no bare word.
        /// </summary>
        public static StringAtom Write = new StringAtom("Write");
        public static StringAtom AdPropWrite = new StringAtom("adPropWrite");
        public static StringAtom Read = new StringAtom("Read");
        public static StringAtom AdPropRead = new StringAtom("adPropRead");
        public static StringAtom Optional = new StringAtom("Optional");
        public static StringAtom AdPropOptional = new StringAtom("adPropOptional");
        public static StringAtom Required = new StringAtom("Required");
        public static StringAtom AdPropRequired = new StringAtom("adPropRequired");
        public static StringAtom AdPropNotSupported = new StringAtom("adPropNotSupported");
        /// <summary>
        /// Window state: Maximized and Minimized each precede a vb name. The FormWindowState type
        /// word precedes vbNormal, and the bare Normal is declared later with the button texts.
        /// </summary>
        public static StringAtom FormWindowStateConstants = new StringAtom("FormWindowStateConstants");
        public static StringAtom Maximized = new StringAtom("Maximized");
        public static StringAtom VbMaximized = new StringAtom("vbMaximized");
        public static StringAtom Minimized = new StringAtom("Minimized");
        public static StringAtom VbMinimized = new StringAtom("vbMinimized");
        public static StringAtom FormWindowState = new StringAtom("FormWindowState");
        public static StringAtom VbNormal = new StringAtom("vbNormal");
        /// <summary>
        /// Start-up position: each bare word comes just before one vbStartUp name, from
        /// WindowsDefaultBounds to Manual. FormStartPosition sits between Manual and
        /// vbStartUpManual, and CenterParent precedes vbStartUpOwner.
        /// </summary>
        public static StringAtom StartUpPositionConstants = new StringAtom("StartUpPositionConstants");
        public static StringAtom WindowsDefaultBounds = new StringAtom("WindowsDefaultBounds");
        public static StringAtom VbStartUpWindowsDefaultBounds = new StringAtom("vbStartUpWindowsDefaultBounds");
        public static StringAtom WindowsDefaultLocation = new StringAtom("WindowsDefaultLocation");
        public static StringAtom VbStartUpWindowsDefault = new StringAtom("vbStartUpWindowsDefault");
        public static StringAtom CenterScreen = new StringAtom("CenterScreen");
        public static StringAtom VbStartUpScreen = new StringAtom("vbStartUpScreen");
        public static StringAtom CenterParent = new StringAtom("CenterParent");
        public static StringAtom VbStartUpOwner = new StringAtom("vbStartUpOwner");
        public static StringAtom Manual = new StringAtom("Manual");
        public static StringAtom FormStartPosition = new StringAtom("FormStartPosition");
        public static StringAtom VbStartUpManual = new StringAtom("vbStartUpManual");
        /// <summary>
        /// vbEndDrag and vbBeginDrag come before the DragConstants type word, and vbCancel follows
        /// it. Only placement groups vbCancel with the drag texts.
        /// </summary>
        public static StringAtom VbEndDrag = new StringAtom("vbEndDrag");
        public static StringAtom VbBeginDrag = new StringAtom("vbBeginDrag");
        public static StringAtom DragConstants = new StringAtom("DragConstants");
        public static StringAtom VbCancel = new StringAtom("vbCancel");
        /// <summary>
        /// System colors with numbers: each qualified System.Drawing.SystemColors text from Info to
        /// ControlDark is followed by an IntegerAtom, and the integers step down by one. For
        /// example, 24 comes after Info, 23 after InfoText, and 16 after ControlDark.
        /// </summary>
        public static StringAtom SystemColorsInfo = new StringAtom("System.Drawing.SystemColors.Info");
        public static IntegerAtom SystemColorsInfoValue = new IntegerAtom(24L);
        public static StringAtom SystemColorsInfoText = new StringAtom("System.Drawing.SystemColors.InfoText");
        public static IntegerAtom SystemColorsInfoTextValue = new IntegerAtom(23L);
        public static StringAtom SystemColorsControlLightLight = new StringAtom("System.Drawing.SystemColors.ControlLightLight");
        public static IntegerAtom SystemColorsControlLightLightValue = new IntegerAtom(22L);
        public static StringAtom SystemColorsControlDarkDark = new StringAtom("System.Drawing.SystemColors.ControlDarkDark");
        public static IntegerAtom SystemColorsControlDarkDarkValue = new IntegerAtom(21L);
        public static StringAtom SystemColorsControlLight = new StringAtom("System.Drawing.SystemColors.ControlLight");
        public static IntegerAtom SystemColorsControlLightValue = new IntegerAtom(20L);
        public static StringAtom SystemColorsInactiveCaptionText = new StringAtom("System.Drawing.SystemColors.InactiveCaptionText");
        public static IntegerAtom SystemColorsInactiveCaptionTextValue = new IntegerAtom(19L);
        public static StringAtom SystemColorsControlText = new StringAtom("System.Drawing.SystemColors.ControlText");
        public static IntegerAtom SystemColorsControlTextValue = new IntegerAtom(18L);
        public static StringAtom SystemColorsGrayText = new StringAtom("System.Drawing.SystemColors.GrayText");
        public static IntegerAtom SystemColorsGrayTextValue = new IntegerAtom(17L);
        public static StringAtom SystemColorsControlDark = new StringAtom("System.Drawing.SystemColors.ControlDark");
        public static IntegerAtom SystemColorsControlDarkValue = new IntegerAtom(16L);
        /// <summary>
        /// From Control to ScrollBar, the sixteen qualified color texts have no integer atom after
        /// them. The values 15 down to 0 are declared as fields later, beside cursor and border
        /// style names, not beside these colors.
        /// </summary>
        public static StringAtom SystemColorsControl = new StringAtom("System.Drawing.SystemColors.Control");
        public static StringAtom SystemColorsHighlightText = new StringAtom("System.Drawing.SystemColors.HighlightText");
        public static StringAtom SystemColorsHighlight = new StringAtom("System.Drawing.SystemColors.Highlight");
        public static StringAtom SystemColorsAppWorkspace = new StringAtom("System.Drawing.SystemColors.AppWorkspace");
        public static StringAtom SystemColorsInactiveBorder = new StringAtom("System.Drawing.SystemColors.InactiveBorder");
        public static StringAtom SystemColorsActiveBorder = new StringAtom("System.Drawing.SystemColors.ActiveBorder");
        public static StringAtom SystemColorsActiveCaptionText = new StringAtom("System.Drawing.SystemColors.ActiveCaptionText");
        public static StringAtom SystemColorsWindowText = new StringAtom("System.Drawing.SystemColors.WindowText");
        public static StringAtom SystemColorsMenuText = new StringAtom("System.Drawing.SystemColors.MenuText");
        public static StringAtom SystemColorsWindowFrame = new StringAtom("System.Drawing.SystemColors.WindowFrame");
        public static StringAtom SystemColorsWindow = new StringAtom("System.Drawing.SystemColors.Window");
        public static StringAtom SystemColorsMenu = new StringAtom("System.Drawing.SystemColors.Menu");
        public static StringAtom SystemColorsInactiveCaption = new StringAtom("System.Drawing.SystemColors.InactiveCaption");
        public static StringAtom SystemColorsActiveCaption = new StringAtom("System.Drawing.SystemColors.ActiveCaption");
        public static StringAtom SystemColorsDesktop = new StringAtom("System.Drawing.SystemColors.Desktop");
        public static StringAtom SystemColorsScrollBar = new StringAtom("System.Drawing.SystemColors.ScrollBar");
        /// <summary>
        /// Holds 100, the largest integer atom in the class. It is declared between the last system
        /// color text and the log event names.
        /// </summary>
        public static IntegerAtom HundredValue = new IntegerAtom(100L);
        /// <summary>
        /// Log event types: three vbLogEventType names followed by the dotted
        /// vbrun.LogEventTypeConstants type name, which starts in lowercase.
        /// </summary>
        public static StringAtom VbLogEventTypeWarning = new StringAtom("vbLogEventTypeWarning");
        public static StringAtom VbLogEventTypeInformation = new StringAtom("vbLogEventTypeInformation");
        public static StringAtom VbLogEventTypeError = new StringAtom("vbLogEventTypeError");
        public static StringAtom VbrunLogEventTypeConstants = new StringAtom("vbrun.LogEventTypeConstants");
        /// <summary>
        /// Generic mouse pointers: where a System.Windows.Forms.Cursors text is declared, it comes
        /// first, followed by a vb name and a cc name. Up to the NESW size pair, an integer atom
        /// comes after the pair. vbCustom, vbSizeAll and vbIconPointer have no Cursors text
        /// directly before them.
        /// </summary>
        public static StringAtom MousePointerConstants = new StringAtom("MousePointerConstants");
        public static StringAtom VbCustom = new StringAtom("vbCustom");
        public static StringAtom CcCustom = new StringAtom("ccCustom");
        /// <summary>
        /// In declaration order the integers in this group run 99, then 15 down to 6. Each one
        /// follows a vb and cc pair: 99 comes after vbCustom and ccCustom, 15 after vbSizeAll and
        /// ccSizeAll, and 6 after vbSizeNESW and ccSizeNESW.
        /// </summary>
        public static IntegerAtom NinetyNineValue = new IntegerAtom(99L);
        public static StringAtom VbSizeAll = new StringAtom("vbSizeAll");
        public static StringAtom CcSizeAll = new StringAtom("ccSizeAll");
        public static IntegerAtom FifteenValue = new IntegerAtom(15L);
        /// <summary>
        /// Cursors.Help precedes the ArrowQuestion pair. The texts share no word, so only their
        /// placement links them here.
        /// </summary>
        public static StringAtom SystemCursorsHelp = new StringAtom("System.Windows.Forms.Cursors.Help");
        public static StringAtom VbArrowQuestion = new StringAtom("vbArrowQuestion");
        public static StringAtom CcArrowQuestion = new StringAtom("ccArrowQuestion");
        public static IntegerAtom FourteenValue = new IntegerAtom(14L);
        /// <summary>
        /// Cursors.AppStarting precedes the ArrowHourGlass pair, while Cursors.WaitCursor further
        /// down precedes the plain HourGlass pair. The two hourglass-style VB names therefore sit
        /// beside two different Cursors texts.
        /// </summary>
        public static StringAtom SystemCursorsAppStarting = new StringAtom("System.Windows.Forms.Cursors.AppStarting");
        public static StringAtom VbArrowHourGlass = new StringAtom("vbArrowHourGlass");
        public static StringAtom CcArrowHourGlass = new StringAtom("ccArrowHourGlass");
        public static IntegerAtom ThirteenValue = new IntegerAtom(13L);
        /// <summary>
        /// Cursors.No precedes the NoDrop pair, which is followed by 12. The vb and cc names use
        /// NoDrop, while the Cursors text uses only No.
        /// </summary>
        public static StringAtom SystemCursorsNo = new StringAtom("System.Windows.Forms.Cursors.No");
        public static StringAtom VbNoDrop = new StringAtom("vbNoDrop");
        public static StringAtom CcNoDrop = new StringAtom("ccNoDrop");
        public static IntegerAtom TwelveValue = new IntegerAtom(12L);
        public static StringAtom SystemCursorsWaitCursor = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static StringAtom VbHourGlass = new StringAtom("vbHourGlass");
        public static StringAtom CcHourGlass = new StringAtom("ccHourGlass");
        public static IntegerAtom ElevenValue = new IntegerAtom(11L);
        public static StringAtom SystemCursorsUpArrow = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
        public static StringAtom VbUpArrow = new StringAtom("vbUpArrow");
        public static StringAtom CcUpArrow = new StringAtom("ccUpArrow");
        public static IntegerAtom TenValue = new IntegerAtom(10L);
        /// <summary>
        /// Texts keep their case and letter order as written: the Cursors text ends in SizeWE,
        /// while the vb and cc names end in SizeEW.
        /// </summary>
        public static StringAtom SystemCursorsSizeWe = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
        public static StringAtom VbSizeEw = new StringAtom("vbSizeEW");
        public static StringAtom CcSizeEw = new StringAtom("ccSizeEW");
        public static IntegerAtom NineValue = new IntegerAtom(9L);
        public static StringAtom SystemCursorsSizeNwse = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static StringAtom VbSizeNwse = new StringAtom("vbSizeNWSE");
        public static StringAtom CcSizeNwse = new StringAtom("ccSizeNWSE");
        public static IntegerAtom EightValue = new IntegerAtom(8L);
        public static StringAtom SystemCursorsSizeNs = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static StringAtom VbSizeNs = new StringAtom("vbSizeNS");
        public static StringAtom CcSizeNs = new StringAtom("ccSizeNS");
        public static IntegerAtom SevenValue = new IntegerAtom(7L);
        public static StringAtom SystemCursorsSizeNesw = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static StringAtom VbSizeNesw = new StringAtom("vbSizeNESW");
        public static StringAtom CcSizeNesw = new StringAtom("ccSizeNESW");
        public static IntegerAtom SixValue = new IntegerAtom(6L);
        /// <summary>
        /// Cursors.SizeAll precedes vbSizePointer and ccSize, not vbSizeAll and ccSizeAll, which
        /// sit near the top of the group with no Cursors text. From here to the end of the group,
        /// no integer atom follows a pair.
        /// </summary>
        public static StringAtom SystemCursorsSizeAll = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
        public static StringAtom VbSizePointer = new StringAtom("vbSizePointer");
        public static StringAtom CcSize = new StringAtom("ccSize");
        /// <summary>
        /// MousePointer is a bare property word between the size and icon pairs. The icon pair
        /// vbIconPointer and ccIcon has no Cursors text.
        /// </summary>
        public static StringAtom MousePointer = new StringAtom("MousePointer");
        public static StringAtom VbIconPointer = new StringAtom("vbIconPointer");
        public static StringAtom CcIcon = new StringAtom("ccIcon");
        /// <summary>
        /// The last four shapes, IBeam, Cross, Arrow and Default, each take the form of a Cursors
        /// text, then a vb name, then a cc name. vbCrosshair is the vb text placed beside
        /// Cursors.Cross and ccCross.
        /// </summary>
        public static StringAtom SystemCursorsIBeam = new StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static StringAtom VbIBeam = new StringAtom("vbIBeam");
        public static StringAtom CcIBeam = new StringAtom("ccIBeam");
        public static StringAtom SystemCursorsCross = new StringAtom("System.Windows.Forms.Cursors.Cross");
        public static StringAtom VbCrosshair = new StringAtom("vbCrosshair");
        public static StringAtom CcCross = new StringAtom("ccCross");
        public static StringAtom SystemCursorsArrow = new StringAtom("System.Windows.Forms.Cursors.Arrow");
        public static StringAtom VbArrow = new StringAtom("vbArrow");
        public static StringAtom CcArrow = new StringAtom("ccArrow");
        public static StringAtom SystemCursorsDefault = new StringAtom("System.Windows.Forms.Cursors.Default");
        public static StringAtom VbDefault = new StringAtom("vbDefault");
        public static StringAtom CcDefault = new StringAtom("ccDefault");
        /// <summary>
        /// Closes the pointer group. MSComctlLib here differs in letter case from the MSComCtlLib
        /// text declared with the toolbar names, so the two are distinct texts.
        /// </summary>
        public static StringAtom MsComctlLibMousePointerConstants = new StringAtom("MSComctlLib.MousePointerConstants");
        /// <summary>
        /// Holds match-case! with its hyphen and trailing exclamation mark. It is the only text in
        /// the class in that form, and it is kept exactly as written.
        /// </summary>
        public static StringAtom MatchCaseBang = new StringAtom("match-case!");
        /// <summary>
        /// Status bar alignment: each qualified System.Drawing.ContentAlignment Middle member
        /// precedes one sbr name. MiddleRight precedes sbrRight, MiddleCenter precedes sbrCenter,
        /// and MiddleLeft precedes sbrLeft.
        /// </summary>
        public static StringAtom SystemDrawingContentAlignmentMiddleRight = new StringAtom("System.Drawing.ContentAlignment.MiddleRight");
        public static StringAtom SbrRight = new StringAtom("sbrRight");
        public static StringAtom SystemDrawingContentAlignmentMiddleCenter = new StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
        public static StringAtom SbrCenter = new StringAtom("sbrCenter");
        public static StringAtom SystemDrawingContentAlignmentMiddleLeft = new StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
        public static StringAtom SbrLeft = new StringAtom("sbrLeft");
        /// <summary>
        /// AlignmentConstants group: TopCenter precedes vbCenter and TopRight precedes
        /// vbRightJustify. TopLeft is followed by the separate bare words ContentAlignment and
        /// Drawing before vbLeftJustify. These are bare words, not the dotted
        /// System.Drawing.ContentAlignment texts above.
        /// </summary>
        public static StringAtom AlignmentConstants = new StringAtom("AlignmentConstants");
        public static StringAtom TopCenter = new StringAtom("TopCenter");
        public static StringAtom VbCenter = new StringAtom("vbCenter");
        public static StringAtom TopRight = new StringAtom("TopRight");
        public static StringAtom VbRightJustify = new StringAtom("vbRightJustify");
        public static StringAtom TopLeft = new StringAtom("TopLeft");
        public static StringAtom ContentAlignment = new StringAtom("ContentAlignment");
        public static StringAtom Drawing = new StringAtom("Drawing");
        public static StringAtom VbLeftJustify = new StringAtom("vbLeftJustify");
        /// <summary>
        /// Align and dock: vbAlignRight follows the AlignConstants type word, and vbAlignLeft,
        /// vbAlignBottom and vbAlignTop each follow a bare Left, Bottom or Top word. DockStyle
        /// comes before vbAlignNone, and the bare Right word is declared later with the toolbar
        /// texts.
        /// </summary>
        public static StringAtom AlignConstants = new StringAtom("AlignConstants");
        public static StringAtom VbAlignRight = new StringAtom("vbAlignRight");
        public static StringAtom Left = new StringAtom("Left");
        public static StringAtom VbAlignLeft = new StringAtom("vbAlignLeft");
        public static StringAtom Bottom = new StringAtom("Bottom");
        public static StringAtom VbAlignBottom = new StringAtom("vbAlignBottom");
        public static StringAtom Top = new StringAtom("Top");
        public static StringAtom VbAlignTop = new StringAtom("vbAlignTop");
        public static StringAtom DockStyle = new StringAtom("DockStyle");
        public static StringAtom VbAlignNone = new StringAtom("vbAlignNone");
        /// <summary>
        /// Column alignment: each qualified System.Windows.Forms.HorizontalAlignment member
        /// precedes one lvwColumn name, for Center, Right and Left in that order.
        /// </summary>
        public static StringAtom HorizontalAlignmentCenter = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
        public static StringAtom LvwColumnCenter = new StringAtom("lvwColumnCenter");
        public static StringAtom HorizontalAlignmentRight = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
        public static StringAtom LvwColumnRight = new StringAtom("lvwColumnRight");
        public static StringAtom HorizontalAlignmentLeft = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
        public static StringAtom LvwColumnLeft = new StringAtom("lvwColumnLeft");
        /// <summary>
        /// Toolbar text alignment: the bare Right and Underneath words sit among the
        /// ToolBarTextAlign and ToolbarTextAlignConstants type words and the library word
        /// MSComCtlLib. The two tbr names are tbrTextAlignRight and tbrTextAlignBottom.
        /// </summary>
        public static StringAtom Right = new StringAtom("Right");
        public static StringAtom TbrTextAlignRight = new StringAtom("tbrTextAlignRight");
        public static StringAtom Underneath = new StringAtom("Underneath");
        public static StringAtom ToolBarTextAlign = new StringAtom("ToolBarTextAlign");
        public static StringAtom ToolbarTextAlignConstants = new StringAtom("ToolbarTextAlignConstants");
        public static StringAtom MsComCtlLib = new StringAtom("MSComCtlLib");
        public static StringAtom TbrTextAlignBottom = new StringAtom("tbrTextAlignBottom");
        /// <summary>
        /// Arrange names: the FormArrangeConstants type word followed by four vb names, with no
        /// .NET text.
        /// </summary>
        public static StringAtom FormArrangeConstants = new StringAtom("FormArrangeConstants");
        public static StringAtom VbArrangeIcons = new StringAtom("vbArrangeIcons");
        public static StringAtom VbTileVertical = new StringAtom("vbTileVertical");
        public static StringAtom VbTileHorizontal = new StringAtom("vbTileHorizontal");
        public static StringAtom VbCascade = new StringAtom("vbCascade");
        /// <summary>
        /// Right-to-left: the bare RightToLeft word and two qualified members, No and Yes, with no
        /// VB name in the group.
        /// </summary>
        public static StringAtom RightToLeft = new StringAtom("RightToLeft");
        public static StringAtom RightToLeftNo = new StringAtom("System.Windows.Forms.RightToLeft.No");
        public static StringAtom RightToLeftYes = new StringAtom("System.Windows.Forms.RightToLeft.Yes");
        /// <summary>
        /// Multi-select: MultiExtended precedes vbMultiSelectExtended, MultiSimple precedes
        /// vbMultiSelectSimple, and One with SelectionMode precedes vbMultiSelectNone.
        /// </summary>
        public static StringAtom MultiSelectConstants = new StringAtom("MultiSelectConstants");
        public static StringAtom MultiExtended = new StringAtom("MultiExtended");
        public static StringAtom VbMultiSelectExtended = new StringAtom("vbMultiSelectExtended");
        public static StringAtom MultiSimple = new StringAtom("MultiSimple");
        public static StringAtom VbMultiSelectSimple = new StringAtom("vbMultiSelectSimple");
        public static StringAtom One = new StringAtom("One");
        public static StringAtom SelectionMode = new StringAtom("SelectionMode");
        public static StringAtom VbMultiSelectNone = new StringAtom("vbMultiSelectNone");
        /// <summary>
        /// Check box values: the bare words Indeterminate, Checked and Unchecked and the CheckState
        /// type word after CheckBoxConstants. This group has no vb-prefixed names.
        /// </summary>
        public static StringAtom CheckBoxConstants = new StringAtom("CheckBoxConstants");
        public static StringAtom Indeterminate = new StringAtom("Indeterminate");
        public static StringAtom Checked = new StringAtom("Checked");
        public static StringAtom Unchecked = new StringAtom("Unchecked");
        public static StringAtom CheckState = new StringAtom("CheckState");
        /// <summary>
        /// Button texts: Button precedes vbButtonGraphical, and Normal with Appearance precede
        /// vbButtonStandard. Normal here is the only bare Normal atom in the class.
        /// </summary>
        public static StringAtom ButtonConstants = new StringAtom("ButtonConstants");
        public static StringAtom Button = new StringAtom("Button");
        public static StringAtom VbButtonGraphical = new StringAtom("vbButtonGraphical");
        public static StringAtom Normal = new StringAtom("Normal");
        public static StringAtom Appearance = new StringAtom("Appearance");
        public static StringAtom VbButtonStandard = new StringAtom("vbButtonStandard");
        /// <summary>
        /// Two qualified PictureBoxSizeMode members, Normal and AutoSize, with no VB name beside
        /// them.
        /// </summary>
        public static StringAtom PictureBoxSizeModeNormal = new StringAtom("System.Windows.Forms.PictureBoxSizeMode.Normal");
        public static StringAtom PictureBoxSizeModeAutoSize = new StringAtom("System.Windows.Forms.PictureBoxSizeMode.AutoSize");
        /// <summary>
        /// Scroll bars: ScrollBarConstants with vbBoth, vbVertical and vbHorizontal, then the
        /// ScrollBars word and vbBSNone. The bare Both, Vertical and Horizontal words follow the
        /// OrientationConstants type word, and ScrollBarsEnum closes the run.
        /// </summary>
        public static StringAtom ScrollBarConstants = new StringAtom("ScrollBarConstants");
        public static StringAtom VbBoth = new StringAtom("vbBoth");
        public static StringAtom VbVertical = new StringAtom("vbVertical");
        public static StringAtom VbHorizontal = new StringAtom("vbHorizontal");
        public static StringAtom ScrollBars = new StringAtom("ScrollBars");
        public static StringAtom VbBsNone = new StringAtom("vbBSNone");
        public static StringAtom OrientationConstants = new StringAtom("OrientationConstants");
        public static StringAtom Both = new StringAtom("Both");
        public static StringAtom Vertical = new StringAtom("Vertical");
        public static StringAtom Horizontal = new StringAtom("Horizontal");
        public static StringAtom ScrollBarsEnum = new StringAtom("ScrollBarsEnum");
        /// <summary>
        /// Combo styles: DropDownList precedes vbComboDropDownList and Simple precedes
        /// vbComboSimple. DropDown with ComboBoxStyle precede vbComboDropDown.
        /// </summary>
        public static StringAtom ComboBoxConstants = new StringAtom("ComboBoxConstants");
        public static StringAtom DropDownList = new StringAtom("DropDownList");
        public static StringAtom VbComboDropDownList = new StringAtom("vbComboDropDownList");
        public static StringAtom Simple = new StringAtom("Simple");
        public static StringAtom VbComboSimple = new StringAtom("vbComboSimple");
        public static StringAtom DropDown = new StringAtom("DropDown");
        public static StringAtom ComboBoxStyle = new StringAtom("ComboBoxStyle");
        public static StringAtom VbComboDropDown = new StringAtom("vbComboDropDown");
        /// <summary>
        /// Form border styles: Fixed3D and BorderStyle come before the FormBorderStyleConstants
        /// type word. Then each bare style word is followed by an integer counting down, from
        /// SizableToolWindow followed by 5 to FixedSingle followed by 1, and None and
        /// FormBorderStyle come before 0 further down.
        /// </summary>
        public static StringAtom Fixed3D = new StringAtom("Fixed3D");
        public static StringAtom BorderStyle = new StringAtom("BorderStyle");
        public static StringAtom FormBorderStyleConstants = new StringAtom("FormBorderStyleConstants");
        public static StringAtom SizableToolWindow = new StringAtom("SizableToolWindow");
        public static IntegerAtom FiveValue = new IntegerAtom(5L);
        public static StringAtom FixedToolWindow = new StringAtom("FixedToolWindow");
        public static IntegerAtom FourValue = new IntegerAtom(4L);
        public static StringAtom FixedDialog = new StringAtom("FixedDialog");
        public static IntegerAtom ThreeValue = new IntegerAtom(3L);
        public static StringAtom Sizable = new StringAtom("Sizable");
        public static IntegerAtom TwoValue = new IntegerAtom(2L);
        public static StringAtom FixedSingle = new StringAtom("FixedSingle");
        public static IntegerAtom OneValue = new IntegerAtom(1L);
        public static StringAtom None = new StringAtom("None");
        public static StringAtom FormBorderStyle = new StringAtom("FormBorderStyle");
        /// <summary>
        /// Windows.Forms and System are two separate atoms, and the field holding System is named
        /// SystemName. Neither is joined into a qualified name here.
        /// </summary>
        public static StringAtom WindowsForms = new StringAtom("Windows.Forms");
        public static StringAtom SystemName = new StringAtom("System");
        /// <summary>
        /// Holds 0. With OneValue to FiveValue above, SixValue to FifteenValue in the cursor group
        /// and the 16 to 24 color integers, each whole number from 0 to 24 has exactly one integer
        /// atom field.
        /// </summary>
        public static IntegerAtom ZeroValue = new IntegerAtom(0L);
        /// <summary>
        /// Data, HScrollBar and VScrollBar are bare words with no prefix or namespace.
        /// </summary>
        public static StringAtom Data = new StringAtom("Data");
        public static StringAtom HScrollBar = new StringAtom("HScrollBar");
        public static StringAtom VScrollBar = new StringAtom("VScrollBar");
        /// <summary>
        /// Character atoms are a separate atom kind from the strings. Taken in declaration order,
        /// L, i, s, t, B, o and x read as ListBox. The lowercase x here and the uppercase X in
        /// CharXUpper are different characters held in different fields.
        /// </summary>
        public static CharacterAtom CharL = new CharacterAtom('L');
        public static CharacterAtom CharI = new CharacterAtom('i');
        public static CharacterAtom CharS = new CharacterAtom('s');
        public static CharacterAtom CharT = new CharacterAtom('t');
        public static CharacterAtom CharB = new CharacterAtom('B');
        public static CharacterAtom CharO = new CharacterAtom('o');
        public static CharacterAtom CharX = new CharacterAtom('x');
        /// <summary>
        /// ComboBox, OptionButton and CheckBox are stored as string atoms, separate from the
        /// character atoms declared around them.
        /// </summary>
        public static StringAtom ComboBox = new StringAtom("ComboBox");
        public static StringAtom OptionButton = new StringAtom("OptionButton");
        public static StringAtom CheckBox = new StringAtom("CheckBox");
        /// <summary>
        /// The second run of characters is @ followed by F, r, a, m and e, which read as Frame in
        /// declaration order, and then uppercase X. Across all fourteen character atoms no
        /// character repeats, so each character has exactly one field.
        /// </summary>
        public static CharacterAtom CharAt = new CharacterAtom('@');
        public static CharacterAtom CharF = new CharacterAtom('F');
        public static CharacterAtom CharR = new CharacterAtom('r');
        public static CharacterAtom CharA = new CharacterAtom('a');
        public static CharacterAtom CharM = new CharacterAtom('m');
        public static CharacterAtom CharE = new CharacterAtom('e');
        public static CharacterAtom CharXUpper = new CharacterAtom('X');
        /// <summary>
        /// Text, TextBox, Label and CommandButton are bare words. Text is also the start of
        /// TextBox, but they are separate atoms, and neither is built from the other.
        /// </summary>
        public static StringAtom Text = new StringAtom("Text");
        public static StringAtom TextBox = new StringAtom("TextBox");
        public static StringAtom Label = new StringAtom("Label");
        public static StringAtom CommandButton = new StringAtom("CommandButton");
        /// <summary>
        /// A zero-length text held in its own non-null atom, a distinct object from every other
        /// field.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
        /// <summary>
        /// Compound slots CompoundRule1 to CompoundRule237 are declared with no initializer, so by
        /// C# rules each starts as null. Nothing here assigns one, so any code that reads a slot
        /// has to run after that slot is set, or it has to handle null.
        /// </summary>
        public static Compound CompoundRule1;
        public static Compound CompoundRule2;
        public static Compound CompoundRule3;
        public static Compound CompoundRule4;
        public static Compound CompoundRule5;
        public static Compound CompoundRule6;
        public static Compound CompoundRule7;
        public static Compound CompoundRule8;
        public static Compound CompoundRule9;
        public static Compound CompoundRule10;
        public static Compound CompoundRule11;
        public static Compound CompoundRule12;
        public static Compound CompoundRule13;
        public static Compound CompoundRule14;
        public static Compound CompoundRule15;
        public static Compound CompoundRule16;
        public static Compound CompoundRule17;
        public static Compound CompoundRule18;
        public static Compound CompoundRule19;
        public static Compound CompoundRule20;
        public static Compound CompoundRule21;
        public static Compound CompoundRule22;
        public static Compound CompoundRule23;
        public static Compound CompoundRule24;
        public static Compound CompoundRule25;
        public static Compound CompoundRule26;
        public static Compound CompoundRule27;
        public static Compound CompoundRule28;
        public static Compound CompoundRule29;
        public static Compound CompoundRule30;
        public static Compound CompoundRule31;
        public static Compound CompoundRule32;
        public static Compound CompoundRule33;
        public static Compound CompoundRule34;
        public static Compound CompoundRule35;
        public static Compound CompoundRule36;
        public static Compound CompoundRule37;
        public static Compound CompoundRule38;
        public static Compound CompoundRule39;
        public static Compound CompoundRule40;
        public static Compound CompoundRule41;
        public static Compound CompoundRule42;
        public static Compound CompoundRule43;
        public static Compound CompoundRule44;
        public static Compound CompoundRule45;
        public static Compound CompoundRule46;
        public static Compound CompoundRule47;
        public static Compound CompoundRule48;
        public static Compound CompoundRule49;
        public static Compound CompoundRule50;
        public static Compound CompoundRule51;
        public static Compound CompoundRule52;
        public static Compound CompoundRule53;
        public static Compound CompoundRule54;
        public static Compound CompoundRule55;
        public static Compound CompoundRule56;
        public static Compound CompoundRule57;
        public static Compound CompoundRule58;
        public static Compound CompoundRule59;
        public static Compound CompoundRule60;
        public static Compound CompoundRule61;
        public static Compound CompoundRule62;
        public static Compound CompoundRule63;
        public static Compound CompoundRule64;
        public static Compound CompoundRule65;
        public static Compound CompoundRule66;
        public static Compound CompoundRule67;
        public static Compound CompoundRule68;
        public static Compound CompoundRule69;
        public static Compound CompoundRule70;
        public static Compound CompoundRule71;
        public static Compound CompoundRule72;
        public static Compound CompoundRule73;
        public static Compound CompoundRule74;
        public static Compound CompoundRule75;
        public static Compound CompoundRule76;
        public static Compound CompoundRule77;
        public static Compound CompoundRule78;
        public static Compound CompoundRule79;
        public static Compound CompoundRule80;
        public static Compound CompoundRule81;
        public static Compound CompoundRule82;
        public static Compound CompoundRule83;
        public static Compound CompoundRule84;
        public static Compound CompoundRule85;
        public static Compound CompoundRule86;
        public static Compound CompoundRule87;
        public static Compound CompoundRule88;
        public static Compound CompoundRule89;
        public static Compound CompoundRule90;
        public static Compound CompoundRule91;
        public static Compound CompoundRule92;
        public static Compound CompoundRule93;
        public static Compound CompoundRule94;
        public static Compound CompoundRule95;
        public static Compound CompoundRule96;
        public static Compound CompoundRule97;
        public static Compound CompoundRule98;
        public static Compound CompoundRule99;
        public static Compound CompoundRule100;
        public static Compound CompoundRule101;
        public static Compound CompoundRule102;
        public static Compound CompoundRule103;
        public static Compound CompoundRule104;
        public static Compound CompoundRule105;
        public static Compound CompoundRule106;
        public static Compound CompoundRule107;
        public static Compound CompoundRule108;
        public static Compound CompoundRule109;
        public static Compound CompoundRule110;
        public static Compound CompoundRule111;
        public static Compound CompoundRule112;
        public static Compound CompoundRule113;
        public static Compound CompoundRule114;
        public static Compound CompoundRule115;
        public static Compound CompoundRule116;
        public static Compound CompoundRule117;
        public static Compound CompoundRule118;
        public static Compound CompoundRule119;
        public static Compound CompoundRule120;
        public static Compound CompoundRule121;
        public static Compound CompoundRule122;
        public static Compound CompoundRule123;
        public static Compound CompoundRule124;
        public static Compound CompoundRule125;
        public static Compound CompoundRule126;
        public static Compound CompoundRule127;
        public static Compound CompoundRule128;
        public static Compound CompoundRule129;
        public static Compound CompoundRule130;
        public static Compound CompoundRule131;
        public static Compound CompoundRule132;
        public static Compound CompoundRule133;
        public static Compound CompoundRule134;
        public static Compound CompoundRule135;
        public static Compound CompoundRule136;
        public static Compound CompoundRule137;
        public static Compound CompoundRule138;
        public static Compound CompoundRule139;
        public static Compound CompoundRule140;
        public static Compound CompoundRule141;
        public static Compound CompoundRule142;
        public static Compound CompoundRule143;
        public static Compound CompoundRule144;
        public static Compound CompoundRule145;
        public static Compound CompoundRule146;
        public static Compound CompoundRule147;
        public static Compound CompoundRule148;
        public static Compound CompoundRule149;
        public static Compound CompoundRule150;
        public static Compound CompoundRule151;
        public static Compound CompoundRule152;
        public static Compound CompoundRule153;
        public static Compound CompoundRule154;
        public static Compound CompoundRule155;
        public static Compound CompoundRule156;
        public static Compound CompoundRule157;
        public static Compound CompoundRule158;
        public static Compound CompoundRule159;
        public static Compound CompoundRule160;
        public static Compound CompoundRule161;
        public static Compound CompoundRule162;
        public static Compound CompoundRule163;
        public static Compound CompoundRule164;
        public static Compound CompoundRule165;
        public static Compound CompoundRule166;
        public static Compound CompoundRule167;
        public static Compound CompoundRule168;
        public static Compound CompoundRule169;
        public static Compound CompoundRule170;
        public static Compound CompoundRule171;
        public static Compound CompoundRule172;
        public static Compound CompoundRule173;
        public static Compound CompoundRule174;
        public static Compound CompoundRule175;
        public static Compound CompoundRule176;
        public static Compound CompoundRule177;
        public static Compound CompoundRule178;
        public static Compound CompoundRule179;
        public static Compound CompoundRule180;
        public static Compound CompoundRule181;
        public static Compound CompoundRule182;
        public static Compound CompoundRule183;
        public static Compound CompoundRule184;
        public static Compound CompoundRule185;
        public static Compound CompoundRule186;
        public static Compound CompoundRule187;
        public static Compound CompoundRule188;
        public static Compound CompoundRule189;
        public static Compound CompoundRule190;
        public static Compound CompoundRule191;
        public static Compound CompoundRule192;
        public static Compound CompoundRule193;
        public static Compound CompoundRule194;
        public static Compound CompoundRule195;
        public static Compound CompoundRule196;
        public static Compound CompoundRule197;
        public static Compound CompoundRule198;
        public static Compound CompoundRule199;
        public static Compound CompoundRule200;
        public static Compound CompoundRule201;
        public static Compound CompoundRule202;
        public static Compound CompoundRule203;
        public static Compound CompoundRule204;
        public static Compound CompoundRule205;
        public static Compound CompoundRule206;
        public static Compound CompoundRule207;
        public static Compound CompoundRule208;
        public static Compound CompoundRule209;
        public static Compound CompoundRule210;
        public static Compound CompoundRule211;
        public static Compound CompoundRule212;
        public static Compound CompoundRule213;
        public static Compound CompoundRule214;
        public static Compound CompoundRule215;
        public static Compound CompoundRule216;
        public static Compound CompoundRule217;
        public static Compound CompoundRule218;
        public static Compound CompoundRule219;
        public static Compound CompoundRule220;
        public static Compound CompoundRule221;
        public static Compound CompoundRule222;
        public static Compound CompoundRule223;
        public static Compound CompoundRule224;
        public static Compound CompoundRule225;
        public static Compound CompoundRule226;
        public static Compound CompoundRule227;
        public static Compound CompoundRule228;
        public static Compound CompoundRule229;
        public static Compound CompoundRule230;
        public static Compound CompoundRule231;
        public static Compound CompoundRule232;
        public static Compound CompoundRule233;
        public static Compound CompoundRule234;
        public static Compound CompoundRule235;
        public static Compound CompoundRule236;
        /// <summary>
        /// The last slot. The numbers run from 1 to 237 with none skipped. These are separate named
        /// fields rather than an array, so adding a slot means declaring a new field by name, with
        /// no index or count to update here.
        /// </summary>
        public static Compound CompoundRule237;
        #endregion
    }
}
