/*
 * Holds a fixed set of shared s-expression values on one type. The StringAtom fields each wrap one
 * fixed piece of text, and the Compound fields start out null; this class never fills them. Every
 * member is a public static field, so callers read and write them through the type name and share
 * one copy per application domain, while instances carry no data. The runtime runs the atom
 * initializers once, in declaration order. No initializer reads another field, so that order never
 * changes a value. No method here reads, joins or compares these values; what happens to them lies
 * with the code that reads the fields.
 */
namespace Zenletia.VBUpgrade.Maps
{
	
	/// <summary>
	/// Binary serialization saves instance fields only. This class has no instance fields and every
	/// value below is static, so serializing an instance writes none of the atoms or compounds.
	/// Deserializing one restores none of them, and each process keeps whatever its own static
	/// fields hold.
	/// </summary>
	[System.Serializable()]
	public class VbControlMaps
	{
		/// <summary>
		/// The constructor sets nothing because there is no instance state. No static constructor
		/// is declared, so the language only promises that the field initializers below run at some
		/// point before the first static field is read. Building an instance does not by itself
		/// force them to run, and it gives no access beyond what the type name already gives.
		/// </summary>
		public VbControlMaps()
		{
		}
		/// <summary>
		/// Each CompoundMapping field is declared with an explicit null, which is also the default
		/// for a reference field, and no line in this class assigns any of them. Code that reads
		/// one must handle null until something outside this class has stored a compound in it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1664 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11659 = null;
		/// <summary>
		/// Each StringAtom field is built by its own new expression during type initialization.
		/// That makes it a distinct object, created once and shared by every reader for the rest of
		/// the application domain. The text is a verbatim literal, and here it matches the field
		/// name letter for letter, which is not true of every atom below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetUsrButtonVisible = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SetUsrButtonVisible");
		/// <summary>
		/// These slots are public, static and carry neither readonly nor volatile, and this class
		/// takes no lock around them. When one thread stores a compound here, another thread sees
		/// it only as reliably as the storing code's own synchronization makes it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1654 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11649 = null;
		/// <summary>
		/// The text contains "Usr", as SetUsrButtonVisible's does, while the neighbouring
		/// AddUserButton's text contains "User". Each atom carries its text exactly as written, so
		/// a search by text must use each spelling as it stands.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetUsrButtonEnabled = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SetUsrButtonEnabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddUserButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AddUserButton");
		/// <summary>
		/// If the StringAtom constructor throws for any one of these initializers, the whole type
		/// fails to initialize. The first access then surfaces a TypeInitializationException, and
		/// every later access in the same application domain fails the same way, including reads of
		/// the compound slots that need no construction.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddField = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AddField");
		/// <summary>
		/// The class itself is not static, so it can be instantiated and derived from. A derived
		/// class can reach these fields through its own name as well, but it still shares the
		/// single static copy rather than getting its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1644 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11633 = null;
		/// <summary>
		/// The field name is spelled Sql but the text keeps the upper-case "SQLStringPercentFill".
		/// Renaming the field leaves the text unchanged. Editing the text changes what every reader
		/// of the field receives without any compile error, so the name and the text can differ
		/// without anything reporting it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlStringPercentFill = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SQLStringPercentFill");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1628 = null;
		/// <summary>
		/// As with SqlStringPercentFill, the text "ShowSQLBox" differs in case from the field name
		/// ShowSqlBox. The atom only carries the text, and nothing in this class compares it with
		/// anything, so no case rule is applied here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSqlBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowSQLBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11623 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11619 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11615 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11611 = null;
		/// <summary>
		/// FieldListArray and FieldCount, like ButtonListArray and ButtonCount further down, hold
		/// single identifiers with no dotted prefix. That sets them apart from the SOLTEZO_ atoms,
		/// which spell out dotted paths.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldListArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"FieldListArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldCount = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"FieldCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1598 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionTitleColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CaptionTitleColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1594 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11589 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonWidthsMax = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ButtonWidthsMax");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonListArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ButtonListArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11579 = null;
		/// <summary>
		/// ButtonCount pairs with FieldCount, and ButtonListArray with FieldListArray, by text.
		/// They are still independent atoms, so renaming or editing one side of a pair leaves the
		/// other unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonCount = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ButtonCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11575 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11569 = null;
		/// <summary>
		/// The text is two dot-separated segments, the same identifier twice.
		/// F21SearchFieldStructPath, F21SearchButtonStructPath and F21SearchFieldTypes each extend
		/// this exact text by one more segment. Each atom holds its whole text as a single literal
		/// and nothing here builds one text from another, so changing this prefix means editing
		/// each of those literals too.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Search.SOLTEZO_Search");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11567 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11565 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11563 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11507 = null;
		/// <summary>
		/// The text is "mapped", starting with a lower-case letter, while the field name starts
		/// with a capital M. It is the only atom in the class whose text begins with a lower-case
		/// letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Mapped = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"mapped");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1468 = null;
		/// <summary>
		/// This path starts with "SOLTEZO_SearchCtl.SOLTEZO_SearchCtl", not with the
		/// "SOLTEZO_Search.SOLTEZO_Search" text of F21SearchFormName. It shares only the
		/// FIELDSTRUCT segment with F21SearchFieldStructPath and adds a fourth segment, Caption. An
		/// edit to one prefix therefore does not carry over to the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchCaptionPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_SearchCtl.SOLTEZO_SearchCtl.FIELDSTRUCT.Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1462 = null;
		/// <summary>
		/// Worked example: F21SearchFormName holds "SOLTEZO_Search.SOLTEZO_Search", and appending
		/// ".FIELDSTRUCT" gives exactly this text. This atom is still a separate literal, so the
		/// match lasts only as long as both literals are edited together.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchFieldStructPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Search.SOLTEZO_Search.FIELDSTRUCT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1460 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1458 = null;
		/// <summary>
		/// This path runs parallel to F21SearchCaptionPath, with BUTTONSTRUCT in place of
		/// FIELDSTRUCT. Both start with the same Ctl-suffixed pair of segments and end in
		/// ".Caption", so the two texts differ only in their third segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchButtonCaptionPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_SearchCtl.SOLTEZO_SearchCtl.BUTTONSTRUCT.Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1456 = null;
		/// <summary>
		/// This text is built the same way as F21SearchFieldStructPath: the form-name text plus
		/// ".BUTTONSTRUCT". The two struct atoms and the two caption atoms make four texts that
		/// differ only in their leading pair of segments and their third segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchButtonStructPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Search.SOLTEZO_Search.BUTTONSTRUCT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1418 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1412 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1410 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1408 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1406 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1368 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1366 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1364 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1362 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1324 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11319 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11313 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11309 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11305 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1298 = null;
		/// <summary>
		/// This follows the two-segment, repeated-identifier shape of F21SearchFormName and
		/// F21ComboName. Among the two-segment F21 name atoms, only F21ComboColumnName,
		/// F21ComboColumnsName and F21TitleBarName have a second segment that differs from the
		/// first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21FlexGroupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_FlexGroup.SOLTEZO_FlexGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CellValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1296 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CellText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1294 = null;
		/// <summary>
		/// Because this field is named String, the simple name String in any expression inside this
		/// class binds to this field before System.String. A call written as
		/// String.IsNullOrEmpty(...) here would look for that member on StringAtom instead. Use the
		/// string keyword or global::System.String for the built-in type inside this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom String = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1292 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1232 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11229 = null;
		/// <summary>
		/// Unlike F21ComboName, whose two segments repeat one identifier, this text pairs
		/// SOLTEZO_Combo with SOLTEZO_Column. F21ComboColumnsName further down differs from it only
		/// by a trailing "s". Choosing the wrong one of the two changes the text a reader gets,
		/// with no compile error.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21ComboColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Combo.SOLTEZO_Column");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11227 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Item = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Item");
		/// <summary>
		/// The text "DEFAULTPROPERTIES" is in capitals, in the same style as TYPEMAPS, INHERITANCE
		/// and the two ACTIVEXTOINTRINSIC atoms near the end. Their field names use mixed case, so
		/// a case-sensitive search must use the field name to find the declaration and the
		/// capitalized form to find the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultProperties = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DEFAULTPROPERTIES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11225 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21ComboColumnsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Combo.SOLTEZO_Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11223 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1066 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1050 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1046 = null;
		/// <summary>
		/// The text begins with a period and has no name in front of it. It is the only atom here
		/// shaped that way, and no code in this class joins it to anything.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataModeSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@".DataMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11041 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Focus = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Focus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAll = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"RemoveAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1036 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11031 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirst = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MoveFirst");
		/// <summary>
		/// SetBounds, like the Width, Top, Left and Height atoms further down, is a bare member
		/// name with no owner segment. The class records no link between any of these atoms, so the
		/// atom alone does not say which control a name belongs to.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetBounds = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SetBounds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1026 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11021 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsItemInList = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"IsItemInList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11015 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetBookmark = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"GetBookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Columns = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1006 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItem = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AddItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping978 = null;
		/// <summary>
		/// From here, for a run of fields, the declarations alternate a compound slot with a
		/// one-word atom. The alternation is only declaration order: it sets the order in which the
		/// initializers run, but it links no slot to the atom beside it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Width = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1973 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Visible = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping968 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Top = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1963 = null;
		/// <summary>
		/// The simple names Text, Item, Parent, Columns and Font all refer to static fields of this
		/// class inside its body. A local variable or parameter with the same name would hide the
		/// field, and code outside the class reaches it only as VbControlMaps.Text and so on.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Text = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping958 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStop = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TabStop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1953 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndex = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TabIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping948 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SelText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1943 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelStart = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SelStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping938 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelLength = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SelLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Rows = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1929 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Parent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping924 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDropDownItems = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MaxDropDownItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1919 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListWidthAutoSize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ListWidthAutoSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping914 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAutoValidate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ListAutoValidate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1909 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Left = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping904 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Height = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Height");
		/// <summary>
		/// ForeColorOdd and ForeColorEven, along with BackColorOdd and BackColorEven further down,
		/// form Odd/Even pairs beside the plain ForeColor and BackColor. All six are separate
		/// atoms, so each new variant of a color name needs its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorOdd = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ForeColorOdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorEven = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ForeColorEven");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1887 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1883 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping878 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"FieldSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DroppedDown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DroppedDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldList = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DataFieldList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping874 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeaders = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ColumnHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Cols = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Cols");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CausesValidation = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CausesValidation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1869 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Bookmark = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Bookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorOdd = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"BackColorOdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorEven = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"BackColorEven");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoRestore = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AutoRestore");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping864 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowNull = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AllowNull");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowInput = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AllowInput");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1855 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping850 = null;
		/// <summary>
		/// This is a two-segment text with the identifier repeated. F21ComboColumnName and
		/// F21ComboColumnsName above share only its first segment, so renaming that segment means
		/// editing all three literals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21ComboName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Combo.SOLTEZO_Combo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1833 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1829 = null;
		/// <summary>
		/// Worked example: F21SearchFieldTypes holds "SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES".
		/// Adding ".ftCheckBox" gives this text, and adding ".ftTextBox" gives
		/// F21SearchTextBoxFieldType. FieldTypeCheckBoxName near the end of the class carries the
		/// same characters in a separate object, so reassigning or editing one leaves the other as
		/// it was.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchCheckBoxFieldType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftCheckBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping824 = null;
		/// <summary>
		/// FieldTypeTextBoxName near the end holds the same text. The two are built by separate new
		/// expressions, so they are distinct objects and a reference comparison between them is
		/// false.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchTextBoxFieldType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftTextBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1819 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping812 = null;
		/// <summary>
		/// This is the prefix shared by the two field-type atoms: the text of F21SearchFormName
		/// plus ".FIELDTYPES". It is declared after both of its longer forms. No initializer here
		/// reads another field, so that order has no effect on any value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchFieldTypes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping810 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping808 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping806 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping768 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping764 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1759 = null;
		/// <summary>
		/// The text is F21CommentTypeEnum's text plus ".Offer". The eCommentType atoms that follow
		/// use the same prefix with Category, SubCategory, Presentation, Product, Vendor_Item,
		/// Vendor, Item_Master and GetCurrentComments as the last segment, nine atoms in all. Each
		/// has an equal-text counterpart among the CommentType...Path fields near the end.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentOfferType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Offer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1757 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentCategoryType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Category");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1755 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentSubCategoryType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.SubCategory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping754 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentPresentationType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Presentation");
		/// <summary>
		/// F21CommentPresentationType and F21CommentProductType are declared back to back with no
		/// compound slot between them, as are the two vendor atoms below. Within this class the
		/// slots are tied to no atom, so this spacing changes nothing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentProductType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Product");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping716 = null;
		/// <summary>
		/// The last segment keeps the underscore in "Vendor_Item", while the field name drops it
		/// and reads VendorItem. Item_Master and F21CommentItemMasterType follow the same pattern.
		/// Any text comparison sees the underscore, whatever the field is called.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentVendorItemType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor_Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentVendorType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1711 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentItemMasterType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Item_Master");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1705 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentGetCurrentComments = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.GetCurrentComments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1703 = null;
		/// <summary>
		/// Worked example: F21CommentFormName holds "SOLTEZO_Comment.SOLTEZO_Comment", and adding
		/// ".eCommentType" gives this text. Adding one more segment gives each of the nine member
		/// atoms above. CommentTypeEnumName near the end holds the same text, while the similarly
		/// named CommentType atom holds only "CommentType", with no prefix and no leading "e".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentTypeEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1701 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1699 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1661 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping656 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping646 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1651 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping636 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1641 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping626 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1631 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1621 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1615 = null;
		/// <summary>
		/// LastCol and LastRow are separated by several compound slots, and their texts are
		/// independent one-word names. Each has an equal-text counterpart, LastColName and
		/// LastRowName, near the end of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastCol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"LastCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping562 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1613 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping558 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1611 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1567 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastRow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"LastRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping554 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1609 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping544 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1571 = null;
		/// <summary>
		/// This has the same two-segment, repeated-identifier shape as the other name atoms.
		/// ToolTipTypeName near the end carries the same text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21ToolTipName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_ToolTip.SOLTEZO_ToolTip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping540 = null;
		/// <summary>
		/// The field name capitalizes the G, but the text is "SetgcVars" with a lower-case g and c.
		/// SetGcVarsName near the end keeps the same lower-case text. A change of spelling must be
		/// made in both literals if the two are to stay equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetGcVars = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SetgcVars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1549 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping534 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping530 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping532 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping528 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayPopup = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayPopup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping490 = null;
		/// <summary>
		/// XPos here and YPos below are separate atoms with Initialized declared between them. Near
		/// the end, XPosName and YPosName appear in the opposite order, YPos first. That has no
		/// effect on their values, because no initializer reads another field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XPos = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"XPos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1485 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Initialized = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Initialized");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1479 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YPos = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"YPos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1473 = null;
		/// <summary>
		/// The text is upper-case "SQL" while the field is Sql, as with SqlName near the end. Sql,
		/// Comment and Font are declared in a row here, and their counterparts SqlName, FontName
		/// and CommentName appear in a different order there, again with no effect on the values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Sql = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SQL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Comment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Comment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Font = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping468 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1463 = null;
		/// <summary>
		/// This is a two-segment name with the identifier repeated. PopupCommentTypeName near the
		/// end holds the same text, even though its field name contains the word Type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21PopupCommentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_PopupComment.SOLTEZO_PopupComment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping458 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1453 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1449 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveData = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SaveData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarsIn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VarsIn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckIfDirty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CheckIfDirty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping442 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping440 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearGrid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ClearGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializeProps = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"InitializeProps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping352 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping438 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1363 = null;
		/// <summary>
		/// The text keeps an underscore between ReadData and ItemVendor that the field name drops.
		/// It is a separate atom from ReadData below, even though its text starts with ReadData's
		/// text. Likewise, CommentRecords is a prefix of CommentRecordsTotal, so a test by prefix
		/// rather than by whole text would accept both texts of each pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadDataItemVendor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ReadData_ItemVendor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping436 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadData = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ReadData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1357 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentRecords = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CommentRecords");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping342 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1337 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentRecordsTotal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CommentRecordsTotal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping332 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Enabled = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1347 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetBoldColumnTitles = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SetBoldColumnTitles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1321 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping316 = null;
		/// <summary>
		/// The text "SkuID" ends in upper-case ID while the field name ends in Id. VendorId follows
		/// the same pattern, and both have equal-text counterparts, SkuIdName and VendorIdName,
		/// near the end.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkuId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SkuID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1311 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VendorId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VendorID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping306 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDataSaved = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"IsDataSaved");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1301 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping296 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDataChanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"IsDataChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1291 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping286 = null;
		/// <summary>
		/// This holds only "CommentType", a single segment, which differs from the "eCommentType"
		/// path in F21CommentTypeEnum. The names are close, so picking the wrong field changes the
		/// text a reader gets without any compile error.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CommentType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1281 = null;
		/// <summary>
		/// ShowSaveButton, ShowSaveExitButton, ShowExitButton and ShowToolBar are declared with
		/// compound slots between them. Their counterparts near the end are declared in the same
		/// relative order, with nothing in between.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSaveButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowSaveButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping276 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSaveExitButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowSaveExitButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1271 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowExitButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowExitButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping266 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping326 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowToolBar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowToolBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1259 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1257 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1255 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1253 = null;
		/// <summary>
		/// This two-segment text is the prefix of F21CommentTypeEnum and of all nine eCommentType
		/// member atoms above. Near the end, the field with the same text is CommentTypeFormName,
		/// whose name mentions a type although its text has no eCommentType segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment");
		/// <summary>
		/// TitleBarColorRight is declared here and TitleBarColorLeft further down. Near the end,
		/// TitleBarColorRightName and TitleBarColorLeftName keep this right-then-left order, with
		/// OleColorName between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarColorRight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TitleBarColorRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping178 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Refresh = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping172 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1159 = null;
		/// <summary>
		/// Caption holds the bare member name. The two search-control path atoms also end in
		/// Caption but are longer texts, so an exact-text match against this atom does not match
		/// them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Caption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping138 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowMinimize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowMinimize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping148 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowClose = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowClose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GradientOn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"GradientOn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1131 = null;
		/// <summary>
		/// This atom holds only "BorderStyle", while BorderStyleType further down holds
		/// "System.Windows.Forms.BorderStyle". Near the end, the short text reappears as
		/// BorderStyleName and the long one as BorderStyleEnumName, so two similar field names hold
		/// different texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1129 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1127 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1125 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarColorLeft = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TitleBarColorLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping169 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping64 = null;
		/// <summary>
		/// This atom and its two neighbours spell members of the Windows Forms BorderStyle
		/// enumeration as full dotted names. They are plain text: nothing in this class refers to
		/// that enumeration as a type, so these names are never checked against it here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.BorderStyle.FixedSingle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3D = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.BorderStyle.Fixed3D");
		/// <summary>
		/// The text "OLE_COLOR" is upper case with an underscore, unlike the field name OleColor.
		/// OleColorName near the end carries the same text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"OLE_COLOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping153 = null;
		/// <summary>
		/// Worked example: BorderStyleType holds "System.Windows.Forms.BorderStyle", and appending
		/// ".None" gives this text. Appending ".FixedSingle" or ".Fixed3D" gives the two atoms
		/// above. The enumeration has exactly these three members, so the three atoms cover all of
		/// them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.BorderStyle.None");
		/// <summary>
		/// Unlike the other control names, the class part has a leading "c": "cSOLTEZO_TitleBar".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21TitleBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_TitleBar.cSOLTEZO_TitleBar");
		/// <summary>
		/// The text begins with an underscore, and only this atom and
		/// VbControlExtenderIntrinsicName have texts that do. The field name drops both
		/// underscores. Its inner "VbControlExtender" has a lower-case b, while VbControlExtender
		/// below holds "VBControlExtender", so a case-sensitive search for that text does not find
		/// it inside this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMaps = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping46 = null;
		/// <summary>
		/// The texts "ACTIVEXTOINTRINSIC" and "VB6ACTIVEXTOINTRINSIC" differ only by the leading
		/// "VB6". The shorter is a suffix of the longer, so a test that looks for the shorter text
		/// anywhere inside a string would also match the longer one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtender = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VBControlExtender");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Inheritance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6ActiveXToIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VB6ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"");
		// Members of the second copy of this class (VbControlMaps.2.cs, kept out of the build).
        /// <summary>
        /// This slot and the 91 after it start as null, and nothing in this class assigns them. Any
        /// reader must allow for null until some other code stores a compound here. The fields are
        /// public, static and not readonly, so any code can replace them at any time, and the
        /// change is seen everywhere that reads them.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound01 = null;
        /// <summary>
        /// The numbering runs from 01 to 92 with two digits and no gaps, but these are separate
        /// fields, not array elements. Code cannot index them by number without reflection, and
        /// adding a slot means declaring a new field.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound02 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound03 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound04 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound05 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound06 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound07 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound08 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound09 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound10 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound11 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound12 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound13 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound14 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound15 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound16 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound17 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound18 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound19 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound20 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound21 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound22 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound23 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound24 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound25 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound26 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound27 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound28 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound29 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound30 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound31 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound32 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound33 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound34 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound35 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound36 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound37 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound38 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound39 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound40 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound41 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound42 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound43 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound44 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound45 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound46 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound47 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound48 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound49 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound50 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound51 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound52 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound53 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound54 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound55 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound56 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound57 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound58 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound59 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound60 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound61 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound62 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound63 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound64 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound65 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound66 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound67 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound68 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound69 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound70 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound71 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound72 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound73 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound74 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound75 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound76 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound77 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound78 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound79 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound80 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound81 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound82 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound83 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound84 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound85 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound86 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound87 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound88 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound89 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound90 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound91 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlMapCompound92 = null;
        /// <summary>
        /// Every atom from here to the end holds the same text as an atom declared earlier in the
        /// class; this one matches F21SearchCheckBoxFieldType. These fields write global:: before
        /// Zenletia, so the name is looked up from the root namespace. The earlier fields write
        /// Zenletia alone, which the compiler first searches for in the enclosing namespaces. Both
        /// forms name the same types today, but only the global:: form stays unchanged if a type or
        /// namespace called Zenletia is added inside Zenletia.VBUpgrade.Maps or one of its parents.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldTypeCheckBoxName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftCheckBox");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldTypeTextBoxName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftTextBox");
        /// <summary>
        /// As with F21SearchFieldTypes, appending ".ftCheckBox" or ".ftTextBox" to this text gives
        /// the two atoms just above it. Its field name ends in EnumName, yet it holds plain text
        /// like every other atom here.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldTypesEnumName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES");
        /// <summary>
        /// From here, nine atoms hold the same texts, in the same order, as the nine eCommentType
        /// member atoms declared earlier, from F21CommentOfferType to F21CommentGetCurrentComments.
        /// Each pair is two separate objects, so a reference comparison between the two members of
        /// a pair is false even though the characters match.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeOfferPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Offer");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeCategoryPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Category");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeSubCategoryPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.SubCategory");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypePresentationPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Presentation");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeProductPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Product");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeVendorItemPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor_Item");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeVendorPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeItemMasterPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Item_Master");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeGetCurrentCommentsPath = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.GetCurrentComments");
        /// <summary>
        /// This holds the eCommentType path, not the one-word text held by CommentTypeName further
        /// down. The two field names differ only by the word Enum, yet one text has three segments
        /// and the other has one.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeEnumName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment.eCommentType");
        /// <summary>
        /// LastRowName comes before LastColName here, the reverse of the earlier LastCol and
        /// LastRow order. Since no initializer depends on another, the swap changes no value.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastRowName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"LastRow");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastColName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"LastCol");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_ToolTip.SOLTEZO_ToolTip");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetGcVarsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SetgcVars");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializedName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Initialized");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayPopupName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DisplayPopup");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YPosName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"YPos");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XPosName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"XPos");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SQL");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Font");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Comment");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PopupCommentTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_PopupComment.SOLTEZO_PopupComment");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarsInName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VarsIn");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearGridName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ClearGrid");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializePropsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"InitializeProps");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveDataName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SaveData");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckIfDirtyName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CheckIfDirty");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadDataItemVendorName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ReadData_ItemVendor");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadDataName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ReadData");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentRecordsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CommentRecords");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentRecordsTotalName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CommentRecordsTotal");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Enabled");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetBoldColumnTitlesName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SetBoldColumnTitles");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkuIdName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SkuID");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VendorIdName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VendorID");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDataSavedName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"IsDataSaved");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDataChangedName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"IsDataChanged");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CommentType");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSaveButtonName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowSaveButton");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSaveExitButtonName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowSaveExitButton");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowExitButtonName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowExitButton");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowToolBarName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowToolBar");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentTypeFormName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_Comment.SOLTEZO_Comment");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Refresh");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"BorderStyle");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"BackColor");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarColorRightName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TitleBarColorRight");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColorName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"OLE_COLOR");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarColorLeftName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TitleBarColorLeft");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Caption");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowMinimizeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowMinimize");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowCloseName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ShowClose");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GradientOnName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"GradientOn");
        /// <summary>
        /// This has the same text as F21TitleBarName, including the extra leading letter on the
        /// second segment. The two are separate literals, so an edit to one spelling is not picked
        /// up by the other.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarControlTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SOLTEZO_TitleBar.cSOLTEZO_TitleBar");
        /// <summary>
        /// The three BorderStyle member atoms here run Fixed3D, FixedSingle, None. The earlier ones
        /// run FixedSingle, Fixed3D, None, and BorderStyleEnumName, their shared prefix, is
        /// declared later still. None of this ordering affects the texts.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3DName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.BorderStyle.Fixed3D");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.BorderStyle.FixedSingle");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.BorderStyle.None");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TYPEMAPS");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"_VbControlExtender_Intrinsic");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"INHERITANCE");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleEnumName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Windows.Forms.BorderStyle");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ACTIVEXTOINTRINSIC");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VBControlExtender");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6ActiveXToIntrinsicName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"VB6ACTIVEXTOINTRINSIC");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlaceholderAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"");
	}
}
