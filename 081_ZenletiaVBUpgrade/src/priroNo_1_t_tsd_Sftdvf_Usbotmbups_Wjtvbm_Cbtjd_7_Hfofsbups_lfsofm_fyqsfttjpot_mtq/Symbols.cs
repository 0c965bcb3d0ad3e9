/*
 * Gathers the parser's symbol atoms into public static fields of one class, each named after the
 * literal string it is looked up by. Every field is set by passing a fixed name string to
 * SymbolTable.getSymbol during type initialization. C# runs these initializers in the order the
 * fields are written, before any static field of the class is first read. The strings have a few
 * visible shapes: a leading percent sign; a leading colon, with or without a trailing arrow; plain
 * words; words ending in a question mark; and words wrapped in asterisks.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;




namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq {
	/// <summary>
	/// Serialization carries no state for this class, because every member is static and
	/// serializers of the runtime write instance data only. An instance therefore serializes with
	/// no fields at all.
	/// </summary>
	[System.Serializable]
	public class Symbols {
		/// <summary>
		/// Each field holds the result of a single getSymbol call made with its literal during type
		/// initialization, so other code can read the field instead of repeating the lookup and the
		/// string. Only the literal reaches the table: renaming a field leaves the lookup
		/// unchanged, while editing the string changes the argument.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeObjectInitializerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%attribute-object-initializer");
		/// <summary>
		/// Many entries come in pairs like this one and the line above: a name with a leading
		/// percent sign, then the same stem with a leading colon and a trailing arrow. The field
		/// names mark the second form with Target, but some pairs change the stem, as %like does
		/// with :vb+like-&gt;.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeObjectInitializerTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-object-initializer->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NamedParameterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%named-parameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NamedParameterTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":named-parameter->");
		/// <summary>
		/// Here the colon-and-arrow form is written before its percent partner. The order of the
		/// fields only sets the order in which getSymbol is called while the type initializes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nothing");
		/// <summary>
		/// Neither :empty-&gt; nor :vb-optional-param-&gt; on the next line has a percent-prefixed
		/// partner among these fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":empty->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionalParamTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-optional-param->");
		/// <summary>
		/// Four date-related names must be kept apart, because their field names differ less than
		/// their strings: date here, :date-value-&gt; next, %date-value in DateValueSymbol and
		/// :date in DateTargetSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateValueTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date-value->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LikeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%like");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLikeTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+like->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%to");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbToTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+to->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%is");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is->");
		/// <summary>
		/// The names obj, :obj, object and :object are four distinct lookups, held by ObjSymbol,
		/// ObjTargetSymbol, ObjectSymbol and ObjectTargetSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj");
		/// <summary>
		/// The colon form here has no trailing arrow and no percent partner, unlike most names that
		/// start with :vb.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCstrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+cstr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddressOfSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%address-of");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddressOfTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+address-of->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConcatSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%concat");
		/// <summary>
		/// The ampersand has no escape meaning inside a C# string literal, so the name passed is
		/// exactly :vb+&amp;-&gt; as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbConcatTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+&->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// This name has no %case-is partner; the nearest percent name is %is, which pairs with
		/// :vb+is-&gt; instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseIsTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":case-is->");
		/// <summary>
		/// The literal is two percent characters: the usual percent prefix followed by a single
		/// percent as the stem. Its partner on the next line uses the stem mod, so the two strings
		/// share no text after the prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuloSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%%");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":mod->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
		/// <summary>
		/// The caret has no special meaning in a C# string, so this name and :^-&gt; on the next
		/// line are passed as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PowerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%^");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PowerTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":^->");
		/// <summary>
		/// The one-letter names b and a, like s, x and y further down, are plain words with no
		/// prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ASymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		/// <summary>
		/// In a regular C# string literal each pair of backslashes yields one backslash. The
		/// literal therefore produces a percent sign, two backslashes and a hyphen, four characters
		/// in all, and the next line produces a colon, two backslashes, a hyphen and a greater-than
		/// sign.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntDivideSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%\\\\-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntDivideTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":\\\\->");
		/// <summary>
		/// Six :varcomp names, for ==, &lt;&gt;, &gt;=, &gt;, &lt;= and &lt;, are declared together
		/// here. Their percent forms come later, each followed by a matching :strcomp form, so each
		/// percent comparison name has two colon forms among these fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompEqualTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp==->");
		/// <summary>
		/// %not sits among the varcomp names only by position. No colon form with the stem not
		/// exists among these fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%not");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompNotEqualTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp<>->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompGreaterEqualTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp>=->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompGreaterTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp>->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompLessEqualTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp<=->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompLessTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp<->");
		/// <summary>
		/// %== is a different name from equal? in EqualPredicateSymbol, though the field names look
		/// alike.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%==");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompEqualTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp==->");
		/// <summary>
		/// The percent form spells not-equal as !=, while both of its colon forms,
		/// :strcomp&lt;&gt;-&gt; and :varcomp&lt;&gt;-&gt;, spell it &lt;&gt;.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%!=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompNotEqualTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp<>->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterEqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%>=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompGreaterEqualTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp>=->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompGreaterTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp>->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessEqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%<=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompLessEqualTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp<=->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%<");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompLessTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp<->");
		/// <summary>
		/// Neither this name nor :vb-implicit-call-&gt; on the next line has a percent partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScalarAssignmentTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-scalar-assignment->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplicitCallTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-implicit-call->");
		/// <summary>
		/// params here and %param in ParamSymbol are separate names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%curly");
		/// <summary>
		/// %user-type is a different name from the unprefixed user-type held by UserTypeNameSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		/// <summary>
		/// :vb-implicit-funcall-&gt; is distinct from both :vb-implicit-call-&gt; and the arrowless
		/// :funcall.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplicitFuncallTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-implicit-funcall->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		/// <summary>
		/// The set and get forms of the implicit field name are separate lookups, with the value
		/// and object plain names declared beside them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetImplicitFieldTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-set-implicit-field->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubexpNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("subexp-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetImplicitFieldTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-get-implicit-field->");
		/// <summary>
		/// :coerce-&gt; has no percent partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoerceTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":coerce->");
		/// <summary>
		/// The cast names form two pairs, %cast-as with :cast-as-&gt; here and %cast with
		/// :cast-&gt; further down, plus :cast-explicit-&gt;, which has no percent form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastAsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast-as");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastAsTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast-as->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastExplicitTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast-explicit->");
		/// <summary>
		/// type2 is declared before type1; as elsewhere, this only sets the order of the lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
		/// <summary>
		/// exp, expr and expression are three different names, held by ExpSymbol, ExprSymbol and
		/// ExpressionSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		/// <summary>
		/// This begins colon names with no trailing arrow, such as :any, :object, :variant and
		/// :obj. They differ from the colon-and-arrow forms only by the missing arrow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnyTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":any");
		/// <summary>
		/// The name is wrapped in asterisks. The other two names written this way are
		/// *inc-var-size* and *deff-identation*.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":variant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":obj");
		/// <summary>
		/// The leading ampersand makes this a different name from :string in StringTargetSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixStringTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":fix-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SizeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
		/// <summary>
		/// Four names end in a question mark: integer? here, then equal?, empty-segment? and
		/// string?.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%date-value");
		/// <summary>
		/// :double-value and :double two lines down are separate names, and only the first is
		/// paired with %date-value by position.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleValueTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double-value");
		/// <summary>
		/// A run of arrowless colon names follows, one per field: :smallint, :double, :single,
		/// :decimal, :currency and :long. Further down come :integer, :short, :boolean, :byte,
		/// :date, :char, :string, :ulong and :uinteger.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SmallintTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":smallint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":decimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrencyTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":currency");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
		/// <summary>
		/// :funcall and :id are interleaved with the type names but do not name types themselves.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		/// <summary>
		/// :id here, :id-&gt; in IdArrowTargetSymbol, %id in IdSymbol and id-name in IdNameSymbol
		/// are four distinct lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncVarSizeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inc-var-size*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShortTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":short");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByteTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UlongTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":ulong");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UintegerTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":uinteger");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		/// <summary>
		/// cut-unsecure-namespace and cut-namespace, held by CutNamespaceSymbol, are two separate
		/// names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CutUnsecureNamespaceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cut-unsecure-namespace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");
		/// <summary>
		/// :constructor and :constructor-control-array in ConstructorControlArrayTargetSymbol are
		/// separate names, not a prefix match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("user-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorControlArrayTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-control-array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		/// <summary>
		/// from-type, expr and to-type sit between the two cast pairs as plain names with no
		/// prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FromTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnythingElseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything-else");
		/// <summary>
		/// The call names are %call-explicit, %call, call-expression and :vb-call-explicit-&gt;.
		/// Only the explicit form has a colon-and-arrow partner here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallExplicitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call-explicit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("content");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallExplicitTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-call-explicit->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
		/// <summary>
		/// %valinarray pairs with :valinarray-&gt; on the next line using the same stem, with no vb
		/// marker in the colon form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%valinarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		/// <summary>
		/// :dot-&gt; is declared well before its percent partner %dot in DotSymbol; placement has
		/// no bearing on the pairing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CutNamespaceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cut-namespace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdArrowTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
		/// <summary>
		/// The generic id pair keeps the same stem in both forms: %generic-id and :generic-id-&gt;.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenericIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%generic-id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenericIdTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":generic-id->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		/// <summary>
		/// res-&gt; ends with an arrow but has no leading colon, so it does not follow the
		/// colon-and-arrow shape.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		/// <summary>
		/// :global-&gt; and :main-&gt; have no percent partners.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":global->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MainTargetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":main->");
		/// <summary>
		/// segment, map-segment and empty-segment? are three distinct names sharing the word
		/// segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// callxoperator is a single word with no separators.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		/// <summary>
		/// rest and new-rest are separate names, as are eval and eval-depth-first below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The last asterisk-wrapped name is passed exactly as spelled in the literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
