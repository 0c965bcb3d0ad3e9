/*
 * Keeps a fixed set of symbol atoms in public static fields, each obtained once by passing a
 * literal text to Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol, so other code can use the
 * field instead of repeating the text. The class has no instance state and no methods. All its
 * work happens in the static field initializers, which C# runs in declaration order, at the latest
 * when any field is first read. No initializer reads another field, so each line stands on its
 * own. Field names loosely mirror their texts, but the text is what each atom is fetched by.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.SymbolTables
{
	/// <summary>
	/// Instances have no fields, and runtime serializers do not write static fields. A serialized
	/// LanguageSymbols therefore carries none of the atoms below; a reader gets them from the
	/// fields in its own process.
	/// </summary>
	[System.Serializable()]
	public class LanguageSymbols
	{
		/// <summary>
		/// An instance is never needed to reach the atoms, since every field is static and read
		/// through the class name. The empty body does no setup of its own.
		/// </summary>
		public LanguageSymbols()
		{
		}
		/// <summary>
		/// Every initializer runs inside the type initializer. If getSymbol throws for any one
		/// text, the type stays unusable for the rest of the process, and each later read of any
		/// field here throws TypeInitializationException. The literal "&gt;&gt;without-map" is the
		/// only one here that starts with "&gt;&gt;".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithoutMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>without-map");
		/// <summary>
		/// The fields are public and not readonly, so an assignment from any code replaces the atom
		/// that every later reader of that field sees. Nothing in this class resets it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordTwip = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-twip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordPixel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-pixel");
		/// <summary>
		/// "evaltwipstopixels" is one unbroken word, unlike the hyphenated "coord-twip" above.
		/// getSymbol receives exactly this literal, so code that names this symbol by its own text
		/// must match that spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalTwipsToPixels = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("evaltwipstopixels");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
		/// <summary>
		/// Fields whose names start with Is map to texts ending in "?", such as "number?", "posx?",
		/// "style?", "equal?", "string?" and "null?". IsDesignMode further down is the exception:
		/// its text is "*is-design-mode*".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rr");
		/// <summary>
		/// Texts wrapped in asterisks, like "*with-expression-stack*", "*helpers*" and
		/// "*symbol-table*", get field names with the asterisks dropped. Check the literal, not the
		/// field name, when matching one of these by text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithExpressionStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*with-expression-stack*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		/// <summary>
		/// Every text that starts with "&amp;" has a field whose name ends in Pattern, from
		/// "&amp;with-joker" here to "&amp;type" near the end. Keeping that pairing when adding a
		/// field lets the prefix be read off the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithJokerPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-joker");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImgList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imglist");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColPos = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("colpos");
		/// <summary>
		/// "&amp;joker-dot", "&amp;with-joker", "&amp;dot-with" and "&amp;dot" share words but are
		/// four distinct texts, each with its own field. The word order in each field name follows
		/// its text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JokerDotPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&joker-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GraphicsExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("graphicsexp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImageListObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imagelistobj");
		/// <summary>
		/// "stylev", "posyv" and "posxv" differ from "style", "posy" and "posx" below only by a
		/// trailing v, and from "style?", "posy?" and "posx?" by the question mark. That makes nine
		/// separate texts in nine fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StyleV = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stylev");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PosYV = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("posyv");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PosXV = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("posxv");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Hdc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hdc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPosX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("posx?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPosY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("posy?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStyle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("style?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Style = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PosY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("posy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PosX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("posx");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("methodname");
		/// <summary>
		/// Texts that start with ":" have fields ending in Keyword, as in ":+", ":def", ":call",
		/// ":nop" and ":constructor". ":-" and ":=" also have "&amp;-" and "&amp;=" counterparts
		/// under Pattern names, and those are different texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Collection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbStringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-string-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFlattenType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-flatten-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		/// <summary>
		/// "img-list-ref" here and "image-list-ref" below are different texts, as are "imglist",
		/// "imagelistobj" and "imagesobj". The field names ImgListRef and ImageListRef keep the
		/// same split, so pick the one whose literal matches.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImgListRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("img-list-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setobjecttype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		/// <summary>
		/// The literal starts with "logm-", not "log-" like "log-ewi" on the next line. The field
		/// name LogmErrorBehaviorDifferent keeps that spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmErrorBehaviorDifferent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-statement?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PictureValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("picture-value");
		/// <summary>
		/// "key-value" is a single hyphenated text. It is not a pairing of the separate "key" and
		/// "value" symbols declared further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotAStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-a-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewImageName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-image-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceToIntegerOrString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-to-integer-or-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValuePattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImageListRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("image-list-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResolveAdd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resolve-add");
		/// <summary>
		/// "standard-sub-options" has two siblings further down, "standard-fun-options" and
		/// "standard-field-options", and each of the three has its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardSubOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-sub-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnyPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&any");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		/// <summary>
		/// The text "sc+method-call" contains a "+" that the field name ScMethodCall drops.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
		/// <summary>
		/// This is the longest text in the class, and getSymbol receives it verbatim, hyphens
		/// included. Code that refers to it by text must repeat every word in the same order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyIndexMappingForStringAndIntegersToDecrement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-index-mapping-for-string-and-integers-to-decrement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		/// <summary>
		/// AxisY comes before AxisX. Since no initializer reads another field, the order of these
		/// lines affects only the order of the getSymbol calls.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-x");
		/// <summary>
		/// The text is "get-scalemode", with "scalemode" as one word after "get-", even though the
		/// field name capitalizes Mode.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetScaleMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-scalemode");
		/// <summary>
		/// "coor-pixel" lacks the d of "coord-pixel" near the top, so the two are different texts
		/// kept in separate fields, CoorPixel and CoordPixel. Swapping one field for the other
		/// changes the text the code refers to.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoorPixel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coor-pixel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordConv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-conv");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnColorValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-color-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MePattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		/// <summary>
		/// "string?", "string", "string-append", "string-&gt;number" and "&amp;string" are five
		/// distinct texts in neighbouring fields. StringSymbol holds the plain form and
		/// StringPattern holds the "&amp;" form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->number");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom I = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom V = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v");
		/// <summary>
		/// "value" and "index" are separate texts from "key-value", "the-index" and "colindex"
		/// elsewhere in the class, and each has its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		/// <summary>
		/// This field name carries a Symbol suffix that the text "get-type" lacks, and
		/// SymbolTableVariable above holds "*symbol-table*". In both cases getSymbol is given the
		/// literal, not the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		/// <summary>
		/// ":-" here and "&amp;-" held by MinusPattern differ only by their first character, so
		/// they are two separate texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyArithmeticExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression");
		/// <summary>
		/// ":valinarray" is one unbroken word after the colon, like "removeparenthesissimple" on
		/// the next line.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveParenthesisSimple = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removeparenthesissimple");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ind");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("colindex");
		/// <summary>
		/// "res", "-&gt;res" and "result" are three different texts. "-&gt;res" starts with an
		/// arrow, which the field name ToRes spells as To.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getleftobj");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImagesObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imagesobj");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		/// <summary>
		/// "rs-setpmetype" pairs with "rs-setobjecttype" declared higher up. Both join "set" and
		/// the type word without hyphens.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetPmeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setpmetype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		/// <summary>
		/// ":=" and "&amp;=" on the next line differ only by their prefix, and AssignKeyword and
		/// AssignPattern keep them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Z = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		/// <summary>
		/// The other Is fields have texts ending in "?". This one holds "*is-design-mode*", an
		/// asterisk-wrapped text with no question mark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		/// <summary>
		/// ":id" and "&amp;id", like ":dot" and "&amp;dot" just below, are keyword and pattern
		/// pairs that share a word and differ only by prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		/// <summary>
		/// "log-was-not-upgraded" and "log-was-not-upgraded-func" a few lines down are distinct
		/// texts. The Func suffix of the second field matches the "-func" ending of its text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypePattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		/// <summary>
		/// "segment", "segment-first" near the top and "map-segment" below are three separate texts
		/// in three fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		/// <summary>
		/// "rest" and "new-rest" two lines down are separate texts, each in its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// "eval", "eval-depth-first" below and "evaltwipstopixels" near the top share a start but
		/// are distinct texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The text "*deff-identation*" is taken exactly as written, and the field name
		/// DeffIdentation mirrors that spelling. Code that refers to this symbol by text must use
		/// the same letters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
