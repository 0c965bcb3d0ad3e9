/*
 * Holds a fixed set of shared s-expression atoms as public static fields: fully qualified type
 * names, member and identifier names, key strings, small integers and single characters, plus
 * eighty-one Compound slots. Each atom is built once by a static field initializer, and every
 * later read returns that same instance, so callers that need one of these literals can reuse it
 * instead of building a fresh atom. None of the fields is readonly, so an assignment to any of
 * them changes what every reader in the process sees from then on. The Compound slots start out
 * null, and nothing in this class fills them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.PatternMatching4
{
	/// <summary>
	/// Every field is static, so a serialized instance carries no field data. Formatters store
	/// instance state only, and the atoms and compounds stay with the type rather than travelling
	/// with an object.
	/// </summary>
	[Serializable]
	public class SexpressionConstants
	{
		/// <summary>
		/// Sets nothing because the class has no instance state. No instance is needed to read a
		/// field, since every field is reached through the type name.
		/// </summary>
		public SexpressionConstants()
		{
		}

		/// <summary>
		/// No static constructor is declared, so these initializers run in the order written, once,
		/// at or before the first access to a static member. The runtime makes that type
		/// initialization happen only once even when several threads touch the type. Each
		/// initializer calls an atom constructor with a literal and reads no other field, so
		/// reordering them cannot make one see another field's default null.
		/// </summary>
		public static StringAtom ShapeTypeName = new StringAtom("Microsoft.VisualBasic.PowerPacks.Shape");
		/// <summary>
		/// The L suffix makes the literal a long, as it does for every integer atom below. This is
		/// the only negative value among them.
		/// </summary>
		public static IntegerAtom NoneIndex = new IntegerAtom(-1L);
		/// <summary>
		/// The key atoms from here to WidthKey keep the exact casing written. Each spelling is its
		/// own atom, so a differently cased key is not one of these fields.
		/// </summary>
		public static StringAtom BoundsKey = new StringAtom("Bounds");
		public static StringAtom TopKey = new StringAtom("Top");
		public static StringAtom LeftKey = new StringAtom("Left");
		public static StringAtom HeightKey = new StringAtom("Height");
		public static StringAtom WidthKey = new StringAtom("Width");
		public static StringAtom RectangleTypeName = new StringAtom("System.Drawing.Rectangle");
		/// <summary>
		/// The integer atoms are scattered through the list, not grouped. Their position has no
		/// meaning, because each field is reached by name.
		/// </summary>
		public static IntegerAtom ValueFive = new IntegerAtom(5L);
		public static StringAtom CornerRadiusKey = new StringAtom("CornerRadius");
		public static IntegerAtom ValueFour = new IntegerAtom(4L);
		public static IntegerAtom ValueThree = new IntegerAtom(3L);
		public static StringAtom OvalShapeTypeName = new StringAtom("Microsoft.VisualBasic.PowerPacks.OvalShape");
		public static StringAtom RectangleShapeTypeName = new StringAtom("Microsoft.VisualBasic.PowerPacks.RectangleShape");
		public static StringAtom ShapeKey = new StringAtom("Shape");
		public static StringAtom C1DataColumnTypeName = new StringAtom("C1.Win.List.C1DataColumn");
		public static StringAtom AddMethodName = new StringAtom("Add");
		public static StringAtom ColumnsKey = new StringAtom("Columns");
		/// <summary>
		/// A string atom of length one, distinct from the CharacterAtom fields that also hold
		/// single symbols. A string atom and a character atom for the same symbol are different
		/// objects of different types.
		/// </summary>
		public static StringAtom SpaceSeparator = new StringAtom(" ");
		public static StringAtom C1ListTypeName = new StringAtom("C1.Win.List.C1List");
		public static StringAtom InitExtendedPropertiesName = new StringAtom("InitExtendedProperties");
		public static StringAtom InitializeValuesName = new StringAtom("InitializeValues");
		public static StringAtom AddHandlerName = new StringAtom("AddHandler");
		/// <summary>
		/// This field and ReLoadFormAlias differ only in the case of the letter L. Both spellings
		/// are kept, so each has its own atom.
		/// </summary>
		public static StringAtom ReloadFormName = new StringAtom("ReloadForm");
		public static StringAtom IsInitializingComponentKey = new StringAtom("isInitializingComponent");
		public static StringAtom InitializeComponentName = new StringAtom("InitializeComponent");
		public static StringAtom AddEventsName = new StringAtom("addEvents");
		/// <summary>
		/// A separate atom from ReloadFormName despite the near-identical text. Code that wants
		/// either spelling must refer to the field that holds it.
		/// </summary>
		public static StringAtom ReLoadFormAlias = new StringAtom("ReLoadForm");
		public static StringAtom AddAdoDataBindingName = new StringAtom("VB6_AddADODataBinding");
		public static StringAtom MdiParentKey = new StringAtom("MdiParent");
		public static StringAtom InitializeHelpName = new StringAtom("InitializeHelp");
		public static StringAtom InitializeDataName = new StringAtom("InitializeData");
		/// <summary>
		/// Two characters held together as one string atom, not as two character atoms.
		/// </summary>
		public static StringAtom UnderscoreAtMarker = new StringAtom("_@");
		public static StringAtom InitializeName = new StringAtom("Initialize");
		/// <summary>
		/// This field and the five that follow each wrap one char literal in its own CharacterAtom.
		/// They are separate static instances rather than one string, so each can go wherever a
		/// single character atom is expected.
		/// </summary>
		public static CharacterAtom CharUpperR = new CharacterAtom('R');
		public static CharacterAtom CharLowerN = new CharacterAtom('n');
		public static CharacterAtom CharLowerA = new CharacterAtom('a');
		public static CharacterAtom CharLowerM = new CharacterAtom('m');
		public static CharacterAtom CharLowerE = new CharacterAtom('e');
		public static CharacterAtom CharLowerD = new CharacterAtom('d');
		/// <summary>
		/// Holds the same symbol as UnderscoreChar further down, but as a StringAtom. The two
		/// fields are not interchangeable where an atom's type matters.
		/// </summary>
		public static StringAtom UnderscoreSeparator = new StringAtom("_");
		public static StringAtom TheInstanceKey = new StringAtom("theInstance");
		public static StringAtom ShowName = new StringAtom("Show");
		public static StringAtom LoadName = new StringAtom("Load");
		public static StringAtom IsFormLoadedName = new StringAtom("IsFormLoaded");
		public static StringAtom SetFormLoadedName = new StringAtom("SetFormLoaded");
		public static StringAtom ExecuteLoadName = new StringAtom("ExecuteLoad");
		public static StringAtom FormsHelperTypeName = new StringAtom("FormsHelper");
		public static StringAtom IsDisposedName = new StringAtom("IsDisposed");
		public static StringAtom DefInstanceName = new StringAtom("DefInstance");
		/// <summary>
		/// The field-name strings here and below are stored verbatim, prefix and casing included.
		/// </summary>
		public static StringAtom InitializingDefInstanceField = new StringAtom("m_InitializingDefInstance");
		public static StringAtom Vb6FormDefInstanceField = new StringAtom("m_vb6FormDefInstance");
		public static StringAtom ToolboxBitmapSuffix = new StringAtom(".ToolboxBitmap");
		public static StringAtom GetTypeName = new StringAtom("GetType");
		public static StringAtom ToolboxBitmapName = new StringAtom("ToolboxBitmap");
		/// <summary>
		/// A dotted name stays a single atom. Nothing in this class splits it into namespace and
		/// type parts, and the same holds for every other dotted string here.
		/// </summary>
		public static StringAtom DesignerGeneratedAttributeName = new StringAtom("Global.Microsoft.VisualBasic.CompilerServices.DesignerGenerated");
		public static StringAtom InitScrollsName = new StringAtom("InitScrolls");
		public static StringAtom ScrollEventHandlerTypeName = new StringAtom("System.Windows.Forms.ScrollEventHandler");
		public static StringAtom ScrollName = new StringAtom("Scroll");
		public static StringAtom ScrollBarTypeName = new StringAtom("System.Windows.Forms.ScrollBar");
		public static StringAtom ControlsKey = new StringAtom("Controls");
		public static StringAtom ControlTypeName = new StringAtom("System.Windows.Forms.Control");
		public static StringAtom ControlKey = new StringAtom("control");
		public static StringAtom UpgradeSupportKey = new StringAtom("Upgrade Support");
		public static StringAtom VisualControlsKey = new StringAtom("visualControls");
		public static StringAtom ToolTipTypeName = new StringAtom("System.Windows.Forms.ToolTip");
		public static StringAtom ToolTipMainName = new StringAtom("ToolTipMain");
		public static StringAtom ContainerInterfaceName = new StringAtom("System.ComponentModel.IContainer");
		public static StringAtom IsMdiContainerName = new StringAtom("IsMdiContainer");
		public static StringAtom ResumeLayoutName = new StringAtom("ResumeLayout");
		public static StringAtom SuspendLayoutName = new StringAtom("SuspendLayout");
		public static StringAtom CreateInstanceName = new StringAtom("CreateInstance");
		/// <summary>
		/// A full dotted member path held as one string, so a caller gets the whole path and no
		/// separate pieces.
		/// </summary>
		public static StringAtom ApplicationRunName = new StringAtom("System.Windows.Forms.Application.Run");
		public static StringAtom MainName = new StringAtom("Main");
		public static StringAtom StaThreadAttributeName = new StringAtom("STAThread");
		/// <summary>
		/// With ValueZero, ValueOne, ValueThree, ValueFour, ValueFive and NoneIndex, this gives one
		/// integer atom for each value from -1 through 5, with each value created exactly once.
		/// </summary>
		public static IntegerAtom ValueTwo = new IntegerAtom(2L);
		public static StringAtom IntegerTypeName = new StringAtom("Integer");
		/// <summary>
		/// The hyphen and the trailing exclamation mark are part of the stored text.
		/// </summary>
		public static StringAtom MatchCaseKey = new StringAtom("match-case!");
		/// <summary>
		/// The leading @ belongs to the string itself. The same holds for AtControlArrayKey and
		/// AtMainMenuKey further down.
		/// </summary>
		public static StringAtom AtFormKey = new StringAtom("@Form");
		/// <summary>
		/// This field and the two after it share the dotted form with an upper-case prefix.
		/// LowerVbUserControlName below holds the same name with a lower-case prefix as a separate
		/// atom.
		/// </summary>
		public static StringAtom VbMdiFormName = new StringAtom("VB.MDIForm");
		public static StringAtom VbFormName = new StringAtom("VB.Form");
		public static StringAtom VbUserControlName = new StringAtom("VB.UserControl");
		public static StringAtom ContainerControlName = new StringAtom("ContainerControl");
		public static StringAtom ContainerControlTypeName = new StringAtom("System.Windows.Forms.ContainerControl");
		public static StringAtom FormKey = new StringAtom("Form");
		public static StringAtom UserControlKey = new StringAtom("UserControl");
		public static StringAtom UserControlTypeName = new StringAtom("System.Windows.Forms.UserControl");
		/// <summary>
		/// The MDI form initialize name is kept in three spellings: with "_Renamed", with "Renamed"
		/// joined on, and plain. Each spelling is its own atom, and the terminate name that follows
		/// has two spellings.
		/// </summary>
		public static StringAtom MdiFormInitializeRenamedName = new StringAtom("MDIForm_Initialize_Renamed");
		public static StringAtom MdiFormInitializeAltName = new StringAtom("MDIForm_InitializeRenamed");
		public static StringAtom MdiFormInitializeName = new StringAtom("MDIForm_Initialize");
		public static StringAtom MdiFormTerminateRenamedName = new StringAtom("MDIForm_Terminate_Renamed");
		public static StringAtom MdiFormTerminateName = new StringAtom("MDIForm_Terminate");
		/// <summary>
		/// The same three-spelling pattern as the MDI initialize names, here without the MDI
		/// prefix, followed again by two terminate spellings.
		/// </summary>
		public static StringAtom FormInitializeRenamedName = new StringAtom("Form_Initialize_Renamed");
		public static StringAtom FormInitializeAltName = new StringAtom("Form_InitializeRenamed");
		public static StringAtom FormInitializeName = new StringAtom("Form_Initialize");
		public static StringAtom FormTerminateRenamedName = new StringAtom("Form_Terminate_Renamed");
		public static StringAtom FormTerminateName = new StringAtom("Form_Terminate");
		/// <summary>
		/// A dotted member reference held as one string atom.
		/// </summary>
		public static StringAtom MyBaseActivatedName = new StringAtom("MyBase.Activated");
		public static StringAtom FormTypeName = new StringAtom("System.Windows.Forms.Form");
		public static StringAtom EventArgsKey = new StringAtom("eventArgs");
		public static StringAtom EventArgsTypeName = new StringAtom("System.EventArgs");
		public static StringAtom EventSenderKey = new StringAtom("eventSender");
		public static StringAtom ObjectTypeName = new StringAtom("System.Object");
		public static StringAtom EventHandlerTypeName = new StringAtom("System.EventHandler");
		public static StringAtom ActivatedName = new StringAtom("Activated");
		public static StringAtom UnderscoreActivatedName = new StringAtom("_Activated");
		public static StringAtom MyActiveFormKey = new StringAtom("myActiveForm");
		public static StringAtom ActivateHelperName = new StringAtom("ActivateHelper");
		public static StringAtom DataHelperTypeName = new StringAtom("UpgradeHelpers.Gui.DataHelper");
		public static StringAtom MsrdcTypeName = new StringAtom("MSRDC.MSRDC");
		public static StringAtom EmulationTypeEnumValue = new StringAtom("EmulationTypeEnum.MSRDC");
		public static StringAtom DataHelperName = new StringAtom("DataHelper");
		public static StringAtom EmulationTypeName = new StringAtom("EmulationType");
		public static StringAtom MsrdcHelperTypeName = new StringAtom("UpgradeHelpers.Activex.MSRDCHelper");
		/// <summary>
		/// The trailing digit is part of the key text.
		/// </summary>
		public static StringAtom MainMenuKey = new StringAtom("MainMenu1");
		public static StringAtom MainMenuTypeName = new StringAtom("System.Windows.Forms.MainMenu");
		/// <summary>
		/// The CharacterAtom counterpart of the string atom UnderscoreSeparator. Because it holds a
		/// char, it is a different type from that field even though both hold the same symbol.
		/// </summary>
		public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
		public static StringAtom MenuName = new StringAtom("Menu");
		public static StringAtom VbName = new StringAtom("VB");
		public static StringAtom ToolStripItemTypeName = new StringAtom("System.Windows.Forms.ToolStripItem");
		public static IntegerAtom ValueOne = new IntegerAtom(1L);
		public static StringAtom DataGridViewFlexTypeName = new StringAtom("UpgradeHelpers.DataGridViewFlex");
		public static StringAtom DataGridViewTrueDbTypeName = new StringAtom("UpgradeHelpers.DataGridViewTrueDB");
		public static StringAtom ControlArrayTypeName = new StringAtom("System.Windows.Forms.ControlArray");
		public static StringAtom TimerTypeName = new StringAtom("System.Windows.Forms.Timer");
		public static StringAtom ComponentsKey = new StringAtom("components");
		public static StringAtom TabPageCollectionTypeName = new StringAtom("System.Windows.Forms.TabControl.TabPageCollection");
		public static StringAtom MeKey = new StringAtom("Me");
		public static StringAtom CommonDialogName = new StringAtom("CommonDialog");
		public static StringAtom MsComDlgName = new StringAtom("MSComDlg");
		public static StringAtom AtControlArrayKey = new StringAtom("@ControlArray");
		public static StringAtom AtMainMenuKey = new StringAtom("@MainMenu");
		/// <summary>
		/// Differs from VbUserControlName only in the case of the first two letters. Both spellings
		/// exist as separate atoms.
		/// </summary>
		public static StringAtom LowerVbUserControlName = new StringAtom("vb.UserControl");
		public static IntegerAtom ValueZero = new IntegerAtom(0L);
		public static StringAtom ControlName = new StringAtom("Control");
		public static StringAtom ProjectTypeKey = new StringAtom("ProjectType");
		/// <summary>
		/// A second group of single-character atoms follows. CharLowerR here is lower-case and a
		/// different instance from CharUpperR above.
		/// </summary>
		public static CharacterAtom CharUpperS = new CharacterAtom('S');
		public static CharacterAtom CharLowerU = new CharacterAtom('u');
		public static CharacterAtom CharLowerP = new CharacterAtom('p');
		public static CharacterAtom CharLowerO = new CharacterAtom('o');
		public static CharacterAtom CharLowerR = new CharacterAtom('r');
		public static CharacterAtom CharLowerT = new CharacterAtom('t');
		/// <summary>
		/// The period as a character atom. Dotted type names elsewhere in this class are whole
		/// string atoms and are not built from this field.
		/// </summary>
		public static CharacterAtom DotChar = new CharacterAtom('.');
		/// <summary>
		/// The two stub names below embed an underscore inside the type name. The whole text is one
		/// string atom.
		/// </summary>
		public static StringAtom MsComDlgCommonDialogStubName = new StringAtom("UpgradeStubs.MSComDlg_CommonDialog");
		public static StringAtom AxMsComDlgStubName = new StringAtom("UpgradeStubs.AxMSComDlg_AxCommonDialog");
		public static StringAtom MsComDlgCommonDialogTypeName = new StringAtom("MSComDlg.CommonDialog");
		public static StringAtom EndInitName = new StringAtom("EndInit");
		public static StringAtom BeginInitName = new StringAtom("BeginInit");
		public static StringAtom SupportInitializeTypeName = new StringAtom("System.ComponentModel.ISupportInitialize");
		public static StringAtom CTypeName = new StringAtom("CType");
		public static StringAtom EmptyStringValue = new StringAtom("");
		/// <summary>
		/// The explicit null is the same value a static reference field gets by default. Any read
		/// of a slot before something assigns it returns null, so a reader must check for null or
		/// make sure an assignment has already happened.
		/// </summary>
		public static Compound CompoundHolder01 = null;
		public static Compound CompoundHolder02 = null;
		public static Compound CompoundHolder03 = null;
		public static Compound CompoundHolder04 = null;
		public static Compound CompoundHolder05 = null;
		public static Compound CompoundHolder06 = null;
		public static Compound CompoundHolder07 = null;
		public static Compound CompoundHolder08 = null;
		public static Compound CompoundHolder09 = null;
		public static Compound CompoundHolder10 = null;
		public static Compound CompoundHolder11 = null;
		public static Compound CompoundHolder12 = null;
		public static Compound CompoundHolder13 = null;
		public static Compound CompoundHolder14 = null;
		public static Compound CompoundHolder15 = null;
		public static Compound CompoundHolder16 = null;
		public static Compound CompoundHolder17 = null;
		public static Compound CompoundHolder18 = null;
		public static Compound CompoundHolder19 = null;
		public static Compound CompoundHolder20 = null;
		public static Compound CompoundHolder21 = null;
		public static Compound CompoundHolder22 = null;
		public static Compound CompoundHolder23 = null;
		public static Compound CompoundHolder24 = null;
		public static Compound CompoundHolder25 = null;
		public static Compound CompoundHolder26 = null;
		public static Compound CompoundHolder27 = null;
		public static Compound CompoundHolder28 = null;
		public static Compound CompoundHolder29 = null;
		public static Compound CompoundHolder30 = null;
		public static Compound CompoundHolder31 = null;
		public static Compound CompoundHolder32 = null;
		public static Compound CompoundHolder33 = null;
		public static Compound CompoundHolder34 = null;
		public static Compound CompoundHolder35 = null;
		public static Compound CompoundHolder36 = null;
		public static Compound CompoundHolder37 = null;
		public static Compound CompoundHolder38 = null;
		public static Compound CompoundHolder39 = null;
		public static Compound CompoundHolder40 = null;
		/// <summary>
		/// Because every slot is public, static and writable, a compound stored in one slot is
		/// shared by every caller in the process until it is overwritten.
		/// </summary>
		public static Compound CompoundHolder41 = null;
		public static Compound CompoundHolder42 = null;
		public static Compound CompoundHolder43 = null;
		public static Compound CompoundHolder44 = null;
		public static Compound CompoundHolder45 = null;
		public static Compound CompoundHolder46 = null;
		public static Compound CompoundHolder47 = null;
		public static Compound CompoundHolder48 = null;
		public static Compound CompoundHolder49 = null;
		public static Compound CompoundHolder50 = null;
		public static Compound CompoundHolder51 = null;
		public static Compound CompoundHolder52 = null;
		public static Compound CompoundHolder53 = null;
		public static Compound CompoundHolder54 = null;
		public static Compound CompoundHolder55 = null;
		public static Compound CompoundHolder56 = null;
		public static Compound CompoundHolder57 = null;
		public static Compound CompoundHolder58 = null;
		public static Compound CompoundHolder59 = null;
		public static Compound CompoundHolder60 = null;
		public static Compound CompoundHolder61 = null;
		public static Compound CompoundHolder62 = null;
		public static Compound CompoundHolder63 = null;
		public static Compound CompoundHolder64 = null;
		public static Compound CompoundHolder65 = null;
		public static Compound CompoundHolder66 = null;
		public static Compound CompoundHolder67 = null;
		public static Compound CompoundHolder68 = null;
		public static Compound CompoundHolder69 = null;
		public static Compound CompoundHolder70 = null;
		public static Compound CompoundHolder71 = null;
		public static Compound CompoundHolder72 = null;
		public static Compound CompoundHolder73 = null;
		public static Compound CompoundHolder74 = null;
		public static Compound CompoundHolder75 = null;
		public static Compound CompoundHolder76 = null;
		public static Compound CompoundHolder77 = null;
		public static Compound CompoundHolder78 = null;
		public static Compound CompoundHolder79 = null;
		public static Compound CompoundHolder80 = null;
		/// <summary>
		/// The slots are numbered 01 to 81 with two digits and no gaps. Nothing in this class ties
		/// a number to a particular compound, so the meaning of each slot rests entirely with
		/// whatever code assigns and reads it.
		/// </summary>
		public static Compound CompoundHolder81 = null;
	}
}
