/*
 * Builds a fixed table of shared parser atoms, held in public static fields and created once when
 * the type initializes: integer, floating, character and string values, plus compound references
 * that start as null. Each string atom wraps one literal exactly as written, such as a dotted type
 * or function name, a property key, a prefix or suffix, or a file name piece. The class has no
 * methods, so nothing here reads or changes a field after initialization. Any code that reads a
 * field gets the same instance each time until the field is reassigned. Because no field is
 * readonly, one assignment anywhere replaces the value for every later reader.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_hmpcbm_wbst_mtq
{
	/// <summary>
	/// This attribute's serialization covers only instance fields, and the class declares none, so
	/// a serialized instance carries no data. None of the static atoms below is written out, and
	/// deserializing an object neither restores nor resets them. The class is not static, so it
	/// keeps its implicit public parameterless constructor, and creating an instance does not touch
	/// the shared fields.
	/// </summary>
	[Serializable()]
	public class UpgradeAtomTable
	{
		/// <summary>
		/// Static field initializers run once, in the textual order of this file, at some point no
		/// later than the first read of a static field, so Code1004 is built before Code1000. If
		/// any atom constructor below throws, the first access raises TypeInitializationException,
		/// and every later access to this type fails the same way for the life of the application
		/// domain. Each integer atom receives a long literal, so 1004L arrives as a 64-bit value
		/// with no narrowing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Code1004 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1004L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Code1003 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1003L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Code1002 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1002L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Code1001 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1001L);
		/// <summary>
		/// The five code atoms run from 1004 down to 1000 in steps of one. Each is a separate
		/// instance, so reassigning one field leaves its neighbours untouched.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Code1000 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1000L);
		/// <summary>
		/// Stored as one mixed-case run of letters with no dot, space or underscore, unlike the
		/// dotted type names further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VariableNameTypeReplacementKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBUCTypeReplacementBasedOnVariableName");
		/// <summary>
		/// Starts with the same underscore character that UnderscoreChar holds, so appending this
		/// text to a name such as Foo gives Foo_CoClass.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CoClassSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_CoClass");
		/// <summary>
		/// Each compound slot has a null initializer, and nothing in this class assigns it, so
		/// until a value is assigned a read yields null and any member access on it throws
		/// NullReferenceException. The number in a slot's name is part of the identifier only and
		/// is not stored as a value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1012 = null;
		/// <summary>
		/// Dotted names like this one are stored whole as a single string. Splitting at the last
		/// DotChar gives UpgradeStubs before the dot and AxMDIEXTENDERLib_AxMDIExtend after it, and
		/// the underscore inside the second part is an ordinary character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxMdiExtenderStubName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeStubs.AxMDIEXTENDERLib_AxMDIExtend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot11009 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1SizerLightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1Sizer.C1SizerLight");
		/// <summary>
		/// This name and the two after it share the prefix UpgradeHelpers.CWUIControls and differ
		/// only in their last segment: CWDSP, CWStat and CWArray.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwDspHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.CWUIControls.CWDSP");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwStatHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.CWUIControls.CWStat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CwArrayHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.CWUIControls.CWArray");
		/// <summary>
		/// These two names are kept as full three-segment dotted names and share no prefix with the
		/// helper names above them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsisXpressName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Accusoft.ISISXpressSdk.IsisXpress");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImagXpressName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Accusoft.ImagXpressSdk.ImagXpress");
		/// <summary>
		/// These are full Windows Forms type names under System.Windows.Forms. TabControlTypeName
		/// further down uses the same namespace prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolTip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuStripTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MenuStrip");
		/// <summary>
		/// Both names sit under the UpgradeHelpers root like the CWUIControls names, but in
		/// different second segments.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsRdcHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Activex.MSRDCHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrystalReportHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.CrystalReport.CrystalReportHelper");
		/// <summary>
		/// Shape type names in the Microsoft.VisualBasic.PowerPacks namespace. ShapeTypeName holds
		/// the bare Shape name in that namespace, and ShapeContainerTypeName and LineShapeName
		/// further down share the same prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RectangleShapeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.PowerPacks.RectangleShape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OvalShapeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.PowerPacks.OvalShape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.PowerPacks.Shape");
		/// <summary>
		/// Each atom keeps its casing exactly: vb.shape and vb.line are all lower case, VbMenuName
		/// and VbTimerName put a capital after vb., and the control names VB.TextBox, VB.ComboBox,
		/// VB.Label and VB.CommandButton use an upper-case prefix. These are therefore all distinct
		/// strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.shape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shapes");
		/// <summary>
		/// ShapesKey and ShapeContainerKey are plain words with no separator. ShapeContainer is
		/// also the last segment of ShapeContainerTypeName below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeContainerKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeContainer");
		/// <summary>
		/// These four compound slots in a row, like every slot in this class, hold null until
		/// something assigns them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1963 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot968 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot970 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot966 = null;
		/// <summary>
		/// Names beginning with ~virtual.@ form one family in this table, covering tool bar items,
		/// dialogs, MainMenu, ImageList and TabPage. The tilde, dot and at sign are literal
		/// characters, so every member of the family shares that ten-character prefix, and only the
		/// text after the at sign, here ToolBarCommandButton, sets them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolBarCommandButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ToolBarCommandButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeContainerTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.PowerPacks.ShapeContainer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineShapeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.PowerPacks.LineShape");
		/// <summary>
		/// Uses the all lower-case vb. style of VbShapeKey rather than the VB. style of the control
		/// names below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLineKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.line");
		/// <summary>
		/// The bare word Button is also the last segment of ComctlButtonName and MsComctlButtonName
		/// further down, but this atom has no prefix or dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Button");
		/// <summary>
		/// The VBA names follow the pattern VBA, then a module, then a function. The modules are
		/// Interaction, DateTime, FileSystem, Conversion and Strings, and Strings holds 18 of the
		/// 27 names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Interaction.Command");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnvironFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Interaction.Environ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.DateTime.Time");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.DateTime.Date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurDirFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.FileSystem.CurDir");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Conversion.Error");
		/// <summary>
		/// StrFunctionName lives under Conversion while StrConvFunctionName lives under Strings, so
		/// the two texts differ in their middle segment as well as in the ending.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Conversion.Str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OctFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Conversion.Oct");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HexFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Conversion.Hex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.Format");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UCaseFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.UCase");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrimFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.Trim");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrConvFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.StrConv");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpaceFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.Space");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RTrimFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.RTrim");
		/// <summary>
		/// RightB, LeftB, MidB and ChrB sit beside their plain forms Right, Left, Mid and Chr, and
		/// each pair differs only by the trailing B.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightBFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.RightB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LTrimFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.LTrim");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftBFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.LeftB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidBFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.MidB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.Mid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LCaseFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.LCase");
		/// <summary>
		/// Three Chr forms are kept as separate atoms: ChrW, ChrB and Chr.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChrWFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.ChrW");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChrBFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.ChrB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChrFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.Chr");
		/// <summary>
		/// These seven keys are each a single run of capital letters with no dot, space or
		/// underscore. The text is kept as written, independent of the field name that refers to
		/// it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefIntMappingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFINSTMAPPING");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialConstructorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SPECIALCONSTRUCTOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Unlike the ~virtual.@ family, these two put the at sign after a library prefix,
		/// MSComctlLib.@. Each is followed by a null compound slot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripSeparatorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.@ToolStripSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1883 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripDropDownButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.@ToolStripDropDownButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1879 = null;
		/// <summary>
		/// The text after the at sign ends with the last segment of the nearby real name:
		/// ToolBarProgressBar with ProgressBar here, and below, ToolBarTextBox with TextBox,
		/// ToolBarComboBox with ComboBox, and ToolBarLabel with Label.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolBarProgressBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ToolBarProgressBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsComctlProgressBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ProgressBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolBarTextBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ToolBarTextBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot876 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTextBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.TextBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolBarComboBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ToolBarComboBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbComboBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.ComboBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1873 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolBarLabelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ToolBarLabel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLabelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot870 = null;
		/// <summary>
		/// VB.CommandButton ends in the same word as ToolBarCommandButtonName near the top of the
		/// table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbCommandButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.CommandButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1867 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1845 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValidateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validate");
		/// <summary>
		/// Integer atoms for 8 down to 2, seven in all. ZeroValue and OneValue near the end hold 0
		/// and 1, so together the table has atoms for every integer from 0 through 8, plus 1000
		/// through 1004.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Constant8 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Constant7 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Constant6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Constant5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Constant4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Constant3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Constant2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		/// <summary>
		/// ConnectionString and RecordSource here, and DataField, DataSource and DataMember below,
		/// are separate atoms even where their texts share the Data prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionStringKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSourceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot806 = null;
		/// <summary>
		/// The layout keys Align, Width, Visible, Top, TabIndex, Left and Height are single
		/// mixed-case words. LeftKey has the same text as the last segment of LeftFunctionName but
		/// is a separate instance with no dots.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Align");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot794 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataMemberKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMember");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1789 = null;
		/// <summary>
		/// Kept with a lower-case first segment, stdole, before the dot, as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdFontTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.StdFont");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1785 = null;
		/// <summary>
		/// Both names begin with the literal text _PRIDALIN_, so the first dotted segment is
		/// _PRIDALIN_TrueDBGrid with the underscores included. Only the last segment differs:
		/// ValueItem and Column.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueDbGridValueItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.ValueItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueDbGridColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_PRIDALIN_TrueDBGrid.Column");
		/// <summary>
		/// These two names and ListBarImagesCollectionName further down all share the ListBar.
		/// prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBarListItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListBar.SSListItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBarGroupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListBar.SSGroup");
		/// <summary>
		/// The five dialog names here sit next to MsComDlgCommonDialogName and differ only in the
		/// word after ~virtual.@.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@PrintDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ColorDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@FontDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveFileDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@SaveFileDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenFileDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@OpenFileDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsComDlgCommonDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComDlg.CommonDialog");
		/// <summary>
		/// Panel, ColumnHeader, ButtonMenu, Button, ITabs, Tabs and ImageList each appear twice,
		/// once under ComctlLib and once under MSComctlLib, as separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlPanelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComctlLib.Panel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsComctlPanelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.Panel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@MainMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlColumnHeaderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComctlLib.ColumnHeader");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsComctlColumnHeaderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ColumnHeader");
		/// <summary>
		/// M4Button here and M4Tabs below share the prefix M4ComCtl, which is distinct from both
		/// ComctlLib and MSComctlLib.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom M4ButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("M4ComCtl.M4Button");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlButtonMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComctlLib.ButtonMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComctlLib.Button");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsComctlButtonMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ButtonMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsComctlButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.Button");
		/// <summary>
		/// These two tab collection names use their own prefixes and sit beside the ComctlLib and
		/// MSComctlLib tab names. Neither is a ~virtual.@ name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveTabsCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveTabs.SSTabsCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSDesignerWidgetsTabsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDesignerWidgetsTabs.CTabs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlITabsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComctlLib.ITabs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlTabsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComctlLib.Tabs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsComctlITabsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ITabs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsComctlTabsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.Tabs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom M4TabsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("M4ComCtl.M4Tabs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSActiveTreeViewImagesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSActiveTreeView.SSImages");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBarImagesCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListBar.ISSImagesCollection");
		/// <summary>
		/// This virtual name ends in ImageList, the same final word as the ComctlLib and
		/// MSComctlLib names that follow it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ImageList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlImageListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComctlLib.ImageList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsComctlImageListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ImageList");
		/// <summary>
		/// Columns and Column under MSDataGridLib differ only by the trailing s.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsDataGridColumnsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSDataGridLib.Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsDataGridColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSDataGridLib.Column");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabPageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@TabPage");
		/// <summary>
		/// vb.Menu and vb.Timer use the lower-case vb. prefix with a capital letter after the dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Menu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTimerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Timer");
		/// <summary>
		/// Names in the Microsoft.VisualBasic.Compatibility.VB6 namespace are interleaved with
		/// names from other libraries. WebItem and WebClass each appear both there and under
		/// WebClassLibrary.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6WebItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Compatibility.VB6.WebItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1743 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot746 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebClassLibraryWebItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WebClassLibrary.WebItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6WebClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Compatibility.VB6.WebClass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebClassLibraryWebClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WebClassLibrary.WebClass");
		/// <summary>
		/// MBindingCollection here and BindingCollection under MSBind differ by the leading M of
		/// the last segment. Likewise, MBinding, DBinding and Binding below are three different
		/// names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6MBindingCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Compatibility.VB6.MBindingCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1737 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot740 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsBindBindingCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSBind.BindingCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6DBindingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Compatibility.VB6.DBinding");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsBindBindingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSBind.Binding");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1731 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6MBindingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Compatibility.VB6.MBinding");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot734 = null;
		/// <summary>
		/// Holds only the single segment MSBind, which is also the prefix of
		/// MsBindBindingCollectionName and MsBindBindingName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsBindName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSBind");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabControlTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabDlgSSTabName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabDlg.SSTab");
		/// <summary>
		/// ADODB and MsAdodcLib are one-segment names. MsAdodcLibAdodcName extends the second one
		/// with .Adodc.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1725 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcLibName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsAdodcLib");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot728 = null;
		/// <summary>
		/// This name ends in ADODC in capitals while MsAdodcLib.Adodc ends in Adodc, so the two
		/// last segments differ in case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6AdodcName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ADODC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcLibAdodcName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MsAdodcLib.Adodc");
		/// <summary>
		/// The prefix Ctx_ ends with the same underscore that UnderscoreChar holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtxPrefixKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ctx_");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1709 = null;
		/// <summary>
		/// Single-character atoms built from char literals rather than one-letter StringAtoms.
		/// Underscore and dot are two of the separators that appear inside the string atoms of this
		/// table, as in Ctx_ and VBA.Strings.Left.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
		/// <summary>
		/// Written in camel case, starting lower case, as one word with no separator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpComponentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("helpComponent");
		/// <summary>
		/// A file name with an extension, held in capitals exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpFileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HELPFILE.HLP");
		/// <summary>
		/// Begins with a tilde like the ~virtual.@ names but contains no dot or at sign.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventObjectRefKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~eventObjectRef");
		/// <summary>
		/// Floating atoms receive double literals. Neither 0.85 nor 0.05 has an exact binary form,
		/// so each atom holds the nearest double, and an equality test against a value computed by
		/// arithmetic may not match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom ThresholdHigh = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom(0.85);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom ThresholdLow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom(0.05);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot518 = null;
		/// <summary>
		/// Built from 0L like the other integer atoms, which all take long literals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("out");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocalResourcesFileKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LocalResourcesFile");
		/// <summary>
		/// Holds pck with no leading dot, so joining it to a base name takes a separator: base,
		/// then DotChar, then pck gives base.pck.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PckExtension = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("pck");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// This is the last initializer in the file, so OneValue is the final atom created when the
		/// type initializes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
	}
}
