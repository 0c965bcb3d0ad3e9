/*
 * Gathers, as public static fields of one partial class, the SymbolAtom values that the rest of
 * the program reads by field name rather than by text. Each field gets its value from one call to
 * SymbolTable.getSymbol with a fixed string. The runtime runs these initializers in the order they
 * appear here, before any static field of the class is first read. No initializer reads another
 * field, and this declaration has no methods, so the only shared state is these references. They
 * stay as set unless code elsewhere assigns to a field.
 */
namespace Zenletia.VBUpgrade.Closures27 {
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	[Serializable()]
	public partial class Symbols {
		
		/// <summary>
		/// Field names follow the symbol text: each hyphen-separated word is capitalised and the
		/// words are joined, so "vb-statement" becomes VbStatement. The fields cannot be const,
		/// because their values come from a method call at run time. They are not readonly either,
		/// so an assignment anywhere replaces the atom every later reader gets. Static fields are
		/// not part of an instance's serialized state, so the Serializable attribute on the class
		/// does not carry these atoms with a serialized Symbols object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-statement");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-property");
		
		/// <summary>
		/// FontType holds the text "font-type", and Fonttype further down holds "fonttype". C#
		/// names are case-sensitive, so both fields coexist, but a reference with the wrong casing
		/// still compiles and reads the other atom without any error.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-type");
		
		/// <summary>
		/// A leading ampersand in the text is spelled Amp in the field name, so "&amp;vb-object"
		/// becomes AmpVbObject. AmpBeginProperty, AmpNop, AmpCall and the other Amp fields below
		/// follow the same rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVbObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object");
		
		/// <summary>
		/// A trailing question mark becomes the suffix Predicate, and the digit stays where it
		/// stands: "default2?" maps to Default2Predicate. Default1Predicate and DefaultPredicate
		/// fetch the separate texts "default1?" and "default?", so the three fields are not
		/// interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Default2Predicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default2?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Default1Predicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default1?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImagelistType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imagelist-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpBeginProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&begin-property");
		
		/// <summary>
		/// AmpNop holds "&amp;nop", and KwNop further down holds ":nop". The two texts differ in
		/// their first character, so each field comes from its own lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&nop");
		
		/// <summary>
		/// A leading percent sign is spelled Percent, so "%do-not-extract-as-method" maps to
		/// PercentDoNotExtractAsMethod. It is the only text in the class that begins with that
		/// character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDoNotExtractAsMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%do-not-extract-as-method");
		
		/// <summary>
		/// A leading colon is written Kw, so ":pretranslated-exp" becomes KwPretranslatedExp.
		/// AmpPretranslatedExp holds "&amp;pretranslated-exp" and AmpPretranslated holds
		/// "&amp;pretranslated". The three texts all differ, so each is fetched by its own call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwPretranslatedExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":pretranslated-exp");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-code");
		
		/// <summary>
		/// The text "getmapallsources" has no hyphens, so the capitals in GetMapAllSources come
		/// from the field name alone. The call still passes the all-lowercase text exactly as
		/// written, as Puthash and Callxoperator do for theirs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMapAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getmapallsources");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping");
		
		/// <summary>
		/// An arrow "-&gt;" between words is spelled To: "string-&gt;number" gives StringToNumber,
		/// and NumberToString holds "number-&gt;string". DesignPropertyValueToExp and
		/// DesignPropertyNameToRef follow the same rule. At the start of a text the arrow is
		/// spelled Arrow instead, as in ArrowChange for "-&gt;change" and ArrowRes for "-&gt;res".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->number");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Start = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-object");
		
		/// <summary>
		/// PropType, PropValue, PropKey and PropName each fetch a "prop-" text. Key and Value
		/// further down fetch the bare words "key" and "value", which are different lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Min = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("min");
		
		/// <summary>
		/// Operator texts get word names: "&lt;" is LessThan, "&gt;" is GreaterThan, "+" is Plus
		/// and "-" is Minus. Each call passes the single operator character, so the name cannot be
		/// rebuilt from the text by the hyphen rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");
		
		/// <summary>
		/// Text wrapped in asterisks takes the suffix Global, so "*format-expression*" maps to
		/// FormatExpressionGlobal. The asterisks are part of the text passed to getSymbol, so this
		/// lookup is for a different text than "format-expression".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpressionGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmImgLstMaxSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-img-lst-max-size");
		
		/// <summary>
		/// N, V, H, W, S, S1, X, P1 and P2 each fetch the short lowercase text their name spells.
		/// For example, N passes "n" and P2 passes "p2". They are ordinary lookups like every other
		/// field here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom N = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyChange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-change");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom V = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom H = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom W = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVbPropList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop-list");
		
		/// <summary>
		/// Texts that start with "logm-" keep that prefix as Logm, as in LogmImgLstMaxSize,
		/// LogmItemdataNotSupportedDesignmode and LogmCtrlarrayWrongLength. LogEwi fetches the
		/// separate text "log-ewi".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmWasNotupgrated = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-was-notupgrated");
		
		/// <summary>
		/// The rs- fields capitalise inside hyphen-free words: "rs-setpme" gives RsSetPme, and
		/// "rs-setpmetype" gives RsSetPmeType. So the name is not a mechanical transform of the
		/// text. When adding a field, copy the text exactly into the call and choose the name
		/// separately.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetPme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setpme");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetPmeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setpmetype");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleNameGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setobjectname");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lprint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lprint");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setobjecttype");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmItemdataNotSupportedDesignmode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-itemdata-not-supported-designmode");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Values = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-flag");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Self = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("self");
		
