/*
 * Collects, as public static fields of one class, the SymbolAtom objects that
 * SymbolTable.getSymbol returns for a fixed list of strings, so that C# code can refer to each
 * symbol through a field instead of repeating its literal text. Each field is filled by its own
 * initializer. C# runs these initializers in the order they are written, at or before the first
 * read of any static field of Symbols. The class has no methods and no other state. Field names
 * are formed from each string's characters by a fixed scheme, traced in the comments below, and a
 * caller must choose the field whose string matches character for character.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq
{
	#pragma warning disable
	
	[System.Serializable()]
	public partial class Symbols
	{
		/// <summary>
		/// Hyphen-separated words become one PascalCase name with the hyphens dropped, so
		/// "java-class-declaration" gives Java + Class + Declaration. Like every field here, it is
		/// public, static and not readonly, so an assignment from anywhere replaces the symbol that
		/// all later reads of this name see.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JavaClassDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("java-class-declaration");
		/// <summary>
		/// A leading "%" becomes the prefix Pct, and the rest of the string follows the hyphen
		/// rule: "%dimension-value" gives Pct + Dimension + Value, and "%array" just below gives
		/// PctArray.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctDimensionValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dimension-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
		/// <summary>
		/// A leading ":" becomes Key and a trailing "-&gt;" becomes Arrow, so
		/// ":constructor-control-array-&gt;" gives Key + ConstructorControlArray + Arrow.
		/// KeyConstructorControlArray further down holds the same text without the "-&gt;". That is
		/// a separate string, so the two fields cannot be swapped for each other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyConstructorControlArrayArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-control-array->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyConstructorDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnitName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unit-name");
		/// <summary>
		/// ":id" gives KeyId, while "%id" gives PctId further down. The strings differ only in
		/// their first character, so choosing a field by its word alone can fetch the wrong symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-type");
		/// <summary>
		/// This field name follows its string's spelling "contructor", while
		/// KeyConstructorControlArrayArrow and KeyConstructorControlArray use "constructor". The
		/// argument passed to getSymbol decides which symbol is fetched, so these three fields hold
		/// symbols for three different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyContructorControlArrayTypeArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":contructor-control-array-type->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bindings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bindings");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BinderName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("binder-name");
		/// <summary>
		/// A "+" inside the string is dropped and the next letter is capitalised, as after a
		/// hyphen: ":form+binder-&gt;" gives Key + Form + Binder + Arrow. Every KeyForm field below
		/// is named by the same rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyFormBinderArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+binder->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fld = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fld");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyBindingArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":binding->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetBindingType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-binding-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyConstructorControlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-control-array");
		/// <summary>
		/// A trailing "?" becomes Q, so "segment-includes?" gives SegmentIncludesQ. EmptySegmentQ,
		/// EqualQ, HadPersistanceQ and HasPersistanceQ follow the same rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		/// <summary>
		/// Holds whatever getSymbol returns for the one-character string "i". The field name is
		/// simply that letter in upper case, and X and S0 are named the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom I = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
		/// <summary>
		/// A "-&gt;" between words becomes To rather than Arrow, so "number-&gt;string" gives
		/// NumberToString. Arrow is used only when the "-&gt;" ends the string, as in ResArrow and
		/// the Key…Arrow fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIterate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-iterate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MaxIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("max-index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Indexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes");
		/// <summary>
		/// A trailing "-&gt;" adds Arrow even when the words already end in Array, so
		/// ":form+control-array-&gt;" gives the doubled ArrayArrow, as
		/// KeyConstructorControlArrayArrow does above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyFormControlArrayArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+control-array->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctCast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
		/// <summary>
		/// "typename" is a single word and gives Typename, while "type-name" gives TypeName. The
		/// two field names differ only in the case of one letter but stand for different strings,
		/// and "*typename*" adds a third, GlobalTypename.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Typename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typename");
		/// <summary>
		/// This field and KeyFormObject, KeyFormObjectArrow and KeyFormObjectActivex come from four
		/// strings that differ only in whether "+activex" and a trailing "-&gt;" are present, so
		/// each combination has its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyFormObjectActivexArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+object+activex->");
		/// <summary>
		/// ":components", "components" and "*components*" are three separate strings, giving
		/// KeyComponents, Components and GlobalComponents. The prefix in the field name is the only
		/// way to tell them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyComponents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":components");
		/// <summary>
		/// ":properties" sits beside "properties" and "*properties*" further down, giving
		/// KeyProperties, Properties and GlobalProperties, and the singular "property" gives
		/// Property.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctCurly = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%curly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		/// <summary>
		/// "%init-value" follows both the "%" rule and the hyphen rule at once, giving Pct + Init +
		/// Value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctInitValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%init-value");
		/// <summary>
		/// A single word with no separator has only its first letter capitalised, so "epair" gives
		/// Epair, and "fld" above gives Fld.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
		/// <summary>
		/// Asterisks around a string are dropped and the name gets the prefix Global, so
		/// "*typename*" gives GlobalTypename and "*type*" gives GlobalType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalTypename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typename*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*type*");
		/// <summary>
		/// "*childs*" gives GlobalChilds, keeping the string's own spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalChilds = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*childs*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalComponents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*components*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Properties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*properties*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyFormObjectArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+object->");
		/// <summary>
		/// The same text without the trailing "-&gt;" gives KeyFormObject instead of
		/// KeyFormObjectArrow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyFormObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyFormObjectActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+object+activex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectComponentNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-component-names");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Values = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Property = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property");
		/// <summary>
		/// The fields named Object, String, Type, Class, Name and Event share names with common
		/// type names. Inside Symbols, an unqualified simple name resolves to the field first,
		/// while the keywords object and string still mean the system types.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Object = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
		/// <summary>
		/// ":form+prop-&gt;" and ":form+prop" give KeyFormPropArrow and KeyFormProp, a pair that
		/// differs only by the trailing "-&gt;".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyFormPropArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+prop->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyPropertyPageArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":property-page->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%implements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctPublic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctComment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Events = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("events");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateEventclasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-eventclasses");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*declarations*");
		/// <summary>
		/// "class" gives Class, and "%class" gives PctClass further down. The two strings differ
		/// only by the leading "%".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Class = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class");
		/// <summary>
		/// "had-persistance?" and "has-persistance?" differ by one letter, and so do
		/// HadPersistanceQ and HasPersistanceQ. Both keep the string's spelling of the middle word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HadPersistanceQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("had-persistance?");
		/// <summary>
		/// ":void" gives KeyVoid, and "%void" gives PctVoid further down. The prefix character is
		/// the only difference between the two strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		/// <summary>
		/// ":-&gt;" has no words between its prefix and the trailing arrow, so the name is just Key
		/// + Arrow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasPersistanceQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-persistance?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyUserControlArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":user-control->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-events");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormComponents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-components");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SplitFlatGenerations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("split-flat-generations");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctExtends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%extends");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctFriend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%friend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctUnit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%unit");
		/// <summary>
		/// With several hyphenated words inside the asterisks, both asterisks are dropped and the
		/// hyphen rule applies: "*field-initializations*" gives Global + Field + Initializations.
		/// The next four fields follow the same pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalFieldInitializations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*field-initializations*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalFieldDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*field-declarations*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalFormDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*form-declarations*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalFormProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*form-properties*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalInitformCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*initform-code*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetNewPackage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-new-package");
		/// <summary>
		/// "form-properties" and "*form-properties*" are separate strings, given as FormProperties
		/// and GlobalFormProperties.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyFormProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form+prop");
		/// <summary>
		/// The single character "@" has no letters to capitalise, so the field is given the name
		/// At.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom At = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("@");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractFormName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-form-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Options = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyFormArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form->");
		/// <summary>
		/// A digit stays in place while the letter before it is capitalised, so "s0" gives S0.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
		/// <summary>
		/// "newcode" has no hyphen, so only its first letter is capitalised, giving Newcode. The
		/// same holds for Morestatements, Otherstatements and Callxoperator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Newcode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newcode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Components = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("components");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteInitform = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-initform");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Event = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event");
		/// <summary>
		/// The field name matches the type name String. Code inside Symbols that writes String
		/// unqualified gets this field, not System.String.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom String = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		/// <summary>
		/// "morestatements" and "otherstatements" are single words distinct from "statements",
		/// giving Morestatements, Otherstatements and Statements.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Morestatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("morestatements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Otherstatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("otherstatements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom After = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("after");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Before = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("before");
		/// <summary>
		/// Only the one hyphen splits "move-addonstotheend", so just two letters are capitalised,
		/// giving Move + Addonstotheend.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MoveAddonstotheend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("move-addonstotheend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// A "/" is treated like a hyphen: it is dropped and the next letter is capitalised, so
		/// "resize/generate" gives ResizeGenerate.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResizeGenerate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resize/generate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Filename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filename");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalCurrentSourceDirectory = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-source-directory*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SaveFormatFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("save-format-file");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SaveClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("save-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctDelegate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%delegate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctMulticast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%multicast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctHandlerClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%handler-class");
		/// <summary>
		/// "jprint" and "lprint" are single words differing in their first letter, giving Jprint
		/// and Lprint.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Jprint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("jprint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-line");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithSeparator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("with-separator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatToWindow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-to-window");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lprint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lprint");
		/// <summary>
		/// The short j-prefixed words and the hyphenated java- forms are different strings:
		/// "jthrows" gives Jthrows, while "java-throws" gives JavaThrows.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Jthrows = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("jthrows");
		/// <summary>
		/// "jmodif" and "java-modifier" differ in both prefix and word length, giving Jmodif and
		/// JavaModifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Jmodif = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("jmodif");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JavaModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("java-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JavaThrows = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("java-throws");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JavaParameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("java-parameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Jparam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("jparam");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JavaType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("java-type");
		/// <summary>
		/// "jtype" gives Jtype, while "java-type" just above gives JavaType. Neither is the same
		/// string as "type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Jtype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("jtype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JavaStringExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("java-string-expression");
		/// <summary>
		/// "jident" gives Jident, which is separate from "ident" and its field Ident.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Jident = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("jident");
		/// <summary>
		/// "%class-destructor" and ":class-destructor-&gt;" differ in prefix and in the trailing
		/// arrow, giving PctClassDestructor and KeyClassDestructorArrow. PctClassConstructor and
		/// KeyClassConstructorArrow further down form the same kind of pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctClassDestructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class-destructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyClassDestructorArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":class-destructor->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
		/// <summary>
		/// ":args", "args" and "%args" give KeyArgs, Args and PctArgs, and the singular "arg" gives
		/// Arg. That is four separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypesList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("types-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		/// <summary>
		/// The field name matches the type name Type. Inside Symbols, an unqualified Type resolves
		/// to this field rather than to System.Type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		/// <summary>
		/// Only a trailing "-&gt;" becomes Arrow, so "res-&gt;" gives ResArrow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
		/// <summary>
		/// "%var" and "%variable" are separate strings, given as PctVar and PctVariable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ident = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ident");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PctClassConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class-constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyClassConstructorArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":class-constructor->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		/// <summary>
		/// "rest" and "new-rest" give Rest and NewRest, which are separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// Holds whatever getSymbol returns for the one-character string "x", named by capitalising
		/// that letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// "eval" gives Eval, and "eval-depth-first" just below gives EvalDepthFirst.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer in written order, so it runs after all the others. If this
		/// or any earlier getSymbol call throws, the runtime wraps the exception in
		/// TypeInitializationException, and every later attempt to use Symbols throws again without
		/// retrying. The name keeps the string's own spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalDeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
