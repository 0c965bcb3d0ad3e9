/*
 * Holds a shared table of parse-tree atoms as public static fields of one class: string, character
 * and integer atoms from the Kablok s-expression runtime, followed by a numbered block of compound
 * slots. Field initializers build each atom once, when the type is first used, and every caller
 * that reads a field gets that same instance rather than a fresh one. The initializers take only
 * literals and never read one another, so the order in which they run changes no value. No field
 * here is an instance field, so serializing an instance under the Serializable attribute writes
 * none of them, because serialization covers only instance data.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// Module to store all the atom's expressions
    /// </summary>
    [Serializable()]
    public partial class Keywords
    {
        /// <summary>
        /// None of these fields is readonly, so assigning one replaces the atom that every later
        /// reader sees. In this class each is set only by its initializer. This one holds a fully
        /// qualified method name as one dotted string, not as separate name parts.
        /// </summary>
        public static StringAtom SystemConvertToBoolean = new StringAtom("System.Convert.ToBoolean");

        /// <summary>
        /// Prefix and suffix are stored apart. Placed around a type name they spell a dotted call,
        /// e.g. "System." + "Int32" + ".Parse" gives "System.Int32.Parse". The atoms only hold the
        /// text and join nothing themselves.
        /// </summary>
        public static StringAtom SystemPrefix = new StringAtom("System.");

        /// <summary>
        /// Starts with the dot, so it attaches straight after a name without adding a separator.
        /// SystemPrefix is the mirror case: it ends with the dot.
        /// </summary>
        public static StringAtom ParseSuffix = new StringAtom(".Parse");

        /// <summary>
        /// Ends with a dot like SystemPrefix, so a method name written after it completes a Convert
        /// path, e.g. adding "ToInt32" gives "System.Convert.ToInt32". SystemConvertToBoolean above
        /// is that same shape already completed.
        /// </summary>
        public static StringAtom SystemConvertPrefix = new StringAtom("System.Convert.");

        /// <summary>
        /// No Visual Basic or C# identifier can begin with a tilde, so this text can never equal a
        /// plain identifier atom. VirtualForms and VirtualMainMenu share the prefix.
        /// </summary>
        public static StringAtom EventsMarker = new StringAtom("~events");

        /// <summary>
        /// Keywords and member names such as this one are stored as bare words, without
        /// parentheses, arguments or qualifiers.
        /// </summary>
        public static StringAtom TypeOfKeyword = new StringAtom("typeof");

        public static StringAtom GetTypeName = new StringAtom("GetType");

        /// <summary>
        /// This and the next field differ only by the square brackets around Enum, which is Visual
        /// Basic's escaped-identifier form. Because they are separate texts, a match against one
        /// will not match the other.
        /// </summary>
        public static StringAtom SystemEnumParse = new StringAtom("System.Enum.Parse");

        public static StringAtom SystemEscapedEnumParse = new StringAtom("System.[Enum].Parse");

        public static StringAtom ControlsName = new StringAtom("Controls");

        /// <summary>
        /// Lower-case C# keyword. The Visual Basic counterpart is kept separately as MeKeyword, so
        /// each language's spelling is available.
        /// </summary>
        public static StringAtom ThisKeyword = new StringAtom("this");

        /// <summary>
        /// Type names and property names come in adjacent pairs here: a Drawing type followed by a
        /// bare property name. SystemDrawingPoint sits next to LocationName, and no atom in this
        /// table holds the bare word Point.
        /// </summary>
        public static StringAtom SystemDrawingSize = new StringAtom("System.Drawing.Size");

        public static StringAtom SizeName = new StringAtom("Size");

        public static StringAtom SystemDrawingPoint = new StringAtom("System.Drawing.Point");

        public static StringAtom LocationName = new StringAtom("Location");

        /// <summary>
        /// The Client dimensions and the plain dimensions are separate atoms. ClientHeight and
        /// Height never share a value.
        /// </summary>
        public static StringAtom ClientHeightName = new StringAtom("ClientHeight");

        public static StringAtom HeightName = new StringAtom("Height");

        public static StringAtom ClientWidthName = new StringAtom("ClientWidth");

        public static StringAtom WidthName = new StringAtom("Width");

        /// <summary>
        /// Each integer atom receives its value through an explicit cast to long, so the
        /// constructor always gets a 64-bit number whatever the literal's own type. A field's
        /// position among the names does not bind it to its neighbours.
        /// </summary>
        public static IntegerAtom Sixteen = new IntegerAtom((long)16);

        /// <summary>
        /// Written with a lower-case "vb." prefix. VbForm and VbUserControl further down hold the
        /// same names with an upper-case "VB." prefix. Both spellings are kept as separate atoms,
        /// so code can refer to either form.
        /// </summary>
        public static StringAtom VbFormLower = new StringAtom("vb.Form");

        public static StringAtom VbUserControlLower = new StringAtom("vb.UserControl");

        /// <summary>
        /// Unlike most entries, this is a whole message rather than a name. The text is held
        /// verbatim, hyphens between words included, so any text comparison against it must use
        /// exactly this string.
        /// </summary>
        public static StringAtom UnexpectedTreeViewNodeExpression = new StringAtom("Unexpected expression received in get-treeview-from-treeview-node-which-constains-treeview-reference");

        public static StringAtom MSComctlLibTreeview = new StringAtom("MSComctlLib.Treeview");

        /// <summary>
        /// Combines the tilde prefix with a dotted path. Its text therefore never collides with an
        /// ordinary qualified name.
        /// </summary>
        public static StringAtom VirtualForms = new StringAtom("~virtual.Forms");

        public static StringAtom MdiFormName = new StringAtom("MDIForm");

        /// <summary>
        /// The accessor words value, set and get are lower-case C# spellings. A text comparison
        /// against a differently cased word would not match them.
        /// </summary>
        public static StringAtom ValueKeyword = new StringAtom("value");

        public static StringAtom SetKeyword = new StringAtom("set");

        public static StringAtom GetKeyword = new StringAtom("get");

        /// <summary>
        /// A character atom rather than a string atom. The escape '\t' yields the single tab
        /// character U+0009, not a backslash followed by t.
        /// </summary>
        public static CharacterAtom TabChar = new CharacterAtom('\t');

        /// <summary>
        /// Each resource constant is stored twice, once as a short form vbrun.X and once as a long
        /// form vbrun.LoadResConstants.X. The three pairs cover cursor, icon and bitmap, in that
        /// order.
        /// </summary>
        public static StringAtom VbResCursor = new StringAtom("vbrun.vbResCursor");

        public static StringAtom LoadResConstantsVbResCursor = new StringAtom("vbrun.LoadResConstants.vbResCursor");

        public static StringAtom VbResIcon = new StringAtom("vbrun.vbResIcon");

        public static StringAtom LoadResConstantsVbResIcon = new StringAtom("vbrun.LoadResConstants.vbResIcon");

        public static StringAtom VbResBitmap = new StringAtom("vbrun.vbResBitmap");

        public static StringAtom LoadResConstantsVbResBitmap = new StringAtom("vbrun.LoadResConstants.vbResBitmap");

        /// <summary>
        /// The small integer atoms run from 0 to 16 with 11, 13 and 15 absent. Checked one by one,
        /// no two fields hold the same number. They are scattered through the table rather than
        /// kept together.
        /// </summary>
        public static IntegerAtom Fourteen = new IntegerAtom((long)14);

        public static IntegerAtom Twelve = new IntegerAtom((long)12);

        public static StringAtom FmtName = new StringAtom("fmt");

        public static IntegerAtom Ten = new IntegerAtom((long)10);

        public static IntegerAtom Nine = new IntegerAtom((long)9);

        public static IntegerAtom Eight = new IntegerAtom((long)8);

        public static IntegerAtom Seven = new IntegerAtom((long)7);

        public static IntegerAtom Five = new IntegerAtom((long)5);

        public static StringAtom StrName = new StringAtom("str");

        public static IntegerAtom Six = new IntegerAtom((long)6);

        /// <summary>
        /// File extensions are stored without a leading dot. DotString holds the dot on its own, so
        /// joining the two gives ".ico".
        /// </summary>
        public static StringAtom IcoExtension = new StringAtom("ico");

        public static StringAtom BmpExtension = new StringAtom("bmp");

        public static StringAtom CurExtension = new StringAtom("cur");

        /// <summary>
        /// Upper-case VBRUN here, while the resource constants above use lower-case vbrun. The
        /// texts are distinct atoms.
        /// </summary>
        public static StringAtom VbRunLoadResConstants = new StringAtom("VBRUN.LoadResConstants");

        /// <summary>
        /// Of the three Support.LoadRes entries, only LoadResPicture and LoadResData also get a
        /// short-name atom. LoadResString appears only in its fully qualified form.
        /// </summary>
        public static StringAtom SupportLoadResString = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.LoadResString");

        public static StringAtom SupportLoadResPicture = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.LoadResPicture");

        public static StringAtom LoadResPictureName = new StringAtom("LoadResPicture");

        public static StringAtom SupportLoadResData = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.LoadResData");

        public static StringAtom LoadResDataName = new StringAtom("LoadResData");

        /// <summary>
        /// A one-character string atom. SpaceChar further down holds the same character as a
        /// CharacterAtom, and the two atom types are not interchangeable values.
        /// </summary>
        public static StringAtom SpaceString = new StringAtom(" ");

        public static StringAtom StyleName = new StringAtom("Style");

        /// <summary>
        /// A single-letter character atom. More letters follow in several scattered groups, each
        /// letter stored at most once per case.
        /// </summary>
        public static CharacterAtom UpperO = new CharacterAtom('O');

        /// <summary>
        /// The five @-tags appear in the order Print, Color, Font, SaveFile, OpenFile. The Forms
        /// dialog type names and the compatibility DialogArray names below repeat that same order.
        /// </summary>
        public static StringAtom PrintDialogTag = new StringAtom("@PrintDialog");

        public static StringAtom ColorDialogTag = new StringAtom("@ColorDialog");

        public static StringAtom FontDialogTag = new StringAtom("@FontDialog");

        public static StringAtom SaveFileDialogTag = new StringAtom("@SaveFileDialog");

        public static StringAtom OpenFileDialogTag = new StringAtom("@OpenFileDialog");

        public static StringAtom SeqName = new StringAtom("seq");

        public static StringAtom SingleName = new StringAtom("Single");

        /// <summary>
        /// A two-character string: underscore, then at-sign.
        /// </summary>
        public static StringAtom UnderscoreAt = new StringAtom("_@");

        /// <summary>
        /// The same printer type is stored fully qualified and, in the next field, as a bare name.
        /// </summary>
        public static StringAtom SystemPrinterSettings = new StringAtom("System.Drawing.Printing.PrinterSettings");

        public static StringAtom PrinterSettingsName = new StringAtom("PrinterSettings");

        /// <summary>
        /// Fully qualified Windows Forms dialog class names, in the same order as the @-tags above.
        /// </summary>
        public static StringAtom FormsPrintDialog = new StringAtom("System.Windows.Forms.PrintDialog");

        public static StringAtom FormsColorDialog = new StringAtom("System.Windows.Forms.ColorDialog");

        public static StringAtom FormsFontDialog = new StringAtom("System.Windows.Forms.FontDialog");

        public static StringAtom FormsSaveFileDialog = new StringAtom("System.Windows.Forms.SaveFileDialog");

        public static StringAtom FormsOpenFileDialog = new StringAtom("System.Windows.Forms.OpenFileDialog");

        public static StringAtom SegmentName = new StringAtom("segment");

        public static StringAtom UseAlwaysTag = new StringAtom("@UseAlways");

        /// <summary>
        /// Compatibility-library array type names, in the same order as the tags and Forms names
        /// above. Each is a complete dotted path.
        /// </summary>
        public static StringAtom PrintDialogArray = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.PrintDialogArray");

        public static StringAtom ColorDialogArray = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ColorDialogArray");

        public static StringAtom FontDialogArray = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.FontDialogArray");

        public static StringAtom SaveFileDialogArray = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.SaveFileDialogArray");

        public static StringAtom OpenFileDialogArray = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.OpenFileDialogArray");

        /// <summary>
        /// Visual Basic's self-reference keyword with its capital M. ThisKeyword holds the C#
        /// counterpart.
        /// </summary>
        public static StringAtom MeKeyword = new StringAtom("Me");

        /// <summary>
        /// Tags that begin with @ appear across the table, as here and in UseAlwaysTag and
        /// ControlArrayTag. The at-sign is part of each stored text.
        /// </summary>
        public static StringAtom DefaultTag = new StringAtom("@Default");

        public static StringAtom AccumulativeName = new StringAtom("Accumulative");

        public static StringAtom CDlgBelongsOtherFileTag = new StringAtom("@CDlgBelongsOtherFile");

        public static StringAtom CommonDialogUsageName = new StringAtom("CommonDialogUsage");

        public static StringAtom UnresolvedConstName = new StringAtom("UnresolvedConst");

        /// <summary>
        /// The combined name equals MSComDlgName, a dot and CommonDialogName joined in that order,
        /// "MSComDlg" + "." + "CommonDialog". The pieces and the whole are kept as separate atoms.
        /// </summary>
        public static StringAtom MSComDlgCommonDialog = new StringAtom("MSComDlg.CommonDialog");

        public static StringAtom FlagsName = new StringAtom("Flags");

        public static StringAtom ControlArrayTag = new StringAtom("@ControlArray");

        public static StringAtom CommonDialogName = new StringAtom("CommonDialog");

        public static StringAtom MSComDlgName = new StringAtom("MSComDlg");

        /// <summary>
        /// The cdlCF-prefixed names form the font dialog constant group. Plain names such as
        /// AllowVectorFonts and FontMustExist sit between them, but nothing in this class ties a
        /// plain name to the constant beside it.
        /// </summary>
        public static StringAtom CdlCFWYSIWYG = new StringAtom("cdlCFWYSIWYG");

        public static StringAtom CdlCFTTOnly = new StringAtom("cdlCFTTOnly");

        public static StringAtom CdlCFScreenFonts = new StringAtom("cdlCFScreenFonts");

        public static StringAtom CdlCFScalableOnly = new StringAtom("cdlCFScalableOnly");

        public static StringAtom CdlCFPrinterFonts = new StringAtom("cdlCFPrinterFonts");

        public static StringAtom AllowVectorFontsName = new StringAtom("AllowVectorFonts");

        public static StringAtom CdlCFNoVectorFonts = new StringAtom("cdlCFNoVectorFonts");

        public static StringAtom CdlCFNoStyleSel = new StringAtom("cdlCFNoStyleSel");

        public static StringAtom CdlCFNoSizeSel = new StringAtom("cdlCFNoSizeSel");

        public static StringAtom AllowSimulationsName = new StringAtom("AllowSimulations");

        public static StringAtom CdlCFNoSimulations = new StringAtom("cdlCFNoSimulations");

        public static StringAtom CdlCFNoFaceSel = new StringAtom("cdlCFNoFaceSel");

        public static StringAtom CdlCFLimitSize = new StringAtom("cdlCFLimitSize");

        public static StringAtom CdlCFHelpButton = new StringAtom("cdlCFHelpButton");

        public static StringAtom FontMustExistName = new StringAtom("FontMustExist");

        public static StringAtom CdlCFForceFontExist = new StringAtom("cdlCFForceFontExist");

        public static StringAtom FixedPitchOnlyName = new StringAtom("FixedPitchOnly");

        public static StringAtom CdlCFFixedPitchOnly = new StringAtom("cdlCFFixedPitchOnly");

        public static StringAtom ShowEffectsName = new StringAtom("ShowEffects");

        public static StringAtom CdlCFEffects = new StringAtom("cdlCFEffects");

        public static StringAtom CdlCFBoth = new StringAtom("cdlCFBoth");

        public static StringAtom ShowApplyName = new StringAtom("ShowApply");

        public static StringAtom CdlCFApply = new StringAtom("cdlCFApply");

        public static StringAtom ScriptsOnlyName = new StringAtom("ScriptsOnly");

        public static StringAtom CdlCFANSIOnly = new StringAtom("cdlCFANSIOnly");

        /// <summary>
        /// The cdlCC-prefixed names form the color dialog group, interleaved with the plain names
        /// AllowFullOpen, FullOpen and Color.
        /// </summary>
        public static StringAtom CdlCCRGBInit = new StringAtom("cdlCCRGBInit");

        public static StringAtom AllowFullOpenName = new StringAtom("AllowFullOpen");

        public static StringAtom CdlCCPreventFullOpen = new StringAtom("cdlCCPreventFullOpen");

        public static StringAtom CdlCCHelpButton = new StringAtom("cdlCCHelpButton");

        public static StringAtom FullOpenName = new StringAtom("FullOpen");

        public static StringAtom ColorName = new StringAtom("Color");

        public static StringAtom CdlCCFullOpen = new StringAtom("cdlCCFullOpen");

        public static StringAtom CdlPortrait = new StringAtom("cdlPortrait");

        /// <summary>
        /// A dotted property path stored as one text, not as separate member names.
        /// PrinterSettingsCollate below has the same shape.
        /// </summary>
        public static StringAtom DefaultPageSettingsLandscape = new StringAtom("PrinterSettings.DefaultPageSettings.Landscape");

        public static StringAtom CdlLandscape = new StringAtom("cdlLandscape");

        /// <summary>
        /// The cdlPD-prefixed names form the print dialog group. The plain names PrintToFile,
        /// AllowSelection, AllowPrintToFile and Print are mixed in among them.
        /// </summary>
        public static StringAtom CdlPDUseDevModeCopies = new StringAtom("cdlPDUseDevModeCopies");

        public static StringAtom CdlPDSelection = new StringAtom("cdlPDSelection");

        public static StringAtom CdlPDReturnIC = new StringAtom("cdlPDReturnIC");

        public static StringAtom CdlPDReturnDefault = new StringAtom("cdlPDReturnDefault");

        public static StringAtom CdlPDReturnDC = new StringAtom("cdlPDReturnDC");

        public static StringAtom PrintToFileName = new StringAtom("PrintToFile");

        public static StringAtom CdlPDPrintToFile = new StringAtom("cdlPDPrintToFile");

        public static StringAtom CdlPDPrintSetup = new StringAtom("cdlPDPrintSetup");

        public static StringAtom CdlPDPageNums = new StringAtom("cdlPDPageNums");

        public static StringAtom CdlPDNoWarning = new StringAtom("cdlPDNoWarning");

        public static StringAtom AllowSelectionName = new StringAtom("AllowSelection");

        public static StringAtom CdlPDNoSelection = new StringAtom("cdlPDNoSelection");

        public static StringAtom CdlPDNoPageNums = new StringAtom("cdlPDNoPageNums");

        public static StringAtom CdlPDHidePrintToFile = new StringAtom("cdlPDHidePrintToFile");

        public static StringAtom CdlPDHelpButton = new StringAtom("cdlPDHelpButton");

        public static StringAtom AllowPrintToFileName = new StringAtom("AllowPrintToFile");

        public static StringAtom CdlPDDisablePrintToFile = new StringAtom("cdlPDDisablePrintToFile");

        public static StringAtom PrinterSettingsCollate = new StringAtom("PrinterSettings.Collate");

        public static StringAtom PrintName = new StringAtom("Print");

        public static StringAtom CdlPDCollate = new StringAtom("cdlPDCollate");

        public static StringAtom CdlPDAllPages = new StringAtom("cdlPDAllPages");

        /// <summary>
        /// The cdlOFN-prefixed names form the file dialog group. It runs to the end of the dialog
        /// constants and includes the plain names Save, Open and OpenFileDialog among others.
        /// </summary>
        public static StringAtom CdlOFNShareAware = new StringAtom("cdlOFNShareAware");

        public static StringAtom ReadOnlyCheckedName = new StringAtom("ReadOnlyChecked");

        public static StringAtom CdlOFNReadOnly = new StringAtom("cdlOFNReadOnly");

        public static StringAtom CheckPathExistsName = new StringAtom("CheckPathExists");

        public static StringAtom OverwritePromptName = new StringAtom("OverwritePrompt");

        public static StringAtom CdlOFNOverwritePrompt = new StringAtom("cdlOFNOverwritePrompt");

        public static StringAtom ValidateNamesName = new StringAtom("ValidateNames");

        public static StringAtom CdlOFNNoValidate = new StringAtom("cdlOFNNoValidate");

        public static StringAtom CdlOFNNoReadOnlyReturn = new StringAtom("cdlOFNNoReadOnlyReturn");

        public static StringAtom CdlOFNNoLongNames = new StringAtom("cdlOFNNoLongNames");

        public static StringAtom DereferenceLinksName = new StringAtom("DereferenceLinks");

        public static StringAtom CdlOFNNoDereferenceLinks = new StringAtom("cdlOFNNoDereferenceLinks");

        public static StringAtom RestoreDirectoryName = new StringAtom("RestoreDirectory");

        public static StringAtom CdlOFNNoChangeDir = new StringAtom("cdlOFNNoChangeDir");

        public static StringAtom CdlOFNLongNames = new StringAtom("cdlOFNLongNames");

        public static StringAtom OpenFileDialogName = new StringAtom("OpenFileDialog");

        public static StringAtom ShowReadOnlyName = new StringAtom("ShowReadOnly");

        /// <summary>
        /// A bare enumeration-type name with no library prefix.
        /// </summary>
        public static StringAtom FileOpenConstantsName = new StringAtom("FileOpenConstants");

        public static StringAtom CdlOFNHideReadOnly = new StringAtom("cdlOFNHideReadOnly");

        public static StringAtom ShowHelpName = new StringAtom("ShowHelp");

        public static StringAtom CdlOFNHelpButton = new StringAtom("cdlOFNHelpButton");

        public static StringAtom CdlOFNPathMustExist = new StringAtom("cdlOFNPathMustExist");

        public static StringAtom CheckFileExistsName = new StringAtom("CheckFileExists");

        public static StringAtom CdlOFNExtensionDifferent = new StringAtom("cdlOFNExtensionDifferent");

        public static StringAtom CdlOFNExplorer = new StringAtom("cdlOFNExplorer");

        public static StringAtom CdlOFNFileMustExist = new StringAtom("cdlOFNFileMustExist");

        public static StringAtom CreatePromptName = new StringAtom("CreatePrompt");

        public static StringAtom SaveName = new StringAtom("Save");

        public static StringAtom CdlOFNCreatePrompt = new StringAtom("cdlOFNCreatePrompt");

        public static StringAtom MultiselectName = new StringAtom("Multiselect");

        public static StringAtom OpenName = new StringAtom("Open");

        public static StringAtom CdlOFNAllowMultiselect = new StringAtom("cdlOFNAllowMultiselect");

        /// <summary>
        /// These three plain names precede the status-bar entries.
        /// </summary>
        public static StringAtom BevelName = new StringAtom("Bevel");

        public static StringAtom BorderStyleName = new StringAtom("BorderStyle");

        public static StringAtom PanelName = new StringAtom("Panel");

        public static StringAtom UnderscoreString = new StringAtom("_");

        /// <summary>
        /// Holds 6007 as a long. It is the largest integer atom in the table.
        /// </summary>
        public static IntegerAtom Number6007 = new IntegerAtom((long)6007);

        public static StringAtom PanelsName = new StringAtom("Panels");

        public static StringAtom MSComctlLibStatusBar = new StringAtom("MSComctlLib.StatusBar");

        public static StringAtom VbMenu = new StringAtom("VB.Menu");

        /// <summary>
        /// Carries both the tilde prefix and an @ after the dot. It matches neither pattern alone.
        /// </summary>
        public static StringAtom VirtualMainMenu = new StringAtom("~virtual.@MainMenu");

        /// <summary>
        /// Control member types appear once under the MSComctlLib prefix and once under ComctlLib.
        /// Panel, Tabs, Button, ColumnHeader, ListItem and ListSubItem each have both forms.
        /// </summary>
        public static StringAtom MSComctlLibPanel = new StringAtom("MSComctlLib.Panel");

        public static StringAtom ComctlLibPanel = new StringAtom("ComctlLib.Panel");

        public static StringAtom MSComctlLibTabs = new StringAtom("MSComctlLib.Tabs");

        public static StringAtom ComctlLibTabs = new StringAtom("ComctlLib.Tabs");

        /// <summary>
        /// A third prefix variant exists only for Tabs and Button. Here the member name itself is
        /// also prefixed, as M4Tabs and M4Button.
        /// </summary>
        public static StringAtom M4ComCtlTabs = new StringAtom("M4ComCtl.M4Tabs");

        public static StringAtom MSComctlLibButton = new StringAtom("MSComctlLib.Button");

        public static StringAtom ComctlLibButton = new StringAtom("ComctlLib.Button");

        public static StringAtom M4ComCtlButton = new StringAtom("M4ComCtl.M4Button");

        /// <summary>
        /// Node has only the ComctlLib form at this point. Its MSComctlLib form is stored further
        /// down, after the tree-relationship entries.
        /// </summary>
        public static StringAtom ComctlLibNode = new StringAtom("ComctlLib.Node");

        public static StringAtom MSComctlLibColumnHeader = new StringAtom("MSComctlLib.ColumnHeader");

        public static StringAtom ComctlLibColumnHeader = new StringAtom("ComctlLib.ColumnHeader");

        public static StringAtom MSComctlLibListItem = new StringAtom("MSComctlLib.ListItem");

        public static StringAtom ComctlLibListItem = new StringAtom("ComctlLib.ListItem");

        public static StringAtom MSComctlLibListSubItem = new StringAtom("MSComctlLib.ListSubItem");

        public static StringAtom ComctlLibListSubItem = new StringAtom("ComctlLib.ListSubItem");

        /// <summary>
        /// The @ follows the library dot, so these texts differ from the plain ComctlLib type names
        /// above.
        /// </summary>
        public static StringAtom MSComctlLibToolStripDropDownButton = new StringAtom("MSComctlLib.@ToolStripDropDownButton");

        public static StringAtom ComctlLibToolStripDropDownButton = new StringAtom("ComctlLib.@ToolStripDropDownButton");

        public static StringAtom MSComctlLibToolStripSeparator = new StringAtom("MSComctlLib.@ToolStripSeparator");

        public static StringAtom ComctlLibToolStripSeparator = new StringAtom("ComctlLib.@ToolStripSeparator");

        /// <summary>
        /// A group of single-letter character atoms. Each stands on its own; no field here strings
        /// them into a word.
        /// </summary>
        public static CharacterAtom UpperG = new CharacterAtom('G');

        public static CharacterAtom LowerD = new CharacterAtom('d');

        public static CharacterAtom LowerN = new CharacterAtom('n');

        public static CharacterAtom LowerM = new CharacterAtom('m');

        public static CharacterAtom LowerU = new CharacterAtom('u');

        public static CharacterAtom LowerL = new CharacterAtom('l');

        public static StringAtom ListBarSSGroup = new StringAtom("ListBar.SSGroup");

        public static StringAtom TrueOleDBGridDummyVisualColumn = new StringAtom("TrueOleDBGrid70.DummyVisualColumn");

        public static StringAtom MSComctlLibNodes = new StringAtom("MSComctlLib.Nodes");

        /// <summary>
        /// Each tree relationship is stored in three spellings: unqualified
        /// TreeRelationshipConstants, ComctlLib-qualified and MSComctlLib-qualified. The same
        /// pattern repeats for Child, Previous, Next, Last and First.
        /// </summary>
        public static StringAtom TvwChild = new StringAtom("TreeRelationshipConstants.tvwChild");

        public static StringAtom ComctlLibTvwChild = new StringAtom("ComctlLib.TreeRelationshipConstants.tvwChild");

        public static StringAtom MSComctlLibTvwChild = new StringAtom("MSComctlLib.TreeRelationshipConstants.tvwChild");

        /// <summary>
        /// Sits between two relationship groups, but the table itself pairs no number with a
        /// relationship.
        /// </summary>
        public static IntegerAtom Four = new IntegerAtom((long)4);

        public static StringAtom TvwPrevious = new StringAtom("TreeRelationshipConstants.tvwPrevious");

        public static StringAtom ComctlLibTvwPrevious = new StringAtom("ComctlLib.TreeRelationshipConstants.tvwPrevious");

        public static StringAtom MSComctlLibTvwPrevious = new StringAtom("MSComctlLib.TreeRelationshipConstants.tvwPrevious");

        public static IntegerAtom Three = new IntegerAtom((long)3);

        public static StringAtom TvwNext = new StringAtom("TreeRelationshipConstants.tvwNext");

        public static StringAtom ComctlLibTvwNext = new StringAtom("ComctlLib.TreeRelationshipConstants.tvwNext");

        public static StringAtom MSComctlLibTvwNext = new StringAtom("MSComctlLib.TreeRelationshipConstants.tvwNext");

        public static StringAtom TvwLast = new StringAtom("TreeRelationshipConstants.tvwLast");

        public static StringAtom ComctlLibTvwLast = new StringAtom("ComctlLib.TreeRelationshipConstants.tvwLast");

        public static StringAtom MSComctlLibTvwLast = new StringAtom("MSComctlLib.TreeRelationshipConstants.tvwLast");

        public static StringAtom TvwFirst = new StringAtom("TreeRelationshipConstants.tvwFirstp");

        public static StringAtom ComctlLibTvwFirst = new StringAtom("ComctlLib.TreeRelationshipConstants.tvwFirst");

        public static StringAtom MSComctlLibTvwFirst = new StringAtom("MSComctlLib.TreeRelationshipConstants.tvwFirst");

        /// <summary>
        /// Bare member names stored without qualification.
        /// </summary>
        public static StringAtom IndexName = new StringAtom("Index");

        public static StringAtom NodesName = new StringAtom("Nodes");

        public static StringAtom ParentName = new StringAtom("Parent");

        public static StringAtom FindName = new StringAtom("Find");

        public static StringAtom MSComctlLibINode = new StringAtom("MSComctlLib.INode");

        public static StringAtom MSComctlLibNode = new StringAtom("MSComctlLib.Node");

        public static StringAtom NameProperty = new StringAtom("Name");

        /// <summary>
        /// MSComctlLib collection type names. ColumnHeaders appears a few fields below.
        /// </summary>
        public static StringAtom MSComctlLibListItems = new StringAtom("MSComctlLib.ListItems");

        public static StringAtom SmallIconName = new StringAtom("SmallIcon");

        public static StringAtom ListItemsAdd = new StringAtom("MSComCtlLib.ListItems.Add");

        public static StringAtom MSComctlLibColumnHeaders = new StringAtom("MSComctlLib.ColumnHeaders");

        public static StringAtom LvwColumnLeft = new StringAtom("lvwColumnLeft");

        public static StringAtom InsertName = new StringAtom("Insert");

        /// <summary>
        /// The only negative integer atom. The cast to long keeps the sign, so the stored value is
        /// -1.
        /// </summary>
        public static IntegerAtom MinusOne = new IntegerAtom((long)-1);

        public static StringAtom ListColumnAlignmentConstantsName = new StringAtom("ListColumnAlignmentConstants");

        public static StringAtom AddName = new StringAtom("Add");

        /// <summary>
        /// The tilde here falls in the middle of the text, between "VB" and the name, not at the
        /// start as in the ~virtual entries.
        /// </summary>
        public static StringAtom TwipsToPixelsX = new StringAtom("VB~TwipsToPixelsX");

        /// <summary>
        /// Fully qualified Windows Forms ListViewAlignment member names, each stored beside a short
        /// lvw-prefixed name and a small integer atom.
        /// </summary>
        public static StringAtom ListViewAlignmentTop = new StringAtom("System.Windows.Forms.ListViewAlignment.Top");

        public static StringAtom LvwAutoTop = new StringAtom("lvwAutoTop");

        public static IntegerAtom Two = new IntegerAtom((long)2);

        public static StringAtom ListViewAlignmentLeft = new StringAtom("System.Windows.Forms.ListViewAlignment.Left");

        public static StringAtom LvwAutoLeft = new StringAtom("lvwAutoLeft");

        public static IntegerAtom One = new IntegerAtom((long)1);

        public static StringAtom ListViewAlignmentDefault = new StringAtom("System.Windows.Forms.ListViewAlignment.Default");

        public static StringAtom ListArrangeConstantsName = new StringAtom("ListArrangeConstants");

        public static StringAtom MSComCtlLibName = new StringAtom("MSComCtlLib");

        public static StringAtom LvwNone = new StringAtom("lvwNone");

        /// <summary>
        /// Zero completes the run of small integers from Zero to Sixteen.
        /// </summary>
        public static IntegerAtom Zero = new IntegerAtom((long)0);

        /// <summary>
        /// Holds 94 as a long. It stands apart from the small integer run.
        /// </summary>
        public static IntegerAtom NinetyFour = new IntegerAtom((long)94);

        /// <summary>
        /// Ends with a colon and a space. Text appended directly after it therefore reads
        /// "Breakpoint applied for structure: X" with no extra separator.
        /// </summary>
        public static StringAtom BreakpointForStructureMessage = new StringAtom("Breakpoint applied for structure: ");

        /// <summary>
        /// C# gives a tilde in a string literal no meaning, so the tildes and the six spaces are
        /// stored exactly as written. Whatever consumes this text must interpret them. It ends with
        /// the same two characters held by AnyFormat.
        /// </summary>
        public static StringAtom ErrorParamFormat = new StringAtom("~%      ~A");

        public static StringAtom ExplicitErrorParamsTitle = new StringAtom("Explicit Error Params:");

        public static StringAtom ExplicitErrorReportTitle = new StringAtom("Explicit Error Report");

        /// <summary>
        /// In a C# literal "\\" is one backslash, so the text is a single backslash followed by the
        /// file name. Appended to a folder path with no trailing separator, e.g. Data +
        /// \GlobalModules.txt, it gives Data\GlobalModules.txt.
        /// </summary>
        public static StringAtom GlobalModulesFile = new StringAtom("\\GlobalModules.txt");

        public static StringAtom QuestionMarkString = new StringAtom("?");

        public static StringAtom BackslashString = new StringAtom("\\");

        /// <summary>
        /// Has no leading backslash, unlike GlobalModulesFile and DBFieldTypesFile, so any path
        /// joined with it needs its separator from elsewhere.
        /// </summary>
        public static StringAtom ExternalTypeCorrectionsFile = new StringAtom("external-type-corrections.dat");

        /// <summary>
        /// Another group of single-letter character atoms. Upper- and lower-case forms of the same
        /// letter, such as P and p, are separate fields.
        /// </summary>
        public static CharacterAtom UpperP = new CharacterAtom('P');

        public static CharacterAtom LowerO = new CharacterAtom('o');

        public static CharacterAtom LowerP = new CharacterAtom('p');

        public static CharacterAtom UpperS = new CharacterAtom('S');

        public static CharacterAtom UpperL = new CharacterAtom('L');

        public static CharacterAtom LowerB = new CharacterAtom('b');

        public static CharacterAtom LowerA = new CharacterAtom('a');

        public static CharacterAtom LowerR = new CharacterAtom('r');

        public static CharacterAtom LowerI = new CharacterAtom('i');

        public static CharacterAtom LowerE = new CharacterAtom('e');

        public static CharacterAtom LowerS = new CharacterAtom('s');

        /// <summary>
        /// Same leading-backslash form as GlobalModulesFile: one backslash, then the name.
        /// </summary>
        public static StringAtom DBFieldTypesFile = new StringAtom("\\DBFieldTypes.txt");

        /// <summary>
        /// Two characters, a tilde and an A. The same pair closes ErrorParamFormat.
        /// </summary>
        public static StringAtom AnyFormat = new StringAtom("~A");

        public static StringAtom DBFieldTypesName = new StringAtom("DBFieldTypes");

        public static CharacterAtom UpperT = new CharacterAtom('T');

        public static CharacterAtom LowerT = new CharacterAtom('t');

        public static StringAtom ScalarName = new StringAtom("Scalar");

        /// <summary>
        /// The XML file names carry no leading backslash.
        /// </summary>
        public static StringAtom GeneratedDefaultPropertiesFile = new StringAtom("GeneratedDefaultProperties.xml");

        public static StringAtom DefaultPropertiesFile = new StringAtom("DefaultProperties.xml");

        public static StringAtom DefaultPropertyUseHelperMessage = new StringAtom("DefaultProperty Rules: Use Helper");

        public static StringAtom StatementName = new StringAtom("statement");

        public static StringAtom VbaInteractionChoose = new StringAtom("VBA.Interaction.Choose");

        /// <summary>
        /// Designer type names with the upper-case "VB." prefix. VbForm here and VbFormLower above
        /// differ only in the case of that prefix.
        /// </summary>
        public static StringAtom VbUserDocument = new StringAtom("VB.UserDocument");

        public static StringAtom VbPropertyPage = new StringAtom("VB.PropertyPage");

        public static StringAtom VbMdiForm = new StringAtom("VB.MDIForm");

        public static StringAtom VbForm = new StringAtom("VB.Form");

        /// <summary>
        /// Object names used in ASP scripting, stored as bare words. AspTypeLibraryName further
        /// down holds the library name.
        /// </summary>
        public static StringAtom SessionName = new StringAtom("Session");

        public static StringAtom ServerName = new StringAtom("Server");

        public static StringAtom ScriptingContextName = new StringAtom("ScriptingContext");

        public static StringAtom ResponseName = new StringAtom("Response");

        public static StringAtom RequestName = new StringAtom("Request");

        public static StringAtom ApplicationName = new StringAtom("Application");

        public static StringAtom VbUserControl = new StringAtom("VB.UserControl");

        /// <summary>
        /// Punctuation characters, one CharacterAtom each. Escapes in this run store a single
        /// character: '\'' is one apostrophe and '\\' is one backslash. The double quote needs no
        /// escape inside a char literal.
        /// </summary>
        public static CharacterAtom SlashChar = new CharacterAtom('/');

        public static CharacterAtom QuestionMarkChar = new CharacterAtom('?');

        public static CharacterAtom DotChar = new CharacterAtom('.');

        public static CharacterAtom GreaterThanChar = new CharacterAtom('>');

        public static CharacterAtom CommaChar = new CharacterAtom(',');

        public static CharacterAtom LessThanChar = new CharacterAtom('<');

        public static CharacterAtom DoubleQuoteChar = new CharacterAtom('"');

        public static CharacterAtom SingleQuoteChar = new CharacterAtom('\'');

        public static CharacterAtom ColonChar = new CharacterAtom(':');

        public static CharacterAtom SemicolonChar = new CharacterAtom(';');

        public static CharacterAtom BackslashChar = new CharacterAtom('\\');

        public static CharacterAtom PipeChar = new CharacterAtom('|');

        public static CharacterAtom CloseBracketChar = new CharacterAtom(']');

        public static CharacterAtom CloseBraceChar = new CharacterAtom('}');

        public static CharacterAtom OpenBracketChar = new CharacterAtom('[');

        public static CharacterAtom OpenBraceChar = new CharacterAtom('{');

        public static CharacterAtom EqualsChar = new CharacterAtom('=');

        public static CharacterAtom PlusChar = new CharacterAtom('+');

        public static CharacterAtom MinusChar = new CharacterAtom('-');

        public static CharacterAtom CloseParenChar = new CharacterAtom(')');

        public static CharacterAtom OpenParenChar = new CharacterAtom('(');

        public static CharacterAtom AsteriskChar = new CharacterAtom('*');

        public static CharacterAtom AmpersandChar = new CharacterAtom('&');

        public static CharacterAtom CaretChar = new CharacterAtom('^');

        public static CharacterAtom PercentChar = new CharacterAtom('%');

        public static CharacterAtom DollarChar = new CharacterAtom('$');

        public static CharacterAtom HashChar = new CharacterAtom('#');

        public static CharacterAtom AtChar = new CharacterAtom('@');

        public static CharacterAtom ExclamationChar = new CharacterAtom('!');

        public static CharacterAtom BacktickChar = new CharacterAtom('`');

        public static CharacterAtom TildeChar = new CharacterAtom('~');

        public static CharacterAtom UnderscoreChar = new CharacterAtom('_');

        /// <summary>
        /// Character form of the space. SpaceString holds the same character as a string atom.
        /// </summary>
        public static CharacterAtom SpaceChar = new CharacterAtom(' ');

        public static StringAtom NpcTypeName = new StringAtom("NPCtype");

        /// <summary>
        /// String form of the dot. DotChar holds it as a character atom, and the two are different
        /// atom types.
        /// </summary>
        public static StringAtom DotString = new StringAtom(".");

        public static StringAtom AspTypeLibraryName = new StringAtom("ASPTypeLibrary");

        public static StringAtom PageName = new StringAtom("Page");

        public static StringAtom WebClassName = new StringAtom("WebClass");

        public static StringAtom GetValueName = new StringAtom("GetValue");

        public static StringAtom GetValuesName = new StringAtom("GetValues");

        public static StringAtom LengthName = new StringAtom("Length");

        /// <summary>
        /// String form of the comma. CommaChar holds the character form.
        /// </summary>
        public static StringAtom CommaString = new StringAtom(",");

        public static StringAtom SplitName = new StringAtom("Split");

        public static StringAtom CountName = new StringAtom("Count");

        public static StringAtom HasKeysName = new StringAtom("HasKeys");

        /// <summary>
        /// Domain, Secure, Expires and Path sit just before Cookies in the table. Item, Form and
        /// QueryString follow it.
        /// </summary>
        public static StringAtom DomainName = new StringAtom("Domain");

        public static StringAtom SecureName = new StringAtom("Secure");

        public static StringAtom ExpiresName = new StringAtom("Expires");

        public static StringAtom PathName = new StringAtom("Path");

        public static StringAtom CookiesName = new StringAtom("Cookies");

        public static StringAtom ItemName = new StringAtom("Item");

        public static StringAtom FormName = new StringAtom("Form");

        public static StringAtom QueryStringName = new StringAtom("QueryString");

        /// <summary>
        /// A lower-case word and a suffix that starts with an underscore. Appending the suffix to a
        /// name gives, e.g., "Name" + "_Renamed" = "Name_Renamed".
        /// </summary>
        public static StringAtom RenamedLower = new StringAtom("renamed");

        public static StringAtom RenamedSuffix = new StringAtom("_Renamed");

        /// <summary>
        /// Opens two parentheses and closes none, so the text can only be the start of a larger
        /// s-expression, never a complete list.
        /// </summary>
        public static StringAtom ColumnsPrefix = new StringAtom("(columns (ssd-column");

        /// <summary>
        /// A full sentence stored as one atom, with no trailing punctuation.
        /// </summary>
        public static StringAtom IncompatibleAssignmentComment = new StringAtom("The following assignment/return was commented because it has incompatible types");

        /// <summary>
        /// VBRUN enumeration names use a dotted library prefix. The next fields hold OLE type names
        /// under stdole and MSForms.
        /// </summary>
        public static StringAtom MousePointerConstants = new StringAtom("VBRUN.MousePointerConstants");

        public static StringAtom StdoleOleHandle = new StringAtom("stdole.OLE_HANDLE");

        /// <summary>
        /// OLE_COLOR appears under two library prefixes here. OleColor near the end holds it bare,
        /// giving three spellings of the same type name.
        /// </summary>
        public static StringAtom MSFormsOleColor = new StringAtom("MSForms.OLE_COLOR");

        public static StringAtom StdoleOleColor = new StringAtom("stdole.OLE_COLOR");

        public static StringAtom SystemColorConstants = new StringAtom("VBRUN.SystemColorConstants");

        public static StringAtom ColorConstants = new StringAtom("VBRUN.ColorConstants");

        public static StringAtom ChangeName = new StringAtom("Change");

        public static StringAtom FontName = new StringAtom("Font");

        public static StringAtom DisplayColumnsName = new StringAtom("DisplayColumns");

        public static StringAtom SplitsName = new StringAtom("Splits");

        /// <summary>
        /// A dotted name whose library part begins with an underscore-delimited prefix. It is
        /// stored verbatim.
        /// </summary>
        public static StringAtom TrueDBGridSplit = new StringAtom("_PRIDALIN_TrueDBGrid.Split");

        public static StringAtom FontHelperName = new StringAtom("FontHelper");

        public static StringAtom SplitLower = new StringAtom("split");

        public static StringAtom TDBGridName = new StringAtom("TDBGrid");

        /// <summary>
        /// The ten digit characters here and the six letters UpperA to UpperF together make up the
        /// sixteen upper-case hexadecimal digit characters.
        /// </summary>
        public static CharacterAtom DigitZero = new CharacterAtom('0');

        public static CharacterAtom DigitOne = new CharacterAtom('1');

        public static CharacterAtom DigitTwo = new CharacterAtom('2');

        public static CharacterAtom DigitThree = new CharacterAtom('3');

        public static CharacterAtom DigitFour = new CharacterAtom('4');

        public static CharacterAtom DigitFive = new CharacterAtom('5');

        public static CharacterAtom DigitSix = new CharacterAtom('6');

        public static CharacterAtom DigitSeven = new CharacterAtom('7');

        public static CharacterAtom DigitEight = new CharacterAtom('8');

        public static CharacterAtom DigitNine = new CharacterAtom('9');

        public static CharacterAtom UpperA = new CharacterAtom('A');

        public static CharacterAtom UpperB = new CharacterAtom('B');

        public static CharacterAtom UpperC = new CharacterAtom('C');

        public static CharacterAtom UpperD = new CharacterAtom('D');

        public static CharacterAtom UpperE = new CharacterAtom('E');

        public static CharacterAtom UpperF = new CharacterAtom('F');

        public static StringAtom IconName = new StringAtom("Icon");

        /// <summary>
        /// The exclamation mark is part of the stored text, so it only matches a name that ends
        /// with "!".
        /// </summary>
        public static StringAtom MatchCase = new StringAtom("match-case!");

        public static StringAtom OleColor = new StringAtom("OLE_COLOR");

        public static StringAtom SuccessFrame = new StringAtom("");

        /// <summary>
        /// Pattern1 through Pattern110 form 110 compound fields, numbered without gaps. Each is
        /// explicitly initialized to null, which is also the default for a reference field, so
        /// every one stays null until some code assigns it.
        /// </summary>
        public static Compound Pattern1 = null;

        public static Compound Pattern2 = null;

        public static Compound Pattern3 = null;

        public static Compound Pattern4 = null;

        public static Compound Pattern5 = null;

        public static Compound Pattern6 = null;

        public static Compound Pattern7 = null;

        public static Compound Pattern8 = null;

        public static Compound Pattern9 = null;

        public static Compound Pattern10 = null;

        public static Compound Pattern11 = null;

        public static Compound Pattern12 = null;

        public static Compound Pattern13 = null;

        public static Compound Pattern14 = null;

        public static Compound Pattern15 = null;

        public static Compound Pattern16 = null;

        public static Compound Pattern17 = null;

        public static Compound Pattern18 = null;

        public static Compound Pattern19 = null;

        public static Compound Pattern20 = null;

        public static Compound Pattern21 = null;

        public static Compound Pattern22 = null;

        public static Compound Pattern23 = null;

        public static Compound Pattern24 = null;

        public static Compound Pattern25 = null;

        public static Compound Pattern26 = null;

        public static Compound Pattern27 = null;

        public static Compound Pattern28 = null;

        public static Compound Pattern29 = null;

        public static Compound Pattern30 = null;

        public static Compound Pattern31 = null;

        public static Compound Pattern32 = null;

        public static Compound Pattern33 = null;

        public static Compound Pattern34 = null;

        public static Compound Pattern35 = null;

        public static Compound Pattern36 = null;

        public static Compound Pattern37 = null;

        public static Compound Pattern38 = null;

        public static Compound Pattern39 = null;

        public static Compound Pattern40 = null;

        public static Compound Pattern41 = null;

        public static Compound Pattern42 = null;

        public static Compound Pattern43 = null;

        public static Compound Pattern44 = null;

        public static Compound Pattern45 = null;

        public static Compound Pattern46 = null;

        public static Compound Pattern47 = null;

        public static Compound Pattern48 = null;

        public static Compound Pattern49 = null;

        /// <summary>
        /// Compounds here hold no built-in value. A reader must allow for null until an assignment
        /// has run, and because the fields are static, one assignment is seen by all readers.
        /// </summary>
        public static Compound Pattern50 = null;

        public static Compound Pattern51 = null;

        public static Compound Pattern52 = null;

        public static Compound Pattern53 = null;

        public static Compound Pattern54 = null;

        public static Compound Pattern55 = null;

        public static Compound Pattern56 = null;

        public static Compound Pattern57 = null;

        public static Compound Pattern58 = null;

        public static Compound Pattern59 = null;

        public static Compound Pattern60 = null;

        public static Compound Pattern61 = null;

        public static Compound Pattern62 = null;

        public static Compound Pattern63 = null;

        public static Compound Pattern64 = null;

        public static Compound Pattern65 = null;

        public static Compound Pattern66 = null;

        public static Compound Pattern67 = null;

        public static Compound Pattern68 = null;

        public static Compound Pattern69 = null;

        public static Compound Pattern70 = null;

        public static Compound Pattern71 = null;

        public static Compound Pattern72 = null;

        public static Compound Pattern73 = null;

        public static Compound Pattern74 = null;

        public static Compound Pattern75 = null;

        public static Compound Pattern76 = null;

        public static Compound Pattern77 = null;

        public static Compound Pattern78 = null;

        public static Compound Pattern79 = null;

        public static Compound Pattern80 = null;

        public static Compound Pattern81 = null;

        public static Compound Pattern82 = null;

        public static Compound Pattern83 = null;

        public static Compound Pattern84 = null;

        public static Compound Pattern85 = null;

        public static Compound Pattern86 = null;

        public static Compound Pattern87 = null;

        public static Compound Pattern88 = null;

        public static Compound Pattern89 = null;

        public static Compound Pattern90 = null;

        public static Compound Pattern91 = null;

        public static Compound Pattern92 = null;

        public static Compound Pattern93 = null;

        public static Compound Pattern94 = null;

        public static Compound Pattern95 = null;

        public static Compound Pattern96 = null;

        public static Compound Pattern97 = null;

        public static Compound Pattern98 = null;

        public static Compound Pattern99 = null;

        public static Compound Pattern100 = null;

        public static Compound Pattern101 = null;

        public static Compound Pattern102 = null;

        public static Compound Pattern103 = null;

        public static Compound Pattern104 = null;

        public static Compound Pattern105 = null;

        public static Compound Pattern106 = null;

        public static Compound Pattern107 = null;

        public static Compound Pattern108 = null;

        public static Compound Pattern109 = null;

        /// <summary>
        /// Last field of the numbered block. Like the others it stays null until assigned, and
        /// dereferencing it before then throws a NullReferenceException.
        /// </summary>
        public static Compound Pattern110 = null;
    }
}