		/// <summary>
		/// AmpUnsupported holds "&amp;unsupported", and AmpUnsupportedFont further down holds
		/// "&amp;unsupported-font". One text begins with the other, but they are separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUnsupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unsupported");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		
		/// <summary>
		/// KwCurly, KwInteger, KwDimensions, KwArray, KwThis and KwCall fetch colon-prefixed texts.
		/// KwCall's ":call" and AmpCall's "&amp;call" differ only in their first character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwCurly = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwThis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		
		/// <summary>
		/// A plus sign inside a word is spelled Plus, so "sc+class-ref-str" gives
		/// ScPlusClassRefStr. This matches the standalone Plus field for "+".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScPlusClassRefStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderManagerGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*extender-manager*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivateExtender = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activate-extender");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
		
		/// <summary>
		/// MenuArraysCounterGlobal fetches "*menu-arrays-counter*". Like HelpersGlobal and
		/// ExtenderManagerGlobal above, it gets its suffix from the surrounding asterisks.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MenuArraysCounterGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*menu-arrays-counter*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom List = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Itemdata = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("itemdata");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Properties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUnsupportedFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unsupported-font");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-object");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowChange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->change");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslatingPropsFromFormGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*translating-props-from-form*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Minus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCtrlArrayMaxLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-ctrl-array-max-length");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmCtrlarrayWrongLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-ctrlarray-wrong-length");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		
		/// <summary>
		/// ControlArrayIndexesRuntGlobal fetches "*controlarrayindexesrunt*", and
		/// ControlArrayIndexesGlobal fetches "*controlarrayindexes*". The names differ only by
		/// Runt, so check which one a caller needs before swapping them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlArrayIndexesRuntGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*controlarrayindexesrunt*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlArrayIndexesGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*controlarrayindexes*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Puthash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Form = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Indexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		
		/// <summary>
		/// Several stems appear with both prefixes: KwId and AmpId, KwDot and AmpDot, and KwNew and
		/// AmpNew. Each pair fetches two texts that differ in their first character, colon or
		/// ampersand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		
		/// <summary>
		/// The text ":=" has no letters, so its name is Kw for the colon plus a word for the rest.
		/// AmpEquals does the same for "&amp;=".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPretranslated = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-ref");
		
		/// <summary>
		/// Fulltypename holds "fulltypename", and FullTypeName further down holds "full-type-name".
		/// The two names differ only in case, so a mistyped reference still compiles and silently
		/// reads the other atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fulltypename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fulltypename");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fonttype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fonttype");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSetFont = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set-font");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		
		/// <summary>
		/// AmpTypeDot fetches "&amp;type-dot" and AmpType fetches "&amp;type". Both differ from
		/// Type, which fetches the unprefixed "type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-properties");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&new");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwCast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPretranslatedExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated-exp");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DesignPropertyValueToExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("design-property-value->exp");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DesignPropertyNameToRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("design-property-name->ref");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAUsercontrolPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-usercontrol?");
		
		/// <summary>
		/// Inside this class, in any part of the partial declaration, the simple name Object binds
		/// to this field before the System.Object type brought in by the using directive. Code here
		/// that means the type must write object or System.Object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Object = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpinfoGetUcPropertiesMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppinfo-get-uc-properties-map");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FullTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("full-type-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Change = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-value");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-key");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsToActivexPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex?");
		
		/// <summary>
		/// IsMultipleHashtablePredicate fetches "is-multiple-hashtable?" and MultipleHash fetches
		/// "multiple-hash". These texts differ in more than the prefix and suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMultipleHashtablePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-multiple-hashtable?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Get = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		
		/// <summary>
		/// Within this class, the simple name Type binds to this field rather than System.Type. A
		/// variable of that type declared here must be written System.Type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		
		/// <summary>
		/// SymbolTableGlobal is an atom whose text is "*symbol-table*". It is not the SymbolTable
		/// class whose getSymbol method every initializer calls. Those calls use the fully
		/// qualified class name, so this field does not get in their way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		
		/// <summary>
		/// The text "get-type" would map to GetType. But member lookup inside this class would then
		/// find a field named GetType before the GetType method every object inherits. The Function
		/// suffix keeps the two apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultipleHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("multiple-hash");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPropNameInActivexPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-prop-name-in-activex?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSetDefault = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set-default");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwNop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		
		/// <summary>
		/// Both suffix rules combine here: the surrounding asterisks give Global and the question
		/// mark gives Predicate. So "*ruby-default-property?*" becomes
		/// RubyDefaultPropertyPredicateGlobal, with Predicate placed before Global.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyDefaultPropertyPredicateGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ruby-default-property?*");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		
		/// <summary>
		/// Within this class, the simple name String binds to this field rather than System.String.
		/// An expression such as String.Empty written here would not reach the string type, so use
		/// the string keyword instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom String = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Property = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVbProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
		
		/// <summary>
		/// Segment fetches "segment". EmptySegmentPredicate, SegmentFlatten, SegmentLength,
		/// SegmentFirst and MapSegment each fetch a longer text built around that word, and each is
		/// a separate lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		
		/// <summary>
		/// Eval fetches "eval" and EvalDepthFirst fetches "eval-depth-first". Result, between them,
		/// fetches "result".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		
		/// <summary>
		/// This is the last initializer in this declaration, so its lookup runs after all the ones
		/// above. A field added below it would run later still. No field here reads another, so the
		/// order does not change any value the class stores.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
