/*
 * Gathers, as public static fields, the symbol atoms that the extensibility rules refer to, each
 * fetched from the runtime's SymbolTable by its printed name while the class's static fields are
 * initialized. No method lives here: other code reads a field instead of calling getSymbol with a
 * literal, so each spelling is kept in one place. Field initializers run in the order written, and
 * all of them finish before any field is first read. An exception thrown inside getSymbol
 * therefore surfaces as a TypeInitializationException on first use of the class, and the class
 * stays unusable for the rest of that application domain.
 */
using System;

namespace Zenletia.VBUpgrade.ExtensibilityRules {
    /// <summary>
    /// Serialization covers only instance state, and this class declares none, so a serialized
    /// instance carries no symbols. The static fields are rebuilt by getSymbol in each process
    /// rather than restored from a stream.
    /// </summary>
    [Serializable()]
	public class SymbolCatalog {

		/// <summary>
		/// None of these fields is readonly, so any code can assign a different atom to one at run
		/// time, and every later reader then sees that atom instead of what getSymbol returned for
		/// the string. This entry and the one below differ only in the complete-name versus name
		/// suffix, and each is fetched by its own string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarControlTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-control-type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarControlTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-control-type-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarGenericBandTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-generic-band-type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarGenericToolTargetTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-generic-tool-target-type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarGenericToolTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-generic-tool-type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarComboListTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-combolist-type-complete-name");
		/// <summary>
		/// Unlike its neighbours, this string is wrapped in asterisks, as are the entries for
		/// layout exclusions, classes without a name property, controls without an add call, and
		/// the indentation entry at the end. Lookups go by exact string, so dropping the asterisks
		/// would ask getSymbol for a different name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommandLineArguments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*command-line-arguments*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarToolLabelTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-tool-label-type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarToolEditTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-tool-edit-type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarToolComboBoxTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-tool-combobox-type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarToolDropDownTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-tool-dropdown-type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarToolButtonTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-tool-button-type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarToolToolTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-tool-tool-type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarBandStatusTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-band-status-type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarBandPopupTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-band-popup-type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarBandMenuTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-band-menu-type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarBandBandTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-band-band-type-complete-name");
		/// <summary>
		/// From here on, several field names differ from their strings, so anyone matching rule
		/// text against this catalog should go by the string, not the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item-number");
		/// <summary>
		/// PropertiesSecond fetches "properties2", while PropertiesFirst below fetches
		/// "properties1" and Properties fetches plain "properties". These are three separate names,
		/// and none of them is derived from another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesSecond = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties2");
		/// <summary>
		/// This string starts with an ampersand. The type-dot, id, vb-object and begin-property
		/// entries share that prefix, which is part of the name passed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		/// <summary>
		/// The hyphenated string get-new-var-name is fetched exactly as written. The field holds
		/// only the symbol for that name, not anything that produces variable names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewPropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-prop-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeNameKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
		/// <summary>
		/// IdMarker fetches "&amp;id", and IdKeyword further down fetches ":id". The two differ
		/// only in their first character, so they are distinct lookups and one cannot stand in for
		/// the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarLibraryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-library-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Properties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeginPropertyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&begin-property");
		/// <summary>
		/// This string and the two below are long asterisk-wrapped names. A single changed or
		/// missing character in them would make getSymbol look up a different name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialTypesToExcludeResumeAndSuspendLayout = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*special-types-to-exclude-resume-and-suspend-layout*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassesWithoutNameProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*classes-without-nameprop*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlOrContainerWithoutAddForInitializeComponent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*control-or-container-without-add-for-initializecomponent*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles-name");
		/// <summary>
		/// Imps fetches "imps" as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Imps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		/// <summary>
		/// Despite its field name, TypeKeyword fetches "type" with no leading colon, unlike the
		/// colon-prefixed strings such as ":vb-sub-decl" just below. It is also separate from
		/// "type-name" and "type1", which have their own fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		/// <summary>
		/// This string begins with a colon. The seq, id, dot, constructor, def and vb-arg entries
		/// follow the same pattern, and the colon is part of each lookup string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
		/// <summary>
		/// This string is one run-together lowercase word with no hyphens, and the click-correction
		/// entries mix run-together words with hyphens. Each must be copied exactly, letter for
		/// letter, wherever the same name is expected.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeRubyEventParamsToWfcEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changerubyeventparamstowfcevents");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventActiveBarToolClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventactivebartoolclick-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eventparamname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-variable");
		/// <summary>
		/// TypeOne fetches "type1" and FieldOne fetches "f1". The field names spell out what the
		/// strings abbreviate, so searches should use the short strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeOne = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldOne = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		/// <summary>
		/// This name extends the click-correction string above with a hyphen and a further
		/// run-together word, so it is a separate lookup and not a variant of that symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventActiveBarToolClickCorrectionParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventactivebartoolclick-correction-parametercorrection");
		/// <summary>
		/// These two fields hold symbols whose names mention a minor and a major version. The atoms
		/// carry only those names, not any version numbers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DevExpressMinorVersion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("devexpress-minor-version");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DevExpressMajorVersion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("devexpress-major-version");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// The callxoperator string has no hyphens, while the segment, map-segment and new-rest
		/// strings nearby are hyphenated or plain words. Each is fetched as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// SymbolX fetches the single-letter name "x".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// The eval, result and eval-depth-first strings are separate names. Eval-depth-first is
		/// not built from eval, and each gets its own getSymbol call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The field is spelled DefIdentationSymbol, while its string is "*deff-identation*" with a
		/// doubled f and asterisks. This string, not the field name, is the name getSymbol is asked
		/// for.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
