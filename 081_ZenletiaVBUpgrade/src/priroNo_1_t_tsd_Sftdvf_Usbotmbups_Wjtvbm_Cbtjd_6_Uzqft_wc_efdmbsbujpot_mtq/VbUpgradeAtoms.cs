/*
 * Keeps one shared pool of ready-made s-expression atoms (string, character and integer) plus a
 * set of Compound slots, all as public static fields of a single class. Each atom is built once by
 * its field initializer when the type is initialized, so every read of a field returns the same
 * instance rather than a fresh atom. The Compound slots start as null and nothing in this class
 * assigns them, so any reader must handle null. The fields are not readonly, so an assignment from
 * anywhere replaces the value for every later reader in the same application domain. The class has
 * no methods and no instance state.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	
	
	/// <summary>
	/// The attribute affects only instances, and an instance of this class has no instance fields,
	/// so a serialized VbUpgradeAtoms carries no data. Every static field stays outside any
	/// serialized form and is rebuilt by the initializers in each process.
	/// </summary>
	[System.Serializable()]
	public class VbUpgradeAtoms
	{
		
		/// <summary>
		/// Creating an instance sets nothing, because all data lives in static fields. C# only
		/// allows static fields to be reached through the type name, so no object is needed to read
		/// any atom.
		/// </summary>
		public VbUpgradeAtoms()
		{
		}
		
		/// <summary>
		/// Static initializers run once, in the order written, before the first read of any static
		/// field here. With no static constructor, the runtime may run them earlier than that first
		/// read. This attribute name is stored bare, without the angle brackets that the
		/// fixed-string attribute further down includes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StaThreadAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.STAThread");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExeValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exe");
		
		/// <summary>
		/// Key atoms and value atoms are separate fields. Nothing in this class ties a key to any
		/// value, so any pairing lives in the code that reads them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProjectTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ProjectType");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LibraryValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Library");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MigrateProjectToKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MigrateProjectTo");
		
		/// <summary>
		/// Starts as null and is never replaced by code in this class. Reading this slot before
		/// something else assigns a Compound yields null, and the same holds for every
		/// CachedCompound field below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound1 = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Event");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound2 = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserControlKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserControl");
		
		/// <summary>
		/// Keeps its upper-case letters, so its text differs from the plain Form atom two fields
		/// down. Telling the two apart rests on that spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MdiFormKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MDIForm");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Form");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound3 = null;
		
		/// <summary>
		/// NewEnum and IUnknown are held as bare names with no namespace or qualifier. Their text
		/// is exactly what is written here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewEnum");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IUnknownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IUnknown");
		
		/// <summary>
		/// Ends with a trailing space, so its text is four characters long. That makes it different
		/// from the bare Sub atom and the lower-case sub atom further down, and the class keeps all
		/// three spellings as separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sub ");
		
		/// <summary>
		/// WebClass is a leading part of WebClassLibrary on the next field. A starts-with test on
		/// WebClass would therefore also match WebClassLibrary, while an exact comparison keeps
		/// them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebClassKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WebClass");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebClassLibraryKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WebClassLibrary");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound4 = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound5 = null;
		
		/// <summary>
		/// A dotted type name is stored as one atom and is not split at the dots. The same holds
		/// for MSComDlg.CommonDialog and for the System.ComponentModel attribute names below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpFileTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeSupport.helpSupport.HelpFile");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound6 = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommonDialogTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComDlg.CommonDialog");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Property");
		
		/// <summary>
		/// Holds two words joined by a single space as one eight-character atom. It is separate
		/// from the Main atom further down, so matching one does not match the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubMainSignature = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sub Main");
		
		/// <summary>
		/// Single letters are kept as CharacterAtom values. That type differs from a one-character
		/// StringAtom such as the semicolon or dot atoms, so a letter here is not the same object
		/// as a string holding that letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterN = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('n');
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterI = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('i');
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('a');
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterM = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('m');
		
		/// <summary>
		/// A whole phrase, with spaces and a colon, is held as one string atom. This class does not
		/// split it into parts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertyRuleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultProperty Rules: Add DefaultMemberAttribute");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("class");
		
		/// <summary>
		/// Begins with a tilde and ends with a dot. Concatenating a name after it, for example
		/// Click, yields ~events.Click.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventsPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~events.");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditorAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.Editor");
		
		/// <summary>
		/// Layout and the later Text, Misc, List, DDE, Data, Behavior, Font and Appearance atoms
		/// are plain words. Nothing in this class links any of them to the Category attribute name
		/// atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LayoutCategory = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Layout");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound7 = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Position");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Default");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextCategory = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MiscCategory = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Misc");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListCategory = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("List");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DdeCategory = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DDE");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataCategory = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Data");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BehaviorCategory = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Behavior");
		
		/// <summary>
		/// Like the Editor, Description and Browsable names, this is a full dotted attribute name
		/// without brackets or a trailing Attribute suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CategoryAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.Category");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound8 = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontCategory = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceCategory = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
		
		/// <summary>
		/// A one-character StringAtom rather than a CharacterAtom, unlike the letter fields, so it
		/// belongs to a different atom type than a semicolon character would.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Semicolon = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";");
		
		/// <summary>
		/// The VB_ attribute names keep their underscores and exact mixed case, for example
		/// VB_HelpID ends in an upper-case ID. Changing a letter here changes the text every reader
		/// receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProcDataAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB_ProcData");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MemberFlagsAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB_MemberFlags");
		
		/// <summary>
		/// Both flag values are text in StringAtom, not numbers in IntegerAtom, so they do not
		/// equal any integer atom. The text 40 is the first two characters of 400, so a prefix
		/// comparison would match both, while an exact comparison tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlagsValue400 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("400");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlagsValue40 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("40");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound9 = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DescriptionAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.Description");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BrowsableAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.Browsable");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound10 = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserMemIdAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB_UserMemId");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpIdAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB_HelpID");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDescriptionAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB_Description");
		
		/// <summary>
		/// Capitalised text held as a string atom, not a boolean value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("True");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound11 = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeepByRefKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeepByRef");
		
		/// <summary>
		/// The underscore is kept as a CharacterAtom, while the Renamed suffix below carries its
		/// own underscore inside a StringAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterUnderscore = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadResStringsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadResStrings");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubLowerKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sub");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound12 = null;
		
		/// <summary>
		/// Bare procedure name with no leading keyword, distinct from the combined Sub Main atom
		/// above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Main");
		
		/// <summary>
		/// Each integer atom is built from a long literal, so it holds a 64-bit value. Two, one and
		/// zero are the only numbers this class supplies as atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TwoValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound13 = null;
		
		/// <summary>
		/// OVERRIDES and SHADOWS in capitals are separate atoms from the mixed-case Overrides and
		/// Shadows further down, so the pool keeps both spellings side by side. RENAMES exists only
		/// in capitals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverridesUpperKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OVERRIDES");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShadowsUpperKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SHADOWS");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RenamesKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RENAMES");
		
		/// <summary>
		/// The two prefixes differ only in the case of the U and C, so both spellings exist as
		/// separate atoms. Each ends in a dot, so appending a member name such as Name gives
		/// vb.usercontrol.Name or vb.UserControl.Name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbUserControlPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.usercontrol.");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbUserControlDottedPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.UserControl.");
		
		/// <summary>
		/// Holds the enum type and member together as one text atom, not as a parsed member
		/// reference.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IDispatchMarshalType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnmanagedType.IDispatch");
		
		/// <summary>
		/// The return: target sits inside the same text, so the atom names the attribute together
		/// with its target rather than the attribute alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReturnMarshalAsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("return:MarshalAs");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterE = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterT = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound14 = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound15 = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterS = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('s');
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterL = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('l');
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterG = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('g');
		
		/// <summary>
		/// Starts with an underscore, so appending it to Form1 gives Form1_Renamed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RenamedSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Renamed");
		
		/// <summary>
		/// Native here and native further down differ only in their first letter's case and are
		/// separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NativeKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Native");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound16 = null;
		
		/// <summary>
		/// Sub, Function and the modifier words that follow are capitalised the way they appear in
		/// Visual Basic source text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sub");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FunctionKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Function");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotShadowableKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NotShadowable");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotOverridableKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NotOverridable");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShadowsKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shadows");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverridesKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Overrides");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModuleKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Module");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Const");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GlobalKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Global");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StaticKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Static");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotInheritableKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NotInheritable");
		
		/// <summary>
		/// Unlike the other attribute names in this class, this text includes the enclosing angle
		/// brackets, so it is a complete attribute block rather than a bare name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFixedStringAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("<Microsoft.VisualBasic.VbFixedString>");
		
		/// <summary>
		/// The hyphen separates this spelling from the one-word WithEvents, so the two texts do not
		/// match exactly. Line-if and match-case! on the next fields also use hyphens, and
		/// match-case! adds an exclamation mark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WithEventsKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("With-Events");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineIfKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("line-if");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NativeLowerKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("native");
		
		/// <summary>
		/// Friend, Private, Public and Internal are four separate access words, each its own atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FriendKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Friend");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrivateKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Private");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PublicKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Public");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InternalKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Internal");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		
		/// <summary>
		/// The OLE_ names keep capitals and an underscore, so they differ in text from any
		/// mixed-case spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleHandleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_HANDLE");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
		
		/// <summary>
		/// A one-character StringAtom. Joining A, this dot and B gives A.B.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
