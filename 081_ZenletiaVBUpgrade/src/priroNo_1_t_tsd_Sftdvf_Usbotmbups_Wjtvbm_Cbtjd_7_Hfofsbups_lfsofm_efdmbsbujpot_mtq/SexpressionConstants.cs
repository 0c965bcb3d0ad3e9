/*
 * Holds one shared set of atom objects from the parser's sexpressions namespace: string, character
 * and integer atoms, each built once by a static field initializer, plus 32 compound slots that
 * start out null. Callers reach every value through the class name, and since the class has no
 * instance state, all callers see the same objects. None of the fields is readonly, so an
 * assignment anywhere replaces the value for every later reader. Many string atoms come in pairs:
 * a C#-style nullable type spelling with its VB Nullable(Of ...) spelling, a short dialog name
 * with a fully qualified Windows Forms type name, and a class event name with a variant ending in
 * "_Renamed".
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq
{
	/// <summary>
	/// Serialization of an instance covers instance fields only, and this class declares none, so
	/// the static atoms below are never part of a serialized instance. Every value is reached
	/// through the class itself.
	/// </summary>
	[System.Serializable()]
	public class SexpressionConstants
	{
		/// <summary>
		/// The comparison operator and the assignment operator are kept as two separate atoms, so
		/// code that needs one never shares an object with code that needs the other, even though
		/// "=" is contained in "==".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EqualityOperator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("==");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AssignmentOperator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("=");
		/// <summary>
		/// Nullable type spellings come in pairs built the same way: for example, NullableInt64Type
		/// holds "long?" and NullableInt64VbType holds "Nullable(Of Long)". The unsigned types use
		/// framework names ("UInt64?", "UInt16?") on the C# side, while the signed and other types
		/// use C# keywords such as "long?" and "double?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableUInt64Type = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UInt64?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableUInt64VbType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nullable(Of UInt64)");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableInt64Type = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("long?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableInt64VbType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nullable(Of Long)");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableDoubleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("double?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableDoubleVbType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nullable(Of Double)");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableUInt16Type = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UInt16?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableUInt16VbType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nullable(Of UInt16)");
		/// <summary>
		/// From here the order of declaration changes: the int and short C# spellings both come
		/// before either VB spelling. Match each C# spelling to its VB counterpart by field name,
		/// not by position.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableInt32Type = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableInt16Type = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("short?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableInt32VbType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nullable(Of Integer)");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableInt16VbType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nullable(Of Short)");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableCharType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("char?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableCharVbType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nullable(Of Char)");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableBooleanType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bool?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableBooleanVbType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nullable(Of Boolean)");
		/// <summary>
		/// "String" starts with a capital letter, and "args" is all lower case. Each atom holds its
		/// text exactly as written, so any case-sensitive comparison against them depends on that
		/// spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArgsParameterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("args");
		/// <summary>
		/// MainMethodName holds "main", while MainName further down holds "Main". The two differ
		/// only in the case of the first letter, so which of them matches a given name depends on
		/// whether the comparison that uses them ignores case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("main");
		/// <summary>
		/// These six names match the DllImport attribute of System.Runtime.InteropServices and its
		/// named settings ExactSpelling, SetLastError, CharSet and EntryPoint, with "Ansi" as one
		/// CharSet value. Each is a separate atom, so a setting and its value are never joined in
		/// one string here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExactSpellingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExactSpelling");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetLastErrorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetLastError");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnsiCharSetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ansi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharSetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CharSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryPointName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryPoint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DllImportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DllImport");
		/// <summary>
		/// The single-letter atoms are CharacterAtom instances built from char literals rather than
		/// one-character strings, so they are a different atom type from the StringAtom fields
		/// around them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom VCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('v');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom RCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('r');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom XCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('x');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('c');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom OCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('o');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom BCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('b');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom ICharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('i');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('l');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('d');
		/// <summary>
		/// DotCharAtom holds the period as a char, and DotStringAtom, declared later, holds it as a
		/// one-character string. They are different atom types, so code must choose the one whose
		/// type it compares against.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
		/// <summary>
		/// The extension text includes its leading period, so joining it to a bare file name needs
		/// no extra separator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DllExtension = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".dll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		/// <summary>
		/// The full InteropServices namespace is stored as one dotted string, not assembled from
		/// the "System" atom above, so the two atoms do not depend on each other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InteropServicesNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NativeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Native");
		/// <summary>
		/// Dialog names pair a short word with a fully qualified System.Windows.Forms type name.
		/// The pairs are Print with PrintDialog, Color with ColorDialog, Font with FontDialog, Save
		/// with SaveFileDialog and Open with OpenFileDialog, and the short name always comes right
		/// before its type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Print");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintDialogTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.PrintDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Color");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorDialogTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ColorDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontDialogTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FontDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveFileDialogTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SaveFileDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenFileDialogTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.OpenFileDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		/// <summary>
		/// IntegerAtom is built from a long literal here and for OneAtom below, so both values are
		/// 64-bit: -1L here and 1L for OneAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		/// <summary>
		/// "Null.initialize" is one string atom with the period inside it. It is not split into a
		/// qualifier and a member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullInitializeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Null.initialize");
		/// <summary>
		/// The name TriggerClassInitialization is declared directly before a fixed English note
		/// about executing the static constructor only once. The note is stored as an ordinary
		/// string atom, like the names around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TriggerClassInitializationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TriggerClassInitialization");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StaticConstructorNoteText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("This method is used to execute the static constructor, which should only be done once.  No code should go in this method.");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Main");
		/// <summary>
		/// The two keyword atoms hold their text as written, including the trailing exclamation
		/// mark in "match-case!". A spelling without it would not match the same string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("let");
		/// <summary>
		/// "_Module" begins with an underscore, which is part of the stored text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModuleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Module");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		/// <summary>
		/// The prefix ends with an underscore, so appending a name such as Foo yields
		/// "DataEnvironment_Foo" with no separator to add.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataEnvironmentPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataEnvironment_");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormInitializeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Form_Initialize");
		/// <summary>
		/// Several names exist both in their plain form and with a "_Renamed" suffix: Finalize and
		/// Finalize_Renamed, Class_Initialize and Class_Initialize_Renamed, and Class_Terminate and
		/// Class_Terminate_Renamed. Each form has its own atom. "New", "Class_Finalize" and
		/// "Form_Initialize" have no suffixed variant.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FinalizeRenamedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Finalize_Renamed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassInitializeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Class_Initialize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassTerminateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Class_Terminate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("New");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassInitializeRenamedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Class_Initialize_Renamed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FinalizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Finalize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassTerminateRenamedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Class_Terminate_Renamed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassFinalizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Class_Finalize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// CachedCompound01 through CachedCompound32 are Compound slots that all start as null, and
		/// nothing in this class assigns them. Any reader must handle null until some other code
		/// stores a compound. Because they are public, static and not readonly, one assignment is
		/// seen by every user of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound01 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound02 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound03 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound04 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound05 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound06 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound07 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound08 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound09 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound31 = null;
		/// <summary>
		/// Slot names use two-digit numbers from 01 to 32, so they sort in numeric order. This last
		/// slot starts null like the others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound32 = null;
	}
}
