/*
 * Builds a fixed table of type-name atoms. Each of the 262 StringAtom fields is created from one
 * string literal. Most literals are a qualified type name from Windows Forms, System.Drawing or
 * Microsoft.VisualBasic, or a name under prefixes such as VBRUN, vbrun, VBA, vba, vb, stdole,
 * ADODB or MSAdodcLib, or one beginning with ~virtual. The type initializer fills the public
 * static fields in declaration order before first use, so all callers share the same atom
 * instances unless a field is reassigned. After the atoms come 110 Compound fields that start as
 * null. The class has no methods, and an instance holds no state of its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using Zenletia.VBUpgrade;
using Object = System.Object;
namespace Zenletia.VBUpgrade.Closures10
{
	/// <summary>
	/// Marks the class as serializable. The class declares no instance fields, and static fields
	/// are not part of serialized instance data, so serializing an instance records only its type;
	/// none of the atoms or compounds below travel with it.
	/// </summary>
	[Serializable()]
	public class TypeNameAtoms
	{
		/// <summary>
		/// Does nothing. The atoms are created by the type's static initialization, not here, so
		/// constructing an instance neither creates nor resets any field below, and a field that
		/// was replaced keeps its new value when further instances are made.
		/// </summary>
		public TypeNameAtoms()
		{
		}
		/// <summary>
		/// Each StringAtom is built once from its literal when the type is initialized. The fields
		/// are public and not readonly, so any code can assign a different atom, and every later
		/// reader sees that one. Editing a literal changes the text of the shared atom for all
		/// users at once. This first pair places the Windows Forms close-reason type next to the
		/// VBRUN query-unload constants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseReasonTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CloseReason");
		/// <summary>
		/// Uses the upper-case VBRUN prefix, while later fields such as VbrunScaleModeConstantsName
		/// write it as lower-case vbrun. The two spellings make different texts, so VBRUN.X and
		/// vbrun.X would be distinct atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryUnloadConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.QueryUnloadConstants");
		/// <summary>
		/// This field and the next hold the same text apart from the case of the prefix, msdatasrc
		/// versus MSDATASRC. They are two separate atoms, so code that has to handle both spellings
		/// must refer to both fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsDataSrcDataSourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("msdatasrc.DataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsDataSrcDataSourceUpperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSDATASRC.DataSource");
		/// <summary>
		/// The @ here is an ordinary character of the string, not C# verbatim-identifier syntax,
		/// because it sits inside quotes. It is stored as written, giving
		/// MSComctlLib.@ToolStripSeparator. The same holds for every ~virtual.@ text below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlToolStripSeparatorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.@ToolStripSeparator");
		/// <summary>
		/// ToolStripSplitButton has no partner atom beside it. The next field carries a
		/// MSComctlLib.@ drop-down button name instead of a System.Windows.Forms one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripSplitButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripSplitButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlToolStripDropDownButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.@ToolStripDropDownButton");
		/// <summary>
		/// From here on most fields come in adjacent pairs: a .NET type name followed by a
		/// counterpart under another prefix, here System.Collections.DictionaryEntry followed by
		/// ~virtual.@DictionaryEntry. Nothing in this class links the two fields of a pair; the
		/// grouping exists only in the declaration order. Inserting a field between two partners
		/// leaves both atoms intact but hides the pairing from the next reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DictionaryEntryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.DictionaryEntry");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualDictionaryEntryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@DictionaryEntry");
		/// <summary>
		/// Four ToolStrip item types (progress bar, text box, combo box and label) each pair with a
		/// ~virtual.@ToolBar name of the same short text. ToolStripButton, further down, pairs with
		/// ~virtual.@ToolBarCommandButton rather than a ToolBarButton name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripProgressBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripProgressBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualToolBarProgressBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ToolBarProgressBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripTextBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripTextBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualToolBarTextBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ToolBarTextBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripComboBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripComboBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualToolBarComboBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ToolBarComboBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripLabelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripLabel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualToolBarLabelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ToolBarLabel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualToolBarCommandButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ToolBarCommandButton");
		/// <summary>
		/// ToolStripSeparator pairs with ~virtual.@MenuStripSeparator, a MenuStrip name rather than
		/// a ToolBar one. It is a different atom from ComctlToolStripSeparatorName above, even
		/// though both texts end in ToolStripSeparator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripSeparatorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualMenuStripSeparatorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@MenuStripSeparator");
		/// <summary>
		/// The five dialogs (print, color, font, save-file and open-file) follow one layout:
		/// System.Windows.Forms.X, then ~virtual.@X, with the identical short name X, e.g.
		/// OpenFileDialog on both sides.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.PrintDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualPrintDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@PrintDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ColorDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualColorDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ColorDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FontDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualFontDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@FontDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveFileDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SaveFileDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualSaveFileDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@SaveFileDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenFileDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.OpenFileDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualOpenFileDialogName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@OpenFileDialog");
		/// <summary>
		/// TabControlExtension is a bare name with no namespace and no period, unlike
		/// System.Windows.Forms.TabControl and TabDlg.SSTab after it. Splitting this text at its
		/// last period finds none and returns the whole string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabControlExtensionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabControlExtension");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SstabControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabDlg.SSTab");
		/// <summary>
		/// UpdateMode appears under two prefixes, the VB6 compatibility namespace and MSBind. The
		/// longer .NET name comes first in this pair, as it does throughout the data-control enums
		/// that follow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6UpdateModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Compatibility.VB6.UpdateMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsBindUpdateModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSBind.UpdateMode");
		/// <summary>
		/// The ADO enum names alternate ADODB.X then MSAdodcLib.X with the same X, for command
		/// type, cursor location, cursor type, error and connect-string type. The error entry's
		/// first text is ADODB.AdodcErrorEnum, with Adodc inside the type name even under the ADODB
		/// prefix. The atom's text is that literal character for character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbCommandTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.CommandTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcCommandTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib.CommandTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbCursorLocationEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.CursorLocationEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcCursorLocationEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib.CursorLocationEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbCursorTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.CursorTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcCursorTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib.CursorTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbAdodcErrorEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.AdodcErrorEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcAdodcErrorEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib.AdodcErrorEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbConnectStringTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.ConnectStringTypeEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcConnectStringTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib.ConnectStringTypeEnum");
		/// <summary>
		/// For orientation, EOF action and BOF action, the .NET side is the nested
		/// Microsoft.VisualBasic.Compatibility.VB6.ADODC namespace rather than ADODB, while the
		/// partner keeps the MSAdodcLib prefix. The spellings EOFActionEnum and BOFActionEnum are
		/// the same on both sides.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6AdodcOrientationEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ADODC.OrientationEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcOrientationEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib.OrientationEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6AdodcEofActionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ADODC.EOFActionEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcEofActionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib.EOFActionEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6AdodcBofActionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ADODC.BOFActionEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsAdodcBofActionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSAdodcLib.BOFActionEnum");
		/// <summary>
		/// AmbientProperties stands alone under upper-case VBRUN with no .NET partner beside it.
		/// The vbrun fields that follow use the lower-case prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmbientPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.AmbientProperties");
		/// <summary>
		/// ScaleModeConstants appears twice, bare and with the vbrun prefix, while
		/// PrinterObjectConstants after it has only the prefixed form. A caller that needs the text
		/// without any period uses ScaleModeConstantsName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleModeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScaleModeConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunScaleModeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.ScaleModeConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunPrinterObjectConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.PrinterObjectConstants");
		/// <summary>
		/// The pairs from here down to VbrunAlignConstantsName put the .NET type first and the
		/// vbrun constants second, and the short names often differ, e.g.
		/// System.Drawing.CopyPixelOperation with vbrun.RasterOpConstants. One short name cannot be
		/// derived from the other, so each pair has to be read from its literals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CopyPixelOperationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.CopyPixelOperation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunRasterOpConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.RasterOpConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunDataObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.DataObject");
		/// <summary>
		/// DataBinding and, further down, PropertyBag are bare names without a namespace, each
		/// paired with its vbrun-prefixed form, the same shape as the ScaleModeConstants pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataBindingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBinding");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunDataBindingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.DataBinding");
		/// <summary>
		/// ZOrderConstants, VariantTypeConstants and SystemColorConstants are three vbrun names
		/// with no .NET partner. The next field, FormStartPositionName, therefore starts a new pair
		/// with StartUpPositionConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunZOrderConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.ZOrderConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunVariantTypeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.VariantTypeConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunSystemColorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.SystemColorConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormStartPositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FormStartPosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunStartUpPositionConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.StartUpPositionConstants");
		/// <summary>
		/// ShiftConstants is another single vbrun name between pairs; the next pair is ScrollBars
		/// with ScrollBarConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunShiftConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.ShiftConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunScrollBarConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.ScrollBarConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyBagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyBag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunPropertyBagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.PropertyBag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragDropEffectsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DragDropEffects");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunOleDropEffectConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.OLEDropEffectConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SelectionMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunMultiSelectConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.MultiSelectConstants");
		/// <summary>
		/// The Cursor class pairs with MousePointerConstants, and Keys pairs with KeyCodeConstants
		/// further down. The partner of a vbrun enum can be a class, or an enum with a different
		/// short name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunMousePointerConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.MousePointerConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseButtonsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MouseButtons");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunMouseButtonConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.MouseButtonConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventLogEntryTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Diagnostics.EventLogEntryType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunLogEventTypeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.LogEventTypeConstants");
		/// <summary>
		/// LoadResConstants and FormShowConstants take their .NET side from the VB6 compatibility
		/// namespace rather than System.Windows.Forms. Each still pairs with a vbrun name of the
		/// same short text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6LoadResConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Compatibility.VB6.LoadResConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunLoadResConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.LoadResConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeysName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Keys");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunKeyCodeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.KeyCodeConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormWindowStateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FormWindowState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunFormWindowStateConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.FormWindowStateConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6FormShowConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Compatibility.VB6.FormShowConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunFormShowConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.FormShowConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormBorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FormBorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunFormBorderStyleConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.FormBorderStyleConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MdiLayoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MdiLayout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunFormArrangeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.FormArrangeConstants");
		/// <summary>
		/// DashStyle lives in System.Drawing.Drawing2D, one level deeper than the other
		/// System.Drawing names here, and its partner text is vbrun.DrawStyleConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunDrawStyleConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.DrawStyleConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBoxStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunComboBoxConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.ComboBoxConstants");
		/// <summary>
		/// ColorConstants and CheckBoxConstants stand alone, so the next pair starts at
		/// AppearanceName with ButtonConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunColorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.ColorConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunCheckBoxConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.CheckBoxConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Appearance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunButtonConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.ButtonConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunBorderStyleConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.BorderStyleConstants");
		/// <summary>
		/// Two alignment pairs sit side by side and are easy to swap by mistake:
		/// HorizontalAlignment goes with AlignmentConstants, and DockStyle with AlignConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunAlignmentConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.AlignmentConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunAlignConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.AlignConstants");
		/// <summary>
		/// Microsoft.VisualBasic enums pair with VBA names that add Vb to the short name, e.g.
		/// VariantType with VBA.VbVarType and TriState with VBA.VbTriState. The partner cannot be
		/// built by swapping the namespace alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VariantTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.VariantType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbVarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbVarType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TriStateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.TriState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbTriStateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbTriState");
		/// <summary>
		/// Four fields break the two-by-two layout here: the bare VbStrConvEnum, a single period,
		/// the bare StringsHelper, and then VBA.VbStrConv. DotSeparatorName holds only the period,
		/// the same character that separates prefix from short name in most other texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbStrConvEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VbStrConvEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotSeparatorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringsHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringsHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbStrConvName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbStrConv");
		/// <summary>
		/// The message-box, IME, week, file-attribute, day-of-week, date-format, compare, call-type
		/// and window-style pairs return to the .NET-then-VBA.Vb layout, with some renamed
		/// partners. ImeMode from System.Windows.Forms pairs with VBA.VbIMEStatus, FirstDayOfWeek
		/// with VBA.VbDayOfWeek, and DateFormat with VBA.VbDateTimeFormat.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsgBoxStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.MsgBoxStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbMsgBoxStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbMsgBoxStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsgBoxResultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.MsgBoxResult");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbMsgBoxResultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbMsgBoxResult");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImeModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImeMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbImeStatusName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbIMEStatus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstWeekOfYearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FirstWeekOfYear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbFirstWeekOfYearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbFirstWeekOfYear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileAttribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbFileAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbFileAttribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstDayOfWeekName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FirstDayOfWeek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbDayOfWeekName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbDayOfWeek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateFormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.DateFormat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbDateTimeFormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbDateTimeFormat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.CompareMethod");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbCompareMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbCompareMethod");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CallTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.CallType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbCallTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbCallType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppWinStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.AppWinStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbAppWinStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbAppWinStyle");
		/// <summary>
		/// OLE_HANDLE stands alone, then CheckState pairs with stdole.OLE_TRISTATE. After that the
		/// stdole group keeps no strict pairs: several stdole names sit together, e.g. IPicture and
		/// IPictureDisp. Each of the System.Drawing types Color, Icon, Image and Font is followed
		/// by one stdole name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleHandleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.OLE_HANDLE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleTriStateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.OLE_TRISTATE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdolePictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.IPicture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdolePictureDispName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.IPictureDisp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.OLE_COLOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdPictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.StdPicture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingIconName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Icon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureIconName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.PictureIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.Picture");
		/// <summary>
		/// FontEvents, IFontDisp, IFontEventsDisp, StdFont and IFont are five stdole texts in a row
		/// with no .NET partner between them. System.Drawing.Font after them is followed by the
		/// short stdole.Font.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontEventsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.FontEvents");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleIFontDispName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.IFontDisp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleIFontEventsDispName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.IFontEventsDisp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdFontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.StdFont");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleIFontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.IFont");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingFontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleFontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.Font");
		/// <summary>
		/// ErrObject and Math switch to a lower-case vba prefix, while the enum group above writes
		/// VBA in capitals, so vba.ErrObject and VBA.ErrObject would be different texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbErrObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.ErrObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaErrObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.ErrObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemMathName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Math");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaMathName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Math");
		/// <summary>
		/// Collection has three names in a row: OrderedDictionary from
		/// System.Collections.Specialized, the Microsoft.VisualBasic Collection class, and
		/// vba.Collection.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrderedDictionaryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.Specialized.OrderedDictionary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Collection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Collection");
		/// <summary>
		/// From here on the partner prefix is lower-case vb, e.g. PrinterHelper with vb.Printer and
		/// AxHost with vb.VBControlExtender. Some .NET-side texts, such as PrinterHelper, are bare
		/// names with no namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrinterHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrinterHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbPrinterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Printer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxHostName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.AxHost");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.VBControlExtender");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemVScrollBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.VScrollBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbVScrollBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.VScrollBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.UserControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbUserControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.UserControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Timer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTimerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Timer");
		/// <summary>
		/// vb.TextBox has no .NET partner at this spot. The System.Windows.Forms.TextBox text
		/// appears further down as TextBoxName, paired with ~virtual.@TextBoxx.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTextBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox");
		/// <summary>
		/// The PowerPacks shape names pair with ~virtual names, but RectangleShape and OvalShape
		/// use ~virtual. without the @ that most other virtual texts carry. ~virtual.RectangleShape
		/// and ~virtual.@RectangleShape would therefore be separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RectangleShapeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.PowerPacks.RectangleShape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualRectangleShapeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.RectangleShape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OvalShapeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.PowerPacks.OvalShape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualOvalShapeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.OvalShape");
		/// <summary>
		/// BackStyle pairs with vbrun.ShapeConstants, and Shape pairs with vb.Shape. vb.Line then
		/// comes before LineShape, reversing the usual .NET-first order, and LineShape is followed
		/// by ~virtual.@Linex.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.PowerPacks.BackStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunShapeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.ShapeConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.PowerPacks.Shape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Shape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Line");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineShapeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.PowerPacks.LineShape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualLineXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@Linex");
		/// <summary>
		/// vb.PictureBox and vb.OptionButton are single names here. Their System.Windows.Forms
		/// counterparts appear later as PictureBoxName and RadioButtonName, each paired with a
		/// ~virtual.@ name instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbPictureBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbOptionButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.OptionButton");
		/// <summary>
		/// The bare EOFActionEnum is a separate atom from the two qualified EOF action enum fields
		/// above, even though all three texts end in EOFActionEnum. It pairs with
		/// VBRUN.DataEOFConstants, back in upper case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofActionEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOFActionEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunDataEofConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.DataEOFConstants");
		/// <summary>
		/// Shortcut pairs with VBRUN.MenuAccelConstants. Two .NET menu item types, MenuItem and
		/// ToolStripMenuItem, then come before a single vb.Menu.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortcutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Shortcut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunMenuAccelConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.MenuAccelConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MenuItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripMenuItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripMenuItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Menu");
		/// <summary>
		/// MDIEXTENDERLib.IExForms is followed by vb.MDIForm. vb.ListBox, vb.Label and vb.Image
		/// come next without .NET partners beside them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MdiExtenderIExFormsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MDIEXTENDERLib.IExForms");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMdiFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.MDIForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbListBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLabelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Image");
		/// <summary>
		/// HScrollBar pairs with vb.HScrollBar the same way VScrollBar does above, and Form pairs
		/// with vb.Form after the lone vb.Frame.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HScrollBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HScrollBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbHScrollBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.HScrollBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFrameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Frame");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Form");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Form");
		/// <summary>
		/// Three helper names, for the file, drive and directory list boxes, are bare names without
		/// a namespace, each followed by its vb-prefixed list box.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileListBoxHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileListBoxHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFileListBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.FileListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DriveListBoxHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DriveListBoxHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDriveListBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.DriveListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirListBoxHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DirListBoxHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDirListBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.DirListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Data");
		/// <summary>
		/// Component pairs with vb.Component. vb.Control after it stands alone, while
		/// System.Windows.Forms.Control appears later as ControlName next to
		/// ~virtual.VirtualListBox.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.Component");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbComponentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Component");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Control");
		/// <summary>
		/// Button pairs with vb.CommandButton, and ComboBox with vb.ComboBox. vb.CheckBox then
		/// comes before the bare DataHelper and its ~virtual.@DataX partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Button");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbCommandButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CommandButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbComboBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ComboBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbCheckBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.CheckBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualDataXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@DataX");
		/// <summary>
		/// The remaining controls pair a System.Windows.Forms type with a ~virtual.@ name whose
		/// short text carries a suffix: PictureBox with PictureBox1, CheckBox with CheckBoxx,
		/// TextBox with TextBoxx. Each suffix is part of the text, so the virtual short name
		/// differs from the .NET one by one character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.PictureBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualPictureBox1Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@PictureBox1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualCheckBoxXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@CheckBoxx");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TextBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualTextBoxXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@TextBoxx");
		/// <summary>
		/// The shape names are listed as ShapeX3, ShapeX2, the bare ShapeHelper, then ShapeX1. The
		/// digits live only in the texts, so reordering these fields changes nothing about the
		/// atoms themselves.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualShapeX3Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ShapeX3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualShapeX2Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ShapeX2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShapeHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualShapeX1Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ShapeX1");
		/// <summary>
		/// RadioButton pairs with ~virtual.@OptionButtonX, and MenuStrip with ~virtual.@MainMenu,
		/// so here too the virtual short name is not the .NET one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RadioButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RadioButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualOptionButtonXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@OptionButtonX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuStripName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MenuStrip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualMainMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@MainMenu");
		/// <summary>
		/// Control pairs with ~virtual.VirtualListBox, which has no @ and repeats Virtual inside
		/// the short name. CheckedListBox and ListBox then take ~virtual.@ListBox2 and
		/// ~virtual.@ListBox1, numbered in reverse of their field order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.VirtualListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedListBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckedListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBox2Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ListBox2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualListBox1Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ListBox1");
		/// <summary>
		/// ImageList and TabPage pair with ~virtual.@ names of the same short text, while
		/// FormCollection pairs with ~virtual.Forms, without @.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualImageListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@ImageList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabPageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabPage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualTabPageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@TabPage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FormCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualFormsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.Forms");
		/// <summary>
		/// Label pairs with ~virtual.@InsertableObject, a different short name. Panel and GroupBox
		/// take ~virtual.@FrameX2 and ~virtual.@FrameX1, again numbered downward.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LabelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualInsertableObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@InsertableObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Panel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualFrameX2Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@FrameX2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.GroupBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualFrameX1Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.@FrameX1");
		/// <summary>
		/// NestedControlEnumerator is a bare name paired with ~virtual.Controls, the last
		/// .NET-and-virtual pair in the list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NestedControlEnumeratorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NestedControlEnumerator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualControlsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.Controls");
		/// <summary>
		/// Three VBRUN names whose short text starts with _D follow. After them come two ~virtual
		/// names that also begin with an underscore and end in _Intrinsic. None of the five has a
		/// partner beside it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunDPersistableDataSourceClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN._DPersistableDataSourceClass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunDDataBoundAndDataSourceClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN._DDataBoundAndDataSourceClass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbrunDDataSourceClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN._DDataSourceClass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualUserControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._UserControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualVbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual._vbControlExtender_Intrinsic");
		/// <summary>
		/// System.Object is followed by VBA._AmbiguosScalar. That atom's text is the literal
		/// character for character, so a lookup by text has to use exactly this spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaAmbiguosScalarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA._AmbiguosScalar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// The 110 Compound fields, ReservedCompound01 through ReservedCompound110, all start as
		/// null. The explicit initializer equals the default of a reference-type static field, so
		/// they are null both before and after the type initializer runs. Nothing in this class
		/// assigns them, so a reader must check for null unless it knows other code has stored a
		/// Compound first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound01 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound02 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound03 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound04 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound05 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound06 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound07 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound08 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound09 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound20 = null;
		/// <summary>
		/// Like the atoms above, these fields are public, static and writable, with no lock around
		/// them. Code that assigns a compound on one thread and reads it on another has to provide
		/// its own ordering.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound31 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound33 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound34 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound35 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound36 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound37 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound38 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound39 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound40 = null;
		/// <summary>
		/// The number appears only in each field's name, and nothing in this class indexes these
		/// fields. Each one is independent of its neighbours, so assigning ReservedCompound41
		/// leaves ReservedCompound40 and ReservedCompound42 null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound41 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound42 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound43 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound44 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound45 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound46 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound47 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound48 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound49 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound51 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound52 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound53 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound54 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound55 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound56 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound57 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound58 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound59 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound60 = null;
		/// <summary>
		/// The names are padded to two digits up to 99 and then grow to three. Sorting them as
		/// plain text therefore puts ReservedCompound100 through ReservedCompound109 between
		/// ReservedCompound10 and ReservedCompound11, and ReservedCompound110 right after
		/// ReservedCompound11. Order by the number, not the text, when listing them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound61 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound62 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound63 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound64 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound65 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound66 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound67 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound68 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound69 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound70 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound71 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound72 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound73 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound74 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound75 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound76 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound77 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound78 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound79 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound80 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound81 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound82 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound83 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound84 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound85 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound86 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound87 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound88 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound89 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound90 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound91 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound92 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound93 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound94 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound95 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound96 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound97 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound98 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound99 = null;
		/// <summary>
		/// ReservedCompound100 is the first three-digit name. Like the others it is a separate
		/// static field starting at null, not an element of an array, so it cannot be reached
		/// through an index or a loop in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound100 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound102 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound103 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound104 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound105 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound106 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound107 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound108 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound109 = null;
		/// <summary>
		/// ReservedCompound110 is the last field of the class. Static field initializers run in
		/// declaration order, so a field added after this one is initialized after every field
		/// above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound110 = null;
	}
}
