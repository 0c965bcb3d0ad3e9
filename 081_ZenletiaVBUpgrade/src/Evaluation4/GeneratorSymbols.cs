#pragma warning disable 108

using Zenletia.VBUpgrade.Evaluation4;
using Microsoft.VisualBasic;
using System;

namespace Zenletia.VBUpgrade.Evaluation4
{

    /// <summary>
    /// Serializable adds nothing for these atoms. Formatters that honour it store instance fields,
    /// and every field declared here is static, so a serialized instance carries no data. No two
    /// fields pass the same string, but many strings differ only by a prefix, a suffix or one
    /// character. Field names drop punctuation and shorten words, so check the string a field
    /// passes rather than trusting its name.
    /// </summary>
    [System.Serializable()]
    public class GeneratorSymbols
    {
        /// <summary>
        /// This is the first initializer, so it makes the first getSymbol call of type
        /// initialization. C# runs static field initializers in textual order, so moving lines in
        /// this class changes the order in which the strings are looked up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newarg");
        /// <summary>
        /// "arg" here, "args" in ArgsSymbol, "%args" in PercentArgsSymbol, "argname" and "newarg"
        /// are five different strings. A field found by searching names for Arg can be the wrong
        /// one, so match on the exact text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceArgToSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replaceargto");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argname");
        /// <summary>
        /// The trailing question mark is part of the string, even though the field name leaves it
        /// out. The same holds for every string ending in ? in this class, such as
        /// "empty-segment?", "has-args?" and "null?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsItFoundSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isitfound?");
        /// <summary>
        /// Three fields build on the same run of words: this one, CheckForDimNewDataBindingsSymbol
        /// and AddDisposingForDimNewDataBindingsSymbol. The last two names drop the word
        /// Collection, which their strings still end with.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimNewDataBindingsCollectionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimnewdatabindingscollection");
        /// <summary>
        /// "identifier" is a separate string from ":id", "%id", "&amp;id" and "id-name". Those are
        /// held elsewhere in this class by IdKeywordSymbol, PercentIdSymbol, IdRefSymbol and
        /// IdNameSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdentifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("identifier");
        /// <summary>
        /// Starts the run of strings that begin with a colon, which continues without a break down
        /// to BlankLineKeywordSymbol. Every field in that run, and no other field here, has a name
        /// ending in KeywordSymbol. Several of these words reappear with a percent prefix instead,
        /// such as ":dot" and "%dot", ":seq" and "%seq", ":call" and "%call", and ":void" and
        /// "%void"; each pair is two distinct strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
        /// <summary>
        /// ":protected-modifier" and ":overrides-modifier" keep the word modifier inside the
        /// string. They share no text with "%public", "%private" or the "modifiers" string held by
        /// ModifiersSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProtectedModifierKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":protected-modifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverridesModifierKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":overrides-modifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLineKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":blank-line");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDisposingForDimNewDataBindingsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adddisposingfordimnewdatabindingscollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclarationsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
        /// <summary>
        /// The leading ampersand is part of the string, but field names mark it inconsistently.
        /// TypeRefSymbol, IdRefSymbol and RubyObjectRefSymbol add Ref for it. This field,
        /// DimNewSymbol, VbPropListSymbol, VbPropSymbol, TypeDotSymbol and FunTypeSymbol drop it
        /// entirely. For example, RubyObjectSymbol holds "ruby-object" and RubyObjectRefSymbol
        /// holds "&amp;ruby-object".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimNewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-new");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element");
        /// <summary>
        /// Like CaretSymbol, this passes a single punctuation character, and the field name spells
        /// the character out in words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AtSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("@");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckForDimNewDataBindingsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checkfordimnewdatabindingscollection");
        /// <summary>
        /// Every string that begins with a percent sign, twenty-one in all, is held by a field
        /// whose name starts with Percent, and no other field has that prefix. These fields are
        /// scattered through the class rather than grouped, so search by the prefix to find them
        /// all.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentNewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewBindingsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-bindings");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartCollectionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start-collections");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultipleHashtableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("multiple-hashtable");
        /// <summary>
        /// "empty-segment?" is one of several strings built on the word segment. The others are
        /// "segment-includes?", "segment-unique", "cons-segment-unique", "cons-segment",
        /// "segment-reverse", "iter-segment", "map-segment" and "segment" itself; each is its own
        /// getSymbol argument.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("de-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-args?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentPublicSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
        /// <summary>
        /// The plus sign belongs to both this string and the next one. The two differ only in one
        /// letter, a versus r; the field names keep that difference but leave out the plus.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureAdoCommonSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+adocommon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureRdoCommonSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+rdocommon");
        /// <summary>
        /// The surrounding asterisks belong to the string and are dropped from the field name. The
        /// same holds for "*generate-csharp*", "*data-bindings-exception?*",
        /// "*data-bindings-tables*", "*data-bindings-info*", "*decl-class-has-not-withevents*",
        /// "*data-environments-and-elements*", "*symbol-table*" and "*deff-identation*". A name
        /// such as DataBindingsInfoSymbol gives no sign of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOnSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdoCommonDataBindingConversionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-databinding-conversion");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewBindingCollectionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-bindingcollection");
        /// <summary>
        /// "get-start-collections" and "start-collections", held by StartCollectionsSymbol, differ
        /// only by the get- prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStartCollectionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-start-collections");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentVoidSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDataBindingMethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-databinding-methods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentUserTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
        /// <summary>
        /// "%var", "%variable" and "%variable-list" are three separate strings. All three fields
        /// have the same type, so swapping PercentVarSymbol and PercentVariableSymbol still
        /// compiles and only changes which atom is used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentVarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentVariableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentPrivateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%private");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentVariableListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BindingsCollectionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bindings-collections");
        /// <summary>
        /// "add-bindingcollections" joins binding and collections with no hyphen, and binding has
        /// no plural s. "bindings-collections", in the field before it, is spelled differently, so
        /// they are two different string arguments.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddBindingCollectionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-bindingcollections");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentNotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%not");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentIfSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
        /// <summary>
        /// "%==" here and "%=" in PercentAssignSymbol differ by one character, and "equal?" in
        /// EqualSymbol is a third string. All three fields share one type, so only the names
        /// Equals, Assign and Equal keep them apart in C#.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentEqualsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%==");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentIsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%is");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConditionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition");
        /// <summary>
        /// This is the only string in this class that uses underscores. The field name
        /// IdAdoBindCollectionSymbol gives no sign of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdAdoBindCollectionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id_adobind_collection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludedItemsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("included-items");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentUniqueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-unique");
        /// <summary>
        /// "remove-bindings" and "remove-databindings" differ by the word data, just as
        /// "update-bindings" and "update-bindingcontrols" differ in their endings. The four sit
        /// next to each other, so a one-line slip picks the neighbour.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveBindingsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-bindings");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveDataBindingsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-databindings");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdateBindingsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("update-bindings");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdateBindingControlsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("update-bindingcontrols");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentReverseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-reverse");
        /// <summary>
        /// "tem-type" and "type-temp", held by TypeTempSymbol, hold similar fragments in reverse
        /// order, with tem in one and temp in the other. Read the whole name when choosing between
        /// them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TemTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tem-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentNothingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nothing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetParamNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-param-name");
        /// <summary>
        /// "gethash" and "puthash", held by PutHashSymbol, are written without a hyphen. The field
        /// names split them into Get Hash and Put Hash.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmDataBindingBehavior1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-databinding-behavior1");
        /// <summary>
        /// The field name spells the ampersand inside this string as And, and ResArrowSymbol below
        /// spells "-&gt;" as Arrow. Neither name shows the punctuation its string passes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogAndGetEwiSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-&-get-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeTempSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-temp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentSeqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentAssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
        /// <summary>
        /// "cons-segment-unique" differs from "cons-segment" in ConsSegmentSymbol and from
        /// "segment-unique" in SegmentUniqueSymbol. The three field names carry the same words as
        /// their strings, in the same order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegmentUniqueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment-unique");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitCollectionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-collections");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitBindingCollectionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-bindingcollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
        /// <summary>
        /// "get-databindings-info" and "get-databindings-info1", held by
        /// GetDataBindingsInfo1Symbol, differ only in the trailing digit. "add-databindings-info"
        /// writes databindings as one word, while "*data-bindings-info*" hyphenates it, although
        /// AddDataBindingsInfoSymbol and DataBindingsInfoSymbol look alike.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDataBindingsInfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-databindings-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataSourceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-source");
        /// <summary>
        /// The fields whose strings are s followed by a number are declared out of numeric order:
        /// s20, s5, s6, s7, s9, s8, s1, s4, s2, s3. Initializers run in textual order, so this
        /// scattered order, not the numeric one, is the order of their getSymbol calls. The plain
        /// "s" is a separate string, held by SSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S20Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s20");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
        /// <summary>
        /// "dbase", "db" in DbSymbol and "db-name" in DbNameSymbol are three separate strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DbaseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dbase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DbNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("db-name");
        /// <summary>
        /// "getancestorallsources" runs its words together with no hyphens, as does
        /// "getactivextoinstrinsicallsources" further down. The field names add capitals the
        /// strings lack, so copying a name back into a string does not reproduce the literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAncestorAllSourcesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getancestorallsources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestObjectsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-objects");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S5Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s5");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S6Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s6");
        /// <summary>
        /// The def-flag fields are declared in the order 2, 3, 1. So "def-flag2" is looked up first
        /// during type initialization and "def-flag1" last.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefFlag2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-flag2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindingsExceptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*data-bindings-exception?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefFlag3Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-flag3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefFlag1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-flag1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObjectRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ruby-object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        /// <summary>
        /// NoRubySymbol is the only field whose string starts with no-. It shares only the word
        /// ruby with "ruby-object" and "&amp;ruby-object".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoRubySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("no-ruby");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDataBindingsInfo1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-databindings-info1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S7Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s7");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S9Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s9");
        /// <summary>
        /// "table", "tbl" in TblSymbol and "*data-bindings-tables*" are all different strings.
        /// TableSymbol and TblSymbol share one type, so swapping them compiles without complaint.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("table");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DbSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("db");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S8Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s8");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindingsTablesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*data-bindings-tables*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindingsInfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*data-bindings-info*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TblSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tbl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDataBindingsInfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-databindings-info");
        /// <summary>
        /// "type-complete", "complete-name", "get-complete-name" and "type-complete-name" combine
        /// the same few words, and "comp-name" is a fifth, shortened string. Their fields
        /// TypeCompleteSymbol, CompleteNameSymbol, GetCompleteNameSymbol, TypeCompleteNameSymbol
        /// and CompNameSymbol follow the word order of the strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompleteSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-complete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclClassHasNotWithEventsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*decl-class-has-not-withevents*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
        /// <summary>
        /// The field name IsDeclCannotHaveWithEventsSymbol drops the "a" in this string and
        /// rewrites "can-not" and "has". The name therefore cannot be turned back into the literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDeclCannotHaveWithEventsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-decl-can-not-has-withevents?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-control");
        /// <summary>
        /// "has-not-complex-data-bounds?" and "has-complex-data-bound?", held by
        /// HasComplexDataBoundSymbol, differ by the word not and by the plural s on bounds. They
        /// are not simple textual negations of each other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasNotComplexDataBoundsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-not-complex-data-bounds?");
        /// <summary>
        /// "de" is a separate string from "de-name", "de-type" and "data-env". DeSymbol,
        /// DeNameSymbol and DeTypeSymbol follow their strings, while DataEnvSymbol holds the longer
        /// spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("de");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Command1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("command1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("de-name");
        /// <summary>
        /// "get-dataenvironment-firstcommand" and "get-dataenvironment-name" write dataenvironment
        /// as one word. "*data-environments-and-elements*" hyphenates it and makes it plural.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDataEnvironmentFirstCommandSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dataenvironment-firstcommand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S4Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataEnvSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-env");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FldSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fld");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataEnvironmentsAndElementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*data-environments-and-elements*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDataEnvironmentNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-dataenvironment-name");
        /// <summary>
        /// "is-activex?" is a different, shorter string than "is-vb6activex-to-instrinsic?", held
        /// by IsVb6ActiveXToIntrinsicSymbol. The field names capitalise ActiveX, while the strings
        /// are all lower case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveXSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
        /// <summary>
        /// This field is named GetSymbol and holds the string "get". Its name differs only by
        /// letter case from the SymbolTable.getSymbol method that every initializer calls. The
        /// calls stay unambiguous because each one names the method through its full type path, and
        /// C# treats the two spellings as different identifiers.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeInfoSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-info");
        /// <summary>
        /// "&amp;type" and "type", held by TypeSymbol, differ only by the ampersand, which this
        /// field name renders as Ref. "&amp;type-dot" in TypeDotSymbol is a third string with the
        /// same start.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        /// <summary>
        /// "*symbol-table*" is only a string passed to the lookup. It is not the C# class
        /// SymbolTable that every initializer calls, even though the field name SymbolTableSymbol
        /// joins the same words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasComplexDataBoundSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-complex-data-bound?");
        /// <summary>
        /// This field and NullPredicateSymbol, which holds "null?", are the only fields whose names
        /// end in PredicateSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetActiveXToIntrinsicAllSourcesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getactivextoinstrinsicallsources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUserLibrarySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-from-user-library?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVb6ActiveXToIntrinsicSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb6activex-to-instrinsic?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        /// <summary>
        /// "rest", "new-rest" in NewRestSymbol and "rest-objects" in RestObjectsSymbol are three
        /// separate strings. The plain one has neither a prefix nor a suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// "eval" and "eval-depth-first", held by EvalDepthFirstSymbol, share a start but are two
        /// separate getSymbol arguments, with "result" declared between them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer, so its getSymbol call is the final step of type
        /// initialization. If the lookup for any field throws, the runtime wraps the error in a
        /// TypeInitializationException, and the class stays unusable for the rest of the app
        /// domain. While initialization is running, a field whose initializer has not yet run reads
        /// as null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}

#pragma warning restore 108
