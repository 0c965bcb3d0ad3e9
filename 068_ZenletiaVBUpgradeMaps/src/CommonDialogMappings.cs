/*
 * Declares a shared, process-wide table of parse-tree values: 53 Compound slots that start as
 * null, and a long list of StringAtom and IntegerAtom constants built once when the type is
 * initialized. The strings include the MSComDlg.CommonDialog name and its cdl-prefixed constant
 * names, member names such as InitDir and InitialDirectory, and fully qualified .NET names. The
 * class has no methods, so nothing here links one atom to another or fills a slot; any ordering or
 * pairing comes from whoever reads these fields. All members are public, static and writable, so a
 * value stored by one caller is seen by every other caller in the process.
 */
using System;
using System.Reflection.Emit;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// The Serializable attribute only marks the type. It has no instance fields, and every member
	/// is static, so serializing an instance carries none of the slots or atoms shown here.
	/// </summary>
	[Serializable]
	public class CommonDialogMappings 
	{
		#region Declarations

		#region Compounds
		/// <summary>
		/// Each slot holds null until some code assigns it, because nothing in this class ever
		/// writes to them. Readers must check for null before using a slot. The fields are static
		/// and not readonly, so a later assignment replaces the value for every reader in the
		/// process, and concurrent writers are not coordinated here.
		/// </summary>
		public static Compound CompoundSlot01 = null;
		public static Compound CompoundSlot02 = null;
		public static Compound CompoundSlot03 = null;
		public static Compound CompoundSlot04 = null;
		public static Compound CompoundSlot05 = null;
		public static Compound CompoundSlot06 = null;
		public static Compound CompoundSlot07 = null;
		public static Compound CompoundSlot08 = null;
		public static Compound CompoundSlot09 = null;
		public static Compound CompoundSlot10 = null;
		public static Compound CompoundSlot11 = null;
		public static Compound CompoundSlot12 = null;
		public static Compound CompoundSlot13 = null;
		public static Compound CompoundSlot14 = null;
		public static Compound CompoundSlot15 = null;
		public static Compound CompoundSlot16 = null;
		public static Compound CompoundSlot17 = null;
		public static Compound CompoundSlot18 = null;
		public static Compound CompoundSlot19 = null;
		public static Compound CompoundSlot20 = null;
		public static Compound CompoundSlot21 = null;
		public static Compound CompoundSlot22 = null;
		public static Compound CompoundSlot23 = null;
		public static Compound CompoundSlot24 = null;
		public static Compound CompoundSlot25 = null;
		public static Compound CompoundSlot26 = null;
		public static Compound CompoundSlot27 = null;
		public static Compound CompoundSlot28 = null;
		public static Compound CompoundSlot29 = null;
		public static Compound CompoundSlot30 = null;
		public static Compound CompoundSlot31 = null;
		public static Compound CompoundSlot32 = null;
		public static Compound CompoundSlot33 = null;
		public static Compound CompoundSlot34 = null;
		public static Compound CompoundSlot35 = null;
		public static Compound CompoundSlot36 = null;
		public static Compound CompoundSlot37 = null;
		public static Compound CompoundSlot38 = null;
		public static Compound CompoundSlot39 = null;
		public static Compound CompoundSlot40 = null;
		public static Compound CompoundSlot41 = null;
		public static Compound CompoundSlot42 = null;
		public static Compound CompoundSlot43 = null;
		public static Compound CompoundSlot44 = null;
		public static Compound CompoundSlot45 = null;
		public static Compound CompoundSlot46 = null;
		public static Compound CompoundSlot47 = null;
		public static Compound CompoundSlot48 = null;
		public static Compound CompoundSlot49 = null;
		public static Compound CompoundSlot50 = null;
		public static Compound CompoundSlot51 = null;
		public static Compound CompoundSlot52 = null;
		/// <summary>
		/// CompoundSlot53 is the last slot. Slots are separate named fields, not an array, so
		/// adding a slot means declaring a new field, and no count or index over them exists.
		/// </summary>
		public static Compound CompoundSlot53 = null;
		#endregion

		#region Atoms
		/// <summary>
		/// Static initializers run in the order they appear, before any static field of the class
		/// is first used. Each field therefore holds one StringAtom or IntegerAtom created once,
		/// and that same object is shared by every reader unless it is reassigned.
		/// </summary>
		public static StringAtom ToPageAtom = new StringAtom("ToPage");
		public static StringAtom ToStringAtom = new StringAtom("ToString");
		public static StringAtom TagAtom = new StringAtom("Tag");
		public static StringAtom ShowHelpAtom = new StringAtom("ShowHelp");
		public static StringAtom PrinterDefaultAtom = new StringAtom("PrinterDefault");
		public static StringAtom IsDefaultPrinterAtom = new StringAtom("IsDefaultPrinter");
		public static StringAtom ParentAtom = new StringAtom("Parent");
		public static StringAtom LandscapeAtom = new StringAtom("Landscape");
		public static StringAtom DefaultPageSettingsAtom = new StringAtom("DefaultPageSettings");
		public static StringAtom ObjectAtom = new StringAtom("Object");
		public static StringAtom MinimumPageAtom = new StringAtom("MinimumPage");
		public static StringAtom MinSizeAtom = new StringAtom("MinSize");
		public static StringAtom MaxFileSizeAtom = new StringAtom("MaxFileSize");
		public static StringAtom MaximumPageAtom = new StringAtom("MaximumPage");
		public static StringAtom MaxSizeAtom = new StringAtom("MaxSize");
		/// <summary>
		/// InitDir and InitialDirectory are separate atoms with different text. Several later pairs
		/// follow the same pattern, such as MinSize next to MinimumPage and DialogTitle next to
		/// Title, each spelling getting its own field.
		/// </summary>
		public static StringAtom InitDirAtom = new StringAtom("InitDir");
		public static StringAtom InitialDirectoryAtom = new StringAtom("InitialDirectory");
		public static StringAtom IndexAtom = new StringAtom("Index");
		public static StringAtom HelpKeyAtom = new StringAtom("HelpKey");
		public static StringAtom HelpFileAtom = new StringAtom("HelpFile");
		public static StringAtom HelpContextAtom = new StringAtom("HelpContext");
		public static StringAtom HelpCommandAtom = new StringAtom("HelpCommand");
		/// <summary>
		/// The text is "hDC" with a lowercase h, so the field name HdcAtom does not match its
		/// string's casing. Go by the string when comparing.
		/// </summary>
		public static StringAtom HdcAtom = new StringAtom("hDC");
		public static StringAtom FromPageAtom = new StringAtom("FromPage");
		/// <summary>
		/// Each Lower* field holds the all-lowercase form of the word in the following field, for
		/// example "underline" against "Underline". The two are distinct objects with different
		/// text, so code that needs to recognise both spellings must test both fields.
		/// </summary>
		public static StringAtom LowerUnderlineAtom = new StringAtom("underline");
		public static StringAtom UnderlineAtom = new StringAtom("Underline");
		public static StringAtom LowerStrikeoutAtom = new StringAtom("strikeout");
		public static StringAtom StrikeoutAtom = new StringAtom("Strikeout");
		public static StringAtom LowerSizeAtom = new StringAtom("size");
		public static StringAtom SizeAtom = new StringAtom("Size");
		public static StringAtom LowerNameAtom = new StringAtom("name");
		public static StringAtom NameAtom = new StringAtom("Name");
		public static StringAtom LowerItalicAtom = new StringAtom("italic");
		public static StringAtom ItalicAtom = new StringAtom("Italic");
		public static StringAtom LowerBoldAtom = new StringAtom("bold");
		public static StringAtom ChangeAtom = new StringAtom("Change");
		public static StringAtom FontHelperAtom = new StringAtom("FontHelper");
		public static StringAtom BoldAtom = new StringAtom("Bold");
		public static StringAtom FlagsAtom = new StringAtom("Flags");
		public static StringAtom FilterIndexAtom = new StringAtom("FilterIndex");
		public static StringAtom FilterAtom = new StringAtom("Filter");
		/// <summary>
		/// The whole qualified name "System.IO.Path.GetFileName" is stored as the text of a single
		/// StringAtom. It is not built from DotAtom and separate name parts.
		/// </summary>
		public static StringAtom GetFileNameAtom = new StringAtom("System.IO.Path.GetFileName");
		public static StringAtom FileTitleAtom = new StringAtom("FileTitle");
		public static StringAtom CommonDialogAtom = new StringAtom("CommonDialog");
		public static StringAtom FileNameAtom = new StringAtom("FileName");
		public static StringAtom DialogTitleAtom = new StringAtom("DialogTitle");
		public static StringAtom TitleAtom = new StringAtom("Title");
		public static StringAtom AccumulativeAtom = new StringAtom("Accumulative");
		/// <summary>
		/// The string starts with an @ sign and is stored as-is. Any special meaning of that prefix
		/// depends on the code that reads this field.
		/// </summary>
		public static StringAtom AtDefaultAtom = new StringAtom("@Default");
		public static StringAtom DefaultExtAtom = new StringAtom("DefaultExt");
		public static StringAtom CommonDialogUsageAtom = new StringAtom("CommonDialogUsage");
		public static StringAtom SingleAtom = new StringAtom("Single");
		public static StringAtom CopiesAtom = new StringAtom("Copies");
		public static StringAtom PrinterSettingsAtom = new StringAtom("PrinterSettings");
		/// <summary>
		/// Like GetFileNameAtom, this holds a complete dotted .NET method name as one string.
		/// </summary>
		public static StringAtom ColorToOleAtom = new StringAtom("System.Drawing.ColorTranslator.ToOle");
		public static StringAtom CancelErrorAtom = new StringAtom("CancelError");
		public static StringAtom UnderscoreActionAtom = new StringAtom("_Action");
		public static StringAtom HelpAtom = new StringAtom("Help");
		/// <summary>
		/// The integer atoms hold the values 6 down to 0 and are declared between string atoms
		/// rather than grouped together. Their position in the list does not tie any number to a
		/// neighbouring string; only the readers of these fields give them a meaning.
		/// </summary>
		public static IntegerAtom IntegerSixAtom = new IntegerAtom(6);
		public static StringAtom PrintAtom = new StringAtom("Print");
		public static IntegerAtom IntegerFiveAtom = new IntegerAtom(5);
		public static StringAtom FontAtom = new StringAtom("Font");
		public static IntegerAtom IntegerFourAtom = new IntegerAtom(4);
		public static StringAtom ColorAtom = new StringAtom("Color");
		public static IntegerAtom IntegerThreeAtom = new IntegerAtom(3);
		public static StringAtom SaveAtom = new StringAtom("Save");
		public static IntegerAtom IntegerTwoAtom = new IntegerAtom(2);
		public static StringAtom ShowDialogAtom = new StringAtom("ShowDialog");
		public static StringAtom OpenAtom = new StringAtom("Open");
		public static IntegerAtom IntegerOneAtom = new IntegerAtom(1);
		/// <summary>
		/// DotAtom holds a lone "." as a StringAtom, not a character. It is separate from the
		/// dotted full names above, which contain their dots inside one string.
		/// </summary>
		public static StringAtom DotAtom = new StringAtom(".");
		public static IntegerAtom IntegerZeroAtom = new IntegerAtom(0);
		/// <summary>
		/// MsComDlgCommonDialogAtom holds the dotted library-and-class name as one string, distinct
		/// from CommonDialogAtom, which holds only "CommonDialog".
		/// </summary>
		public static StringAtom MsComDlgCommonDialogAtom = new StringAtom("MSComDlg.CommonDialog");
		public static StringAtom ActionAtom = new StringAtom("Action");
		/// <summary>
		/// From here to CdlHelpContextAtom, each atom holds one cdlHelp-prefixed name.
		/// HelpConstantsAtom follows with the word "HelpConstants", but no shown code groups these
		/// atoms or ties them to that word.
		/// </summary>
		public static StringAtom CdlHelpPartialKeyAtom = new StringAtom("cdlHelpPartialKey");
		public static StringAtom CdlHelpCommandHelpAtom = new StringAtom("cdlHelpCommandHelp");
		public static StringAtom CdlHelpKeyAtom = new StringAtom("cdlHelpKey");
		public static StringAtom CdlHelpForceFileAtom = new StringAtom("cdlHelpForceFile");
		public static StringAtom CdlHelpContextPopupAtom = new StringAtom("cdlHelpContextPopup");
		public static StringAtom CdlHelpSetContentsAtom = new StringAtom("cdlHelpSetContents");
		public static StringAtom CdlHelpOnHelpAtom = new StringAtom("cdlHelpOnHelp");
		public static StringAtom CdlHelpContentsAtom = new StringAtom("cdlHelpContents");
		public static StringAtom CdlHelpQuitAtom = new StringAtom("cdlHelpQuit");
		public static StringAtom CdlHelpContextAtom = new StringAtom("cdlHelpContext");
		public static StringAtom HelpConstantsAtom = new StringAtom("HelpConstants");
		/// <summary>
		/// TYPEMAPS, CLASSNOTSUPPORTED and ACTIVEXTOINTRINSIC are all uppercase, while "boolean"
		/// and "mapped" are all lowercase. Any comparison against these atoms must use the exact
		/// casing stored here.
		/// </summary>
		public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
		public static StringAtom BooleanAtom = new StringAtom("boolean");
		public static StringAtom SsNotebookAtom = new StringAtom("SSDesignerWidgetsTabs.SSNotebook");
		public static StringAtom ClassNotSupportedAtom = new StringAtom("CLASSNOTSUPPORTED");
		public static StringAtom MappedAtom = new StringAtom("mapped");
		public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// The atoms from here through CdlInvalidPropertyValueAtom each hold one cdl-prefixed error
		/// name. Their values are only strings here, so no numeric code is attached to any of them
		/// in this class.
		/// </summary>
		public static StringAtom CdlInvalidSafeModeProcCallAtom = new StringAtom("cdlInvalidSafeModeProcCall");
		public static StringAtom CdlNoInstanceAtom = new StringAtom("cdlNoInstance");
		public static StringAtom CdlNoTemplateAtom = new StringAtom("cdlNoTemplate");
		public static StringAtom CdlSetupFailureAtom = new StringAtom("cdlSetupFailure");
		public static StringAtom CdlRetDefFailureAtom = new StringAtom("cdlRetDefFailure");
		public static StringAtom CdlPrinterNotFoundAtom = new StringAtom("cdlPrinterNotFound");
		public static StringAtom CdlPrinterCodesAtom = new StringAtom("cdlPrinterCodes");
		public static StringAtom CdlParseFailureAtom = new StringAtom("cdlParseFailure");
		public static StringAtom CdlNoDevicesAtom = new StringAtom("cdlNoDevices");
		public static StringAtom CdlNoDefaultPrnAtom = new StringAtom("cdlNoDefaultPrn");
		public static StringAtom CdlLoadDrvFailureAtom = new StringAtom("cdlLoadDrvFailure");
		public static StringAtom CdlInitFailureAtom = new StringAtom("cdlInitFailure");
		public static StringAtom CdlGetDevModeFailAtom = new StringAtom("cdlGetDevModeFail");
		public static StringAtom CdlDndmMismatchAtom = new StringAtom("cdlDndmMismatch");
		public static StringAtom CdlCreateICFailureAtom = new StringAtom("cdlCreateICFailure");
		public static StringAtom CdlSubclassFailureAtom = new StringAtom("cdlSubclassFailure");
		public static StringAtom CdlInvalidFileNameAtom = new StringAtom("cdlInvalidFileName");
		public static StringAtom CdlBufferTooSmallAtom = new StringAtom("cdlBufferTooSmall");
		public static StringAtom CdlNoFontsAtom = new StringAtom("cdlNoFonts");
		public static StringAtom CdlMemLockFailureAtom = new StringAtom("cdlMemLockFailure");
		public static StringAtom CdlMemAllocFailureAtom = new StringAtom("cdlMemAllocFailure");
		public static StringAtom CdlLockResFailureAtom = new StringAtom("cdlLockResFailure");
		public static StringAtom CdlLoadStrFailureAtom = new StringAtom("cdlLoadStrFailure");
		public static StringAtom CdlLoadResFailureAtom = new StringAtom("cdlLoadResFailure");
		public static StringAtom CdlInitializationAtom = new StringAtom("cdlInitialization");
		public static StringAtom CdlHelpAtom = new StringAtom("cdlHelp");
		public static StringAtom CdlFindResFailureAtom = new StringAtom("cdlFindResFailure");
		public static StringAtom CdlDialogFailureAtom = new StringAtom("cdlDialogFailure");
		public static StringAtom CdlAllocAtom = new StringAtom("cdlAlloc");
		public static StringAtom CdlSetNotSupportedAtom = new StringAtom("cdlSetNotSupported");
		public static StringAtom CdlGetNotSupportedAtom = new StringAtom("cdlGetNotSupported");
		public static StringAtom CdlInvalidPropertyValueAtom = new StringAtom("cdlInvalidPropertyValue");
		/// <summary>
		/// DialogResultCancelAtom stores the full enum path
		/// "System.Windows.Forms.DialogResult.Cancel" as a single string, in the same form as the
		/// other dotted .NET names.
		/// </summary>
		public static StringAtom DialogResultCancelAtom = new StringAtom("System.Windows.Forms.DialogResult.Cancel");
		public static StringAtom EmptyStringAtom = new StringAtom("");
		#endregion

		#endregion
	}
}
