/*
 * Two classes hold shared constants for the Kablok S-expression runtime. One keeps string atoms
 * built from fixed text, plus a set of compound slots. The other keeps symbol atoms fetched by
 * name from the runtime symbol table. No member runs logic: every member is a public static,
 * non-readonly field, so all code in the program reads and writes a single copy per class. Each
 * field gets its value from its initializer when its class is first initialized, and the compound
 * slots stay null until they are assigned.
 */
using System;
using SEXPR = Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPDPNNPOT_Gjfme_drarovel
{
    /// <summary>
    /// The serializable mark adds nothing to serialized data here, because .NET serialization
    /// writes instance fields and every field below is static.
    /// </summary>
    [Serializable]
	public class xxxxx
	{
		/// <summary>
		/// Each string atom wraps the literal passed to its constructor. The initializers run in
		/// declaration order during type initialization and create one instance per field. Because
		/// the fields are not readonly, assigning to one replaces the instance for every reader.
		/// </summary>
		public static SEXPR.atoms.StringAtom m280 = new SEXPR.atoms.StringAtom("AllowZeroLength");
		public static SEXPR.atoms.StringAtom z1275 = new SEXPR.atoms.StringAtom("VisibleValue");
		public static SEXPR.atoms.StringAtom m270 = new SEXPR.atoms.StringAtom("ValidationText");
		public static SEXPR.atoms.StringAtom z1265 = new SEXPR.atoms.StringAtom("ValidationRule");
		public static SEXPR.atoms.StringAtom m260 = new SEXPR.atoms.StringAtom("ValidateOnSet");
		public static SEXPR.atoms.StringAtom m256 = new SEXPR.atoms.StringAtom("GetDBType");
		public static SEXPR.atoms.StringAtom z1255 = new SEXPR.atoms.StringAtom("DAORecordSetHelper");
		public static SEXPR.atoms.StringAtom m250 = new SEXPR.atoms.StringAtom("DataTypeEnum");
		public static SEXPR.atoms.StringAtom m248 = new SEXPR.atoms.StringAtom("DAO");
		public static SEXPR.atoms.StringAtom m244 = new SEXPR.atoms.StringAtom("GetType");
		public static SEXPR.atoms.StringAtom z1243 = new SEXPR.atoms.StringAtom("DBUtils");
		/// <summary>
		/// Dotted text such as FieldMetadata.DataType is passed to the constructor as one literal,
		/// with the dot included.
		/// </summary>
		public static SEXPR.atoms.StringAtom m240 = new SEXPR.atoms.StringAtom("FieldMetadata.DataType");
		public static SEXPR.atoms.StringAtom m238 = new SEXPR.atoms.StringAtom("DataType");
		public static SEXPR.atoms.StringAtom z1237 = new SEXPR.atoms.StringAtom("Type");
		public static SEXPR.atoms.StringAtom m222 = new SEXPR.atoms.StringAtom("TableName");
		public static SEXPR.atoms.StringAtom m220 = new SEXPR.atoms.StringAtom("Table");
		public static SEXPR.atoms.StringAtom m218 = new SEXPR.atoms.StringAtom("FieldMetadata");
		public static SEXPR.atoms.StringAtom m206 = new SEXPR.atoms.StringAtom("Size");
		public static SEXPR.atoms.StringAtom z1201 = new SEXPR.atoms.StringAtom("Required");
		public static SEXPR.atoms.StringAtom m196 = new SEXPR.atoms.StringAtom("Properties");
		public static SEXPR.atoms.StringAtom z1191 = new SEXPR.atoms.StringAtom("OriginalValue");
		public static SEXPR.atoms.StringAtom m186 = new SEXPR.atoms.StringAtom("FieldMetadata.Ordinal");
		public static SEXPR.atoms.StringAtom m182 = new SEXPR.atoms.StringAtom("OrdinalPosition");
		public static SEXPR.atoms.StringAtom m164 = new SEXPR.atoms.StringAtom("FieldSize");
		public static SEXPR.atoms.StringAtom z1159 = new SEXPR.atoms.StringAtom("FieldMetadata.DefaultValue");
		public static SEXPR.atoms.StringAtom m154 = new SEXPR.atoms.StringAtom("FieldMetadata.ReadOnly");
		public static SEXPR.atoms.StringAtom m144 = new SEXPR.atoms.StringAtom("FieldMetadata.ColumnName");
		/// <summary>
		/// The leading dot in .CollatingOrder is part of the literal passed to the constructor.
		/// That makes it a different string from one without the dot.
		/// </summary>
		public static SEXPR.atoms.StringAtom m138 = new SEXPR.atoms.StringAtom(".CollatingOrder");
		public static SEXPR.atoms.StringAtom z1125 = new SEXPR.atoms.StringAtom("Attributes");
		public static SEXPR.atoms.StringAtom z167 = new SEXPR.atoms.StringAtom("GetChunk");
		public static SEXPR.atoms.StringAtom m62 = new SEXPR.atoms.StringAtom("CreateProperty");
		public static SEXPR.atoms.StringAtom z157 = new SEXPR.atoms.StringAtom("AppendChunk");
		/// <summary>
		/// Uppercase literals such as TYPEMAPS and INHERITANCE keep the case written here, and
		/// nothing in this class changes case.
		/// </summary>
		public static SEXPR.atoms.StringAtom m50 = new SEXPR.atoms.StringAtom("TYPEMAPS");
		public static SEXPR.atoms.StringAtom m48 = new SEXPR.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static SEXPR.atoms.StringAtom m46 = new SEXPR.atoms.StringAtom("INHERITANCE");
		public static SEXPR.atoms.StringAtom m44 = new SEXPR.atoms.StringAtom("FieldHelper");
		public static SEXPR.atoms.StringAtom z141 = new SEXPR.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static SEXPR.atoms.StringAtom m6 = new SEXPR.atoms.StringAtom("");
		/// <summary>
		/// Every compound field has an explicit null initializer. Reading one before an assignment
		/// gives null, and calling a member on it at that point throws NullReferenceException.
		/// </summary>
		public static SEXPR.compounds.Compound z1281 = null;
		public static SEXPR.compounds.Compound m276 = null;
		public static SEXPR.compounds.Compound z1271 = null;
		public static SEXPR.compounds.Compound m266 = null;
		public static SEXPR.compounds.Compound z1261 = null;
		public static SEXPR.compounds.Compound z1251 = null;
		public static SEXPR.compounds.Compound z1249 = null;
		public static SEXPR.compounds.Compound z1241 = null;
		public static SEXPR.compounds.Compound z1239 = null;
		public static SEXPR.compounds.Compound z1223 = null;
		public static SEXPR.compounds.Compound z1221 = null;
		public static SEXPR.compounds.Compound z1219 = null;
		public static SEXPR.compounds.Compound z1207 = null;
		public static SEXPR.compounds.Compound m202 = null;
		public static SEXPR.compounds.Compound z1197 = null;
		public static SEXPR.compounds.Compound m192 = null;
		public static SEXPR.compounds.Compound z1187 = null;
		public static SEXPR.compounds.Compound z1183 = null;
		public static SEXPR.compounds.Compound z1165 = null;
		public static SEXPR.compounds.Compound m160 = null;
		public static SEXPR.compounds.Compound z1155 = null;
		public static SEXPR.compounds.Compound z1139 = null;
		public static SEXPR.compounds.Compound m68 = null;
		public static SEXPR.compounds.Compound z163 = null;
		public static SEXPR.compounds.Compound m58 = null;
		public static SEXPR.compounds.Compound z149 = null;
		/// <summary>
		/// This is the last compound slot. Like the others, it has no value besides null until some
		/// assignment runs.
		/// </summary>
		public static SEXPR.compounds.Compound z145 = null;
	}
    /// <summary>
    /// As with the first class, the serializable mark covers no data, because every member below is
    /// a static symbol atom.
    /// </summary>
    [Serializable]
	public class xxxx
	{
		/// <summary>
		/// Each symbol atom comes from passing its name to SymbolTable.getSymbol during type
		/// initialization, in declaration order. The field keeps whatever object that call returned
		/// at that moment.
		/// </summary>
		public static SEXPR.atoms.SymbolAtom m290 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-field-value");
		public static SEXPR.atoms.SymbolAtom z1287 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field-ref");
		public static SEXPR.atoms.SymbolAtom z1247 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static SEXPR.atoms.SymbolAtom m246 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static SEXPR.atoms.SymbolAtom z1245 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		/// <summary>
		/// Characters such as + inside a name are part of the string handed to getSymbol, so
		/// sc+method-call is looked up as that full text.
		/// </summary>
		public static SEXPR.atoms.SymbolAtom m242 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
		public static SEXPR.atoms.SymbolAtom m236 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
		public static SEXPR.atoms.SymbolAtom m230 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field-instance");
		public static SEXPR.atoms.SymbolAtom z1175 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static SEXPR.atoms.SymbolAtom m174 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
		public static SEXPR.atoms.SymbolAtom z1153 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
		public static SEXPR.atoms.SymbolAtom z1145 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static SEXPR.atoms.SymbolAtom z1143 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		public static SEXPR.atoms.SymbolAtom m124 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		public static SEXPR.atoms.SymbolAtom z1117 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		/// <summary>
		/// This name and the one passed for z183 differ only by the trailing -res, so getSymbol
		/// receives two distinct strings.
		/// </summary>
		public static SEXPR.atoms.SymbolAtom z1107 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-enum-val-for-ado-field-attribute-comparison-res");
		public static SEXPR.atoms.SymbolAtom m104 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static SEXPR.atoms.SymbolAtom z1101 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		public static SEXPR.atoms.SymbolAtom z197 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// The -&gt; prefix is passed through unchanged as part of the name.
		/// </summary>
		public static SEXPR.atoms.SymbolAtom m96 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		/// <summary>
		/// Names are passed exactly as written, including leading punctuation. :dot here and
		/// &amp;dot below are therefore two separate lookups.
		/// </summary>
		public static SEXPR.atoms.SymbolAtom z195 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static SEXPR.atoms.SymbolAtom m90 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		/// <summary>
		/// Names wrapped in asterisks keep the asterisks in the string passed to getSymbol.
		/// </summary>
		public static SEXPR.atoms.SymbolAtom m84 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
		public static SEXPR.atoms.SymbolAtom z183 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-enum-val-for-ado-field-attribute-comparison");
		public static SEXPR.atoms.SymbolAtom m82 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-value-name");
		public static SEXPR.atoms.SymbolAtom z179 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-exp");
		public static SEXPR.atoms.SymbolAtom m78 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static SEXPR.atoms.SymbolAtom z175 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static SEXPR.atoms.SymbolAtom m72 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static SEXPR.atoms.SymbolAtom m56 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static SEXPR.atoms.SymbolAtom z155 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		public static SEXPR.atoms.SymbolAtom z151 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+constructor");
		/// <summary>
		/// &amp;type and &amp;type-dot are distinct names, each looked up on its own.
		/// </summary>
		public static SEXPR.atoms.SymbolAtom z147 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static SEXPR.atoms.SymbolAtom z143 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		public static SEXPR.atoms.SymbolAtom m42 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
		public static SEXPR.atoms.SymbolAtom m40 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static SEXPR.atoms.SymbolAtom z139 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static SEXPR.atoms.SymbolAtom z135 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static SEXPR.atoms.SymbolAtom m34 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static SEXPR.atoms.SymbolAtom z129 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static SEXPR.atoms.SymbolAtom m22 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static SEXPR.atoms.SymbolAtom z121 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static SEXPR.atoms.SymbolAtom z117 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		/// <summary>
		/// rest and new-rest are looked up separately, so each field holds the result of its own
		/// call.
		/// </summary>
		public static SEXPR.atoms.SymbolAtom m16 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static SEXPR.atoms.SymbolAtom m12 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static SEXPR.atoms.SymbolAtom z111 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static SEXPR.atoms.SymbolAtom m10 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static SEXPR.atoms.SymbolAtom z17 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// Initializers run in textual order, so this lookup is the last one made when the class is
		/// initialized. The name is passed exactly as spelled.
		/// </summary>
		public static SEXPR.atoms.SymbolAtom z15 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
