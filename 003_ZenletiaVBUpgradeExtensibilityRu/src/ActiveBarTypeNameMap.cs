/*
 * Holds one shared set of StringAtom and CharacterAtom values for the type names, namespaces,
 * assembly names and identifiers of three ActiveBar versions (3, 2 and unversioned) and of
 * DevExpress.XtraBars. It has no methods, so other code reads these static fields directly. The
 * values are built once by the static initializers, in the order they are written, before the type
 * is first used. Each ActiveBar kind appears once per version, so a rule that handles one
 * version's name can look up the matching name for the other two.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.ExtensibilityRules
{
	/// <summary>
	/// The class has no instance fields. Static fields are not part of an object's serialized
	/// state, so serializing an instance carries none of these atoms.
	/// </summary>
	[Serializable()]
	public class ActiveBarTypeNameMap
	{
		/// <summary>
		/// The constructor is empty, and every member is static, so no instance is needed to read
		/// any value here.
		/// </summary>
		public ActiveBarTypeNameMap()
		{
		}
		/// <summary>
		/// The fields are public static but not readonly, so every reader shares the same atom
		/// object, and assigning a new one changes it for all later readers. Each kind is listed as
		/// a run of three, in the order version 3, version 2, unversioned, all under the LibraryCtl
		/// namespaces; a new kind needs all three entries.
		/// </summary>
		public static StringAtom ActiveBar3ComboListName = new StringAtom("ActiveBar3LibraryCtl.ComboList");
		public static StringAtom ActiveBar2ComboListName = new StringAtom("ActiveBar2LibraryCtl.ComboList");
		public static StringAtom ActiveBarComboListName = new StringAtom("ActiveBarLibraryCtl.ComboList");
		/// <summary>
		/// These names place "fakeType_" plus a tool name where a type name would go. Each is a
		/// separate atom from the plain Tool name of the same version, so an exact comparison
		/// against one never matches the other.
		/// </summary>
		public static StringAtom ActiveBar3LabelToolType = new StringAtom("ActiveBar3LibraryCtl.fakeType_LabelTool");
		public static StringAtom ActiveBar2LabelToolType = new StringAtom("ActiveBar2LibraryCtl.fakeType_LabelTool");
		public static StringAtom ActiveBarLabelToolType = new StringAtom("ActiveBarLibraryCtl.fakeType_LabelTool");
		public static StringAtom ActiveBar3EditToolType = new StringAtom("ActiveBar3LibraryCtl.fakeType_EditTool");
		public static StringAtom ActiveBar2EditToolType = new StringAtom("ActiveBar2LibraryCtl.fakeType_EditTool");
		public static StringAtom ActiveBarEditToolType = new StringAtom("ActiveBarLibraryCtl.fakeType_EditTool");
		public static StringAtom ActiveBar3ComboboxToolType = new StringAtom("ActiveBar3LibraryCtl.fakeType_ComboboxTool");
		public static StringAtom ActiveBar2ComboboxToolType = new StringAtom("ActiveBar2LibraryCtl.fakeType_ComboboxTool");
		public static StringAtom ActiveBarComboboxToolType = new StringAtom("ActiveBarLibraryCtl.fakeType_ComboboxTool");
		public static StringAtom ActiveBar3ButtonDropDownToolType = new StringAtom("ActiveBar3LibraryCtl.fakeType_ButtonDropDownTool");
		public static StringAtom ActiveBar2ButtonDropDownToolType = new StringAtom("ActiveBar2LibraryCtl.fakeType_ButtonDropDownTool");
		public static StringAtom ActiveBarButtonDropDownToolType = new StringAtom("ActiveBarLibraryCtl.fakeType_ButtonDropDownTool");
		public static StringAtom ActiveBar3ButtonToolType = new StringAtom("ActiveBar3LibraryCtl.fakeType_ButtonTool");
		public static StringAtom ActiveBar2ButtonToolType = new StringAtom("ActiveBar2LibraryCtl.fakeType_ButtonTool");
		public static StringAtom ActiveBarButtonToolType = new StringAtom("ActiveBarLibraryCtl.fakeType_ButtonTool");
		/// <summary>
		/// These are the plain Tool type names for each version, unlike the "fakeType_" tool names
		/// above.
		/// </summary>
		public static StringAtom ActiveBar3ToolType = new StringAtom("ActiveBar3LibraryCtl.Tool");
		public static StringAtom ActiveBar2ToolType = new StringAtom("ActiveBar2LibraryCtl.Tool");
		public static StringAtom ActiveBarToolType = new StringAtom("ActiveBarLibraryCtl.Tool");
		/// <summary>
		/// Two of these are real DevExpress.XtraBars item types, BarStaticItem and BarEditItem. The
		/// separator entry uses the same "fakeType_" form under the DevExpress.XtraBars namespace.
		/// The LibraryCtl groups above have no separator name of their own.
		/// </summary>
		public static StringAtom DevExpressSeparatorToolType = new StringAtom("DevExpress.XtraBars.fakeType_SeparatorTool");
		public static StringAtom DevExpressBarStaticItemType = new StringAtom("DevExpress.XtraBars.BarStaticItem");
		public static StringAtom DevExpressBarEditItemType = new StringAtom("DevExpress.XtraBars.BarEditItem");
		public static StringAtom DevExpressBarButtonItemType = new StringAtom("DevExpress.XtraBars.BarButtonItem");
		/// <summary>
		/// The StatusBand, PopupBand and MenuBand names all use the "fakeType_" form. The plain
		/// Band name follows them for each version.
		/// </summary>
		public static StringAtom ActiveBar3StatusBandType = new StringAtom("ActiveBar3LibraryCtl.fakeType_StatusBand");
		public static StringAtom ActiveBar2StatusBandType = new StringAtom("ActiveBar2LibraryCtl.fakeType_StatusBand");
		public static StringAtom ActiveBarStatusBandType = new StringAtom("ActiveBarLibraryCtl.fakeType_StatusBand");
		public static StringAtom ActiveBar3PopupBandType = new StringAtom("ActiveBar3LibraryCtl.fakeType_PopupBand");
		public static StringAtom ActiveBar2PopupBandType = new StringAtom("ActiveBar2LibraryCtl.fakeType_PopupBand");
		public static StringAtom ActiveBarPopupBandType = new StringAtom("ActiveBarLibraryCtl.fakeType_PopupBand");
		public static StringAtom ActiveBar3MenuBandType = new StringAtom("ActiveBar3LibraryCtl.fakeType_MenuBand");
		public static StringAtom ActiveBar2MenuBandType = new StringAtom("ActiveBar2LibraryCtl.fakeType_MenuBand");
		public static StringAtom ActiveBarMenuBandType = new StringAtom("ActiveBarLibraryCtl.fakeType_MenuBand");
		public static StringAtom ActiveBar3BandType = new StringAtom("ActiveBar3LibraryCtl.Band");
		public static StringAtom ActiveBar2BandType = new StringAtom("ActiveBar2LibraryCtl.Band");
		public static StringAtom ActiveBarBandType = new StringAtom("ActiveBarLibraryCtl.Band");
		/// <summary>
		/// "ActiveBar" is a leading substring of both "ActiveBar2" and "ActiveBar3". A prefix or
		/// contains test against the unversioned atom therefore accepts all three assembly names,
		/// and only an exact comparison tells them apart.
		/// </summary>
		public static StringAtom ActiveBar3AssemblyName = new StringAtom("ActiveBar3");
		public static StringAtom ActiveBar2AssemblyName = new StringAtom("ActiveBar2");
		public static StringAtom ActiveBarAssemblyName = new StringAtom("ActiveBar");
		/// <summary>
		/// Each control type name repeats its namespace's version in the type part. For example,
		/// "ActiveBar2LibraryCtl.ActiveBar2" pairs namespace version 2 with type ActiveBar2.
		/// </summary>
		public static StringAtom ActiveBar3ControlType = new StringAtom("ActiveBar3LibraryCtl.ActiveBar3");
		public static StringAtom ActiveBar2ControlType = new StringAtom("ActiveBar2LibraryCtl.ActiveBar2");
		public static StringAtom ActiveBarControlType = new StringAtom("ActiveBarLibraryCtl.ActiveBar");
		/// <summary>
		/// Each Library namespace is a leading substring of the LibraryCtl namespace of the same
		/// version. For example, "ActiveBar3Library" is the first part of "ActiveBar3LibraryCtl". A
		/// prefix test against the shorter name also matches the longer one.
		/// </summary>
		public static StringAtom ActiveBar3LibraryCtlNamespace = new StringAtom("ActiveBar3LibraryCtl");
		public static StringAtom ActiveBar3LibraryNamespace = new StringAtom("ActiveBar3Library");
		public static StringAtom ActiveBar2LibraryCtlNamespace = new StringAtom("ActiveBar2LibraryCtl");
		public static StringAtom ActiveBar2LibraryNamespace = new StringAtom("ActiveBar2Library");
		public static StringAtom ActiveBarLibraryCtlNamespace = new StringAtom("ActiveBarLibraryCtl");
		public static StringAtom ActiveBarLibraryNamespace = new StringAtom("ActiveBarLibrary");
		/// <summary>
		/// These hold bare member or identifier text with no namespace, unlike the qualified type
		/// names around them.
		/// </summary>
		public static StringAtom CBListName = new StringAtom("CBList");
		public static StringAtom ChildBandsName = new StringAtom("ChildBands");
		public static StringAtom Prefix1Name = new StringAtom("_1");
		/// <summary>
		/// These are CharacterAtom values, not StringAtom values. The four letters match, in order,
		/// the characters of ItemName's text "Item".
		/// </summary>
		public static CharacterAtom InitialLetterI = new CharacterAtom('I');
		public static CharacterAtom LetterT = new CharacterAtom('t');
		public static CharacterAtom LetterE = new CharacterAtom('e');
		public static CharacterAtom LetterM = new CharacterAtom('m');
		/// <summary>
		/// The parentheses are single-character atoms, kept apart from every string atom in this
		/// class.
		/// </summary>
		public static CharacterAtom OpenParenChar = new CharacterAtom('(');
		public static CharacterAtom CloseParenChar = new CharacterAtom(')');
		/// <summary>
		/// NameKeyword and UnderscoreSeparator are unqualified text. The underscore is also the
		/// first character of Prefix1Name's "_1".
		/// </summary>
		public static StringAtom NameKeyword = new StringAtom("Name");
		public static StringAtom UnderscoreSeparator = new StringAtom("_");
		/// <summary>
		/// The names from here use the Library namespaces, not LibraryCtl. Each version's block,
		/// starting with ShortCut, lists the same sixteen kinds in the same order. Only these
		/// blocks carry the plural Tools and Bands names and the ShortCut and SeparatorTool names.
		/// </summary>
		public static StringAtom ActiveBar3LibraryActiveBar3Type = new StringAtom("ActiveBar3Library.ActiveBar3");
		public static StringAtom ActiveBarLibraryActiveBarType = new StringAtom("ActiveBarLibrary.ActiveBar");
		public static StringAtom ActiveBar3LibraryShortCutType = new StringAtom("ActiveBar3Library.ShortCut");
		public static StringAtom ActiveBar3LibraryComboListType = new StringAtom("ActiveBar3Library.ComboList");
		public static StringAtom ActiveBar3LibrarySeparatorToolType = new StringAtom("ActiveBar3Library.fakeType_SeparatorTool");
		public static StringAtom ActiveBar3LibraryLabelToolType = new StringAtom("ActiveBar3Library.fakeType_LabelTool");
		public static StringAtom ActiveBar3LibraryEditToolType = new StringAtom("ActiveBar3Library.fakeType_EditTool");
		public static StringAtom ActiveBar3LibraryComboboxToolType = new StringAtom("ActiveBar3Library.fakeType_ComboboxTool");
		public static StringAtom ActiveBar3LibraryButtonDropDownToolType = new StringAtom("ActiveBar3Library.fakeType_ButtonDropDownTool");
		public static StringAtom ActiveBar3LibraryButtonToolType = new StringAtom("ActiveBar3Library.fakeType_ButtonTool");
		public static StringAtom ActiveBar3LibraryToolType = new StringAtom("ActiveBar3Library.Tool");
		public static StringAtom ActiveBar3LibraryToolsType = new StringAtom("ActiveBar3Library.Tools");
		public static StringAtom ActiveBar3LibraryStatusBandType = new StringAtom("ActiveBar3Library.fakeType_StatusBand");
		public static StringAtom ActiveBar3LibraryPopupBandType = new StringAtom("ActiveBar3Library.fakeType_PopupBand");
		public static StringAtom ActiveBar3LibraryMenuBandType = new StringAtom("ActiveBar3Library.fakeType_MenuBand");
		public static StringAtom ActiveBar3LibraryBandType = new StringAtom("ActiveBar3Library.Band");
		public static StringAtom ActiveBar3LibraryBandsType = new StringAtom("ActiveBar3Library.Bands");
		public static StringAtom ActiveBar3LibraryActiveBar2Type = new StringAtom("ActiveBar3Library.ActiveBar2");
		/// <summary>
		/// This is the version 2 block, in the same order as the version 3 block before it.
		/// </summary>
		public static StringAtom ActiveBar2LibraryShortCutType = new StringAtom("ActiveBar2Library.ShortCut");
		public static StringAtom ActiveBar2LibraryComboListType = new StringAtom("ActiveBar2Library.ComboList");
		public static StringAtom ActiveBar2LibrarySeparatorToolType = new StringAtom("ActiveBar2Library.fakeType_SeparatorTool");
		public static StringAtom ActiveBar2LibraryLabelToolType = new StringAtom("ActiveBar2Library.fakeType_LabelTool");
		public static StringAtom ActiveBar2LibraryEditToolType = new StringAtom("ActiveBar2Library.fakeType_EditTool");
		public static StringAtom ActiveBar2LibraryComboboxToolType = new StringAtom("ActiveBar2Library.fakeType_ComboboxTool");
		public static StringAtom ActiveBar2LibraryButtonDropDownToolType = new StringAtom("ActiveBar2Library.fakeType_ButtonDropDownTool");
		public static StringAtom ActiveBar2LibraryButtonToolType = new StringAtom("ActiveBar2Library.fakeType_ButtonTool");
		public static StringAtom ActiveBar2LibraryToolType = new StringAtom("ActiveBar2Library.Tool");
		public static StringAtom ActiveBar2LibraryToolsType = new StringAtom("ActiveBar2Library.Tools");
		public static StringAtom ActiveBar2LibraryStatusBandType = new StringAtom("ActiveBar2Library.fakeType_StatusBand");
		public static StringAtom ActiveBar2LibraryPopupBandType = new StringAtom("ActiveBar2Library.fakeType_PopupBand");
		public static StringAtom ActiveBar2LibraryMenuBandType = new StringAtom("ActiveBar2Library.fakeType_MenuBand");
		public static StringAtom ActiveBar2LibraryBandType = new StringAtom("ActiveBar2Library.Band");
		public static StringAtom ActiveBar2LibraryBandsType = new StringAtom("ActiveBar2Library.Bands");
		public static StringAtom ActiveBar2LibraryActiveBar2Type = new StringAtom("ActiveBar2Library.ActiveBar2");
		/// <summary>
		/// This is the unversioned block, again in the same order.
		/// </summary>
		public static StringAtom ActiveBarLibraryShortCutType = new StringAtom("ActiveBarLibrary.ShortCut");
		public static StringAtom ActiveBarLibraryComboListType = new StringAtom("ActiveBarLibrary.ComboList");
		public static StringAtom ActiveBarLibrarySeparatorToolType = new StringAtom("ActiveBarLibrary.fakeType_SeparatorTool");
		public static StringAtom ActiveBarLibraryLabelToolType = new StringAtom("ActiveBarLibrary.fakeType_LabelTool");
		public static StringAtom ActiveBarLibraryEditToolType = new StringAtom("ActiveBarLibrary.fakeType_EditTool");
		public static StringAtom ActiveBarLibraryComboboxToolType = new StringAtom("ActiveBarLibrary.fakeType_ComboboxTool");
		public static StringAtom ActiveBarLibraryButtonDropDownToolType = new StringAtom("ActiveBarLibrary.fakeType_ButtonDropDownTool");
		public static StringAtom ActiveBarLibraryButtonToolType = new StringAtom("ActiveBarLibrary.fakeType_ButtonTool");
		public static StringAtom ActiveBarLibraryToolType = new StringAtom("ActiveBarLibrary.Tool");
		public static StringAtom ActiveBarLibraryToolsType = new StringAtom("ActiveBarLibrary.Tools");
		public static StringAtom ActiveBarLibraryStatusBandType = new StringAtom("ActiveBarLibrary.fakeType_StatusBand");
		public static StringAtom ActiveBarLibraryPopupBandType = new StringAtom("ActiveBarLibrary.fakeType_PopupBand");
		public static StringAtom ActiveBarLibraryMenuBandType = new StringAtom("ActiveBarLibrary.fakeType_MenuBand");
		public static StringAtom ActiveBarLibraryBandType = new StringAtom("ActiveBarLibrary.Band");
		public static StringAtom ActiveBarLibraryBandsType = new StringAtom("ActiveBarLibrary.Bands");
		public static StringAtom ActiveBarLibraryActiveBar2Type = new StringAtom("ActiveBarLibrary.ActiveBar2");
		/// <summary>
		/// These are DevExpress.XtraBars types: the dock control, the bar manager, and the
		/// event-argument type raised when a bar item is clicked.
		/// </summary>
		public static StringAtom DevExpressBarDockControlType = new StringAtom("DevExpress.XtraBars.BarDockControl");
		public static StringAtom DevExpressBarManagerType = new StringAtom("DevExpress.XtraBars.BarManager");
		public static StringAtom DevExpressItemClickEventArgsType = new StringAtom("DevExpress.XtraBars.ItemClickEventArgs");
		/// <summary>
		/// These are text atoms for a type name and for parameter and member names. They carry no
		/// namespace except System.Object.
		/// </summary>
		public static StringAtom SystemObjectTypeName = new StringAtom("System.Object");
		public static StringAtom EventSenderParamName = new StringAtom("eventSender");
		public static StringAtom ItemName = new StringAtom("Item");
		public static StringAtom EventArgsParamName = new StringAtom("eventArgs");
		/// <summary>
		/// In DevExpress.XtraBars, BarItem is the common base class of BarButtonItem, BarStaticItem
		/// and BarEditItem named above.
		/// </summary>
		public static StringAtom DevExpressBarItemType = new StringAtom("DevExpress.XtraBars.BarItem");
		/// <summary>
		/// Both numbers are held as StringAtom text, not as integers, so they compare as text. "1"
		/// and "18" differ in length as well as value.
		/// </summary>
		public static StringAtom OneText = new StringAtom("1");
		public static StringAtom EighteenText = new StringAtom("18");
		public static StringAtom EmptyText = new StringAtom("");
		/// <summary>
		/// All five Compound slots start as null and, not being readonly, can be assigned from
		/// outside the class. Until that happens, every read gets null, so a caller must check for
		/// null before using one.
		/// </summary>
		public static Compound EmptyCompoundSlot1 = null;
		public static Compound EmptyCompoundSlot2 = null;
		public static Compound EmptyCompoundSlot3 = null;
		public static Compound EmptyCompoundSlot4 = null;
		public static Compound EmptyCompoundSlot5 = null;
	}
}
