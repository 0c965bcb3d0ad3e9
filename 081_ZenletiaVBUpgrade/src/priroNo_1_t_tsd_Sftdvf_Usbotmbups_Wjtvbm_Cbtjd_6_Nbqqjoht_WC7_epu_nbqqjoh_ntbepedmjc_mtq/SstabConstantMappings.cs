/*
 * Keeps a flat table of prebuilt atoms from the runtime's s-expression parser in public static
 * fields. Field initializers build them when the type is first initialized, and every reader then
 * shares them through the type name. Most entries are StringAtom values in recurring shapes: a
 * bare member or constant name, the same name qualified by a TabDlg, MSAdodcLib, ADODB or MSBind
 * path, and fully qualified System.Windows.Forms, System.Drawing or VB6 compatibility names. A few
 * integer atoms and one character atom are scattered among them. A closing block of Compound
 * fields starts out null and gets no value here. No field is readonly, so an assignment from
 * anywhere replaces the value for all later readers.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq
{
    /// <summary>
    /// Marking the class serializable only lets an instance sit inside a serialized object graph
    /// without the formatter rejecting it. Standard formatters store instance fields, and this type
    /// declares none, so a serialized instance carries no data from the table.
    /// </summary>
    [System.Serializable]
    public class SstabConstantMappings
    {
        /// <summary>
        /// Creates an instance with no state of its own. Every member is static and is read through
        /// the type name, so nothing in the table needs an instance to reach it.
        /// </summary>
        public SstabConstantMappings()
        {
        }

        /// <summary>
        /// Static field initializers run in declaration order, but no initializer here reads
        /// another field, so entries can be reordered without changing any value. The OLE drop
        /// constants come in pairs: the bare ss-prefixed name, then the same name under its
        /// TabDlg.OLEDropConstants path. These are distinct strings, so matching one form never
        /// matches the other.
        /// </summary>
        public static StringAtom OleDropNoneKey = new StringAtom("ssOLEDropNone");
        public static StringAtom OleDropNoneQualifiedKey = new StringAtom("TabDlg.OLEDropConstants.ssOLEDropNone");
        public static StringAtom OleDropManualKey = new StringAtom("ssOLEDropManual");
        public static StringAtom OleDropManualQualifiedKey = new StringAtom("TabDlg.OLEDropConstants.ssOLEDropManual");
        /// <summary>
        /// For the drop-effect constants the pair order is reversed: the
        /// System.Windows.Forms.DragDropEffects name comes first and the
        /// TabDlg.OLEDropEffectConstants name follows it. No bare ss-prefixed form is declared for
        /// any of these four effects (Scroll, None, Move, Copy).
        /// </summary>
        public static StringAtom DragDropEffectsScrollKey = new StringAtom("System.Windows.Forms.DragDropEffects.Scroll");
        public static StringAtom OleDropEffectScrollQualifiedKey = new StringAtom("TabDlg.OLEDropEffectConstants.ssOLEDropEffectScroll");
        public static StringAtom DragDropEffectsNoneKey = new StringAtom("System.Windows.Forms.DragDropEffects.None");
        public static StringAtom OleDropEffectNoneQualifiedKey = new StringAtom("TabDlg.OLEDropEffectConstants.ssOLEDropEffectNone");
        public static StringAtom DragDropEffectsMoveKey = new StringAtom("System.Windows.Forms.DragDropEffects.Move");
        public static StringAtom OleDropEffectMoveQualifiedKey = new StringAtom("TabDlg.OLEDropEffectConstants.ssOLEDropEffectMove");
        public static StringAtom DragDropEffectsCopyKey = new StringAtom("System.Windows.Forms.DragDropEffects.Copy");
        public static StringAtom OleDropEffectCopyQualifiedKey = new StringAtom("TabDlg.OLEDropEffectConstants.ssOLEDropEffectCopy");
        /// <summary>
        /// Fourteen TabDlg.ErrorConstants entries run from DataNotSetForFormat down to BadIndex.
        /// Each is a bare ss-prefixed name followed by its qualified name, and none has a Windows
        /// Forms name beside it.
        /// </summary>
        public static StringAtom DataNotSetForFormatKey = new StringAtom("ssDataNotSetForFormat");
        public static StringAtom DataNotSetForFormatQualifiedKey = new StringAtom("TabDlg.ErrorConstants.ssDataNotSetForFormat");
        public static StringAtom FormatNotByteArrayKey = new StringAtom("ssFormatNotByteArray");
        public static StringAtom FormatNotByteArrayQualifiedKey = new StringAtom("TabDlg.ErrorConstants.ssFormatNotByteArray");
        public static StringAtom RecursiveOleDragKey = new StringAtom("ssRecursiveOLEDrag");
        public static StringAtom RecursiveOleDragQualifiedKey = new StringAtom("TabDlg.ErrorConstants.ssRecursiveOLEDrag");
        public static StringAtom ExpectedAnArgumentKey = new StringAtom("ssExpectedAnArgument");
        public static StringAtom ExpectedAnArgumentQualifiedKey = new StringAtom("TabDlg.ErrorConstants.ssExpectedAnArgument");
        public static StringAtom DataObjectLockedKey = new StringAtom("ssDataObjectLocked");
        public static StringAtom DataObjectLockedQualifiedKey = new StringAtom("TabDlg.ErrorConstants.ssDataObjectLocked");
        public static StringAtom InvalidPictureKey = new StringAtom("ssInvalidPicture");
        public static StringAtom InvalidPictureQualifiedKey = new StringAtom("TabDlg.ErrorConstants.ssInvalidPicture");
        public static StringAtom WrongClipBoardFormatKey = new StringAtom("ssWrongClipBoardFormat");
        public static StringAtom WrongClipBoardFormatQualifiedKey = new StringAtom("TabDlg.ErrorConstants.ssWrongClipBoardFormat");
        public static StringAtom InvalidObjectUseKey = new StringAtom("ssInvalidObjectUse");
        public static StringAtom InvalidObjectUseQualifiedKey = new StringAtom("TabDlg.ErrorConstants.ssInvalidObjectUse");
        public static StringAtom GetNotSupportedKey = new StringAtom("ssGetNotSupported");
        public static StringAtom GetNotSupportedQualifiedKey = new StringAtom("TabDlg.ErrorConstants.ssGetNotSupported");
        public static StringAtom SetNotSupportedKey = new StringAtom("ssSetNotSupported");
        public static StringAtom SetNotSupportedQualifiedKey = new StringAtom("TabDlg.ErrorConstants.ssSetNotSupported");
        public static StringAtom InvalidPropertyValueKey = new StringAtom("ssInvalidPropertyValue");
        public static StringAtom InvalidPropertyValueQualifiedKey = new StringAtom("TabDlg.ErrorConstants.ssInvalidPropertyValue");
        public static StringAtom OutOfMemoryKey = new StringAtom("ssOutOfMemory");
        public static StringAtom OutOfMemoryQualifiedKey = new StringAtom("TabDlg.ErrorConstants.ssOutOfMemory");
        public static StringAtom InvalidProcedureCallKey = new StringAtom("ssInvalidProcedureCall");
        public static StringAtom InvalidProcedureCallQualifiedKey = new StringAtom("TabDlg.ErrorConstants.ssInvalidProcedureCall");
        public static StringAtom BadIndexKey = new StringAtom("ssBadIndex");
        public static StringAtom BadIndexQualifiedKey = new StringAtom("TabDlg.ErrorConstants.ssBadIndex");
        /// <summary>
        /// The three TabDlg.DragOverConstants values (Over, Leave, Enter) use the same pattern of
        /// bare name first, then qualified name.
        /// </summary>
        public static StringAtom OverKey = new StringAtom("ssOver");
        public static StringAtom OverQualifiedKey = new StringAtom("TabDlg.DragOverConstants.ssOver");
        public static StringAtom LeaveKey = new StringAtom("ssLeave");
        public static StringAtom LeaveQualifiedKey = new StringAtom("TabDlg.DragOverConstants.ssLeave");
        public static StringAtom EnterKey = new StringAtom("ssEnter");
        public static StringAtom EnterQualifiedKey = new StringAtom("TabDlg.DragOverConstants.ssEnter");
        /// <summary>
        /// Each System.Windows.Forms.TabAppearance name sits directly above a TabDlg.StyleConstants
        /// name: FlatButtons above ssStylePropertyPage, Normal above ssStyleTabbedDialog. The bare
        /// style names are declared much further down, with an integer atom between them.
        /// </summary>
        public static StringAtom TabAppearanceFlatButtonsKey = new StringAtom("System.Windows.Forms.TabAppearance.FlatButtons");
        public static StringAtom StylePropertyPageQualifiedKey = new StringAtom("TabDlg.StyleConstants.ssStylePropertyPage");
        public static StringAtom TabAppearanceNormalKey = new StringAtom("System.Windows.Forms.TabAppearance.Normal");
        public static StringAtom StyleTabbedDialogQualifiedKey = new StringAtom("TabDlg.StyleConstants.ssStyleTabbedDialog");
        /// <summary>
        /// Four TabAlignment names are each paired with the TabOrientationConstants name that ends
        /// in the same direction word: Top, Right, Left, Bottom. The Windows Forms type is
        /// TabAlignment, while the TabDlg enum is TabOrientationConstants.
        /// </summary>
        public static StringAtom TabAlignmentTopKey = new StringAtom("System.Windows.Forms.TabAlignment.Top");
        public static StringAtom TabOrientationTopQualifiedKey = new StringAtom("TabDlg.TabOrientationConstants.ssTabOrientationTop");
        public static StringAtom TabAlignmentRightKey = new StringAtom("System.Windows.Forms.TabAlignment.Right");
        public static StringAtom TabOrientationRightQualifiedKey = new StringAtom("TabDlg.TabOrientationConstants.ssTabOrientationRight");
        public static StringAtom TabAlignmentLeftKey = new StringAtom("System.Windows.Forms.TabAlignment.Left");
        public static StringAtom TabOrientationLeftQualifiedKey = new StringAtom("TabDlg.TabOrientationConstants.ssTabOrientationLeft");
        public static StringAtom TabAlignmentBottomKey = new StringAtom("System.Windows.Forms.TabAlignment.Bottom");
        public static StringAtom TabOrientationBottomQualifiedKey = new StringAtom("TabDlg.TabOrientationConstants.ssTabOrientationBottom");
        /// <summary>
        /// From here to ssCustom, System.Windows.Forms.Cursors names are interleaved with
        /// TabDlg.MousePointerConstants names. Most pairs share a shape word, such as UpArrow with
        /// ssUpArrow.
        /// </summary>
        public static StringAtom CursorUpArrowKey = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
        public static StringAtom UpArrowQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssUpArrow");
        /// <summary>
        /// The cursor string reads SizeWE but the qualified string reads ssSizeEW, with the two
        /// letters in the opposite order. Text matching on a shared suffix would not connect them;
        /// they are linked only by being declared next to each other.
        /// </summary>
        public static StringAtom CursorSizeWeKey = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
        public static StringAtom SizeEwQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssSizeEW");
        public static StringAtom CursorSizeNwseKey = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static StringAtom SizeNwseQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssSizeNWSE");
        public static StringAtom CursorSizeNsKey = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static StringAtom SizeNsQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssSizeNS");
        public static StringAtom CursorSizeNeswKey = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static StringAtom SizeNeswQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssSizeNESW");
        /// <summary>
        /// At this point the neighbours stop matching one to one. ssSizeAll has no Cursors name
        /// beside it, ssIcon comes with its bare form, and Cursors.SizeAll is declared next to
        /// ssSize rather than next to ssSizeAll. In this stretch, adjacency alone does not show
        /// which names belong together.
        /// </summary>
        public static StringAtom SizeAllQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssSizeAll");
        public static StringAtom IconKey = new StringAtom("ssIcon");
        public static StringAtom IconQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssIcon");
        public static StringAtom CursorSizeAllKey = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
        /// <summary>
        /// ssSize is a leading substring of ssSizeAll, ssSizeNS, ssSizeEW, ssSizeNWSE and
        /// ssSizeNESW. A prefix test for ssSize would accept all six; only a whole-string
        /// comparison singles it out.
        /// </summary>
        public static StringAtom SizeQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssSize");
        public static StringAtom CursorNoKey = new StringAtom("System.Windows.Forms.Cursors.No");
        public static StringAtom NoDropQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssNoDrop");
        public static StringAtom CursorIBeamKey = new StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static StringAtom IBeamQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssIBeam");
        public static StringAtom CursorDefaultKey = new StringAtom("System.Windows.Forms.Cursors.Default");
        public static StringAtom DefaultQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssDefault");
        public static StringAtom CursorCrossKey = new StringAtom("System.Windows.Forms.Cursors.Cross");
        public static StringAtom CrossQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssCross");
        /// <summary>
        /// ssHourglass has no Cursors neighbour. Cursors.WaitCursor is declared beside
        /// ssArrowHourglass instead.
        /// </summary>
        public static StringAtom HourglassQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssHourglass");
        public static StringAtom CursorWaitCursorKey = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static StringAtom ArrowHourglassQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssArrowHourglass");
        /// <summary>
        /// Cursors.Help sits beside ssArrowQuestion, and Cursors.Arrow beside ssArrow. The words
        /// differ in the first pair, so the name text alone does not connect them.
        /// </summary>
        public static StringAtom CursorHelpKey = new StringAtom("System.Windows.Forms.Cursors.Help");
        public static StringAtom ArrowQuestionQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssArrowQuestion");
        public static StringAtom CursorArrowKey = new StringAtom("System.Windows.Forms.Cursors.Arrow");
        public static StringAtom ArrowQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssArrow");
        /// <summary>
        /// ssCustom appears in bare and qualified form only, with no Cursors name next to it.
        /// </summary>
        public static StringAtom CustomKey = new StringAtom("ssCustom");
        public static StringAtom CustomQualifiedKey = new StringAtom("TabDlg.MousePointerConstants.ssCustom");
        /// <summary>
        /// Eight TabDlg.ClipBoardConstants values follow, each as a bare and a qualified pair:
        /// Text, RTF, Palette, Metafile, Files, EMetafile, DIB and Bitmap. The strings use the
        /// short CF spelling, while the field names spell out ClipFormat.
        /// </summary>
        public static StringAtom ClipFormatTextKey = new StringAtom("ssCFText");
        public static StringAtom ClipFormatTextQualifiedKey = new StringAtom("TabDlg.ClipBoardConstants.ssCFText");
        public static StringAtom ClipFormatRtfKey = new StringAtom("ssCFRTF");
        public static StringAtom ClipFormatRtfQualifiedKey = new StringAtom("TabDlg.ClipBoardConstants.ssCFRTF");
        public static StringAtom ClipFormatPaletteKey = new StringAtom("ssCFPalette");
        public static StringAtom ClipFormatPaletteQualifiedKey = new StringAtom("TabDlg.ClipBoardConstants.ssCFPalette");
        /// <summary>
        /// ssCFMetafile and ssCFEMetafile differ by one inserted letter. Code that strips prefixes
        /// or matches on a Metafile ending has to compare the whole string to tell them apart.
        /// </summary>
        public static StringAtom ClipFormatMetafileKey = new StringAtom("ssCFMetafile");
        public static StringAtom ClipFormatMetafileQualifiedKey = new StringAtom("TabDlg.ClipBoardConstants.ssCFMetafile");
        public static StringAtom ClipFormatFilesKey = new StringAtom("ssCFFiles");
        public static StringAtom ClipFormatFilesQualifiedKey = new StringAtom("TabDlg.ClipBoardConstants.ssCFFiles");
        public static StringAtom ClipFormatEMetafileKey = new StringAtom("ssCFEMetafile");
        public static StringAtom ClipFormatEMetafileQualifiedKey = new StringAtom("TabDlg.ClipBoardConstants.ssCFEMetafile");
        public static StringAtom ClipFormatDibKey = new StringAtom("ssCFDIB");
        public static StringAtom ClipFormatDibQualifiedKey = new StringAtom("TabDlg.ClipBoardConstants.ssCFDIB");
        public static StringAtom ClipFormatBitmapKey = new StringAtom("ssCFBitmap");
        public static StringAtom ClipFormatBitmapQualifiedKey = new StringAtom("TabDlg.ClipBoardConstants.ssCFBitmap");
        /// <summary>
        /// From here most strings name SSTab members: a bare member name followed by its
        /// TabDlg.SSTab path. Some have only one form, and some bare names are shared with other
        /// controls further down.
        /// </summary>
        public static StringAtom WordWrapKey = new StringAtom("WordWrap");
        public static StringAtom WordWrapQualifiedKey = new StringAtom("TabDlg.SSTab.WordWrap");
        public static StringAtom WhatsThisHelpIdKey = new StringAtom("WhatsThisHelpID");
        public static StringAtom WhatsThisHelpIdQualifiedKey = new StringAtom("TabDlg.SSTab.WhatsThisHelpID");
        /// <summary>
        /// Only the qualified SSTab Visible form is here. The bare Visible string is declared far
        /// below, next to the Adodc names.
        /// </summary>
        public static StringAtom VisibleQualifiedKey = new StringAtom("TabDlg.SSTab.Visible");
        public static StringAtom TabStopKey = new StringAtom("TabStop");
        public static StringAtom TabStopQualifiedKey = new StringAtom("TabDlg.SSTab.TabStop");
        /// <summary>
        /// Holds the fully qualified System.Math.Ceiling name as plain text. It is a string atom,
        /// not a reference to the method.
        /// </summary>
        public static StringAtom MathCeilingKey = new StringAtom("System.Math.Ceiling");
        /// <summary>
        /// Each IntegerAtom field is named after the long literal it wraps. A reader receives the
        /// wrapped value, whatever the field is called.
        /// </summary>
        public static IntegerAtom Int42Key = new IntegerAtom(42L);
        public static StringAtom TabHeightKey = new StringAtom("TabHeight");
        public static StringAtom TabHeightQualifiedKey = new StringAtom("TabDlg.SSTab.TabHeight");
        public static StringAtom TabMaxWidthKey = new StringAtom("TabMaxWidth");
        public static StringAtom TabMaxWidthQualifiedKey = new StringAtom("TabDlg.SSTab.TabMaxWidth");
        /// <summary>
        /// The integer atoms are spread through the table rather than grouped. Int2Key, Int3Key,
        /// Int10Key, Int1Key and Int0Key each wrap the matching long value, and 1 and 0 are
        /// declared far from the others.
        /// </summary>
        public static IntegerAtom Int2Key = new IntegerAtom(2L);
        /// <summary>
        /// System.Drawing.Size is kept as a single dotted string, not as a namespace atom and a
        /// type atom. ItemSize below is a bare property name with no qualified form.
        /// </summary>
        public static StringAtom DrawingSizeKey = new StringAtom("System.Drawing.Size");
        public static StringAtom ItemSizeKey = new StringAtom("ItemSize");
        /// <summary>
        /// The caret is the only CharacterAtom in the table and is built from a char literal. Code
        /// expecting a StringAtom at this point receives a different atom type.
        /// </summary>
        public static CharacterAtom CaretCharKey = new CharacterAtom('^');
        public static IntegerAtom Int3Key = new IntegerAtom(3L);
        public static IntegerAtom Int10Key = new IntegerAtom(10L);
        /// <summary>
        /// Multiline, SizeMode and the TabSizeMode.Fixed value carry Windows Forms naming. The
        /// TabSizeMode pair that follows carries SSTab naming, and only that last name has a
        /// TabDlg.SSTab form.
        /// </summary>
        public static StringAtom MultilineKey = new StringAtom("Multiline");
        public static StringAtom TabSizeModeFixedKey = new StringAtom("System.Windows.Forms.TabSizeMode.Fixed");
        public static StringAtom SizeModeKey = new StringAtom("SizeMode");
        public static StringAtom TabSizeModeKey = new StringAtom("TabSizeMode");
        public static StringAtom TabSizeModeQualifiedKey = new StringAtom("TabDlg.SSTab.TabSizeMode");
        /// <summary>
        /// Alignment is a bare name with no qualified form. TabOrientation is declared beside it in
        /// both bare and TabDlg.SSTab form.
        /// </summary>
        public static StringAtom AlignmentKey = new StringAtom("Alignment");
        public static StringAtom TabOrientationKey = new StringAtom("TabOrientation");
        public static StringAtom TabOrientationQualifiedKey = new StringAtom("TabDlg.SSTab.TabOrientation");
        /// <summary>
        /// The Get and Set strings in this part of the table are bare method names with no
        /// qualified form. SelectedIndex, TabVisible, TabEnabled and TabCaption each have a Set and
        /// a Get; GetTabCount has no Set partner.
        /// </summary>
        public static StringAtom GetTabCountKey = new StringAtom("GetTabCount");
        public static StringAtom TabsKey = new StringAtom("Tabs");
        public static StringAtom TabsQualifiedKey = new StringAtom("TabDlg.SSTab.Tabs");
        public static StringAtom SetSelectedIndexKey = new StringAtom("SetSelectedIndex");
        public static StringAtom GetSelectedIndexKey = new StringAtom("GetSelectedIndex");
        public static StringAtom TabKey = new StringAtom("Tab");
        public static StringAtom TabQualifiedKey = new StringAtom("TabDlg.SSTab.Tab");
        public static StringAtom TabIndexKey = new StringAtom("TabIndex");
        public static StringAtom TabIndexQualifiedKey = new StringAtom("TabDlg.SSTab.TabIndex");
        public static StringAtom ImagesKey = new StringAtom("Images");
        public static StringAtom TabPictureKey = new StringAtom("TabPicture");
        public static StringAtom TabPictureQualifiedKey = new StringAtom("TabDlg.SSTab.TabPicture");
        public static StringAtom SetTabVisibleKey = new StringAtom("SetTabVisible");
        public static StringAtom GetTabVisibleKey = new StringAtom("GetTabVisible");
        public static StringAtom TabVisibleKey = new StringAtom("TabVisible");
        public static StringAtom TabVisibleQualifiedKey = new StringAtom("TabDlg.SSTab.TabVisible");
        public static StringAtom TabsPerRowKey = new StringAtom("TabsPerRow");
        public static StringAtom TabsPerRowQualifiedKey = new StringAtom("TabDlg.SSTab.TabsPerRow");
        public static StringAtom SetTabEnabledKey = new StringAtom("SetTabEnabled");
        public static StringAtom GetTabEnabledKey = new StringAtom("GetTabEnabled");
        public static StringAtom TabEnabledKey = new StringAtom("TabEnabled");
        public static StringAtom TabEnabledQualifiedKey = new StringAtom("TabDlg.SSTab.TabEnabled");
        public static StringAtom SetTabCaptionKey = new StringAtom("SetTabCaption");
        /// <summary>
        /// The bare Caption string sits inside the TabCaption group. Its qualified
        /// TabDlg.SSTab.Caption form is declared a few entries later, after SelectedTab.
        /// </summary>
        public static StringAtom CaptionKey = new StringAtom("Caption");
        public static StringAtom GetTabCaptionKey = new StringAtom("GetTabCaption");
        public static StringAtom SstabHelperKey = new StringAtom("SSTabHelper");
        public static StringAtom TabCaptionKey = new StringAtom("TabCaption");
        public static StringAtom TabCaptionQualifiedKey = new StringAtom("TabDlg.SSTab.TabCaption");
        /// <summary>
        /// SelectedTab holds just the member name. The dotted SelectedTab.TabIndex form further
        /// down is one separate string that contains the dot, not two atoms joined.
        /// </summary>
        public static StringAtom SelectedTabKey = new StringAtom("SelectedTab");
        public static StringAtom CaptionQualifiedKey = new StringAtom("TabDlg.SSTab.Caption");
        /// <summary>
        /// The bare style names are declared here, with Int1Key between them. Their qualified forms
        /// are the TabDlg.StyleConstants entries near the top.
        /// </summary>
        public static StringAtom StylePropertyPageKey = new StringAtom("ssStylePropertyPage");
        public static IntegerAtom Int1Key = new IntegerAtom(1L);
        public static StringAtom StyleTabbedDialogKey = new StringAtom("ssStyleTabbedDialog");
        public static StringAtom StyleKey = new StringAtom("Style");
        public static StringAtom StyleQualifiedKey = new StringAtom("TabDlg.SSTab.Style");
        /// <summary>
        /// The string spells ShowWhatsthis with a lower-case t, unlike WhatsThisHelpID above. Any
        /// exact, case-sensitive comparison sees the two spellings as unrelated text.
        /// </summary>
        public static StringAtom ShowWhatsthisKey = new StringAtom("ShowWhatsthis");
        public static StringAtom ShowWhatsthisQualifiedKey = new StringAtom("TabDlg.SSTab.ShowWhatsthis");
        /// <summary>
        /// HotTrack has no qualified form, unlike ShowFocusRect right after it.
        /// </summary>
        public static StringAtom HotTrackKey = new StringAtom("HotTrack");
        public static StringAtom ShowFocusRectKey = new StringAtom("ShowFocusRect");
        public static StringAtom ShowFocusRectQualifiedKey = new StringAtom("TabDlg.SSTab.ShowFocusRect");
        /// <summary>
        /// Focus is a bare name only. SetFocus has both a bare and a TabDlg.SSTab form.
        /// </summary>
        public static StringAtom FocusKey = new StringAtom("Focus");
        public static StringAtom SetFocusKey = new StringAtom("SetFocus");
        public static StringAtom SetFocusQualifiedKey = new StringAtom("TabDlg.SSTab.SetFocus");
        /// <summary>
        /// The bare and qualified words differ here: RowCount is the bare string, while the
        /// qualified string ends in Rows rather than RowCount.
        /// </summary>
        public static StringAtom RowCountKey = new StringAtom("RowCount");
        public static StringAtom RowsQualifiedKey = new StringAtom("TabDlg.SSTab.Rows");
        /// <summary>
        /// BackgroundImage has no qualified form. Picture has both a bare and a TabDlg.SSTab form.
        /// </summary>
        public static StringAtom BackgroundImageKey = new StringAtom("BackgroundImage");
        public static StringAtom PictureKey = new StringAtom("Picture");
        public static StringAtom PictureQualifiedKey = new StringAtom("TabDlg.SSTab.Picture");
        public static StringAtom ParentKey = new StringAtom("Parent");
        public static StringAtom ParentQualifiedKey = new StringAtom("TabDlg.SSTab.Parent");
        public static StringAtom ObjectKey = new StringAtom("Object");
        public static StringAtom ObjectQualifiedKey = new StringAtom("TabDlg.SSTab.Object");
        /// <summary>
        /// MousePointerConstants is a bare enum name. Int0Key, Cursor and MousePointer sit beside
        /// it, and only MousePointer has a qualified form.
        /// </summary>
        public static StringAtom MousePointerConstantsKey = new StringAtom("MousePointerConstants");
        public static IntegerAtom Int0Key = new IntegerAtom(0L);
        public static StringAtom CursorKey = new StringAtom("Cursor");
        public static StringAtom MousePointerKey = new StringAtom("MousePointer");
        public static StringAtom MousePointerQualifiedKey = new StringAtom("TabDlg.SSTab.MousePointer");
        /// <summary>
        /// The qualified ImageList form comes before DragMode and the bare ImageList after it.
        /// Declaration order has no effect on the values, because no initializer reads another
        /// field.
        /// </summary>
        public static StringAtom ImageListQualifiedKey = new StringAtom("TabDlg.SSTab.ImageList");
        public static StringAtom DragModeKey = new StringAtom("DragMode");
        public static StringAtom DragModeQualifiedKey = new StringAtom("TabDlg.SSTab.DragMode");
        public static StringAtom ImageListKey = new StringAtom("ImageList");
        public static StringAtom SelectedTabTabIndexKey = new StringAtom("SelectedTab.TabIndex");
        /// <summary>
        /// The leading underscore is part of both strings, so _Tab and Tab are distinct atoms.
        /// </summary>
        public static StringAtom UnderscoreTabKey = new StringAtom("_Tab");
        public static StringAtom UnderscoreTabQualifiedKey = new StringAtom("TabDlg.SSTab._Tab");
        /// <summary>
        /// DotImageStreamKey keeps its leading dot as part of the string, so it differs from the
        /// plain ImageStream string declared a few entries later.
        /// </summary>
        public static StringAtom ImageListStreamerKey = new StringAtom("System.Windows.Forms.ImageListStreamer");
        public static StringAtom DotImageStreamKey = new StringAtom(".ImageStream");
        /// <summary>
        /// Holds the text match-case! verbatim, hyphen and exclamation mark included.
        /// </summary>
        public static StringAtom MatchCaseKey = new StringAtom("match-case!");
        /// <summary>
        /// GetObject, resources, CType and ImageStream are plain identifier strings with no
        /// qualified forms.
        /// </summary>
        public static StringAtom GetObjectKey = new StringAtom("GetObject");
        public static StringAtom ResourcesKey = new StringAtom("resources");
        public static StringAtom CTypeKey = new StringAtom("CType");
        public static StringAtom ImageStreamKey = new StringAtom("ImageStream");
        /// <summary>
        /// The tilde, dot and at-sign are literal characters of one string; the string is not split
        /// into parts here.
        /// </summary>
        public static StringAtom VirtualImageStreamKey = new StringAtom("~virtual.@ImageList.ImageStream");
        /// <summary>
        /// Each VB6 compatibility UpdateMode name is followed by its MSBind.UpdateMode name. The
        /// third pair is split by the Compatibility.Data namespace string, which is declared
        /// between its two halves.
        /// </summary>
        public static StringAtom VbUpdateWhenRowChangesKey = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.UpdateMode.vbUpdateWhenRowChanges");
        public static StringAtom VbUpdateWhenRowChangesQualifiedKey = new StringAtom("MSBind.UpdateMode.vbUpdateWhenRowChanges");
        public static StringAtom VbUsePropertyAttributesKey = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.UpdateMode.vbUsePropertyAttributes");
        public static StringAtom VbUsePropertyAttributesQualifiedKey = new StringAtom("MSBind.UpdateMode.vbUsePropertyAttributes");
        public static StringAtom VbUpdateWhenPropertyChangesKey = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.UpdateMode.vbUpdateWhenPropertyChanges");
        public static StringAtom CompatibilityDataKey = new StringAtom("Microsoft.VisualBasic.Compatibility.Data");
        public static StringAtom VbUpdateWhenPropertyChangesQualifiedKey = new StringAtom("MSBind.UpdateMode.vbUpdateWhenPropertyChanges");
        /// <summary>
        /// These four MSAdodcLib member names use the all-capitals ADODC spelling, while the later
        /// Adodc member strings use mixed case. As text the two spellings differ, so exact matching
        /// treats them as different prefixes.
        /// </summary>
        public static StringAtom RecordsetKey = new StringAtom("Recordset");
        public static StringAtom RecordsetQualifiedKey = new StringAtom("MSAdodcLib.ADODC.Recordset");
        public static StringAtom PasswordKey = new StringAtom("Password");
        public static StringAtom PasswordQualifiedKey = new StringAtom("MSAdodcLib.ADODC.Password");
        public static StringAtom IsolationLevelKey = new StringAtom("IsolationLevel");
        public static StringAtom IsolationLevelQualifiedKey = new StringAtom("MSAdodcLib.ADODC.IsolationLevel");
        public static StringAtom AppearanceKey = new StringAtom("Appearance");
        public static StringAtom AppearanceQualifiedKey = new StringAtom("MSAdodcLib.ADODC.Appearance");
        /// <summary>
        /// The CommandTypeEnum values come in threes: the ADODB-qualified name, the bare name, then
        /// the MSAdodcLib-qualified name. There are four triples, for StoredProc, Table, Text and
        /// Unknown.
        /// </summary>
        public static StringAtom AdCmdStoredProcQualifiedKey = new StringAtom("ADODB.CommandTypeEnum.adCmdStoredProc");
        public static StringAtom AdCmdStoredProcKey = new StringAtom("adCmdStoredProc");
        public static StringAtom AdCmdStoredProcLibKey = new StringAtom("MSAdodcLib.CommandTypeEnum.adCmdStoredProc");
        public static StringAtom AdCmdTableQualifiedKey = new StringAtom("ADODB.CommandTypeEnum.adCmdTable");
        public static StringAtom AdCmdTableKey = new StringAtom("adCmdTable");
        public static StringAtom AdCmdTableLibKey = new StringAtom("MSAdodcLib.CommandTypeEnum.adCmdTable");
        public static StringAtom AdCmdTextQualifiedKey = new StringAtom("ADODB.CommandTypeEnum.adCmdText");
        public static StringAtom AdCmdTextKey = new StringAtom("adCmdText");
        public static StringAtom AdCmdTextLibKey = new StringAtom("MSAdodcLib.CommandTypeEnum.adCmdText");
        public static StringAtom AdCmdUnknownQualifiedKey = new StringAtom("ADODB.CommandTypeEnum.adCmdUnknown");
        public static StringAtom AdCmdUnknownKey = new StringAtom("adCmdUnknown");
        public static StringAtom AdCmdUnknownLibKey = new StringAtom("MSAdodcLib.CommandTypeEnum.adCmdUnknown");
        /// <summary>
        /// The CursorLocationEnum values adUseClient and adUseServer follow the same three-form
        /// pattern.
        /// </summary>
        public static StringAtom AdUseClientQualifiedKey = new StringAtom("ADODB.CursorLocationEnum.adUseClient");
        public static StringAtom AdUseClientKey = new StringAtom("adUseClient");
        public static StringAtom AdUseClientLibKey = new StringAtom("MSAdodcLib.CursorLocationEnum.adUseClient");
        public static StringAtom AdUseServerQualifiedKey = new StringAtom("ADODB.CursorLocationEnum.adUseServer");
        public static StringAtom AdUseServerKey = new StringAtom("adUseServer");
        public static StringAtom AdUseServerLibKey = new StringAtom("MSAdodcLib.CursorLocationEnum.adUseServer");
        /// <summary>
        /// The bare Visible and Text strings sit beside MSAdodcLib.Adodc.Visible and
        /// MSAdodcLib.Adodc.Caption. The second pair differs in its member word: Text against
        /// Caption.
        /// </summary>
        public static StringAtom VisibleKey = new StringAtom("Visible");
        public static StringAtom AdodcVisibleKey = new StringAtom("MSAdodcLib.Adodc.Visible");
        public static StringAtom TextKey = new StringAtom("Text");
        public static StringAtom AdodcCaptionKey = new StringAtom("MSAdodcLib.Adodc.Caption");
        /// <summary>
        /// From here each Adodc property usually appears three times: its bare name, its enum type
        /// name, and its MSAdodcLib.Adodc path. LockType and CursorLocation have a namespace string
        /// (ADODB and MSAdodcLib) inserted before the qualified form.
        /// </summary>
        public static StringAtom OrientationKey = new StringAtom("Orientation");
        public static StringAtom OrientationEnumKey = new StringAtom("OrientationEnum");
        public static StringAtom AdodcOrientationKey = new StringAtom("MSAdodcLib.Adodc.Orientation");
        public static StringAtom EofActionKey = new StringAtom("EOFAction");
        public static StringAtom EofActionEnumKey = new StringAtom("EOFActionEnum");
        public static StringAtom AdodcEofActionKey = new StringAtom("MSAdodcLib.Adodc.EOFAction");
        public static StringAtom BofActionKey = new StringAtom("BOFAction");
        public static StringAtom BofActionEnumKey = new StringAtom("BOFActionEnum");
        public static StringAtom AdodcBofActionKey = new StringAtom("MSAdodcLib.Adodc.BOFAction");
        public static StringAtom CommandTypeKey = new StringAtom("CommandType");
        public static StringAtom CommandTypeEnumKey = new StringAtom("CommandTypeEnum");
        public static StringAtom AdodcCommandTypeKey = new StringAtom("MSAdodcLib.Adodc.CommandType");
        public static StringAtom LockTypeKey = new StringAtom("LockType");
        public static StringAtom LockTypeEnumKey = new StringAtom("LockTypeEnum");
        public static StringAtom AdodbKey = new StringAtom("ADODB");
        public static StringAtom AdodcLockTypeKey = new StringAtom("MSAdodcLib.Adodc.LockType");
        public static StringAtom CursorTypeKey = new StringAtom("CursorType");
        public static StringAtom CursorTypeEnumKey = new StringAtom("CursorTypeEnum");
        public static StringAtom AdodcCursorTypeKey = new StringAtom("MSAdodcLib.Adodc.CursorType");
        public static StringAtom CursorLocationKey = new StringAtom("CursorLocation");
        public static StringAtom CursorLocationEnumKey = new StringAtom("CursorLocationEnum");
        public static StringAtom AdodcLibKey = new StringAtom("MSAdodcLib");
        public static StringAtom AdodcCursorLocationKey = new StringAtom("MSAdodcLib.Adodc.CursorLocation");
        /// <summary>
        /// The CursorTypeEnum values Static, Dynamic and Keyset are triples of ADODB-qualified,
        /// bare and MSAdodcLib-qualified names.
        /// </summary>
        public static StringAtom AdOpenStaticQualifiedKey = new StringAtom("ADODB.CursorTypeEnum.adOpenStatic");
        public static StringAtom AdOpenStaticKey = new StringAtom("adOpenStatic");
        public static StringAtom AdOpenStaticLibKey = new StringAtom("MSAdodcLib.CursorTypeEnum.adOpenStatic");
        public static StringAtom AdOpenDynamicQualifiedKey = new StringAtom("ADODB.CursorTypeEnum.adOpenDynamic");
        public static StringAtom AdOpenDynamicKey = new StringAtom("adOpenDynamic");
        public static StringAtom AdOpenDynamicLibKey = new StringAtom("MSAdodcLib.CursorTypeEnum.adOpenDynamic");
        public static StringAtom AdOpenKeysetQualifiedKey = new StringAtom("ADODB.CursorTypeEnum.adOpenKeyset");
        public static StringAtom AdOpenKeysetKey = new StringAtom("adOpenKeyset");
        public static StringAtom AdOpenKeysetLibKey = new StringAtom("MSAdodcLib.CursorTypeEnum.adOpenKeyset");
        /// <summary>
        /// Seven AdodcErrorEnum triples follow, running from SETMAXRECORDS to ERRORINFO. Their
        /// first form carries an ADODB prefix even though the enum name is AdodcErrorEnum. All the
        /// names are in capitals, so a case-sensitive comparison must see them in that exact case.
        /// </summary>
        public static StringAtom ErrAdodcSetMaxRecordsQualifiedKey = new StringAtom("ADODB.AdodcErrorEnum.ERRADODC_SETMAXRECORDS");
        public static StringAtom ErrAdodcSetMaxRecordsKey = new StringAtom("ERRADODC_SETMAXRECORDS");
        public static StringAtom ErrAdodcSetMaxRecordsLibKey = new StringAtom("MSAdodcLib.AdodcErrorEnum.ERRADODC_SETMAXRECORDS");
        public static StringAtom ErrAdodcSetCacheSizeQualifiedKey = new StringAtom("ADODB.AdodcErrorEnum.ERRADODC_SETCACHESIZE");
        public static StringAtom ErrAdodcSetCacheSizeKey = new StringAtom("ERRADODC_SETCACHESIZE");
        public static StringAtom ErrAdodcSetCacheSizeLibKey = new StringAtom("MSAdodcLib.AdodcErrorEnum.ERRADODC_SETCACHESIZE");
        public static StringAtom ErrAdodcSetCommandTimeoutQualifiedKey = new StringAtom("ADODB.AdodcErrorEnum.ERRADODC_SETCOMMANDTIMEOUT");
        public static StringAtom ErrAdodcSetCommandTimeoutKey = new StringAtom("ERRADODC_SETCOMMANDTIMEOUT");
        public static StringAtom ErrAdodcSetCommandTimeoutLibKey = new StringAtom("MSAdodcLib.AdodcErrorEnum.ERRADODC_SETCOMMANDTIMEOUT");
        public static StringAtom ErrAdodcSetCursorLocationQualifiedKey = new StringAtom("ADODB.AdodcErrorEnum.ERRADODC_SETCURSORLOCATION");
        public static StringAtom ErrAdodcSetCursorLocationKey = new StringAtom("ERRADODC_SETCURSORLOCATION");
        public static StringAtom ErrAdodcSetCursorLocationLibKey = new StringAtom("MSAdodcLib.AdodcErrorEnum.ERRADODC_SETCURSORLOCATION");
        public static StringAtom ErrAdodcSetConnectTimeoutQualifiedKey = new StringAtom("ADODB.AdodcErrorEnum.ERRADODC_SETCONNECTTIMEOUT");
        public static StringAtom ErrAdodcSetConnectTimeoutKey = new StringAtom("ERRADODC_SETCONNECTTIMEOUT");
        public static StringAtom ErrAdodcSetConnectTimeoutLibKey = new StringAtom("MSAdodcLib.AdodcErrorEnum.ERRADODC_SETCONNECTTIMEOUT");
        public static StringAtom ErrAdodcSetModeQualifiedKey = new StringAtom("ADODB.AdodcErrorEnum.ERRADODC_SETMODE");
        public static StringAtom ErrAdodcSetModeKey = new StringAtom("ERRADODC_SETMODE");
        public static StringAtom ErrAdodcSetModeLibKey = new StringAtom("MSAdodcLib.AdodcErrorEnum.ERRADODC_SETMODE");
        public static StringAtom ErrAdodcErrorInfoQualifiedKey = new StringAtom("ADODB.AdodcErrorEnum.ERRADODC_ERRORINFO");
        public static StringAtom ErrAdodcErrorInfoKey = new StringAtom("ERRADODC_ERRORINFO");
        public static StringAtom ErrAdodcErrorInfoLibKey = new StringAtom("MSAdodcLib.AdodcErrorEnum.ERRADODC_ERRORINFO");
        /// <summary>
        /// The ConnectStringTypeEnum values follow the same three-form pattern for Odbc, OledbFile,
        /// Oledb and Unknown.
        /// </summary>
        public static StringAtom AdConnectTypeOdbcQualifiedKey = new StringAtom("ADODB.ConnectStringTypeEnum.adConnectTypeOdbc");
        public static StringAtom AdConnectTypeOdbcKey = new StringAtom("adConnectTypeOdbc");
        public static StringAtom AdConnectTypeOdbcLibKey = new StringAtom("MSAdodcLib.ConnectStringTypeEnum.adConnectTypeOdbc");
        public static StringAtom AdConnectTypeOledbFileQualifiedKey = new StringAtom("ADODB.ConnectStringTypeEnum.adConnectTypeOledbFile");
        public static StringAtom AdConnectTypeOledbFileKey = new StringAtom("adConnectTypeOledbFile");
        public static StringAtom AdConnectTypeOledbFileLibKey = new StringAtom("MSAdodcLib.ConnectStringTypeEnum.adConnectTypeOledbFile");
        public static StringAtom AdConnectTypeOledbQualifiedKey = new StringAtom("ADODB.ConnectStringTypeEnum.adConnectTypeOledb");
        /// <summary>
        /// adConnectTypeOledb is a leading substring of adConnectTypeOledbFile. A prefix test on
        /// the shorter name would also accept the longer one; only a whole-string comparison
        /// separates them.
        /// </summary>
        public static StringAtom AdConnectTypeOledbKey = new StringAtom("adConnectTypeOledb");
        public static StringAtom AdConnectTypeOledbLibKey = new StringAtom("MSAdodcLib.ConnectStringTypeEnum.adConnectTypeOledb");
        public static StringAtom AdConnectTypeUnknownQualifiedKey = new StringAtom("ADODB.ConnectStringTypeEnum.adConnectTypeUnknown");
        public static StringAtom AdConnectTypeUnknownKey = new StringAtom("adConnectTypeUnknown");
        public static StringAtom AdConnectTypeUnknownLibKey = new StringAtom("MSAdodcLib.ConnectStringTypeEnum.adConnectTypeUnknown");
        /// <summary>
        /// Each VB6 compatibility ADODC enum value is paired with its MSAdodcLib enum value, with
        /// no bare form: two Orientation pairs, three EOFAction pairs and two BOFAction pairs.
        /// </summary>
        public static StringAtom Vb6AdodcAdVerticalKey = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ADODC.OrientationEnum.adVertical");
        public static StringAtom AdVerticalLibKey = new StringAtom("MSAdodcLib.OrientationEnum.adVertical");
        public static StringAtom Vb6AdodcAdHorizontalKey = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ADODC.OrientationEnum.adHorizontal");
        public static StringAtom AdHorizontalLibKey = new StringAtom("MSAdodcLib.OrientationEnum.adHorizontal");
        public static StringAtom Vb6AdodcAdDoAddNewKey = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ADODC.EOFActionEnum.adDoAddNew");
        public static StringAtom AdDoAddNewLibKey = new StringAtom("MSAdodcLib.EOFActionEnum.adDoAddNew");
        public static StringAtom Vb6AdodcAdStayEofKey = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ADODC.EOFActionEnum.adStayEOF");
        public static StringAtom AdStayEofLibKey = new StringAtom("MSAdodcLib.EOFActionEnum.adStayEOF");
        public static StringAtom Vb6AdodcAdDoMoveLastKey = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ADODC.EOFActionEnum.adDoMoveLast");
        public static StringAtom AdDoMoveLastLibKey = new StringAtom("MSAdodcLib.EOFActionEnum.adDoMoveLast");
        /// <summary>
        /// adStayBOF and adStayEOF differ in one letter, and so do their qualified forms. Only the
        /// BOFActionEnum or EOFActionEnum part of the path further distinguishes the two groups.
        /// </summary>
        public static StringAtom Vb6AdodcAdStayBofKey = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ADODC.BOFActionEnum.adStayBOF");
        public static StringAtom AdStayBofLibKey = new StringAtom("MSAdodcLib.BOFActionEnum.adStayBOF");
        public static StringAtom Vb6AdodcAdDoMoveFirstKey = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ADODC.BOFActionEnum.adDoMoveFirst");
        public static StringAtom AdDoMoveFirstLibKey = new StringAtom("MSAdodcLib.BOFActionEnum.adDoMoveFirst");
        /// <summary>
        /// The data grid names pair a bare property name with an MSDataGridLib path: DataSource on
        /// DataGrid, and Height and Width on Column. The two TwipsToPixels strings, X then Y, are
        /// declared between Height and Width.
        /// </summary>
        public static StringAtom DataSourceKey = new StringAtom("DataSource");
        public static StringAtom DataGridDataSourceKey = new StringAtom("MSDataGridLib.DataGrid.DataSource");
        public static StringAtom HeightKey = new StringAtom("Height");
        public static StringAtom ColumnHeightKey = new StringAtom("MSDataGridLib.Column.Height");
        public static StringAtom TwipsToPixelsXKey = new StringAtom("VB~TwipsToPixelsX");
        public static StringAtom TwipsToPixelsYKey = new StringAtom("VB~TwipsToPixelsY");
        public static StringAtom WidthKey = new StringAtom("Width");
        public static StringAtom ColumnWidthKey = new StringAtom("MSDataGridLib.Column.Width");
        public static StringAtom EmptyStringKey = new StringAtom("");

        /// <summary>
        /// Each PendingCompound field is explicitly set to null, which matches the default for a
        /// reference field. Because the fields are public, static and writable, any code may assign
        /// them, and a reader has to handle null until some assignment happens.
        /// </summary>
        public static Compound PendingCompound001 = null;
        public static Compound PendingCompound002 = null;
        public static Compound PendingCompound003 = null;
        public static Compound PendingCompound004 = null;
        public static Compound PendingCompound005 = null;
        public static Compound PendingCompound006 = null;
        public static Compound PendingCompound007 = null;
        public static Compound PendingCompound008 = null;
        public static Compound PendingCompound009 = null;
        public static Compound PendingCompound010 = null;
        public static Compound PendingCompound011 = null;
        public static Compound PendingCompound012 = null;
        public static Compound PendingCompound013 = null;
        public static Compound PendingCompound014 = null;
        public static Compound PendingCompound015 = null;
        public static Compound PendingCompound016 = null;
        public static Compound PendingCompound017 = null;
        public static Compound PendingCompound018 = null;
        public static Compound PendingCompound019 = null;
        public static Compound PendingCompound020 = null;
        public static Compound PendingCompound021 = null;
        public static Compound PendingCompound022 = null;
        public static Compound PendingCompound023 = null;
        public static Compound PendingCompound024 = null;
        public static Compound PendingCompound025 = null;
        public static Compound PendingCompound026 = null;
        public static Compound PendingCompound027 = null;
        public static Compound PendingCompound028 = null;
        public static Compound PendingCompound029 = null;
        public static Compound PendingCompound030 = null;
        public static Compound PendingCompound031 = null;
        public static Compound PendingCompound032 = null;
        public static Compound PendingCompound033 = null;
        public static Compound PendingCompound034 = null;
        public static Compound PendingCompound035 = null;
        public static Compound PendingCompound036 = null;
        public static Compound PendingCompound037 = null;
        public static Compound PendingCompound038 = null;
        public static Compound PendingCompound039 = null;
        public static Compound PendingCompound040 = null;
        public static Compound PendingCompound041 = null;
        public static Compound PendingCompound042 = null;
        public static Compound PendingCompound043 = null;
        public static Compound PendingCompound044 = null;
        public static Compound PendingCompound045 = null;
        public static Compound PendingCompound046 = null;
        public static Compound PendingCompound047 = null;
        public static Compound PendingCompound048 = null;
        public static Compound PendingCompound049 = null;
        public static Compound PendingCompound050 = null;
        public static Compound PendingCompound051 = null;
        public static Compound PendingCompound052 = null;
        public static Compound PendingCompound053 = null;
        public static Compound PendingCompound054 = null;
        public static Compound PendingCompound055 = null;
        public static Compound PendingCompound056 = null;
        public static Compound PendingCompound057 = null;
        public static Compound PendingCompound058 = null;
        public static Compound PendingCompound059 = null;
        public static Compound PendingCompound060 = null;
        public static Compound PendingCompound061 = null;
        public static Compound PendingCompound062 = null;
        public static Compound PendingCompound063 = null;
        public static Compound PendingCompound064 = null;
        public static Compound PendingCompound065 = null;
        public static Compound PendingCompound066 = null;
        public static Compound PendingCompound067 = null;
        public static Compound PendingCompound068 = null;
        public static Compound PendingCompound069 = null;
        public static Compound PendingCompound070 = null;
        public static Compound PendingCompound071 = null;
        public static Compound PendingCompound072 = null;
        public static Compound PendingCompound073 = null;
        public static Compound PendingCompound074 = null;
        public static Compound PendingCompound075 = null;
        public static Compound PendingCompound076 = null;
        public static Compound PendingCompound077 = null;
        public static Compound PendingCompound078 = null;
        public static Compound PendingCompound079 = null;
        public static Compound PendingCompound080 = null;
        public static Compound PendingCompound081 = null;
        public static Compound PendingCompound082 = null;
        public static Compound PendingCompound083 = null;
        public static Compound PendingCompound084 = null;
        public static Compound PendingCompound085 = null;
        public static Compound PendingCompound086 = null;
        public static Compound PendingCompound087 = null;
        public static Compound PendingCompound088 = null;
        public static Compound PendingCompound089 = null;
        public static Compound PendingCompound090 = null;
        public static Compound PendingCompound091 = null;
        public static Compound PendingCompound092 = null;
        public static Compound PendingCompound093 = null;
        public static Compound PendingCompound094 = null;
        public static Compound PendingCompound095 = null;
        public static Compound PendingCompound096 = null;
        public static Compound PendingCompound097 = null;
        public static Compound PendingCompound098 = null;
        public static Compound PendingCompound099 = null;
        /// <summary>
        /// The three-digit padding keeps name order and number order the same. PendingCompound100
        /// sorts after PendingCompound099 because both carry three digits; without padding, 100
        /// would sort before 99.
        /// </summary>
        public static Compound PendingCompound100 = null;
        public static Compound PendingCompound101 = null;
        public static Compound PendingCompound102 = null;
        public static Compound PendingCompound103 = null;
        public static Compound PendingCompound104 = null;
        public static Compound PendingCompound105 = null;
        public static Compound PendingCompound106 = null;
        public static Compound PendingCompound107 = null;
        public static Compound PendingCompound108 = null;
        public static Compound PendingCompound109 = null;
        public static Compound PendingCompound110 = null;
        public static Compound PendingCompound111 = null;
        public static Compound PendingCompound112 = null;
        public static Compound PendingCompound113 = null;
        public static Compound PendingCompound114 = null;
        public static Compound PendingCompound115 = null;
        public static Compound PendingCompound116 = null;
        public static Compound PendingCompound117 = null;
        public static Compound PendingCompound118 = null;
        public static Compound PendingCompound119 = null;
        public static Compound PendingCompound120 = null;
        public static Compound PendingCompound121 = null;
        public static Compound PendingCompound122 = null;
        public static Compound PendingCompound123 = null;
        public static Compound PendingCompound124 = null;
        public static Compound PendingCompound125 = null;
        public static Compound PendingCompound126 = null;
        public static Compound PendingCompound127 = null;
        public static Compound PendingCompound128 = null;
        public static Compound PendingCompound129 = null;
        public static Compound PendingCompound130 = null;
        public static Compound PendingCompound131 = null;
        public static Compound PendingCompound132 = null;
        public static Compound PendingCompound133 = null;
        public static Compound PendingCompound134 = null;
        public static Compound PendingCompound135 = null;
        public static Compound PendingCompound136 = null;
        public static Compound PendingCompound137 = null;
        public static Compound PendingCompound138 = null;
        public static Compound PendingCompound139 = null;
        public static Compound PendingCompound140 = null;
        public static Compound PendingCompound141 = null;
        public static Compound PendingCompound142 = null;
        public static Compound PendingCompound143 = null;
        public static Compound PendingCompound144 = null;
        public static Compound PendingCompound145 = null;
        public static Compound PendingCompound146 = null;
        public static Compound PendingCompound147 = null;
        public static Compound PendingCompound148 = null;
        public static Compound PendingCompound149 = null;
        public static Compound PendingCompound150 = null;
        public static Compound PendingCompound151 = null;
        public static Compound PendingCompound152 = null;
        public static Compound PendingCompound153 = null;
        public static Compound PendingCompound154 = null;
        public static Compound PendingCompound155 = null;
        public static Compound PendingCompound156 = null;
        public static Compound PendingCompound157 = null;
        public static Compound PendingCompound158 = null;
        public static Compound PendingCompound159 = null;
        public static Compound PendingCompound160 = null;
        public static Compound PendingCompound161 = null;
        /// <summary>
        /// The block ends at PendingCompound162, so there are 162 Compound fields numbered 001
        /// through 162 with no gaps.
        /// </summary>
        public static Compound PendingCompound162 = null;
    }
}
