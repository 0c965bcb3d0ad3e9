/*
 * Looks up a fixed set of symbol atoms once and keeps each in its own public static field. Every
 * field is filled by passing one string to SymbolTable.getSymbol and casting the result to
 * SymbolAtom. Code elsewhere can then read the atom from a field instead of repeating the lookup.
 * The class keeps no instance state. The runtime runs the field initializers in the order they are
 * written, during type initialization, and all of them complete before any field can be read from
 * outside. No result is checked, so a lookup that yields null leaves that field null.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_mtq
{
	/// <summary>
	/// The [Serializable] attribute applies only to instance state, and static fields are never
	/// part of what gets serialized. A serialized SymbolAtoms therefore carries none of the atoms
	/// below, and deserializing one brings none of them back.
	/// </summary>
	[Serializable]
	public class SymbolAtoms : Object
	{
	    /// <summary>
	    /// The empty constructor builds an instance with nothing in it, and no member needs an
	    /// instance. The class declares no static constructor, so C# only promises that the field
	    /// initializers run before the first static field is read. Creating an instance is
	    /// therefore not a reliable way to make the lookups happen at a chosen moment.
	    /// </summary>
	    public SymbolAtoms()
	    {
	        
	    }

	    /// <summary>
	    /// Every field below uses the same pattern. The string literal is the exact lookup key. The
	    /// explicit cast means that if getSymbol returns an object that is not a SymbolAtom, an
	    /// InvalidCastException is thrown inside type initialization and reported as a
	    /// TypeInitializationException. After that, every static field of this class stays unusable
	    /// for the rest of the application domain. A null result passes the cast and is simply
	    /// stored.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param1Symbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param1"));
	    /// <summary>
	    /// "param1" and "param2" differ only in their last digit, yet they are separate keys.
	    /// "param", ":param" and "params", declared further down, are three more separate keys, so
	    /// these five fields are five independent lookups.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param2Symbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param2"));
	    /// <summary>
	    /// The field name plays no part in the lookup: this field passes "minus", while the next
	    /// one passes "&amp;-". Renaming a field only affects the code that refers to it. Changing
	    /// a string literal changes which atom every reader of that field receives.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("minus"));
	    /// <summary>
	    /// The key here is just the two characters "&amp;" and "-". A field name starting with
	    /// "Ampersand" always goes with a key starting with "&amp;", and that "&amp;" is part of
	    /// the text passed to getSymbol.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandMinusSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&-"));
	    /// <summary>
	    /// Several keys in this class are a single letter: "s", "t", "f", "x", "y" and "z". Each is
	    /// its own lookup, and "s" is unrelated to "s1", which is declared further down.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s"));
	    /// <summary>
	    /// Almost every key that begins with ":" has a field whose name ends in KeywordSymbol. This
	    /// field is the exception, so searching for "Keyword" does not find every colon key.
	    /// ":call" and ":funcall", declared further down, are separate keys.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallNoParenSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call-noparen"));
	    /// <summary>
	    /// "&amp;to-gs" and "&amp;point-gs" (further down) share the "-gs" ending but are passed as
	    /// whole, unrelated strings. getSymbol receives the full text each time.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandToGsSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to-gs"));
	    /// <summary>
	    /// The coordinate keys are not declared in sorted order. "y2" and "x2" come first, "y1"
	    /// follows two fields later, and "x1" appears much further down next to IdNameSymbol.
	    /// Declaration order only sets the order in which the lookups run.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y2Symbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y2"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X2Symbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x2"));
	    /// <summary>
	    /// "&amp;point" is a different key from "&amp;point-gs", "point1" and "point2". The "&amp;"
	    /// prefix and the suffixes are all part of the string compared by the lookup.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandPointSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&point"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y1Symbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y1"));
	    /// <summary>
	    /// "&amp;long" is one of several ampersand keys, alongside "&amp;boolean", "&amp;single",
	    /// "&amp;integer" and "&amp;string" further down. Each is fetched separately, and nothing
	    /// here connects them.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandLongSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long"));
	    /// <summary>
	    /// Four keys here contain the word value: "all-elements-default-value",
	    /// "&amp;default-value", "value" and "literal-value". They are distinct strings, so each
	    /// field holds its own result.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AllElementsDefaultValueSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("all-elements-default-value"));
	    /// <summary>
	    /// Several log keys look alike: "logm-error-behavior-different",
	    /// "log-different-behavior-ewi", "log-ewi", "logm-notsupported-nontruetype",
	    /// "log-was-not-upgraded" and "log-was-not-upgraded-func". The "logm" and "log" spellings
	    /// are not interchangeable, because the lookup uses the literal text.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmErrorBehaviorDifferentSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("color"));
	    /// <summary>
	    /// "others" here and "other" further down differ by one trailing letter. They are two keys
	    /// and two fields.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OthersSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("others"));
	    /// <summary>
	    /// None of these fields is readonly. Any code can assign a different atom to one, and every
	    /// later reader sees the new value. The class does not synchronize such writes.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RadioSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("radio"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandPointGsSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&point-gs"));
	    /// <summary>
	    /// "point2" is declared before "point1". That only reverses the order of their two lookups
	    /// during type initialization and has no other effect here.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Point2Symbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("point2"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Point1Symbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("point1"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id"));
	    /// <summary>
	    /// The four "new-" keys are declared as height, width, top, left. The plain keys "height",
	    /// "width", "top" and "left" appear further down in that same order, and each of the eight
	    /// is a separate lookup.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewHeightSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-height"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewWidthSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-width"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewTopSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-top"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewLeftSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-left"));
	    /// <summary>
	    /// The asterisks are part of the key passed to getSymbol but do not appear in the field
	    /// name. The same holds for "*ruby-default-property?*", "*current-project-uses-help*",
	    /// "*selective-rules-manager*", "*drag-mode-automatic-objects*", "*helpers*",
	    /// "*is-design-mode*", "*symbol-table*", "*maps-table*" and "*deff-identation*". A text
	    /// search for the field name will not find the starred spelling.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharpSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*"));
	    /// <summary>
	    /// ":bit-or" and ":or" are two keys that differ only by the "bit-" part, so each field gets
	    /// its own lookup result.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitOrKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-or"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":or"));
	    /// <summary>
	    /// Five keys share the "bound" stem: "bounds", "get-specified-bounds", "bound-ref",
	    /// "specified-bound-name" and "specified-bounds". They are declared apart from one another,
	    /// and none depends on another's field.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BoundsSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bounds"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSpecifiedBoundsSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-specified-bounds"));
	    /// <summary>
	    /// The key is a single lower-case run, "fixformovemapping". The capitals in the field name
	    /// are not part of the text that is looked up.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixForMoveMappingSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixformovemapping"));
	    /// <summary>
	    /// "axis", "axis-x" and "axis-y" are three independent keys. The "-x" and "-y" forms are
	    /// declared further down, among unrelated fields.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BoundRefSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bound-ref"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecifiedBoundNameSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("specified-bound-name"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewCoordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-coord"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecifiedBoundsSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("specified-bounds"));
	    /// <summary>
	    /// The plain size and position keys follow the same height, width, top, left order as the
	    /// "new-" group declared above.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeightSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("height"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WidthSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("width"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TopSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("top"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefillParamsWithDefaultsSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("refill-params-with-defaults"));
	    /// <summary>
	    /// A key that ends in "?" goes with a field name containing "Predicate". The keys are
	    /// "stat?", "type-inherits?", "string?", "equal?", "is-enum-element?", "action?",
	    /// "is-not-supported-type?", and the starred "*ruby-default-property?*". The question mark
	    /// stays in the lookup text.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatPredicateSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat?"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cur"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other"));
	    /// <summary>
	    /// ":param" is the colon form of "param", which is declared above. The colon makes it a
	    /// different string, so the two fields are filled by separate lookups.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value"));
	    /// <summary>
	    /// ":nothing", ":null" and ":nop" are three distinct colon keys with three separate fields.
	    /// Code comparing against one of them will not match the others.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapControlPictureSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-control-picture"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StmtSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeInheritsPredicateSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-inherits?"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwiSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form"));
	    /// <summary>
	    /// "ctrl-array" is paired with "idx". "index", declared further down, is a different key.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlArraySymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl-array"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdxSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idx"));
	    /// <summary>
	    /// The "+" in "sc+fun-call" and in "sc+method-call" (further down) is a plain character of
	    /// the key. The field names leave it out.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFunCallSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyDefaultPropertyPredicateSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ruby-default-property?*"));
	    /// <summary>
	    /// The key begins with "&gt;&gt;", which the field name drops. The two angle brackets are
	    /// part of the lookup text, so "without-map" alone would be a different key.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithoutMapSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>without-map"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisXSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-x"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref"));
	    /// <summary>
	    /// This is one of the longest keys here. It is passed whole to getSymbol, with no splitting
	    /// on hyphens.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertBasicBoundPropertyToPixelSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-basic-bound-property-to-pixel"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AxisYSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-y"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetScaleModeSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-scalemode"));
	    /// <summary>
	    /// "coord-pixel" and "coord-conv" share a prefix but are separate keys fetched one after
	    /// the other.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordPixelSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-pixel"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoordConvSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-conv"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentProjectUsesHelpSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-project-uses-help*"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddHelpSupportSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-help-support"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr"));
	    /// <summary>
	    /// "get-fsborderstyle", "get-scalemode" and "get-listviewcausesvalidation" keep the part
	    /// after "get-" as a single lower-case run. Their field names add capitals that are not
	    /// part of the key.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFsBorderStyleSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-fsborderstyle"));
	    /// <summary>
	    /// "resleft", "resx" and "-&gt;res" are three unrelated strings. The last one starts with
	    /// "-&gt;", and its field spells that prefix as "Arrow".
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResLeftSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resleft"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetClassRefSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-class-ref"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResxSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resx"));
	    /// <summary>
	    /// "&amp;fun-type", "&amp;type", "&amp;type-dot", "get-type", "force-type" and
	    /// "force-type-dynamic" all contain "type" but are six separate keys.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandFunTypeSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1"));
	    /// <summary>
	    /// "force-type-dynamic" and "force-type" (further down) differ only by the suffix. Both are
	    /// looked up, and each gets its own field.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeDynamicSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type-dynamic"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NamedParameterKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":named-parameter"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPredicateSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?"));
	    /// <summary>
	    /// "istruetypefont" is one lower-case word. It is a different key from
	    /// "logm-notsupported-nontruetype" on the next line.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTrueTypeFontSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("istruetypefont"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmNotSupportedNonTrueTypeSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-notsupported-nontruetype"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwiSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi"));
	    /// <summary>
	    /// "&amp;type-dot" is its own key. Neither "&amp;type" nor "&amp;dot", both declared
	    /// further down, is derived from it.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandTypeDotSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandBooleanSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean"));
	    /// <summary>
	    /// "standard-field-options-control-excep" extends "standard-field-options", which is
	    /// declared further down. Because the lookup uses the whole string, the two fields are
	    /// independent.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsControlExcepSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options-control-excep"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":handles"));
	    /// <summary>
	    /// The "*selective-rules-manager*" key keeps its asterisks, while "use-rule" on the next
	    /// line has none.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManagerSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRuleSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DragModeAutomaticObjectsSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*drag-mode-automatic-objects*"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index"));
	    /// <summary>
	    /// ":with-joker" and ":valinarray" (two fields above) are colon keys whose fields follow
	    /// the KeywordSymbol naming.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithJokerKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":with-joker"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X1Symbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x1"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdNameSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompNameSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name"));
	    /// <summary>
	    /// "the-assignment", "the-dot" and "the-call" (further down) share the "the-" prefix. They
	    /// are distinct from ":=", ":dot", "&amp;dot", ":call" and "&amp;call".
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheAssignmentSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-assignment"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheDotSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-dot"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddReferenceAndUsingSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-reference-and-using"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDefaultValueSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicateSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?"));
	    /// <summary>
	    /// "is-enum-element?" and "get-value-from-enum-member" are declared next to each other.
	    /// Each still gets its own lookup.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnumElementPredicateSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum-element?"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetValueFromEnumMemberSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-value-from-enum-member"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LiteralValueSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("literal-value"));
	    /// <summary>
	    /// "&amp;paren" is another ampersand key. Its field name spells the prefix as "Ampersand".
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandParenSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCallSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-call"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActionPredicateSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("action?"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActionSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("action"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":null"));
	    /// <summary>
	    /// Six different keys contain "call": ":call", ":call-noparen", ":funcall", "&amp;call",
	    /// "the-call" and "callxoperator". None of them is an alias for another, so code checking
	    /// for one atom will not accept the others.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandSingleSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandIntegerSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer"));
	    /// <summary>
	    /// "standard-extender" is looked up like every other key. Its position in this list matters
	    /// only for the order of initialization.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardExtenderSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-extender"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetListViewCausesValidationSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-listviewcausesvalidation"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScMethodCallSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandCallSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call"));
	    /// <summary>
	    /// "&amp;param-list" and "params" (next line) are the last of the param-related keys.
	    /// Together with "param", "param1", "param2" and ":param" they make six distinct lookups.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandParamListSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandStringSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnColorValueSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-color-value"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandIdSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFuncSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func"));
	    /// <summary>
	    /// This key is the two characters ":=", and "&amp;=" on the next line is another
	    /// two-character key. Their field names spell the punctuation out in words.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":="));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandEqualsSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&="));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z"));
	    /// <summary>
	    /// "*is-design-mode*" keeps its asterisks in the key, and the field name drops them.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignModeSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandTypeSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name"));
	    /// <summary>
	    /// The text "*symbol-table*" is just another key passed to getSymbol. This field holds
	    /// whatever atom that lookup returns and is not a reference to the SymbolTable class
	    /// itself.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNotSupportedTypePredicateSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-not-supported-type?"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded"));
	    /// <summary>
	    /// ":id" is one of four "id" keys, together with "id", "&amp;id" and "id-name". Each has
	    /// its own field.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowResSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res"));
	    /// <summary>
	    /// ":dot" and "&amp;dot" (next line) are different keys, and both are distinct from
	    /// "the-dot" and "&amp;type-dot".
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDotSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression"));
	    /// <summary>
	    /// "list*" has only a trailing asterisk, unlike the keys wrapped in asterisks on both
	    /// sides, and the field name spells it "Star".
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStarSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*"));
	    /// <summary>
	    /// "*maps-table*" and "include-values-in-table" (next line) are separate keys even though
	    /// both mention a table.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsTableSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*maps-table*"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeValuesInTableSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-values-in-table"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor"));
	    /// <summary>
	    /// "rest" and "new-rest" (two fields down) are separate keys, and "map-segment" comes
	    /// between them.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x"));
	    /// <summary>
	    /// "eval", "result" and "eval-depth-first" are fetched in that order. No initializer in
	    /// this class reads another field, so reordering declarations changes only the order of the
	    /// getSymbol calls.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result"));
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first"));
	    /// <summary>
	    /// This is the last initializer to run. A new field whose initializer reads another field
	    /// of this class must be declared after that field. Otherwise it reads the field before it
	    /// is set and sees null.
	    /// </summary>
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*"));
	}
}
