namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	[System.Serializable()]
 	public partial class VisualBasicNameTable
	{
		/// <summary>
		/// The constructor is empty and the class declares only static fields here, so an instance
		/// carries no state of its own. Marking the class Serializable does not carry the static
		/// fields along, since serializing an object writes its instance fields only.
		/// </summary>
		public VisualBasicNameTable() 
		{
		}
		/// <summary>
		/// Every field below is public, static and not readonly, so any code can reassign it, and
		/// every later reader in the process sees that reassignment. Static initializers run in the
		/// order written, and none of these reads another, so reordering them changes nothing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb");
		/// <summary>
		/// Holds a shared table of preallocated runtime atoms (string, integer and character) and a
		/// block of compound slots, all as public static fields of one partial class. Each atom
		/// field is built by its initializer from a fixed literal the first time the class is
		/// touched. The same object is then handed to every reader, so no caller needs its own
		/// copy. The string atoms fall into type names, member and API names, control style names,
		/// and message or format text for error reports. The compound slots start as null and
		/// nothing here assigns them, so whatever stores into them does so from outside this class.
		/// There are no methods, so no call order matters beyond the runtime's own static
		/// initialization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VariantText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Variant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SingleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LongText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrencyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Currency");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ByteText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Byte");
		/// <summary>
		/// Substring and Length are bare member names, while the two System.Math entries hold fully
		/// qualified method paths. The literals are stored exactly as written, with no
		/// qualification added or removed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubstringText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Substring");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MathMaxText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Math.Max");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LengthText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MathMinText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Math.Min");
		/// <summary>
		/// The three ToolStrip type names, the three tbr style names and the two integer atoms
		/// between them sit on adjacent lines. That grouping is textual only, and nothing in the
		/// class links one field to another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripSplitButtonText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripSplitButton");
		/// <summary>
		/// Five holds the integer atom built from 5, not a string atom. Three, MinusOne and One
		/// follow the same pattern with 3, -1 and 1.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Five = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TbrDropdownText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tbrDropdown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripSeparatorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Three = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TbrSeparatorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tbrSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckOnClickText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckOnClick");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripButtonText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TbrCheckText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tbrCheck");
		/// <summary>
		/// The enumeration name is kept fully qualified, dot included, as one string atom, and
		/// nothing here splits it into parts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonStyleConstantsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ButtonStyleConstants");
		/// <summary>
		/// This message and the one two lines below name a stack written with asterisks. They are
		/// only text: this class keeps no stack and raises no error itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyWithStackMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unable to pop element from empty *with-expression-stack*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WithExpDummyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("withExpDummy");
		/// <summary>
		/// The backslash before the apostrophe is a C# escape that yields a plain apostrophe, so
		/// the stored text has one character there, not two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WithStackNoElementsMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get-first-element-from-with-expression-stack doesn\'t have elements, please find withExpDummy");
		/// <summary>
		/// Me and the lower-case this further down are kept as separate atoms, with different
		/// spelling and case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Me");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Show");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Y");
		/// <summary>
		/// The tilde in VB~TwipsToPixelsY is part of the literal itself. Unlike the tildes in the
		/// format strings further down, it is not followed by A or a percent sign.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsYText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");
		/// <summary>
		/// MinusOne holds -1 as an integer atom and is the only negative value in the table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("X");
		/// <summary>
		/// Cursor.Position is stored as a full dotted path in one atom, while PointToClient below
		/// is a bare member name with no namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorPositionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor.Position");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointToClientText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointToClient");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsXText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
		/// <summary>
		/// The Chr entry is a qualified path into the Microsoft.VisualBasic Strings module, stored
		/// in one atom like the other qualified names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChrFunctionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.Chr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		/// <summary>
		/// UnderscoreChar is a CharacterAtom, not a one-letter StringAtom, so it is a different
		/// atom type from DotText and QuoteText even though each holds one character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
		/// <summary>
		/// Format-like strings from here on contain tilde directives such as ~A and ~%. This class
		/// stores them verbatim and does no formatting, so whatever consumes them decides what each
		/// tilde sequence becomes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InStatementFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("In Statement: ~A");
		/// <summary>
		/// The exception prefixes keep their leading and trailing spaces and the opening angle
		/// bracket exactly as written. Trimming any of them would change the text they produce when
		/// joined with other parts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExceptionMessagePrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" > Exception Message: ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExceptionReportPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("[EXCEPTION REPORT] <");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SilentExceptionPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exception (Silent): ");
		/// <summary>
		/// The report separator wraps a run of equals signs between pairs of ~% directives.
		/// SeparatorLineFormat below holds the same run of equals signs followed by a single ~%.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportSeparatorFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~%~%============================================================================~%~%");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StackTraceFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~%Stack Trace:~%");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewLineFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~%");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~%Message: ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExceptionHeaderFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~%Exception ~A:~%");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorLineFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("============================================================================~%");
		/// <summary>
		/// In C# source each doubled backslash is one character, so this literal starts with a
		/// backslash, two dots and another backslash before the file name. DriveRootSuffix on the
		/// next line is just a colon and one backslash, two characters long.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExceptionLogRelativePath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\\..\\VBUC_exceptions.log");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DriveRootSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(":\\");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExceptionPrefixFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exception ~A: ");
		/// <summary>
		/// The arrow and ampersand belong to the stored text and carry no meaning inside this
		/// class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnresolvedRescueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("unresolved-rescue->&");
		/// <summary>
		/// Each of these ten fields wraps one character literal, with case kept as written. They
		/// are separate objects, so letters that repeat in a different case, such as A and a, are
		/// distinct atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperSChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('S');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperAChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('A');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerRChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('r');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerYChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('y');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperCChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('C');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerAChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('a');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerLChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('l');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperGChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('G');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerEChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerTChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedFilesBridgeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SharedFilesBridge");
		/// <summary>
		/// DotChar and DotText hold the same character in two atom types, one a CharacterAtom and
		/// one a StringAtom, and they are separate objects.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserControlTagText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@UserControl");
		/// <summary>
		/// The punctuation strings keep their exact spacing. CommaSeparator is a comma followed by
		/// a space, and CloseParenSpace differs from CloseParen only by its trailing space.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommaSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(", ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseBracket = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("]");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenBracket = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("[");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParenSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(") ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenParen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("(");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		/// <summary>
		/// The names from here on come in pairs: a lower-case keyword spelling next to a
		/// capitalized type name, such as int with Integer and bool with Boolean. The table holds
		/// each pair side by side but does no mapping between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerStringText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerDoubleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoubleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerIntText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntegerText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerShortText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("short");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Short");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerBoolText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bool");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BooleanText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean");
		/// <summary>
		/// QuoteText is a one-character string holding a double quote, written with the C# escape
		/// backslash-quote.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuoteText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\"");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThisText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("this");
		/// <summary>
		/// UnexpectedAstText and UnexpectedAstMessage are separate texts. The message begins with
		/// an opening parenthesis and is stored exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnexpectedAstText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("<unexpected-ast-to-string>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnexpectedAstMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("(ast->string reveived an unexpected parameter:");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CollectionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Collection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DashChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('-');
		/// <summary>
		/// QuoteSymbol holds the integer atom 0, an IntegerAtom like Five and One.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom QuoteSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// The compound slots start as null and no line of this class assigns them, so any reader
		/// must allow for null until something else stores a compound. Because they are public and
		/// static, a value stored in one is shared by all readers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound1 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound2 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound3 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound4 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound5 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound6 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound7 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound8 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound9 = null;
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
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound33 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound34 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound35 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound36 = null;
		/// <summary>
		/// CachedNilList also starts as null, like the numbered slots, and holds nothing until it
		/// is assigned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedNilList = null;
		
	}
}
