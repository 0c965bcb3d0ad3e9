/*
 * Holds a flat table of shared atoms used as names for component types, interfaces, members and
 * internal "~virtual." entries. The type's static initialization builds each one once as a
 * StringAtom from its literal, before any field is read, along with one CharacterAtom for the dot
 * and 180 Compound slots that start out null. There are no methods and no call order; callers read
 * the public static fields directly. Every field is public, static and not readonly, so any code
 * can replace an atom or fill a slot, and every reader in the process sees the change. Many values
 * are related literals written out separately rather than built from each other, so they have to
 * be edited together.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Cbtjd_Tlfmfupot_mpbe11_mtq {
	/// <summary>
	/// Runtime serialization covers instance fields, and every field here is static, so a
	/// serialized instance carries none of these values; a deserialized one reads the same shared
	/// fields as any other.
	/// </summary>
	[System.Serializable]
	public class ComponentTypeNames {
		/// <summary>
		/// Each prog id literal here is a library name and a class name joined by one dot, for
		/// example Threed and SSCheck; the text is kept exactly as written, including letter case.
		/// </summary>
		public static StringAtom SsCheckProgId = new StringAtom("Threed.SSCheck");
		/// <summary>
		/// The five ValmeRia names in this run share the WL prefix after the dot; the numbered
		/// ValmeRia list box and frame names further down do not.
		/// </summary>
		public static StringAtom WlCommandProgId = new StringAtom("ValmeRia.WLCommand");
		public static StringAtom WlComboProgId = new StringAtom("ValmeRia.WLCombo");
		public static StringAtom WlCheckProgId = new StringAtom("ValmeRia.WLCheck");
		public static StringAtom WlOptionProgId = new StringAtom("ValmeRia.WLOption");
		public static StringAtom WlTextProgId = new StringAtom("ValmeRia.WLText");
		/// <summary>
		/// The ITab interface name appears once under ComctlLib and once under MSComctlLib, the
		/// same pattern the large parallel runs near the end follow for every common-control name.
		/// </summary>
		public static StringAtom ComctlTabInterface = new StringAtom("ComctlLib.ITab");
		public static StringAtom MsComctlTabInterface = new StringAtom("MSComctlLib.ITab");
		public static StringAtom VirtualControlArrayName = new StringAtom("~virtual.@ControlArray");
		/// <summary>
		/// The fields ending in Property, starting with this one, hold a bare word with no library
		/// prefix and no dot, and they are scattered among the dotted type names rather than
		/// grouped.
		/// </summary>
		public static StringAtom NumberProperty = new StringAtom("Number");
		public static StringAtom VbaErrObjectType = new StringAtom("vba.ErrObject");
		/// <summary>
		/// "stdole.stdPicture" here and "stdole.StdPicture" in StdPictureType differ only in the
		/// case of one letter; they are two separate atoms, so merging them would change the result
		/// of any case-sensitive comparison that tells them apart.
		/// </summary>
		public static StringAtom StdolePictureType = new StringAtom("stdole.stdPicture");
		public static StringAtom HandleProperty = new StringAtom("Handle");
		public static StringAtom StdolePicture = new StringAtom("stdole.Picture");
		public static StringAtom NameProperty = new StringAtom("Name");
		public static StringAtom StdoleFont = new StringAtom("stdole.Font");
		/// <summary>
		/// vb.Forms and vb.Controls each have a virtual counterpart, VirtualForms and
		/// VirtualControls, with the same last part behind "~virtual."; these two use a plain word
		/// after the dot, while most other virtual names continue with @ or an underscore.
		/// </summary>
		public static StringAtom VbForms = new StringAtom("vb.Forms");
		public static StringAtom VbControls = new StringAtom("vb.Controls");
		public static StringAtom VirtualForms = new StringAtom("~virtual.Forms");
		public static StringAtom ItemProperty = new StringAtom("Item");
		public static StringAtom VirtualControls = new StringAtom("~virtual.Controls");
		public static StringAtom ActionProperty = new StringAtom("Action");
		/// <summary>
		/// "vb.OLE" differs from VbOleControl's "vb.Ole" only in letter case, so the two are
		/// distinct atoms with distinct text.
		/// </summary>
		public static StringAtom VbOle = new StringAtom("vb.OLE");
		public static StringAtom EnabledProperty = new StringAtom("Enabled");
		public static StringAtom VisibleProperty = new StringAtom("Visible");
		public static StringAtom ControlsProperty = new StringAtom("Controls");
		public static StringAtom FileNameProperty = new StringAtom("FileName");
		public static StringAtom DriveProperty = new StringAtom("Drive");
		public static StringAtom PathProperty = new StringAtom("Path");
		public static StringAtom CaptionProperty = new StringAtom("Caption");
		public static StringAtom TextProperty = new StringAtom("Text");
		public static StringAtom ValueProperty = new StringAtom("Value");
		public static StringAtom AdodcControlType = new StringAtom("MSAdodcLib.Adodc");
		/// <summary>
		/// Each icon name in this run is the matching plain picture name with Icon inserted after
		/// Picture, for example "stdole.IPictureDisp" becomes "stdole.IPictureIconDisp" and
		/// "stdole.StdPicture" becomes "stdole.StdPictureIcon"; renaming one side means renaming
		/// its partner.
		/// </summary>
		public static StringAtom StdolePictureIconType = new StringAtom("stdole.PictureIcon");
		public static StringAtom IStdolePictureIconDisp = new StringAtom("stdole.IPictureIconDisp");
		public static StringAtom IStdolePictureIcon = new StringAtom("stdole.IPictureIcon");
		public static StringAtom StdPictureIconType = new StringAtom("stdole.StdPictureIcon");
		public static StringAtom PictureProperty = new StringAtom("Picture");
		public static StringAtom IStdolePictureDisp = new StringAtom("stdole.IPictureDisp");
		public static StringAtom IStdolePicture = new StringAtom("stdole.IPicture");
		public static StringAtom StdPictureType = new StringAtom("stdole.StdPicture");
		/// <summary>
		/// The data environment names come as an underscore-prefixed short name beside a
		/// library-qualified name, for example "_vDEConnection" beside
		/// "DEDesignerObjects._DEConnection"; "_DECommand" and "_vDECommand" are separate atoms
		/// that differ only by the v.
		/// </summary>
		public static StringAtom DeCommandName = new StringAtom("_DECommand");
		public static StringAtom VirtualDeGrandTotal = new StringAtom("~virtual._@DEGrandTotal");
		public static StringAtom VDataEnvironmentName = new StringAtom("_vDataEnvironment");
		public static StringAtom DeRuntimeDataEnvironment = new StringAtom("DERuntimeObjects.DataEnvironment");
		public static StringAtom VDeConnectionName = new StringAtom("_vDEConnection");
		public static StringAtom DeDesignerConnection = new StringAtom("DEDesignerObjects._DEConnection");
		public static StringAtom VDeCommandName = new StringAtom("_vDECommand");
		public static StringAtom DeDesignerCommand = new StringAtom("DEDesignerObjects._DECommand");
		public static StringAtom FlatScrollBarProgId = new StringAtom("MSComCtl2.FlatScrollBar");
		public static StringAtom AnimationProgId = new StringAtom("MSComCtl2.Animation");
		public static StringAtom UpDownProgId = new StringAtom("MSComCtl2.UpDown");
		/// <summary>
		/// The virtual names in this group put @ straight after "~virtual.", unlike VirtualForms
		/// and VirtualControls above.
		/// </summary>
		public static StringAtom VirtualInsertableObject = new StringAtom("~virtual.@InsertableObject");
		public static StringAtom VirtualTabPage = new StringAtom("~virtual.@TabPage");
		public static StringAtom VirtualUserControlExtenderIntrinsic = new StringAtom("~virtual._UserControlExtender_Intrinsic");
		public static StringAtom VirtualVbControlExtenderIntrinsic = new StringAtom("~virtual._vbControlExtender_Intrinsic");
		public static StringAtom VbControlExtender = new StringAtom("vb.VBControlExtender");
		/// <summary>
		/// The vb. run from vb.Timer to vb.CommandButton is broken only by ButtonName and EditName,
		/// two bare words placed among the qualified type names.
		/// </summary>
		public static StringAtom VbTimer = new StringAtom("vb.Timer");
		public static StringAtom VbOleControl = new StringAtom("vb.Ole");
		public static StringAtom VbDataControl = new StringAtom("vb.Data");
		public static StringAtom VbImage = new StringAtom("vb.Image");
		public static StringAtom VbLine = new StringAtom("vb.Line");
		public static StringAtom VbShape = new StringAtom("vb.Shape");
		public static StringAtom VbVScrollBar = new StringAtom("vb.VScrollBar");
		public static StringAtom VbHScrollBar = new StringAtom("vb.HScrollBar");
		public static StringAtom VbMenu = new StringAtom("vb.Menu");
		public static StringAtom VbOptionButton = new StringAtom("vb.OptionButton");
		public static StringAtom VbCheckBox = new StringAtom("vb.CheckBox");
		public static StringAtom ButtonName = new StringAtom("Button");
		public static StringAtom VbFrame = new StringAtom("vb.Frame");
		public static StringAtom EditName = new StringAtom("Edit");
		public static StringAtom VbLabel = new StringAtom("vb.Label");
		public static StringAtom VbPictureBox = new StringAtom("vb.PictureBox");
		public static StringAtom VbTextBox = new StringAtom("vb.TextBox");
		public static StringAtom VbCommandButton = new StringAtom("vb.CommandButton");
		public static StringAtom ControlArrayName = new StringAtom("@ControlArray");
		public static StringAtom VbForm = new StringAtom("vb.Form");
		public static StringAtom VirtualImageList = new StringAtom("~virtual.@ImageList");
		public static StringAtom DataNavigatorName = new StringAtom("DataNavigator");
		public static StringAtom DataSourceProperty = new StringAtom("DataSource");
		public static StringAtom VbFileListBox = new StringAtom("vb.FileListBox");
		public static StringAtom VbDirListBox = new StringAtom("vb.DirListBox");
		public static StringAtom VbDriveListBox = new StringAtom("vb.DriveListBox");
		public static StringAtom VbListBox = new StringAtom("vb.ListBox");
		public static StringAtom VbComboBox = new StringAtom("vb.ComboBox");
		public static StringAtom FontProperty = new StringAtom("Font");
		public static StringAtom IStdoleFontDisp = new StringAtom("stdole.IFontDisp");
		public static StringAtom IStdoleFont = new StringAtom("stdole.IFont");
		public static StringAtom StdoleStdFont = new StringAtom("stdole.StdFont");
		public static StringAtom StdTypeFont = new StringAtom("StdType.Font");
		public static StringAtom DataName = new StringAtom("Data");
		public static StringAtom VirtualDataX = new StringAtom("~virtual.@DataX");
		public static StringAtom PictureBoxName = new StringAtom("PictureBox");
		public static StringAtom VirtualPictureBox1 = new StringAtom("~virtual.@PictureBox1");
		public static StringAtom CheckBoxName = new StringAtom("CheckBox");
		public static StringAtom VirtualCheckBoxX = new StringAtom("~virtual.@CheckBoxx");
		public static StringAtom VirtualTextBoxX = new StringAtom("~virtual.@TextBoxx");
		public static StringAtom ShapeName = new StringAtom("Shape");
		/// <summary>
		/// Shape has three virtual names, declared with suffixes 3, 2 and 1 in that order; none of
		/// these initializers reads another field, so declaration order has no effect on the
		/// values.
		/// </summary>
		public static StringAtom VirtualShapeX3 = new StringAtom("~virtual.@ShapeX3");
		public static StringAtom VirtualShapeX2 = new StringAtom("~virtual.@ShapeX2");
		public static StringAtom VirtualShapeX1 = new StringAtom("~virtual.@ShapeX1");
		public static StringAtom ListBoxName = new StringAtom("ListBox");
		/// <summary>
		/// The two numbered ValmeRia list box names pair with VirtualListBox1 and VirtualListBox2 by
		/// their digit.
		/// </summary>
		public static StringAtom WlListBox2ProgId = new StringAtom("ValmeRia.ListBox2");
		public static StringAtom WlListBox1ProgId = new StringAtom("ValmeRia.ListBox1");
		public static StringAtom VirtualListBox2 = new StringAtom("~virtual.@ListBox2");
		public static StringAtom VirtualListBox1 = new StringAtom("~virtual.@ListBox1");
		public static StringAtom OptionButtonName = new StringAtom("OptionButton");
		public static StringAtom VirtualOptionButtonX = new StringAtom("~virtual.@OptionButtonX");
		public static StringAtom LineName = new StringAtom("Line");
		public static StringAtom VirtualLineX = new StringAtom("~virtual.@Linex");
		public static StringAtom FrameName = new StringAtom("Frame");
		/// <summary>
		/// The two numbered ValmeRia frame names pair with VirtualFrameX1 and VirtualFrameX2 by
		/// their suffix.
		/// </summary>
		public static StringAtom WlFrameX2ProgId = new StringAtom("ValmeRia.FrameX2");
		public static StringAtom WlFrameX1ProgId = new StringAtom("ValmeRia.FrameX1");
		public static StringAtom VirtualFrameX2 = new StringAtom("~virtual.@FrameX2");
		public static StringAtom VirtualFrameX1 = new StringAtom("~virtual.@FrameX1");
		public static StringAtom ToolStripSeparatorName = new StringAtom("@ToolStripSeparator");
		public static StringAtom ProgressBarName = new StringAtom("ProgressBar");
		public static StringAtom ToolBarProgressBarName = new StringAtom("@ToolBarProgressBar");
		public static StringAtom TextBoxName = new StringAtom("TextBox");
		public static StringAtom ToolBarTextBoxName = new StringAtom("@ToolBarTextBox");
		public static StringAtom ComboBoxName = new StringAtom("ComboBox");
		public static StringAtom ToolBarComboBoxName = new StringAtom("@ToolBarComboBox");
		public static StringAtom LabelName = new StringAtom("Label");
		public static StringAtom ToolBarLabelName = new StringAtom("@ToolBarLabel");
		public static StringAtom CommandButtonName = new StringAtom("CommandButton");
		public static StringAtom ToolBarCommandButtonName = new StringAtom("@ToolBarCommandButton");
		public static StringAtom ButtonMenusName = new StringAtom("ButtonMenus");
		public static StringAtom ToolStripDropDownButtonName = new StringAtom("@ToolStripDropDownButton");
		public static StringAtom MenuStripSeparatorName = new StringAtom("@MenuStripSeparator");
		public static StringAtom VirtualMenuStripSeparator = new StringAtom("~virtual.@MenuStripSeparator");
		public static StringAtom MenuName = new StringAtom("Menu");
		public static StringAtom VirtualMainMenu = new StringAtom("~virtual.@MainMenu");
		public static StringAtom TabDlgSsTabProgId = new StringAtom("TabDlg.SSTab");
		public static StringAtom VbUserControl = new StringAtom("vb.UserControl");
		public static StringAtom FormName = new StringAtom("Form");
		public static StringAtom VbUserDocument = new StringAtom("vb.UserDocument");
		public static StringAtom DesignPageName = new StringAtom("DesignPage");
		public static StringAtom VbMdiForm = new StringAtom("vb.MDIForm");
		/// <summary>
		/// Each of the 29 ComctlLib names, counting the ITab interface above, has an MSComctlLib
		/// twin with the same class part, and the two runs list them in the same order; adding a
		/// name to one run without the other breaks that pairing.
		/// </summary>
		public static StringAtom ComctlSliderProgId = new StringAtom("ComctlLib.Slider");
		public static StringAtom ComctlListSubItemProgId = new StringAtom("ComctlLib.ListSubItem");
		public static StringAtom ComctlListSubItemsProgId = new StringAtom("ComctlLib.ListSubItems");
		public static StringAtom ComctlListItemProgId = new StringAtom("ComctlLib.ListItem");
		public static StringAtom ComctlListItemsProgId = new StringAtom("ComctlLib.ListItems");
		public static StringAtom ComctlColumnHeaderProgId = new StringAtom("ComctlLib.ColumnHeader");
		public static StringAtom ComctlColumnHeadersProgId = new StringAtom("ComctlLib.ColumnHeaders");
		public static StringAtom ComctlListViewProgId = new StringAtom("ComctlLib.ListView");
		public static StringAtom ComctlComboItemProgId = new StringAtom("ComctlLib.ComboItem");
		public static StringAtom ComctlComboItemsProgId = new StringAtom("ComctlLib.ComboItems");
		public static StringAtom ComctlImageComboProgId = new StringAtom("ComctlLib.ImageCombo");
		public static StringAtom ComctlNodeProgId = new StringAtom("ComctlLib.Node");
		public static StringAtom ComctlNodesProgId = new StringAtom("ComctlLib.Nodes");
		public static StringAtom ComctlTreeViewProgId = new StringAtom("ComctlLib.TreeView");
		public static StringAtom ComctlListImageProgId = new StringAtom("ComctlLib.ListImage");
		public static StringAtom ComctlListImagesProgId = new StringAtom("ComctlLib.ListImages");
		public static StringAtom ComctlImageListProgId = new StringAtom("ComctlLib.ImageList");
		public static StringAtom ComctlTabProgId = new StringAtom("ComctlLib.Tab");
		public static StringAtom ComctlTabsProgId = new StringAtom("ComctlLib.Tabs");
		public static StringAtom ComctlTabStripEventsInterface = new StringAtom("ComctlLib.ITabStripEvents");
		public static StringAtom ComctlTabStripProgId = new StringAtom("ComctlLib.TabStrip");
		public static StringAtom ComctlProgressBarProgId = new StringAtom("ComctlLib.ProgressBar");
		public static StringAtom ComctlButtonMenusProgId = new StringAtom("ComctlLib.ButtonMenus");
		public static StringAtom ComctlButtonsProgId = new StringAtom("ComctlLib.Buttons");
		public static StringAtom ComctlButtonProgId = new StringAtom("ComctlLib.Button");
		public static StringAtom ComctlButtonMenuProgId = new StringAtom("ComctlLib.ButtonMenu");
		public static StringAtom ComctlStatusBarProgId = new StringAtom("ComctlLib.StatusBar");
		public static StringAtom ComctlToolbarProgId = new StringAtom("ComctlLib.Toolbar");
		public static StringAtom MsComctlSliderProgId = new StringAtom("MSComctlLib.Slider");
		public static StringAtom MsComctlListSubItemProgId = new StringAtom("MSComctlLib.ListSubItem");
		public static StringAtom MsComctlListSubItemsProgId = new StringAtom("MSComctlLib.ListSubItems");
		public static StringAtom MsComctlListItemProgId = new StringAtom("MSComctlLib.ListItem");
		public static StringAtom MsComctlListItemsProgId = new StringAtom("MSComctlLib.ListItems");
		public static StringAtom MsComctlColumnHeaderProgId = new StringAtom("MSComctlLib.ColumnHeader");
		public static StringAtom MsComctlColumnHeadersProgId = new StringAtom("MSComctlLib.ColumnHeaders");
		public static StringAtom MsComctlListViewProgId = new StringAtom("MSComctlLib.ListView");
		public static StringAtom MsComctlComboItemProgId = new StringAtom("MSComctlLib.ComboItem");
		public static StringAtom MsComctlComboItemsProgId = new StringAtom("MSComctlLib.ComboItems");
		public static StringAtom MsComctlImageComboProgId = new StringAtom("MSComctlLib.ImageCombo");
		public static StringAtom MsComctlNodeProgId = new StringAtom("MSComctlLib.Node");
		public static StringAtom MsComctlNodesProgId = new StringAtom("MSComctlLib.Nodes");
		public static StringAtom MsComctlTreeViewProgId = new StringAtom("MSComctlLib.TreeView");
		public static StringAtom MsComctlListImageProgId = new StringAtom("MSComctlLib.ListImage");
		public static StringAtom MsComctlListImagesProgId = new StringAtom("MSComctlLib.ListImages");
		public static StringAtom MsComctlImageListProgId = new StringAtom("MSComctlLib.ImageList");
		public static StringAtom MsComctlTabProgId = new StringAtom("MSComctlLib.Tab");
		public static StringAtom MsComctlTabsProgId = new StringAtom("MSComctlLib.Tabs");
		public static StringAtom MsComctlTabStripEventsInterface = new StringAtom("MSComctlLib.ITabStripEvents");
		public static StringAtom MsComctlTabStripProgId = new StringAtom("MSComctlLib.TabStrip");
		public static StringAtom MsComctlProgressBarProgId = new StringAtom("MSComctlLib.ProgressBar");
		public static StringAtom MsComctlButtonMenusProgId = new StringAtom("MSComctlLib.ButtonMenus");
		public static StringAtom MsComctlButtonsProgId = new StringAtom("MSComctlLib.Buttons");
		public static StringAtom MsComctlButtonProgId = new StringAtom("MSComctlLib.Button");
		/// <summary>
		/// ControlName is the only bare word inside the MSComctlLib run and has no ComctlLib twin;
		/// leaving it out, this run matches the ComctlLib run name for name and in the same order.
		/// </summary>
		public static StringAtom ControlName = new StringAtom("Control");
		public static StringAtom MsComctlButtonMenuProgId = new StringAtom("MSComctlLib.ButtonMenu");
		public static StringAtom MsComctlStatusBarProgId = new StringAtom("MSComctlLib.StatusBar");
		public static StringAtom MsComctlToolbarProgId = new StringAtom("MSComctlLib.Toolbar");
		public static StringAtom RichTextBoxProgId = new StringAtom("RichTextLib.RichTextBox");
		/// <summary>
		/// This holds the same "_vbControlExtender_Intrinsic" text as
		/// VirtualVbControlExtenderIntrinsic, but without the "~virtual." prefix, so the two atoms
		/// are distinct.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsic = new StringAtom("_vbControlExtender_Intrinsic");
		public static StringAtom CommonDialogProgId = new StringAtom("MSComDlg.CommonDialog");
		/// <summary>
		/// SsRibbonToCheckBoxName and SsRibbonToRadioButtonName are "SSRibbon" followed by an
		/// underscore and a further name, each stored whole as one literal and not built from
		/// SsRibbonName.
		/// </summary>
		public static StringAtom SsRibbonName = new StringAtom("SSRibbon");
		public static StringAtom SsRibbonToCheckBoxName = new StringAtom("SSRibbon_SSRibbonToCheckBox");
		public static StringAtom SsRibbonToRadioButtonName = new StringAtom("SSRibbon_SSRibbonToRadioButton");
		/// <summary>
		/// "~virtual.VirtualListBox" has no @ after the prefix, unlike the numbered
		/// "~virtual.@ListBox1" and "~virtual.@ListBox2".
		/// </summary>
		public static StringAtom VirtualListBoxBase = new StringAtom("~virtual.VirtualListBox");
		/// <summary>
		/// "let" is the only all-lowercase word in the table, and its case is part of the value.
		/// </summary>
		public static StringAtom LetName = new StringAtom("let");
		/// <summary>
		/// This is plain message text rather than a name, stored as a StringAtom like the rest.
		/// </summary>
		public static StringAtom LoadAssemblyErrorMessage = new StringAtom("Could not load assembly");
		/// <summary>
		/// ".mainclass" starts with the dot itself, so it has no library part before the separator.
		/// </summary>
		public static StringAtom MainClassName = new StringAtom(".mainclass");
		/// <summary>
		/// DotCharacter is the only CharacterAtom in the class; it holds the same character that
		/// separates library and class in the qualified names above, but it is a separate atom from
		/// any string that contains it.
		/// </summary>
		public static CharacterAtom DotCharacter = new CharacterAtom('.');
		/// <summary>
		/// The 180 Compound slots start out null and nothing in this class assigns them, so a
		/// reader must check for null before use. Because they are static and shared, a value
		/// stored in one is seen by every reader, and nothing here orders a store and a read across
		/// threads.
		/// </summary>
		public static Compound CachedCompound001 = null;
		public static Compound CachedCompound002 = null;
		public static Compound CachedCompound003 = null;
		public static Compound CachedCompound004 = null;
		public static Compound CachedCompound005 = null;
		public static Compound CachedCompound006 = null;
		public static Compound CachedCompound007 = null;
		public static Compound CachedCompound008 = null;
		public static Compound CachedCompound009 = null;
		public static Compound CachedCompound010 = null;
		public static Compound CachedCompound011 = null;
		public static Compound CachedCompound012 = null;
		public static Compound CachedCompound013 = null;
		public static Compound CachedCompound014 = null;
		public static Compound CachedCompound015 = null;
		public static Compound CachedCompound016 = null;
		public static Compound CachedCompound017 = null;
		public static Compound CachedCompound018 = null;
		public static Compound CachedCompound019 = null;
		public static Compound CachedCompound020 = null;
		public static Compound CachedCompound021 = null;
		public static Compound CachedCompound022 = null;
		public static Compound CachedCompound023 = null;
		public static Compound CachedCompound024 = null;
		public static Compound CachedCompound025 = null;
		public static Compound CachedCompound026 = null;
		public static Compound CachedCompound027 = null;
		public static Compound CachedCompound028 = null;
		public static Compound CachedCompound029 = null;
		public static Compound CachedCompound030 = null;
		public static Compound CachedCompound031 = null;
		public static Compound CachedCompound032 = null;
		public static Compound CachedCompound033 = null;
		public static Compound CachedCompound034 = null;
		public static Compound CachedCompound035 = null;
		public static Compound CachedCompound036 = null;
		public static Compound CachedCompound037 = null;
		public static Compound CachedCompound038 = null;
		/// <summary>
		/// Slot numbers are zero-padded to three digits from 001 to 180, so their names sort as
		/// text in declaration order.
		/// </summary>
		public static Compound CachedCompound039 = null;
		public static Compound CachedCompound040 = null;
		public static Compound CachedCompound041 = null;
		public static Compound CachedCompound042 = null;
		public static Compound CachedCompound043 = null;
		public static Compound CachedCompound044 = null;
		public static Compound CachedCompound045 = null;
		public static Compound CachedCompound046 = null;
		public static Compound CachedCompound047 = null;
		public static Compound CachedCompound048 = null;
		public static Compound CachedCompound049 = null;
		public static Compound CachedCompound050 = null;
		public static Compound CachedCompound051 = null;
		public static Compound CachedCompound052 = null;
		public static Compound CachedCompound053 = null;
		public static Compound CachedCompound054 = null;
		public static Compound CachedCompound055 = null;
		public static Compound CachedCompound056 = null;
		public static Compound CachedCompound057 = null;
		public static Compound CachedCompound058 = null;
		public static Compound CachedCompound059 = null;
		public static Compound CachedCompound060 = null;
		public static Compound CachedCompound061 = null;
		public static Compound CachedCompound062 = null;
		public static Compound CachedCompound063 = null;
		public static Compound CachedCompound064 = null;
		public static Compound CachedCompound065 = null;
		public static Compound CachedCompound066 = null;
		public static Compound CachedCompound067 = null;
		public static Compound CachedCompound068 = null;
		public static Compound CachedCompound069 = null;
		public static Compound CachedCompound070 = null;
		public static Compound CachedCompound071 = null;
		public static Compound CachedCompound072 = null;
		public static Compound CachedCompound073 = null;
		public static Compound CachedCompound074 = null;
		public static Compound CachedCompound075 = null;
		public static Compound CachedCompound076 = null;
		public static Compound CachedCompound077 = null;
		public static Compound CachedCompound078 = null;
		public static Compound CachedCompound079 = null;
		public static Compound CachedCompound080 = null;
		public static Compound CachedCompound081 = null;
		public static Compound CachedCompound082 = null;
		public static Compound CachedCompound083 = null;
		public static Compound CachedCompound084 = null;
		public static Compound CachedCompound085 = null;
		public static Compound CachedCompound086 = null;
		public static Compound CachedCompound087 = null;
		public static Compound CachedCompound088 = null;
		public static Compound CachedCompound089 = null;
		public static Compound CachedCompound090 = null;
		public static Compound CachedCompound091 = null;
		public static Compound CachedCompound092 = null;
		public static Compound CachedCompound093 = null;
		public static Compound CachedCompound094 = null;
		public static Compound CachedCompound095 = null;
		public static Compound CachedCompound096 = null;
		public static Compound CachedCompound097 = null;
		public static Compound CachedCompound098 = null;
		public static Compound CachedCompound099 = null;
		/// <summary>
		/// CachedCompound100 is the first slot whose number needs no padding; each slot is
		/// independent, so a value in one says nothing about the state of the others.
		/// </summary>
		public static Compound CachedCompound100 = null;
		public static Compound CachedCompound101 = null;
		public static Compound CachedCompound102 = null;
		public static Compound CachedCompound103 = null;
		public static Compound CachedCompound104 = null;
		public static Compound CachedCompound105 = null;
		public static Compound CachedCompound106 = null;
		public static Compound CachedCompound107 = null;
		public static Compound CachedCompound108 = null;
		public static Compound CachedCompound109 = null;
		public static Compound CachedCompound110 = null;
		public static Compound CachedCompound111 = null;
		public static Compound CachedCompound112 = null;
		public static Compound CachedCompound113 = null;
		public static Compound CachedCompound114 = null;
		public static Compound CachedCompound115 = null;
		public static Compound CachedCompound116 = null;
		public static Compound CachedCompound117 = null;
		public static Compound CachedCompound118 = null;
		public static Compound CachedCompound119 = null;
		public static Compound CachedCompound120 = null;
		public static Compound CachedCompound121 = null;
		public static Compound CachedCompound122 = null;
		public static Compound CachedCompound123 = null;
		public static Compound CachedCompound124 = null;
		public static Compound CachedCompound125 = null;
		public static Compound CachedCompound126 = null;
		public static Compound CachedCompound127 = null;
		public static Compound CachedCompound128 = null;
		public static Compound CachedCompound129 = null;
		public static Compound CachedCompound130 = null;
		public static Compound CachedCompound131 = null;
		public static Compound CachedCompound132 = null;
		public static Compound CachedCompound133 = null;
		public static Compound CachedCompound134 = null;
		public static Compound CachedCompound135 = null;
		public static Compound CachedCompound136 = null;
		public static Compound CachedCompound137 = null;
		public static Compound CachedCompound138 = null;
		public static Compound CachedCompound139 = null;
		public static Compound CachedCompound140 = null;
		public static Compound CachedCompound141 = null;
		public static Compound CachedCompound142 = null;
		public static Compound CachedCompound143 = null;
		public static Compound CachedCompound144 = null;
		public static Compound CachedCompound145 = null;
		public static Compound CachedCompound146 = null;
		public static Compound CachedCompound147 = null;
		public static Compound CachedCompound148 = null;
		public static Compound CachedCompound149 = null;
		public static Compound CachedCompound150 = null;
		public static Compound CachedCompound151 = null;
		public static Compound CachedCompound152 = null;
		public static Compound CachedCompound153 = null;
		public static Compound CachedCompound154 = null;
		public static Compound CachedCompound155 = null;
		public static Compound CachedCompound156 = null;
		public static Compound CachedCompound157 = null;
		public static Compound CachedCompound158 = null;
		public static Compound CachedCompound159 = null;
		public static Compound CachedCompound160 = null;
		public static Compound CachedCompound161 = null;
		public static Compound CachedCompound162 = null;
		public static Compound CachedCompound163 = null;
		public static Compound CachedCompound164 = null;
		public static Compound CachedCompound165 = null;
		public static Compound CachedCompound166 = null;
		public static Compound CachedCompound167 = null;
		public static Compound CachedCompound168 = null;
		public static Compound CachedCompound169 = null;
		public static Compound CachedCompound170 = null;
		public static Compound CachedCompound171 = null;
		public static Compound CachedCompound172 = null;
		public static Compound CachedCompound173 = null;
		public static Compound CachedCompound174 = null;
		public static Compound CachedCompound175 = null;
		public static Compound CachedCompound176 = null;
		public static Compound CachedCompound177 = null;
		public static Compound CachedCompound178 = null;
		public static Compound CachedCompound179 = null;
		/// <summary>
		/// CachedCompound180 is the last slot; like the others it stays null until assigned, and a
		/// later assignment replaces the shared reference for every reader.
		/// </summary>
		public static Compound CachedCompound180 = null;
	}
}
