/*
 * Each field of the class holds the SymbolAtom that
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol returns for a fixed name string, so that
 * other code can read the atom from a static field instead of passing the string to getSymbol
 * itself. The class has no methods and no instance state. Its static field initializers run in the
 * order they are written, once, when the type is first initialized. Each lookup happens then, not
 * when a field is first read.
 */
namespace Zenletia.VBUpgrade.Maps.CrystalReportConstants
{
	using System;


	/// <summary>
	/// The attribute marks the type as serializable for the runtime serializer, but that serializer
	/// stores only instance fields. Every field here is static, so a serialized instance carries
	/// none of these atoms.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		/// <summary>
		/// This is the first static initializer, so its getSymbol call runs first, and the call on
		/// the last field runs last. If any getSymbol call throws, the type initializer fails, and
		/// every later access to any field of the class throws TypeInitializationException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1471 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m444 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m388 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m384 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
		/// <summary>
		/// The names passed to getSymbol mix several shapes: some have a leading ampersand, some a
		/// leading colon, some are bare words, and some are wrapped in asterisks. Each string is
		/// passed exactly as written, so the prefix is part of the key.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1371 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		/// <summary>
		/// None of the fields is readonly. An assignment anywhere else in the program would replace
		/// the atom for every reader of that field, and nothing here would look it up again.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m370 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m334 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		/// <summary>
		/// This name is wrapped in asterisks, as is the name on the last field. Both are still
		/// ordinary getSymbol lookups, made the same way as every other field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1333 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m332 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1329 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-param-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m322 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pfilename");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1251 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		/// <summary>
		/// The two-character operator names here and on the &amp;= field are passed like any
		/// identifier. Nothing in this class treats operator-like strings differently.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m222 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1219 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m218 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1217 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m214 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1213 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("margins-name");
		/// <summary>
		/// The field names follow no pattern of the symbol text or of line order. For example,
		/// z1211 holds the atom for "&amp;=" and m208 holds the atom for "z", so each field's
		/// meaning can be learned only from its initializer string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1211 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m208 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m192 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1191 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		/// <summary>
		/// ":id" here and "&amp;id" on the z167 field differ only in their first character, and so
		/// are two separate lookups. The same holds for ":dot" and "&amp;dot".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1187 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m186 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1185 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m184 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1183 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		/// <summary>
		/// The five names from here down to "stoppagen?" end in a question mark. Each is a
		/// different string from its bare counterpart declared just below, so each one gets its own
		/// getSymbol call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m180 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m178 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1175 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("promptuser?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m174 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("numberofcopy?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1173 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collated?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m172 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("startpagen?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1171 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stoppagen?");
		/// <summary>
		/// Each bare name from here to "promptuser" pairs with one of the question-mark names
		/// above: "stoppagen" with "stoppagen?", and so on. The two groups are declared in reverse
		/// order of each other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stoppagen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m160 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("startpagen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1155 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m150 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("numberofcopy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1145 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("promptuser");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1143 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m140 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m136 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z185 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z167 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m66 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m64 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		/// <summary>
		/// Several fields hold one-letter symbols: "e" here, and also "f", "x", "y" and "z". Each
		/// still goes through getSymbol, like the longer names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z163 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m54 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z143 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-project-reference");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m40 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z139 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m34 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m22 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m16 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// Moving a declaration only changes when its getSymbol call runs during type
		/// initialization. It does not change the string passed or the atom the field receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z111 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m10 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		/// <summary>
		/// Hyphenated names such as this one are passed to getSymbol whole. The hyphens are not
		/// split or changed by this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer, so its getSymbol call runs after every other field here
		/// has been set.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
