/*
 * Holds a catalog of public static SymbolAtom fields, each set by one call to
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol with a fixed lowercase string, so other
 * code can name a symbol through a C# field instead of repeating its text. The calls are static
 * field initializers: within this part they run in the order written, at a time the runtime picks
 * but no later than the first read of any static field of the class. How they are ordered against
 * initializers in other parts of this partial class is left to the compiler. No field is readonly,
 * so any assignment elsewhere replaces the atom for every later reader. Field names are C# labels
 * only; several differ from their texts, and only the string reaches getSymbol.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    [System.Serializable]
    public partial class SymbolCatalog
    {
        /// <summary>
        /// Constructing an instance runs no getSymbol call and touches no field; static
        /// initializers run once for the type, not once per instance, so a new SymbolCatalog leaves
        /// every atom below as it was.
        /// </summary>
        public SymbolCatalog()
        {
        }
        /// <summary>
        /// This is the first initializer in the part, so its getSymbol call runs before all the
        /// others here. If any call in this sequence throws, the runtime wraps the failure in a
        /// TypeInitializationException, and every later access to any static field of the class
        /// throws again instead of retrying.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeObjectVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type-object-variant");
        /// <summary>
        /// Its text is the text of CommonDialogFlagMap with "res" appended. The two fields pass
        /// different strings to getSymbol, so swapping them changes which symbol a caller receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommonDialogFlagMapRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("commondialogflagmapres");
        /// <summary>
        /// The text "vb-instance" differs from the Instance field's "instance" only by its "vb-"
        /// prefix, so check the exact text before choosing between the two.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbInstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-instance");
        /// <summary>
        /// The text ends in an underscore; AmpDot passes "&amp;dot" without it. Dropping or adding
        /// that character changes the string getSymbol receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDotUnderscore = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot_");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRescueInstanceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-rescue-instance-name");
        /// <summary>
        /// Its text ends in "?", marked here by the Pred suffix. Many other fields whose texts end
        /// in "?" use an Is prefix or no marker at all (IsValidIdentifier, IsFromUser), so the C#
        /// name does not show whether the text ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndsWithPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ends-with?");
        /// <summary>
        /// Paired with EndsWithPred; the two texts differ only in their first word, so check the
        /// string rather than the field position when editing either.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartsWithPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("starts-with?");
        /// <summary>
        /// The text starts with a caret; AmpOr passes "&amp;or". The first character is the only
        /// difference, so the prefix decides which symbol a caller receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretOr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^or");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnotherExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("another-expr");
        /// <summary>
        /// The text is just a colon followed by a question mark; the Kw prefix marks texts that
        /// start with a colon, and the rest of the C# name spells out the remaining characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwQuestion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
        /// <summary>
        /// "res-expr" appears again, unchanged, inside MakeResExprBoolean's text
        /// "make-res-expr-boolean"; the two strings are separate arguments, so renaming one text
        /// does not change the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeResExprBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-res-expr-boolean");
        /// <summary>
        /// Mirrors the ResExpr pair: "int-literal" also appears inside MakeIntLiteralBoolean's
        /// text. Keep both texts in step if one is edited, since nothing here links them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("int-literal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeIntLiteralBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-int-literal-boolean");
        /// <summary>
        /// Its text is wrapped in asterisks; the Global suffix in most field names in this catalog
        /// marks such texts. The asterisks are part of the string, so a lookup with the bare words
        /// passes a different text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexEventInterfaceGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-event-interface*");
        /// <summary>
        /// The text ends in "?" and the C# name ends in Pred.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassHasEventsPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-has-events?");
        /// <summary>
        /// This and FirstEPair differ only in their first word; EPair, EPair1, EPair2, NewEPair and
        /// EPairComplete all carry "epair" in other forms of text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastEPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstEPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-epair");
        /// <summary>
        /// Key2 is declared before Key1, so getSymbol("key2") runs first within this part. Nothing
        /// shown depends on that order, but moving lines reorders the calls.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key1");
        /// <summary>
        /// Rest2 and Rest1 pass "rest2" and "rest1"; the field named SegmentKey passes the bare
        /// "rest", and RestDef, RestString and RestArray hold longer texts beginning with "rest-".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest2");
        /// <summary>
        /// EPair2 and EPair1 carry the digit with no hyphen; the unnumbered EPair field further
        /// down passes "epair".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewEPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest1");
        /// <summary>
        /// The text joins "epair" and "complete" with a hyphen, unlike EPair1 and EPair2, which
        /// append a digit directly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPairComplete = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair-complete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrderedValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ordered-values");
        /// <summary>
        /// Pairs with OrderedValues by name only; nothing in this file connects the two texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortPairsByValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sort-pairs-by-value");
        /// <summary>
        /// Three nearby texts differ: "characters" here, "char" in the Char field, and "chars" in
        /// the Chars field. Each is passed as written, so pick the field by its exact string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Characters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("characters");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Char = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("char");
        /// <summary>
        /// The text keeps the hyphenated form "split-string"; other string texts in this catalog,
        /// such as "trim-str" and "string-append", each use their own spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SplitString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("split-string");
        /// <summary>
        /// The text ends in "?" although the C# name has no Pred suffix; go by the string when
        /// matching it against text from elsewhere.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUser = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-user?");
        /// <summary>
        /// "user-type" also occurs with other prefixes: GenUserType passes "%user-type" and
        /// VbUserType passes "vb-user-type". Each prefix yields a different argument to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("user-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeofName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typeof-name");
        /// <summary>
        /// The text "enum-parse-name" is hyphenated in three words; EnumName passes "enum-name" and
        /// EnumNameValue passes "enumname", so the three fields are not interchangeable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumParseName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-parse-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-type");
        /// <summary>
        /// The text is spelled out in full with hyphens; nothing in this file shortens or derives
        /// it, so editing it changes the only place this string is written here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixEnumWithInvalidName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-enum-with-invalid-name");
        /// <summary>
        /// Its text has no "?", while the next three texts all end in one; the C# names show that
        /// only for the Pred fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdentifierChar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("identifier-char");
        /// <summary>
        /// The text ends in "?" while the C# name carries the Is prefix rather than Pred, one of
        /// the two naming forms used in this catalog for such texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsValidIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-valid-identifier?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharAlphabeticPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("char-alphabetic?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharNumericPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("char-numeric?");
        /// <summary>
        /// Its text starts with a percent sign; Gen in the C# name marks that prefix here and in
        /// the other Gen fields, such as GenMethod, GenCall and GenSeq.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenShared = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%shared");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
        /// <summary>
        /// The text is "method1" with the digit appended directly; GenMethod passes "%method",
        /// which has a different first character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Method1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method1");
        /// <summary>
        /// The text is spelled in full; GenShared passes "%shared", so the two strings share the
        /// word "shared" but nothing else.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSharedModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-shared-modifier");
        /// <summary>
        /// The text ends in "-tmp*" inside the asterisks, so the trailing asterisk comes after
        /// "tmp"; keep that order when copying the string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcInitformAddonsTmpGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wfc-initform-addons-tmp*");
        /// <summary>
        /// The text is wrapped in asterisks like the other Global fields; the string passed is
        /// exactly "*generate-csharp*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharpGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
        /// <summary>
        /// Three fields spell "call" with different first characters: GenCall uses "%", KwCall uses
        /// ":" and AmpCall uses "&amp;". The prefix is the only difference between those strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        /// <summary>
        /// The text "%this" differs from KwThis's ":this" only in its first character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenThis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");
        /// <summary>
        /// Its text pairs with HeightValue's "height-value"; MapHorizontalTwips pairs in the same
        /// way with WidthValue, TopValue and LeftValue, which are declared after it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapVerticalTwips = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-vertical-twips");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeightValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("height-value");
        /// <summary>
        /// The text is hyphenated in full; nothing here derives it from the map-twips texts around
        /// it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetObjDesignProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-obj-design-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapHorizontalTwips = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-horizontal-twips");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WidthValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("width-value");
        /// <summary>
        /// TopValue and LeftValue are declared in the reverse of the order their names suggest;
        /// only getSymbol call order depends on that.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TopValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("top-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-value");
        /// <summary>
        /// The text "isvbform" has no hyphens and no "?", unlike IsAForm's "is-a-form?"; both are
        /// passed exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isvbform");
        /// <summary>
        /// Same unhyphenated form as IsVbForm: "isusercontrol" carries no "?" and no separators.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isusercontrol");
        /// <summary>
        /// The text is "*objects*"; the Objects field passes the bare "objects". The asterisks
        /// alone separate the two strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*objects*");
        /// <summary>
        /// The text starts with "%" like the other Gen fields, followed by the hyphenated
        /// "with-events".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenWithEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%with-events");
        /// <summary>
        /// The hyphenated "control-name" differs from ControlNameValue's "controlname"; choose the
        /// field whose string matches the text you need.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
        /// <summary>
        /// The text ends in "-1"; the digit and its hyphen are part of the string passed to
        /// getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetVb6ContainerFromControlName1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-vb6-container-from-control-name-1");
        /// <summary>
        /// A long hyphenated text; being one literal, any edit must match character for character
        /// wherever else this text appears.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateControlInformationDeclareContainerIfNecessary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-control-information-declare-container-if-necessary");
        /// <summary>
        /// The text is wrapped in asterisks and written "initializecomponent" as one word before
        /// the hyphenated rest.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitializeComponentObjectCreationStatementsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*initializecomponent-object-creation-statements*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewStatementType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-statement-type");
        /// <summary>
        /// "statement-name" is distinct from NewStatementType's "new-statement-type" by both words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-element");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertInitializationStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-initialization-statement");
        /// <summary>
        /// Pairs with RemovePrefixString; the two texts differ only in "postfix" against "prefix".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemovePostfixString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-postfix-string");
        /// <summary>
        /// The field name does not reflect its text: the string passed is "postfix". A search for
        /// the C# name will not find this text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BoundSegmentKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("postfix");
        /// <summary>
        /// The text ends in "?"; the Is prefix of the field name repeats the text's "is-".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPostfixString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-postfix-string?");
        /// <summary>
        /// The field name does not reflect its text: the string passed is "entire-string". It is
        /// declared between the postfix and prefix texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondVariableKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("entire-string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemovePrefixString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-prefix-string");
        /// <summary>
        /// The field name does not reflect its text: the string passed is "prefix". BoundSegmentKey
        /// passes "postfix", so the two differ by their first letters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstVariableKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefix");
        /// <summary>
        /// Mirrors IsPostfixString with "prefix" in place of "postfix".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsPrefixString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-prefix-string?");
        /// <summary>
        /// The text reads "is-a-new-dotnet-container?", hyphenated throughout and ending in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsANewDotnetContainer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-new-dotnet-container?");
        /// <summary>
        /// This and DotnetContainer, DotnetContainerType and GenerateDotnetContainerName carry
        /// "dotnet-container" with different surrounding words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetContainerName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-container-name");
        /// <summary>
        /// The text is wrapped in asterisks and hyphenated throughout.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainersToBeDeclaredGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*containers-to-be-declared*");
        /// <summary>
        /// A single hyphenated literal; the word "from" ends the text with no further part.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateOrGetDotnetContainerFrom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-or-get-dotnet-container-from");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalContainer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-container");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetContainerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-container-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetContainer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-container");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateDotnetContainerName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-dotnet-container-name");
        /// <summary>
        /// The text is the single character "+"; KwPlus passes ":+" and AmpPlus passes "&amp;+".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
        /// <summary>
        /// Its text is hyphenated; CollectionInContainerPropertyNameValue passes the same words
        /// with every hyphen removed, so the two fields pass different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectionInContainerPropertyName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collection-in-container-property-name");
        /// <summary>
        /// The text is "container-base-name"; BaseName passes the unhyphenated "basename".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainerBaseName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("container-base-name");
        /// <summary>
        /// The hyphenated "container-type" differs from ContainerTypeValue's "containertype".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("container-type");
        /// <summary>
        /// The text "original-type" shares its first word with OriginalContainer's
        /// "original-container".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-type");
        /// <summary>
        /// The text has a hyphen only before "dotnettype"; the rest, "increaseindexfor", is written
        /// as one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncreaseIndexForDotnetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("increaseindexfor-dotnettype");
        /// <summary>
        /// This and the three get-…-from-dotnettype texts below share the "-from-dotnettype"
        /// ending; each has its own middle word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIndexFromDotnetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-index-from-dotnettype");
        /// <summary>
        /// The unhyphenated form of CollectionInContainerPropertyName's text; the Value suffix
        /// marks this one, though not every unhyphenated text in the catalog gets that suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectionInContainerPropertyNameValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collectionincontainerpropertyname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCollectionInContainerPropertyNameFromDotnetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-collectionincontainerpropertyname-from-dotnettype");
        /// <summary>
        /// Its text is unhyphenated "containername", yet the field has no Value suffix, unlike
        /// ContainerTypeValue; the suffix is not a reliable sign of the hyphen-free form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainerName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("containername");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetContainerNameFromDotnetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-containername-from-dotnettype");
        /// <summary>
        /// The unhyphenated "containertype", against ContainerType's "container-type".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainerTypeValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("containertype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetContainerTypeFromDotnetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-containertype-from-dotnettype");
        /// <summary>
        /// The text "dotnettype" is the word that ends the get-…-from-dotnettype texts above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnettype");
        /// <summary>
        /// The text is wrapped in asterisks and keeps the spelling "instrinsic".
        /// IsDotnetControlToInstrinsicInContainer embeds this exact text, asterisks included, so
        /// the two strings must stay matched by hand.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlToInstrinsicInContainerGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*control-to-instrinsic-in-container*");
        /// <summary>
        /// The text contains the full asterisk-wrapped text of ControlToInstrinsicInContainerGlobal
        /// between "is-dotnet-" and a final "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDotnetControlToInstrinsicInContainer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-dotnet-*control-to-instrinsic-in-container*?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TreeviewReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("treeview-reference");
        /// <summary>
        /// The text is the single character "@".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom At = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("@");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Unexpected = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unexpected");
        /// <summary>
        /// A long hyphenated text with the spelling "constains";
        /// CheckIfTreeviewNodeConstainsTreeviewReferencePred uses the same spelling, so a search
        /// for one form finds both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTreeviewFromTreeviewNodeWhichConstainsTreeviewReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-treeview-from-treeview-node-which-constains-treeview-reference");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckIfTreeviewNodeConstainsTreeviewReferencePred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-if-treeview-node-constains-treeview-reference?");
        /// <summary>
        /// "the-complete-name" differs from CompleteName's "complete-name" only in its "the-"
        /// prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-result");
        /// <summary>
        /// Its text ends in "?"; TreeviewReference passes the shorter "treeview-reference".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsATreeviewReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-treeview-reference?");
        /// <summary>
        /// This and GetValueFromPropertiesSegment both end in "from-properties-segment"; only the
        /// first words differ.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemovePropFromPropertiesSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-prop-from-properties-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-default-value");
        /// <summary>
        /// The text is "p-name", with a one-letter first part; PropertyName passes "property-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-name");
        /// <summary>
        /// The text is "the-props-segment"; Props passes "props" alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThePropsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-props-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetValueFromPropertiesSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-value-from-properties-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-name");
        /// <summary>
        /// The text is wrapped in asterisks and hyphenated throughout.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InheritanceTableGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inheritance-table*");
        /// <summary>
        /// Events1 and Events2 append a digit to "events" with no hyphen; the unnumbered Events
        /// field passes "events".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Events1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("events1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Events2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("events2");
        /// <summary>
        /// The text ":this" differs from GenThis's "%this" only in its first character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwThis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-events");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MyEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("my-events");
        /// <summary>
        /// Plural counterpart of ChangeDimToPropWithEvent ("change-dim-to-prop-with-event"); the
        /// texts differ in three places, so a one-letter slip selects the other symbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeDimsToPropsWithEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-dims-to-props-with-events");
        /// <summary>
        /// "object-and-event-name" is one hyphenated literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectAndEventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-and-event-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventHandler = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-handler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-elements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Control = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Holder = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("holder");
        /// <summary>
        /// The text embeds the whole asterisk-wrapped text of CurrentModuleEventHandlersGlobal
        /// between "fix-" and "-for-csharp-if-required"; the two strings are written separately and
        /// must be kept in step by hand.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixCurrentModuleEventHandlersForCsharpIfRequired = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-*current-module-event-handlers*-for-csharp-if-required");
        /// <summary>
        /// Plural of ClassDecl's "class-decl"; only the trailing "s" differs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-decls");
        /// <summary>
        /// The text "events" differs from Event's "event" by the trailing "s" and from Events1 and
        /// Events2 by the missing digit.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Events = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("events");
        /// <summary>
        /// The text is ":-=", and KwPlusAssign passes ":+="; these two differ only in their second
        /// character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwMinusAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwPlusAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Handler = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ev = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ev");
        /// <summary>
        /// The asterisk-wrapped text reappears inside
        /// FixCurrentModuleEventHandlersForCsharpIfRequired's text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleEventHandlersGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-event-handlers*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwNothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
        /// <summary>
        /// The text is ":&lt;&gt;", a colon followed by the two angle brackets.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwNotEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
        /// <summary>
        /// The Kw prefix marks the leading colon; the rest of the text is "vb-arg".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwVbArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwReturn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return");
        /// <summary>
        /// ":vb-sub-decl" and KwVbProperty's ":vb-property" both start with ":vb-".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwVbSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwVbProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-def");
        /// <summary>
        /// The colon-prefixed text ":private-modifier" is hyphenated in two words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwPrivateModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":private-modifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-def");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("priv-var-name");
        /// <summary>
        /// ":def-list" differs from KwDef's ":def" by its "-list" ending.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwDefList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
        /// <summary>
        /// D1 and D2 pass "d1" and "d2"; D1 is declared first, so getSymbol("d1") runs first in
        /// this part.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d2");
        /// <summary>
        /// KwDef passes ":def" and Def passes "def"; the colon is the only difference.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Def = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-decl");
        /// <summary>
        /// The hyphenated "var-name" is distinct from Var's "var" and from NewVarName's
        /// "new-var-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
        /// <summary>
        /// Singular counterpart of ChangeDimsToPropsWithEvents; see the three differing letters
        /// there.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeDimToPropWithEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-dim-to-prop-with-event");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Content = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("content");
        /// <summary>
        /// Written "trim-str", not "trim-string"; Str passes "str" on its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrimStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trim-str");
        /// <summary>
        /// Both this and GetResDataPrefix are unhyphenated single words ending in "prefix".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetResPicturePrefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getrespictureprefix");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetResDataPrefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getresdataprefix");
        /// <summary>
        /// The unhyphenated "completename"; CompleteName passes "complete-name", TheCompleteName
        /// "the-complete-name" and GetCompleteName "get-complete-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("completename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-type");
        /// <summary>
        /// The text ends in "?", with a hyphen only after "is".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLoadResConstants = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-loadresconstants?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstaValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("consta-value");
        /// <summary>
        /// The text joins "avalidrespicturevalue" as one word after "is-", then ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAValidResPictureValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-avalidrespicturevalue?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAValidResDataValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-avalidresdatavalue?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value2");
        /// <summary>
        /// This and IdsProperty, IdsConstant and the other ids- texts share the "ids-" prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwiLoadRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi-load-res");
        /// <summary>
        /// The unhyphenated "gettypedot"; GetTypeFunction passes "get-type" and AmpTypeDot
        /// "&amp;type-dot".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypedot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pme");
        /// <summary>
        /// This and the other rs-set texts start with "rs-" and join the rest as one word;
        /// RsSetPmeType and RsSetObjectType are declared much further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetPme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setpme");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objectname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setobjectname");
        /// <summary>
        /// The text "objecttype" has no hyphen; ObjectType passes the hyphenated "object-type".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTypeValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objecttype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PmeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pmetype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetLogInfoState = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setloginfostate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetPme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getpme");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getobjectname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsGetObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getobjecttype");
        /// <summary>
        /// The asterisk-wrapped text spells "pmetype" as one word, as PmeType does.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogPmeTypeValueGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*log-pmetype-value*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLogInfoState = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getloginfostate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Hashtable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtable");
        /// <summary>
        /// The text contains "-&gt;" between "hashtablevalues" and "segment".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashtableValuesToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtablevalues->segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotexp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrevExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prevexp");
        /// <summary>
        /// The text starts with "-&gt;"; no letter precedes the arrow.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResIdFromDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->residfromdot");
        /// <summary>
        /// The text is "propaccess?", one word plus "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropAccessPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propaccess?");
        /// <summary>
        /// An ampersand text; the Amp prefix marks these, and the rest here is "vb-prop".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVbProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetToolbarButtonStyle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-toolbar-button-style");
        /// <summary>
        /// "notify-declared-var" is one hyphenated literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotifyDeclaredVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("notify-declared-var");
        /// <summary>
        /// The unhyphenated "newvarname"; NewVarName passes "new-var-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarNameValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newvarname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdateSymbolTableAdditionalVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("updatesymboltableadditionalvars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Renamed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("renamed");
        /// <summary>
        /// The text is wrapped in asterisks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LocalRenamesGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*local-renames*");
        /// <summary>
        /// The text ends in "?" and is joined as one word after its first letters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCommonDialogRenamed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iscommondialogrenamed?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemSuffix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remsuffix");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommonDialogBaseName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("commondialogbasename");
        /// <summary>
        /// "extendandrescommondialogname" is one unhyphenated word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendAndResCommonDialogName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extendandrescommondialogname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Container = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("container");
        /// <summary>
        /// An asterisk-wrapped global text with "prune-non-used-declarations" in the middle.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommonDialogPruneNonUsedDeclarationsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*commondialog-prune-non-used-declarations*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Values = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationPairs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrationpairs");
        /// <summary>
        /// The text is "hasusage?", one word plus "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasUsagePred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hasusage?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Transform = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("transform");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mig = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mig");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Usage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("usage");
        /// <summary>
        /// The text ":nop-&gt;" ends in "-&gt;"; KwNop passes ":nop" with no arrow.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwNopTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("currentres");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoLinesGenerated = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nolinesgenerated");
        /// <summary>
        /// The text ends in "?" although written as one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateLinesPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generatelines?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectionMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selectionmode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("singlestat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AffectedObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("affectedobj");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AffectedObjExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("affectedobjexp");
        /// <summary>
        /// The hyphenated "is-a-with-statement?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAWithStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-with-statement?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-module");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exprstr");
        /// <summary>
        /// The text is the single letter "b"; the Var prefix exists only in the C# name. The Var
        /// field itself passes the word "var".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarB = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
        /// <summary>
        /// The ampersand text "&amp;me".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpMe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Indexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes");
        /// <summary>
        /// The text is "mapp-controlarrayname", with a hyphen only after "mapp".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappControlArrayName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapp-controlarrayname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSubstr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-substr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arrayid");
        /// <summary>
        /// The text ":executable-call" and KwExecute's ":execute" both start with ":execut".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwExecutableCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":executable-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwExecute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":execute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arrayname");
        /// <summary>
        /// "generatecommondialogarrayelemadd" is one word; AddCommonDialogArrayDecl and
        /// RemoveCommonDialogArrayDecl are also one word each.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCommonDialogArrayElemAdd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generatecommondialogarrayelemadd");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DialogTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dialogtypes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddCommonDialogArrayDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addcommondialogarraydecl");
        /// <summary>
        /// The text is wrapped in asterisks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormActivexGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-activex*");
        /// <summary>
        /// The unhyphenated "controlname"; ControlName passes "control-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlNameValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("controlname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveCommonDialogArrayDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removecommondialogarraydecl");
        /// <summary>
        /// GenVar passes "%var", GenVariable "%variable" and GenVariableList "%variable-list"; each
        /// is its own string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
        /// <summary>
        /// GenPublic passes "%public" and AmpPublic passes "&amp;public".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenPublic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenVariableList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCommonDialogDefs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generatecommondialogdefs");
        /// <summary>
        /// The text contains a plus sign between "sw-feature" and "stubs-generation";
        /// SwFeatureDefaultProperty and SwFeatureTrueDbGridLib follow the same pattern.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureStubsGeneration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+stubs-generation");
        /// <summary>
        /// The text ends in "-&gt;", while ToRes passes "-&gt;res" with the arrow in front; the two
        /// strings mirror each other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
        /// <summary>
        /// GenSeq, KwSeq and AmpSeq pass "%seq", ":seq" and "&amp;seq"; only the first character
        /// differs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
        /// <summary>
        /// GenId, KwId, AmpId and Id pass "%id", ":id", "&amp;id" and "id".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        /// <summary>
        /// GenDot passes "%dot"; KwDot ":dot", AmpDot "&amp;dot" and AmpDotUnderscore "&amp;dot_"
        /// are all separate strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        /// <summary>
        /// The text "%=" differs from KwAssign's ":=" and AmpAssign's "&amp;=" only in its first
        /// character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
        /// <summary>
        /// The unhyphenated "basename"; ContainerBaseName passes "container-base-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BaseName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("basename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectMigration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selectmigration");
        /// <summary>
        /// The asterisk-wrapped text; CommonDialogDeclarationsGenerationGlobalTemp passes the same
        /// text followed by "-temp" after the closing asterisk.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommonDialogDeclarationsGenerationGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*commondialog-declarations-generation*");
        /// <summary>
        /// The text places "-temp" after the closing asterisk of
        /// CommonDialogDeclarationsGenerationGlobal's text, so the string does not end in an
        /// asterisk.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommonDialogDeclarationsGenerationGlobalTemp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*commondialog-declarations-generation*-temp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCommonDialogDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generatecommondialogdecls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flagval");
        /// <summary>
        /// The ampersand text "&amp;seq".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("assignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
        /// <summary>
        /// The colon-prefixed text ":cond-mig"; Mig passes "mig".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwCondMig = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cond-mig");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmOpenSaveDialogConflict = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-opensave-dialog-conflict");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogConditionalEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-conditional-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InversionVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inversionval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flagconst");
        /// <summary>
        /// "mapenumres" is one word; MapEnumElem passes the hyphenated "map-enumelem".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapEnumRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapenumres");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntermResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("intermresult");
        /// <summary>
        /// TurnOnVal passes "turnonval" and TurnOnValPred "turnonval?"; only the final "?" differs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TurnOnVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("turnonval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapFlagAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapflagassignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantAffected = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constantaffected");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Info = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AffectedList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("affectedlist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewConstantsList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newconstantslist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flags = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flags");
        /// <summary>
        /// CheckFlagConstantsValue01 passes this text followed by "01".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckFlagConstantsValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checkflagconstantsvalue");
        /// <summary>
        /// One of many "segment-" texts here, among them SegmentNthRest, SegmentFlatten,
        /// SegmentLength and SegmentReverse.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Enum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum");
        /// <summary>
        /// The text is "turnonval?"; see TurnOnVal for the form without "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TurnOnValPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("turnonval?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Constant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagConstId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flagconstid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantsList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constantslist");
        /// <summary>
        /// The text ends in "01"; the digits are part of the string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckFlagConstantsValue01 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checkflagconstantsvalue01");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveFlagsAccess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removeflagsaccess");
        /// <summary>
        /// The colon-prefixed text ":not".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwNot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotres");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFileWhereDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getfilewheredef");
        /// <summary>
        /// The asterisk-wrapped "*usage-table*"; Usage passes "usage".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UsageTableGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*usage-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StoreUsage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("storeusage");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameForKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nameforkey");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapflag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSideType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("leftsidetype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propleftside");
        /// <summary>
        /// Op2 is declared before Op1, so getSymbol("op2") runs first in this part.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Op2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("op2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Op1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("op1");
        /// <summary>
        /// "openumval" is one word; OpFlag passes "opflag".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpEnumVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("openumval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opflag");
        /// <summary>
        /// "commondialogsimplifyflagandop" is one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommonDialogSimplifyFlagAndOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("commondialogsimplifyflagandop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Options = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithoutFlagProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("withoutflagprop");
        /// <summary>
        /// The hyphenated "get-only-type".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
        /// <summary>
        /// The unhyphenated "lefttype"; LeftType passes "left-type".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftTypeValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lefttype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
        /// <summary>
        /// "leftsidecompname" is one word; LeftSide passes "left-side".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSideCompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("leftsidecompname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("etype");
        /// <summary>
        /// CallVerifyCommonDialogEnum passes this text with "call" in front.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VerifyCommonDialogEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("verifycommondialogenum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallVerifyCommonDialogEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callverifycommondialogenum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValidOperandFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("validoperandfunc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyAndCond = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("applyandcond");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResApply = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resapply");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OperandList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("operandlist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplifyop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdNameValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idname");
        /// <summary>
        /// SpecStmtGlobal passes "*spec-stmt*" and TmpSpecStmtGlobal passes "tmp*spec-stmt*"; the
        /// latter places "tmp" before the first asterisk.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecStmtGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*spec-stmt*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpSpecStmtGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp*spec-stmt*");
        /// <summary>
        /// The same pattern as the spec-stmt pair: TmpLoggedNotSupportedWarnGlobal prefixes "tmp"
        /// outside the asterisks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoggedNotSupportedWarnGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*logged-not-supported-warn*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpLoggedNotSupportedWarnGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp*logged-not-supported-warn*");
        /// <summary>
        /// The text is the single letter "a"; other single-letter texts here include "b", "z", "q",
        /// "i", "m", "t", "e", "k" and "n".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extname");
        /// <summary>
        /// "getrenamedid" is one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getrenamedid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendRightName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extendrightname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueComp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("valuecomp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("targetconst");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DialogName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dialogname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sourceconst");
        /// <summary>
        /// The hyphenated "ids-constant".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-constant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStringRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-string-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumNameValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enumname");
        /// <summary>
        /// A long hyphenated text starting with "logm-"; LogmWasNotUpgrated and other logm- texts
        /// share the prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmPmeUpgradedDiffnameNewBehavior = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-pme-upgraded-diffname-new-behavior");
        /// <summary>
        /// "logewidifbehaviour" is one word, unlike the hyphenated log-ewi texts nearby.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwiDifBehaviour = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logewidifbehaviour");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tv");
        /// <summary>
        /// TurnOnPred passes "turnon?" and TurnOn passes "turnon"; the "?" is the only difference.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TurnOnPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("turnon?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TurnOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("turnon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AffFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("affflag");
        /// <summary>
        /// The text is "af?"; AFlags passes "aflags" and AffFlag passes "affflag".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AfPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("af?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AFlags = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("aflags");
        /// <summary>
        /// CpPred passes "cp?" and Cp passes "cp".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CpPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cp?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setresult");
        /// <summary>
        /// CommonDialogFlagMapRes passes this text with "res" appended.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommonDialogFlagMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("commondialogflagmap");
        /// <summary>
        /// The ampersand text "&amp;cdflagres".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCdFlagRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&cdflagres");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AffectedFlags = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("affectedflags");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConflictProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conflictprop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("targetval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("targetprop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DialogType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dialogtype");
        /// <summary>
        /// The single-letter text "z".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarZ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStatusBarPanelBevel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-statusbarpanelbevel");
        /// <summary>
        /// The text uses underscores, not hyphens, between its words; MscomctllibIPanelBevelDot
        /// follows the same form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MscomctllibIPanelBevelAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mscomctllib_ipanel_bevel_assignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwNop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
        /// <summary>
        /// The text contains "-&gt;" between "number" and "string".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PanelObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("panelobj");
        /// <summary>
        /// Cdr passes "cdr" and Car passes "car"; Car1, Car2 and CarReplace pass longer texts
        /// beginning with "car".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cdr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cdr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Car = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("car");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftStatusObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-statusobj");
        /// <summary>
        /// The text is written "simplyfy"; SimplifyOp and SimplifyArithmeticExpression use
        /// "simplify", so these are different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Simplyfy = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplyfy");
        /// <summary>
        /// The text contains asterisks inside the word sequence, including a lone "*" at its end;
        /// copy it character for character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveEwiStatusUsingGlobalStatementsStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removeewistatususing-*global-*statements-stack*-*");
        /// <summary>
        /// The same embedded-asterisk form as RemoveEwiStatusUsingGlobalStatementsStack, starting
        /// "backupewistatuson-".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BackupEwiStatusOnGlobalStatementsStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("backupewistatuson-*global-*statements-stack*-*");
        /// <summary>
        /// Declared apart from the other rs-set texts; its getSymbol call runs later in the
        /// sequence than RsSetPme and RsSetObjectName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetPmeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setpmetype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ind");
        /// <summary>
        /// A long hyphenated text ending in "-index".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStatusBarPanelsBevelNumberIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-statusbar-panels-bevel-number-index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("colindex");
        /// <summary>
        /// Underscore-separated like MscomctllibIPanelBevelAssignment, ending in "_dot".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MscomctllibIPanelBevelDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mscomctllib_ipanel_bevel_dot");
        /// <summary>
        /// The asterisk-wrapped text contains a "?" just before the closing asterisk.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyHasContainersGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ruby-has-containers?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewIdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-id-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyContainersObjectsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ruby-containers-objects*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckBox = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checkbox");
        /// <summary>
        /// This and SpecialTypesToIncludeResumeAndSuspendLayoutGlobal differ only in "exclude"
        /// against "include".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialTypesToExcludeResumeAndSuspendLayoutGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*special-types-to-exclude-resume-and-suspend-layout*");
        /// <summary>
        /// The bare "objects", against ObjectsGlobal's "*objects*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Objects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialTypesToIncludeResumeAndSuspendLayoutGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*special-types-to-include-resume-and-suspend-layout*");
        /// <summary>
        /// The text ends in "?"; RubyHasContainersGlobal places its "?" inside asterisks instead.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasContainersPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-containers?");
        /// <summary>
        /// The hyphenated "object-type"; ObjectTypeValue passes "objecttype".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type");
        /// <summary>
        /// The ampersand text "&amp;ruby-object".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpRubyObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ruby-object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r0");
        /// <summary>
        /// The hyphenated "contain-objects?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainObjectsPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contain-objects?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckIsContainerControlPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-is-container-control?");
        /// <summary>
        /// The text is "list*", ending in an asterisk with none before it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatusObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statusobj");
        /// <summary>
        /// The text is spelled "symplify"; see Simplyfy and SimplifyOp for other spellings that are
        /// separate strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymplifyStatusBarBevelLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("symplify-statusbar-bevel-left-side");
        /// <summary>
        /// The NodesN PCallMaker fields below number from 1 to 6, each passing "nodes" plus the
        /// digit plus "pcall-maker".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodesAddConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nodesadd-constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nodes1PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nodes1pcall-maker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nodes2PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nodes2pcall-maker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nodes3PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nodes3pcall-maker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nodes4PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nodes4pcall-maker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nodes5PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nodes5pcall-maker");
        /// <summary>
        /// The last of the nodes series, with digit 6.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nodes6PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nodes6pcall-maker");
        /// <summary>
        /// "printnodedifvalue" is one word, like the other printnode texts that follow.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintNodeDifValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("printnodedifvalue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintNodeBlankImage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("printnodeblankimage");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintNodeLowerBoundEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("printnodelowerboundewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintNodeVarInt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("printnodevarint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Par = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("par");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpFind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expfind");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetImageValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-image-value");
        /// <summary>
        /// The text is spelled "node6pconstantanalizer", with a digit inside the word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Node6PConstantAnalizer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("node6pconstantanalizer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintNodeRootLevelEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("printnoderootlevelewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintNodeAddedToRoot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("printnodeaddedtoroot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Relationship = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("relationship");
        /// <summary>
        /// "getnodesrelationshipstructure" is one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNodesRelationshipStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getnodesrelationshipstructure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Image = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("image");
        /// <summary>
        /// "callmakerforinteger" is one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMakerForInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callmakerforinteger");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForwardPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("forward?");
        /// <summary>
        /// The text ":+" differs from Plus's "+" by its colon and from AmpPlus's "&amp;+" by its
        /// first character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwPlus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
        /// <summary>
        /// This and CreateRelativeCallForTreeWithFind, CreateRelativeCallForTree and
        /// CreateRelativeTreeViewReference all begin with "create-".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateFoundIndexReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-found-index-reference");
        /// <summary>
        /// Its text is CreateRelativeCallForTree's text with "-with-find" appended.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateRelativeCallForTreeWithFind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-relative-call-for-tree-with-find");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImageSelectedParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("image-selected-param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImageParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("image-param");
        /// <summary>
        /// The text "&lt;="; GreaterThan passes "&gt;" and LessThan passes "&lt;".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOrEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexImageFix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index-image-fix");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-types");
        /// <summary>
        /// The hyphenated "segment-nth-rest"; SegmentNthFirst passes "segment-nth-first".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentNthRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-nth-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parameters");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateRelativeCallForTree = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-relative-call-for-tree");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
        /// <summary>
        /// The text ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeParentPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-parent?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TreeRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tree-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find-expr");
        /// <summary>
        /// The text is "t-index", with a one-letter first part.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t-index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateRelativeTreeViewReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-relative-tree-view-reference");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslateNodeKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translate-node-key");
        /// <summary>
        /// "printlistviewblankimage" is one word, like PrintListViewDifIcons.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintListViewBlankImage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("printlistviewblankimage");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintListViewDifIcons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("printlistviewdificons");
        /// <summary>
        /// The single-letter text "q".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("q");
        /// <summary>
        /// The ListItemsN PCallMaker fields number from 1 to 5; DefaultIcon is declared between the
        /// second and third.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListItemsAddConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listitemsadd-constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListItems1PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listitems1pcall-maker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListItems2PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listitems2pcall-maker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultIcon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-icon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListItems3PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listitems3pcall-maker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListItems4PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listitems4pcall-maker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListItems5PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listitems5pcall-maker");
        /// <summary>
        /// The text is "sicon"; Icon passes "icon".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SIcon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sicon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmFunctionParameterRemoved = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-function-parameter-removed");
        /// <summary>
        /// The hyphenated "log-ewi-listitems-add-sicon".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwiListItemsAddSIcon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi-listitems-add-sicon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Icon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("icon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertListItemsAddIcon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-listitems-add-icon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Alignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alignment");
        /// <summary>
        /// The text is written "logm-was-notupgrated"; other "not" texts in the catalog, such as
        /// "log-was-not-upgraded-func", are written differently and are separate strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmWasNotUpgrated = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-was-notupgrated");
        /// <summary>
        /// Declared far from RsSetObjectName, so its getSymbol call runs later in this part's
        /// sequence.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSetObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-setobjecttype");
        /// <summary>
        /// The single-letter text "i".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarI = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
        /// <summary>
        /// The ColumnHeadersN PCallMaker fields number from 1 to 5, but the fifth is declared
        /// further down, after several unrelated fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColumnHeadersAddConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("columnheadersadd-constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColumnHeaders1PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("columnheaders1pcall-maker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColumnHeaders2PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("columnheaders2pcall-maker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColumnHeaders3PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("columnheaders3pcall-maker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColumnHeaders4PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("columnheaders4pcall-maker");
        /// <summary>
        /// The colon-prefixed text ":-".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
        /// <summary>
        /// The hyphenated "simplify-arithmetic-expression".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyArithmeticExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
        /// <summary>
        /// The colon-prefixed ":call"; see GenCall and AmpCall for the "%" and "&amp;" forms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Align = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("align");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Text = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newp");
        /// <summary>
        /// Declared out of numeric order, after Text and NewP rather than with the other
        /// ColumnHeaders texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColumnHeaders5PCallMaker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("columnheaders5pcall-maker");
        /// <summary>
        /// The colon-prefixed ":long".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Width = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("width");
        /// <summary>
        /// The colon-prefixed ":cast".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwCast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
        /// <summary>
        /// "columnheadersupgradewidth" is one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColumnHeadersUpgradeWidth = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("columnheadersupgradewidth");
        /// <summary>
        /// The text ends in "?", with the Is prefix in the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-const?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer?");
        /// <summary>
        /// GetConstValue passes "get-const-value" and ConstValue passes "const-value".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConstValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-const-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const-value");
        /// <summary>
        /// The text "get-mscomctllibalignment" has a hyphen only after "get".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMscomctllibAlignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-mscomctllibalignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-key");
        /// <summary>
        /// The unhyphenated "defaultalignment", while DefaultKey, DefaultWidth and DefaultText use
        /// "default-" with a hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultAlignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("defaultalignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultWidth = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-width");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultText = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-text");
        /// <summary>
        /// The ampersand text "&amp;default-value".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
        /// <summary>
        /// The text is "dvalue1"; Value1 passes "value1" and Value2 "value2".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DValue1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dvalue1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("drest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replacedefaultvalue");
        /// <summary>
        /// FixMappingWithConst2 passes this text with "2" appended directly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixMappingWithConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-mapping-with-const");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id2");
        /// <summary>
        /// The single-character text "^"; CaretOr passes "^or".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
        /// <summary>
        /// The text "resid2" ends in a digit.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResId2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resid2");
        /// <summary>
        /// The single-letter text "m".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarM = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixMappingWithConst2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-mapping-with-const2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstDeclarationPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const-declaration?");
        /// <summary>
        /// The ampersand text "&amp;=".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixExpressionWithConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-expression-with-const");
        /// <summary>
        /// The unhyphenated "typename"; TypeName passes "type-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeNameValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("funref");
        /// <summary>
        /// The ampersand text "&amp;joker-dot".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpJokerDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&joker-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSideObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("leftsideobj");
        /// <summary>
        /// The single-letter text "t".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarT = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objtypename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objtype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getleftobj");
        /// <summary>
        /// The ampersand text "&amp;+".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPlus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&+");
        /// <summary>
        /// The ampersand text "&amp;or"; see CaretOr for the caret form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpOr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&or");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
        /// <summary>
        /// The single-letter text "e".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarE = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveNextRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removenextres");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Atom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("atom");
        /// <summary>
        /// RemoveParenthesisSimple passes this text followed by "simple".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveParenthesis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removeparenthesis");
        /// <summary>
        /// The ampersand text "&amp;paren".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveParenthesisSimple = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removeparenthesissimple");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddObjectScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-object-scalar");
        /// <summary>
        /// The text ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpperCasePred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upper-case?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewGuid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-guid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag");
        /// <summary>
        /// The hyphenated "is-bit-flag-on?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsBitFlagOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-bit-flag-on?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Breakpoint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("breakpoint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportException = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-exception");
        /// <summary>
        /// The hyphenated "stack-trace"; StackTraceText passes "stacktrace".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StackTrace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stack-trace");
        /// <summary>
        /// The hyphenated "exception-message"; ExceptionMessageText passes "exceptionmessage".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-message");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WriteConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("write-console");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        /// <summary>
        /// The two-letter text "wc".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Wc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-complete-name");
        /// <summary>
        /// The text contains "-&gt;" between "enum" and "class" and ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnumToClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum->class?");
        /// <summary>
        /// The text is "someincluded?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SomeIncludedPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("someincluded?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Source = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Target = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target");
        /// <summary>
        /// The single-letter text "k".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarK = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("k");
        /// <summary>
        /// The text is "maphash"; PutHash passes "puthash" and GetHash "gethash".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maphash");
        /// <summary>
        /// "appendhashtable" is one word; Hashtable passes "hashtable".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendHashtable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("appendhashtable");
        /// <summary>
        /// The hyphenated "eof-object?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EofObjectPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eof-object?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Proc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("proc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom File = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file");
        /// <summary>
        /// The text "read"; ReadRes passes "readres" and ReadFromString "read-from-string".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Read = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("read");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("readres");
        /// <summary>
        /// "globalmodsfile" is one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalModsFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("globalmodsfile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetGlobalModules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getglobalmodules");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadMultilingual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-multilingual");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeValuesInTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-values-in-table");
        /// <summary>
        /// The asterisk-wrapped "*upgrade-solution-path*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeSolutionPathGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*upgrade-solution-path*");
        /// <summary>
        /// A long hyphenated text beginning "the-external-type-".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheExternalTypeCorrectionFileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-external-type-correction-file-name");
        /// <summary>
        /// "initexternaltypenamecorrection" is one word; GetExternalTypeNameCorrection passes
        /// "getexternaltypenamecorrection".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitExternalTypeNameCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initexternaltypenamecorrection");
        /// <summary>
        /// The text "makehash-equal" has a hyphen only before "equal".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeHashEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash-equal");
        /// <summary>
        /// The asterisk-wrapped text; ExternalTypeCorrectionsGlobal passes the same words without
        /// "-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExternalTypeCorrectionsNameGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*external-type-corrections-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
        /// <summary>
        /// The asterisk-wrapped "*external-type-corrections*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExternalTypeCorrectionsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*external-type-corrections*");
        /// <summary>
        /// The single-letter text "n".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarN = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
        /// <summary>
        /// The unhyphenated "symbolname"; SymbolName passes "symbol-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolNameValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("symbolname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("symbol-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExternalTypeNameCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getexternaltypenamecorrection");
        /// <summary>
        /// The hyphenated "close-input-port"; OpenInputFile passes "open-input-file".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloseInputPort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("close-input-port");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessMultilines = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("processmultilines");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrjPath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prjpath");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpenInputFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("open-input-file");
        /// <summary>
        /// The hyphenated "ids-loading-type-file"; IdsErrorLoadingTypeFile adds "error-".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsLoadingTypeFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-loading-type-file");
        /// <summary>
        /// "dbtypefile" is one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DbTypeFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dbtypefile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDbTypeInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdbtypeinfo");
        /// <summary>
        /// The asterisk-wrapped "*global-user-modules*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalUserModulesGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-user-modules*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractGlobalModules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extractglobalmodules");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Format = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsErrorLoadingTypeFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-error-loading-type-file");
        /// <summary>
        /// The hyphenated "rs-update-status", unlike the one-word rs-set and rs-get texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsUpdateStatus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-update-status");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Table = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("table");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AllowNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("allownull");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Line = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("line");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractDbTypeLines = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extractdbtypelines");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExtDbNullable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getextdbnullable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nullable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nullable");
        /// <summary>
        /// The asterisk-wrapped "*typer-db-type-info*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TyperDbTypeInfoGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typer-db-type-info*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fieldname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DbFieldInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dbfieldinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExtDbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getextdbtype");
        /// <summary>
        /// The hyphenated "is-create-object-type?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCreateObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-create-object-type?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RealName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("realname");
        /// <summary>
        /// The asterisk-wrapped "*create-object-types*"; AddCreateObjectTypes passes
        /// "add-create-object-types".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateObjectTypesGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*create-object-types*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddCreateObjectTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-create-object-types");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrettyPrintDefaultPropParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pretty-print-default-prop-param");
        /// <summary>
        /// The hyphenated "probe-file".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProbeFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("probe-file");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BasicDefaultProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("basic-default-properties");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExprRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-result");
        /// <summary>
        /// The asterisk-wrapped "*maps-table*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsTableGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*maps-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultPropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-prop-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-expr");
        /// <summary>
        /// The text contains "-&gt;" between "complete-name" and "type-dot".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->type-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapTypeResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-type-result");
        /// <summary>
        /// TypeMapsTableToActivexGlobal passes "*type-maps-table-to-activex*", and
        /// TypeMapsTableGlobal passes "*type-maps-table*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMapsTableToActivexGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*type-maps-table-to-activex*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMapsTableGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*type-maps-table*");
        /// <summary>
        /// The text "map-type"; MapTypeSafe passes "map-type-safe".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SaveFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("save-file");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XmlFileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("xml-file-name");
        /// <summary>
        /// A long hyphenated text ending in "-xml-file".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateDefaultPropertiesXmlFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-default-properties-xml-file");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
        /// <summary>
        /// The hyphenated "belongs-to-webclass-library?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BelongsToWebclassLibraryPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("belongs-to-webclass-library?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintDefaultPropertyEwiNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-default-property-ewi-new");
        /// <summary>
        /// The hyphenated "support-typing-assessment?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SupportTypingAssessmentPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("support-typing-assessment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FriendlyExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("friendly-expression");
        /// <summary>
        /// The hyphenated "logm-default-property-global"; unlike the Global fields, this text has
        /// no asterisks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmDefaultPropertyGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-default-property-global");
        /// <summary>
        /// The text "log-ewi"; Ewi passes "ewi".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        /// <summary>
        /// The text starts with "-&gt;" and continues with "res-no-secondary-effects".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResNoSecondaryEffects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res-no-secondary-effects");
        /// <summary>
        /// The asterisk-wrapped "*selective-rules-manager*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManagerGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmForcedToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-forced-to-scalar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmDefaultProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-default-property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ewi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewi");
        /// <summary>
        /// The text contains "+" between "sw-feature" and "default-property".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureDefaultProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+default-property");
        /// <summary>
        /// The text ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultPropFeatureOnPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-prop-feature-on?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintDefaultPropertyEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-default-property-ewi");
        /// <summary>
        /// The text is "external-typerisaudt?", with "typerisaudt" written as one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExternalTyperIsAUdtPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("external-typerisaudt?");
        /// <summary>
        /// The asterisk-wrapped "*object-scalars*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectScalarsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*object-scalars*");
        /// <summary>
        /// The asterisk-wrapped "*current-sub-name*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubNameGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLocalVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-local-var?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
        /// <summary>
        /// The text "is-ewi-1037-exception?" contains a number inside the hyphenated words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEwi1037Exception = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ewi-1037-exception?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-complete-name");
        /// <summary>
        /// The hyphenated "is-assign-nothing-exception?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAssignNothingException = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-assign-nothing-exception?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Logical = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logical");
        /// <summary>
        /// Logical passes "logical" and Physical passes "physical"; FileNamesGlobal between them
        /// passes "*file-names*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileNamesGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*file-names*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Physical = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("physical");
        /// <summary>
        /// "addlogicalphysicalfilename" is one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddLogicalPhysicalFileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addlogicalphysicalfilename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modulename");
        /// <summary>
        /// The text "puthash".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddClassModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addclassmodulename");
        /// <summary>
        /// The single-character text "&gt;".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentNthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-nth-first");
        /// <summary>
        /// The single-character text "&lt;".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PadElem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("padelem");
        /// <summary>
        /// Size passes "size" and SizeSeg "sizeseg".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Size = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pad = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pad");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SizeSeg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sizeseg");
        /// <summary>
        /// "adjustsegsize" is one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdjustSegSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adjustsegsize");
        /// <summary>
        /// The text contains "-&gt;" between "string" and "segment".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->segment");
        /// <summary>
        /// The ampersand text "&amp;public".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpPublic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&public");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddGlobalVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-global-var");
        /// <summary>
        /// "addaspautoinstanceobjsorig" is one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddAspAutoInstanceObjsOrig = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addaspautoinstanceobjsorig");
        /// <summary>
        /// The asterisk-wrapped text writes "allowdropprop" as one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassesWithoutAllowDropPropGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*classes-without-allowdropprop*");
        /// <summary>
        /// The text ends in "?" and is one word after "isnet".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNetClassWithoutAllowDropProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isnetclasswithoutallowdropprop?");
        /// <summary>
        /// The asterisk-wrapped "*classes-without-nameprop*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassesWithoutNamePropGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*classes-without-nameprop*");
        /// <summary>
        /// The unhyphenated "classcompletename"; ClassCompleteName passes "class-complete-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassCompleteNameValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("classcompletename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMapAlias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-map-alias");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNetClassWithoutNameProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isnetclasswithoutnameprop?");
        /// <summary>
        /// The asterisk-wrapped "*usercontrol-extended-events*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserControlExtendedEventsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*usercontrol-extended-events*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Event = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event");
        /// <summary>
        /// The hyphenated "is-an-extended-event?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAnExtendedEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-an-extended-event?");
        /// <summary>
        /// The text is "segment?", ending in "?"; Segment passes "segment".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
        /// <summary>
        /// The hyphenated "do-you-have-this-event?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoYouHaveThisEventPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("do-you-have-this-event?");
        /// <summary>
        /// The asterisk-wrapped "*defined-userevents*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefinedUserEventsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*defined-userevents*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
        /// <summary>
        /// The text "wbitem-events"; IsAWbItemEvent passes "is-a-wbitemevent?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WbItemEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wbitem-events");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAWbItemEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-wbitemevent?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seg");
        /// <summary>
        /// The single-letter text "v".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarV = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v");
        /// <summary>
        /// The hyphenated "cons-segment"; ConsSegmentUnique adds "-unique".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
        /// <summary>
        /// The unhyphenated "stacktrace"; StackTrace passes "stack-trace".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StackTraceText = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stacktrace");
        /// <summary>
        /// The unhyphenated "exceptionmessage"; ExceptionMessage passes "exception-message".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMessageText = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exceptionmessage");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadFromString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("read-from-string");
        /// <summary>
        /// The single-letter text "p".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
        /// <summary>
        /// The hyphenated "try-catch".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-catch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixStrNum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-str-num");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-str");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewChars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-chars");
        /// <summary>
        /// The text "chars"; Characters and Char pass "characters" and "char".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Chars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("chars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeekChar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seek-char");
        /// <summary>
        /// The text "c1"; VarC passes "c".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c1");
        /// <summary>
        /// The single-letter text "c".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarC = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceChars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-chars");
        /// <summary>
        /// The text "replace-not-supported-chars"; ReplaceChars passes "replace-chars".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceNotSupportedChars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-not-supported-chars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CarReplace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("car-replace");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceSpaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-spaces");
        /// <summary>
        /// Car2 is declared before Car1, so getSymbol("car2") runs first in this part.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Car2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("car2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Car1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("car1");
        /// <summary>
        /// The text "remove-spaces"; ReplaceSpaces passes "replace-spaces".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSpaces = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-spaces");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Field = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field");
        /// <summary>
        /// The text "has-spaces?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasSpacesPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-spaces?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-type");
        /// <summary>
        /// The text ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventDefinedPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-defined?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("boolean?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-literal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserTypeDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-user-type-definition?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Start = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");
        /// <summary>
        /// The field name does not reflect its text: the string passed is "string". Str passes
        /// "str" and StringAppend "string-append".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        /// <summary>
        /// Chr passes "chr" and Str passes "str".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Chr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("chr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
        /// <summary>
        /// The hyphenated "remove-char-from-string".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveCharFromString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-char-from-string");
        /// <summary>
        /// The asterisk-wrapped "*format-expression*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpressionGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
        /// <summary>
        /// GetDotRightSide and GetDotLeftSide share "get-dot-" and differ in "right" against
        /// "left".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-right-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDotLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dot-left-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Right = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right");
        /// <summary>
        /// The text "var"; the Var prefix of fields such as VarA is not part of their texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Var = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
        /// <summary>
        /// The hyphenated "get-complete-path".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompletePath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-path");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Module = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module");
        /// <summary>
        /// The asterisk-wrapped "*library-types*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryTypesGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-types*");
        /// <summary>
        /// The text "gethash-mult-pair" begins with the one word "gethash".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHashMultPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash-mult-pair");
        /// <summary>
        /// The hyphenated "id-name"; IdNameValue passes "idname".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
        /// <summary>
        /// The text "verify-wc-word?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VerifyWcWordPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("verify-wc-word?");
        /// <summary>
        /// The colon-prefixed ":dot-with"; AmpDotWith passes "&amp;dot-with".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwDotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot-with");
        /// <summary>
        /// The hyphenated text ends in "-exception?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMappingForWebclassPropExceptionPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-mapping-for-webclass-prop-exception?");
        /// <summary>
        /// The asterisk-wrapped text has a "?" just before its closing asterisk.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingAWebclassGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-webclass?*");
        /// <summary>
        /// The single-letter text "f".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarF = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
        /// <summary>
        /// Param2 is declared before Param1, so getSymbol("param2") runs first in this part.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
        /// <summary>
        /// The ampersand text "&amp;param-list".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
        /// <summary>
        /// The hyphenated "webclass-property-exception?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WebclassPropertyExceptionPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("webclass-property-exception?");
        /// <summary>
        /// The asterisk-wrapped "*processing-sub-body*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingSubBodyGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-sub-body*");
        /// <summary>
        /// The asterisk-wrapped "*processing-type-decl*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingTypeDeclGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-type-decl*");
        /// <summary>
        /// The asterisk-wrapped text has a "?" before its closing asterisk.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingUserControlGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");
        /// <summary>
        /// The asterisk-wrapped "*current-module-name*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleNameGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
        /// <summary>
        /// The hyphenated text ends in "-with-container?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDuplicateElementWithContainer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-duplicate-element-with-container?");
        /// <summary>
        /// The hyphenated "enum-name"; EnumNameValue passes "enumname".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-name");
        /// <summary>
        /// EnumDefRequiresRenamePred and EnumRequiresRenamePred differ only in "def-".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumDefRequiresRenamePred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-def-requires-rename?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumRequiresRenamePred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("enum-requires-rename?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name-element");
        /// <summary>
        /// The text "is-there-multiple-defs?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsThereMultipleDefs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-there-multiple-defs?");
        /// <summary>
        /// The asterisk-wrapped "*loading-user-skeletons*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoadingUserSkeletonsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*loading-user-skeletons*");
        /// <summary>
        /// The asterisk-wrapped "*module-tmp-table*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleTmpTableGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*module-tmp-table*");
        /// <summary>
        /// The asterisk-wrapped "*current-class-definition*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassDefinitionGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-definition*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TableDefs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("table-defs");
        /// <summary>
        /// The text "find-duplicate-name-for-type?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindDuplicateNameForTypePred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find-duplicate-name-for-type?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Library = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("library");
        /// <summary>
        /// The asterisk-wrapped "*class-modules*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassModulesGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*class-modules*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
        /// <summary>
        /// The text "is-a-user-class?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAUserClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-user-class?");
        /// <summary>
        /// The asterisk-wrapped "*current-statement*"; CurrentExpressionGlobal passes
        /// "*current-expression*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentStatementGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentExpressionGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-expression*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
        /// <summary>
        /// The asterisk-wrapped "*with-expression-stack*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithExpressionStackGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*with-expression-stack*");
        /// <summary>
        /// The text "empty-segment?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
        /// <summary>
        /// The ampersand text "&amp;with-joker".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpWithJoker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-joker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RealExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("real-exp");
        /// <summary>
        /// The text "expanded-wc-expression?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpandedWcExpressionPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expanded-wc-expression?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompareWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compare-with");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-exp");
        /// <summary>
        /// The text "compare-wc-expression?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompareWcExpressionPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compare-wc-expression?");
        /// <summary>
        /// The hyphenated "type-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
        /// <summary>
        /// "getancestorallsources" is one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAncestorAllSources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getancestorallsources");
        /// <summary>
        /// The text is "ancestro"; AncestorName passes "ancestor-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ancestro = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ancestro");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AncestorName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ancestor-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BaseType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("base-type");
        /// <summary>
        /// The text "is-ancestor?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAncestor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ancestor?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        /// <summary>
        /// The single-letter text "y".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        /// <summary>
        /// The text is "isaneventrenamed?", one word plus "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAnEventRenamed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isaneventrenamed?");
        /// <summary>
        /// The text "r-string" has a one-letter first part.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Definition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("definition");
        /// <summary>
        /// The asterisk-wrapped "*user-types*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypesGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-types*");
        /// <summary>
        /// The text "gethash".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
        /// <summary>
        /// "usertypedef" is one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("usertypedef");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-user-module?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsClassType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-class-type?");
        /// <summary>
        /// The text "is-user-type" has no "?", unlike IsVbUserType's "is-vb-user-type?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-user-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-user-type?");
        /// <summary>
        /// VbAssignment passes "vb-assignment" and IsVbAssignment "is-vb-assignment?"; the
        /// operation, call-expression, numeric-type, primitive-type and identifier fields below
        /// follow the same form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-assignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-assignment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbStringExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-string-expression?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbStringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-string-type?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type");
        /// <summary>
        /// The text "vb-numeric-type-pv" adds "-pv" to VbNumericType's text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericTypePv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type-pv");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-numeric-type?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOperation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-operation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbOperation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-operation?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCallExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-call-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbCallExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-call-expression?");
        /// <summary>
        /// The text "is-vb-expression?" has no matching "vb-expression" field next to it;
        /// VbExpression is declared much later.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-expression?");
        /// <summary>
        /// The text "string?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
        /// <summary>
        /// The hyphenated "string-contains?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringContainsPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-contains?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref-type");
        /// <summary>
        /// The asterisk-wrapped "*is-design-mode*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignModeGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNotSupportedStatementRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-not-supported-statement-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
        /// <summary>
        /// The asterisk-wrapped "*statements-control*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControlGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentCurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comment-current-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentOutAssignmentIfInvalid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comment-out-assignment-if-invalid");
        /// <summary>
        /// The ampersand text "&amp;string".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-array");
        /// <summary>
        /// The ampersand text "&amp;byte".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpByte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byte");
        /// <summary>
        /// The text "vb-type-to-object"; VbTypeToNotScalar and VbTypeToScalar share the
        /// "vb-type-to-" start.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeToObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type-to-object");
        /// <summary>
        /// The text "is-ref-to?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-to?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-literal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapEnumElem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-enumelem");
        /// <summary>
        /// The text "null?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeToNotScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type-to-not-scalar");
        /// <summary>
        /// E2 and S2 are declared before E1 and S1, and Type2 before Type1, so the "2" texts reach
        /// getSymbol first.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
        /// <summary>
        /// The unnumbered "epair"; EPair1 and EPair2 add a digit.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        /// <summary>
        /// RightExp and LeftExp pass "right-exp" and "left-exp"; RightType and LeftType follow
        /// them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-type");
        /// <summary>
        /// The hyphenated "are-assignments-types-incompatible?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AreAssignmentsTypesIncompatiblePred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("are-assignments-types-incompatible?");
        /// <summary>
        /// The ampersand text "&amp;array-inconsistent-dimensions".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArrayInconsistentDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array-inconsistent-dimensions");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTypeToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-type-to-scalar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum?");
        /// <summary>
        /// The asterisk-wrapped "*enum-to-class*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EnumToClassGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*enum-to-class*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
        /// <summary>
        /// The text "segment-includes?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesPred = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbScalarType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-scalar-type");
        /// <summary>
        /// The ampersand text "&amp;ambiguous-scalar".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAmbiguousScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ambiguous-scalar");
        /// <summary>
        /// The ampersand text "&amp;unresolved-type".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUnresolvedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
        /// <summary>
        /// The ampersand texts "&amp;any", "&amp;variant" and "&amp;object" are declared together
        /// here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAny = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&any");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPrimitiveType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-primitive-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbPrimitiveType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-primitive-type?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-identifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-identifier?");
        /// <summary>
        /// The ampersand text "&amp;fun-type".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpFunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-fun-type?");
        /// <summary>
        /// The text starts with "&gt;&gt;"; the Marker prefix in the C# name marks this, and
        /// MarkerMultipleHashtable uses the same form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkerTypeDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>type-definition");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeDefinition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-type-definition?");
        /// <summary>
        /// The text "&gt;&gt;multiple-hashtable" starts with two greater-than signs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkerMultipleHashtable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>multiple-hashtable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMultipleHashtable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-multiple-hashtable?");
        /// <summary>
        /// The text "is-empty-bag?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptyBag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-empty-bag?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-dot?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-id?");
        /// <summary>
        /// The ampersand text "&amp;type-dot".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUdt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-udt?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        /// <summary>
        /// The hyphenated "property-name-lower-case".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyNameLowerCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-name-lower-case");
        /// <summary>
        /// The colon-prefixed ":named-parameter".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwNamedParameter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":named-parameter");
        /// <summary>
        /// The colon-prefixed ":funcall".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwFuncall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StyleType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("style-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColumnIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column-index");
        /// <summary>
        /// The ampersand text "&amp;integer".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        /// <summary>
        /// The text "force-type"; ForceTypes passes "force-types".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        /// <summary>
        /// The colon-prefixed ":valinarray", written as one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwValInArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
        /// <summary>
        /// The text ":="; see GenAssign and AmpAssign for the "%" and "&amp;" forms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Instance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
        /// <summary>
        /// The text "-&gt;res" starts with the arrow; ResTo passes "res-&gt;" with the arrow at the
        /// end.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        /// <summary>
        /// The colon-prefixed ":dot".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        /// <summary>
        /// The asterisk-wrapped "*mapping-table*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappingTableGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mapping-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapTypeSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-type-safe");
        /// <summary>
        /// KwForElem passes ":for-elem" and KwForEach ":for-each".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwForElem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-elem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwForEach = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-each");
        /// <summary>
        /// The asterisk-wrapped "*helpers*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetClassRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-class-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KwId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        /// <summary>
        /// The hyphenated "dot-id-new-var-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotIdNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-id-new-var-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontTrueDbGridPropChange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-truedbgrid-prop-change");
        /// <summary>
        /// The text contains "+" between "sw-feature" and "truedbgridlib".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureTrueDbGridLib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+truedbgridlib");
        /// <summary>
        /// The asterisk-wrapped "*switchable-feature-manager*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManagerGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
        /// <summary>
        /// The text ends in "?" and writes "truedbgridtocomponentone" as one word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsExpressionTrueDbGridToComponentOne = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-expression-truedbgridtocomponentone?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsATrueDbGrid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-truedbgrid?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-expression");
        /// <summary>
        /// The text "is-expression-array?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsExpressionArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-expression-array?");
        /// <summary>
        /// The ampersand text "&amp;array".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-array?");
        /// <summary>
        /// BagReference passes the one-word "bagreference" and GetBagReference "get-bagreference".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BagReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bagreference");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetBagReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-bagreference");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
        /// <summary>
        /// The text "is-bag?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsBag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-bag?");
        /// <summary>
        /// The field name does not reflect its text: the string passed is "equal?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        /// <summary>
        /// The text "is-hexadecimal?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsHexadecimal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-hexadecimal?");
        /// <summary>
        /// A long hyphenated text ending in "-with-expression-stack".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementFromWithExpressionStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
        /// <summary>
        /// The ampersand text "&amp;dot-with".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
        /// <summary>
        /// The asterisk-wrapped "*symbol-table*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        /// <summary>
        /// The text "get-type"; GetTypeDot passes "gettypedot".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFlattenType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-flatten-type");
        /// <summary>
        /// The text "is-a-form?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-form?");
        /// <summary>
        /// The single-letter text "r".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarR = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
        /// <summary>
        /// The ampersand text "&amp;dot"; AmpDotUnderscore passes "&amp;dot_".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj");
        /// <summary>
        /// The asterisk-wrapped text has a "?" before its closing asterisk.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingAFormGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-form?*");
        /// <summary>
        /// The ampersand text "&amp;call".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        /// <summary>
        /// The single-letter text "s".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarS = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        /// <summary>
        /// The ampersand text "&amp;id".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
        /// <summary>
        /// The text "is-form-icon-reference?" ends in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFormIconReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-form-icon-reference?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentReverse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-reverse");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
        /// <summary>
        /// The ampersand text "&amp;uint32" ends in digits.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUint32 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&uint32");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegmentUnique = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment-unique");
        /// <summary>
        /// The ampersand text "&amp;arg".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        /// <summary>
        /// The ampersand text "&amp;type".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeArgsOleColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-args-ole-color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// The field name does not reflect its text: the string passed is "callxoperator".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        /// <summary>
        /// The field name does not reflect its text: the string passed is "rest".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// The single-letter text "x".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// Eval passes "eval" and EvalDepthFirst "eval-depth-first".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The last initializer in this part, so its getSymbol call runs after all the others here;
        /// the asterisk-wrapped text is spelled "identation".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
