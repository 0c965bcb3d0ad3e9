/*
 * Holds shared s-expression constants as public static fields: symbol atoms fetched by name from
 * the runtime SymbolTable, and string atoms holding Windows Forms names and upper-case lookup
 * keys. Nothing here computes anything. Each class's static initializers build its values once,
 * when that class is first used. After that, every caller reads the same process-wide fields.
 * Because none of the fields is readonly, an assignment anywhere changes the value for all later
 * readers.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps;

namespace Zenletia.VBUpgrade.Maps.SymbolLookup
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	/// <summary>
	/// The class has only static fields, so serializing an instance carries no data, since .NET
	/// serialization writes instance state only.
	/// </summary>
	[System.Serializable]
	public class SymbolDefinitions 
	{
		/// <summary>
		/// Each name is passed to getSymbol exactly as written, including its leading colon,
		/// ampersand, dashes or asterisks. These characters are part of the name, so ":id" and "id"
		/// are two different lookups. Changing one of these strings changes which symbol every user
		/// of the field receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":or");
		/// <summary>
		/// This name starts with an ampersand, unlike the colon-prefixed keyword names above it, so
		/// it is looked up as a separate symbol from ":dot" on the line before.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Instance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
		/// <summary>
		/// The lookup string starts with two dashes. Renaming the field does not change the symbol,
		/// because only this string is passed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("--expr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// The field names one-letter symbols after their string. Only the quoted string decides
		/// which symbol is fetched.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The field name and the lookup string are spelled differently. The lookup uses the string
		/// exactly, asterisks included, so anything matching this symbol must use that same
		/// spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}

	/// <summary>
	/// Like the class above, this holds only static state, so the Serializable attribute moves no
	/// values when an instance is serialized.
	/// </summary>
	[System.Serializable()]
	public class ConstantDefinitions 
	{
		/// <summary>
		/// All thirteen Compound slots start as null and stay null until some code assigns them.
		/// Any reader has to handle a null value rather than assume a pattern is present.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Pattern1 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Pattern2 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Pattern3 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Pattern4 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Pattern5 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Pattern6 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Pattern7 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Pattern8 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Pattern9 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Pattern10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Pattern11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Pattern12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Pattern13 = null;
		/// <summary>
		/// Each string field gets its own StringAtom, created with new during type initialization.
		/// Two fields with equal text would still be separate objects.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LetterE = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("E");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
		/// <summary>
		/// These four atoms, "Keys", "Forms", "Windows" and "System", are the dot-separated parts
		/// of the full name in KeysTypeName, listed in reverse order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeysText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Keys");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Forms");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeysTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Keys");
		/// <summary>
		/// These three full member names all begin with the text in DisplayStyleTypeName. Editing
		/// that prefix in one place leaves the other strings unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayStyleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayStyleImageAndText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayStyleImage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.Image");
		/// <summary>
		/// The upper-case key is stored exactly as written. Any comparison made against this atom
		/// uses this exact casing unless the caller normalizes it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// This atom wraps a zero-length string and, like the others, is one shared instance for
		/// the whole process.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
