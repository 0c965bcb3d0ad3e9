/*
 * Collects in one class the symbol atoms that the VB upgrade rules refer to, so C# code can build
 * or compare s-expressions by field instead of repeating name strings. Each public static field
 * gets its value by passing a fixed name to SymbolTable.getSymbol. C# runs these initializers in
 * the order they are written, all together, before any static field of RuleSymbols is first read.
 * The constructor is empty and the class declares no instance fields, so a RuleSymbols object
 * carries no data, and all use goes through the static fields.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.ExtensibilityRules
{
    /// <summary> Serializable class that holds the symbols used by the upgrade rules </summary>
    [Serializable]
    public class RuleSymbols
    {
        /// <summary> Class constructor declaration </summary>
        public RuleSymbols() { }

        /// <summary>
        /// All of these lookups happen in the one type-initialization pass. If any getSymbol call
        /// throws, the runtime wraps it in a TypeInitializationException, and every later access to
        /// any field of RuleSymbols throws that same exception, not only access to the failing
        /// field. By Lisp naming convention, a name wrapped in asterisks, as here, marks a global
        /// variable.
        /// </summary>
        public static SymbolAtom CommandLineArgumentsSymbol = SymbolTable.getSymbol("*command-line-arguments*");
        /// <summary>
        /// The prefix characters are part of the requested name. For example, AttributeMarkerSymbol
        /// asks for "%attribute", AttributeSymbol for "attribute" and KeywordAttributeListSymbol
        /// for ":attribute-list", which are different names.
        /// </summary>
        public static SymbolAtom UserTypeSymbol = SymbolTable.getSymbol("%user-type");
        public static SymbolAtom PClassModifierSymbol = SymbolTable.getSymbol("p-class-modifier");
        /// <summary>
        /// None of these fields is readonly, so code that assigns one replaces that symbol for
        /// every later reader in the same process.
        /// </summary>
        public static SymbolAtom OptionSymbol = SymbolTable.getSymbol("option");
        public static SymbolAtom ClassModifiersSymbol = SymbolTable.getSymbol("class-modifiers");
        public static SymbolAtom AddImportSymbol = SymbolTable.getSymbol("add-import");
        public static SymbolAtom AddProjectReferenceSymbol = SymbolTable.getSymbol("add-project-reference");
        public static SymbolAtom AttributeSymbol = SymbolTable.getSymbol("attribute");
        public static SymbolAtom NewAttrSymbol = SymbolTable.getSymbol("new-attr");
        public static SymbolAtom GetAttrValueSymbol = SymbolTable.getSymbol("get-attr-value");
        public static SymbolAtom ClassNameInSegmentSymbol = SymbolTable.getSymbol("class-name-in-segment");
        public static SymbolAtom GetAttrClassSymbol = SymbolTable.getSymbol("get-attr-class");
        public static SymbolAtom AttrSymbol = SymbolTable.getSymbol("attr");
        public static SymbolAtom GetRealClassNameSymbol = SymbolTable.getSymbol("get-real-class-name");
        /// <summary>
        /// By Lisp convention, a trailing question mark, as in "class-needs-refactor?" and
        /// "equal?", names a predicate.
        /// </summary>
        public static SymbolAtom ClassNeedsRefactorSymbol = SymbolTable.getSymbol("class-needs-refactor?");
        public static SymbolAtom VbAttributeSymbol = SymbolTable.getSymbol("&vb-attribute");
        public static SymbolAtom AttrValueSymbol = SymbolTable.getSymbol("attr-value");
        public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
        public static SymbolAtom VbClassSymbol = SymbolTable.getSymbol("&vb-class");
        public static SymbolAtom DefaultVarSymbol = SymbolTable.getSymbol("default-var");
        public static SymbolAtom ResetSpecificExtensionsGlobalVarsSymbol = SymbolTable.getSymbol("reset-specific-extensions-global-vars");
        /// <summary>
        /// The asterisk-wrapped name follows the same global-variable convention as
        /// CommandLineArgumentsSymbol.
        /// </summary>
        public static SymbolAtom TransactionAttrsAndClassesSymbol = SymbolTable.getSymbol("*transaction-attrsandclasses*");
        public static SymbolAtom MethodSymbol = SymbolTable.getSymbol("%method");
        /// <summary>
        /// The field names spell out what the strings abbreviate: SlotOneSymbol asks for "s1" and
        /// SlotTwoSymbol for "s2". When matching fields to rule source, search by the string, not
        /// by the field name.
        /// </summary>
        public static SymbolAtom SlotOneSymbol = SymbolTable.getSymbol("s1");
        public static SymbolAtom SlotTwoSymbol = SymbolTable.getSymbol("s2");
        /// <summary>
        /// Three related names exist for implements. ImplementsMarkerSymbol is "%implements",
        /// ImplementsSymbol is "implements" and KeywordImplementsSymbol is ":implements", so pick
        /// the field by its exact string.
        /// </summary>
        public static SymbolAtom ImplementsMarkerSymbol = SymbolTable.getSymbol("%implements");
        public static SymbolAtom MethodConstructSymbol = SymbolTable.getSymbol("method-construct");
        public static SymbolAtom ParamSymbol = SymbolTable.getSymbol("%param");
        public static SymbolAtom CallSymbol = SymbolTable.getSymbol("%call");
        public static SymbolAtom ClassAttributesSymbol = SymbolTable.getSymbol("class-attributes");
        /// <summary>
        /// "%extends" here and ":extends" in KeywordExtendsSymbol are separate names.
        /// </summary>
        public static SymbolAtom ExtendsSymbol = SymbolTable.getSymbol("%extends");
        public static SymbolAtom PackageRestSymbol = SymbolTable.getSymbol("package-rest");
        public static SymbolAtom ImplSymbol = SymbolTable.getSymbol("impl");
        public static SymbolAtom ClassMembersSymbol = SymbolTable.getSymbol("class-members");
        public static SymbolAtom AttributesSymbol = SymbolTable.getSymbol("attributes");
        /// <summary>
        /// IdSymbol asks for "%id", while IdRefSymbol further down asks for "&amp;id". The two are
        /// distinct names despite the shared stem.
        /// </summary>
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol("%id");
        public static SymbolAtom AttributeMarkerSymbol = SymbolTable.getSymbol("%attribute");
        public static SymbolAtom AttributeListSymbol = SymbolTable.getSymbol("%attribute-list");
        /// <summary>
        /// ClassSymbol is "%class", while KeywordClassSymbol is ":class" and VbClassSymbol is
        /// "&amp;vb-class"; all three are separate lookups.
        /// </summary>
        public static SymbolAtom ClassSymbol = SymbolTable.getSymbol("%class");
        public static SymbolAtom PackageOthersSymbol = SymbolTable.getSymbol("package-others");
        public static SymbolAtom PackageMembersSymbol = SymbolTable.getSymbol("package-members");
        public static SymbolAtom PackageSymbol = SymbolTable.getSymbol("%package");
        public static SymbolAtom GetGuidSymbol = SymbolTable.getSymbol("get-guid");
        public static SymbolAtom ObjectSymbol = SymbolTable.getSymbol("&object");
        public static SymbolAtom ImplementsSymbol = SymbolTable.getSymbol("implements");
        public static SymbolAtom RStringSymbol = SymbolTable.getSymbol("r-string");
        public static SymbolAtom IdRefSymbol = SymbolTable.getSymbol("&id");
        public static SymbolAtom TypeDotSymbol = SymbolTable.getSymbol("&type-dot");
        /// <summary>
        /// FirstArgSymbol asks for "arg-s1", not for anything containing the word "first".
        /// </summary>
        public static SymbolAtom FirstArgSymbol = SymbolTable.getSymbol("arg-s1");
        public static SymbolAtom ArgSymbol = SymbolTable.getSymbol("&arg");
        public static SymbolAtom ArgNameSymbol = SymbolTable.getSymbol("arg-name");
        public static SymbolAtom MethodNameSymbol = SymbolTable.getSymbol("method-name");
        public static SymbolAtom ProjectNameSymbol = SymbolTable.getSymbol("project-name");
        public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
        public static SymbolAtom ListStarSymbol = SymbolTable.getSymbol("list*");
        public static SymbolAtom ExternalTypeCorrectionsSymbol = SymbolTable.getSymbol("*external-type-corrections*");
        public static SymbolAtom IncludeValuesInTableSymbol = SymbolTable.getSymbol("include-values-in-table");
        public static SymbolAtom CorrectArgTypesSymbol = SymbolTable.getSymbol("correct-arg-types");
        /// <summary>
        /// In this string and in the one for ClassImplementsEnterpriseServicesSymbol the text is
        /// "enterprisesservices", which is not spelled like the field names. Rule code must use the
        /// string exactly as written here for the names to match.
        /// </summary>
        public static SymbolAtom ClassImplementsEnterpriseServices2Symbol = SymbolTable.getSymbol("class-implements-enterprisesservices2");
        public static SymbolAtom SubDeclImplsSymbol = SymbolTable.getSymbol("sub-decl-impls");
        /// <summary>
        /// Names that start with a colon, as in Lisp keywords, are requested with the colon
        /// included. KeywordAttributeListSymbol is therefore ":attribute-list", unlike
        /// AttributeListSymbol, which is "%attribute-list".
        /// </summary>
        public static SymbolAtom KeywordAttributeListSymbol = SymbolTable.getSymbol(":attribute-list");
        public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
        public static SymbolAtom SubDeclModsSymbol = SymbolTable.getSymbol("sub-decl-mods");
        public static SymbolAtom KeywordImplementsSymbol = SymbolTable.getSymbol(":implements");
        public static SymbolAtom KeywordConstructorSymbol = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom ClassRestSymbol = SymbolTable.getSymbol("class-rest");
        public static SymbolAtom SubDeclBodySymbol = SymbolTable.getSymbol("sub-decl-body");
        public static SymbolAtom SubDeclAttributesSymbol = SymbolTable.getSymbol("sub-decl-attributes");
        public static SymbolAtom SubDeclArgsSymbol = SymbolTable.getSymbol("sub-decl-args");
        public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
        public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
        public static SymbolAtom SubDeclNameSymbol = SymbolTable.getSymbol("sub-decl-name");
        public static SymbolAtom SubDeclTypeSymbol = SymbolTable.getSymbol("sub-decl-type");
        public static SymbolAtom KeywordOverridesModifierSymbol = SymbolTable.getSymbol(":overrides-modifier");
        public static SymbolAtom KeywordProtectedModifierSymbol = SymbolTable.getSymbol(":protected-modifier");
        public static SymbolAtom KeywordVbSubDeclSymbol = SymbolTable.getSymbol(":vb-sub-decl");
        /// <summary>
        /// ClassSlotTwoSymbol asks for "class-s2", and ClassSlotOneSymbol below asks for
        /// "class-s1". The same abbreviation holds here as for SlotOneSymbol and SlotTwoSymbol.
        /// </summary>
        public static SymbolAtom ClassSlotTwoSymbol = SymbolTable.getSymbol("class-s2");
        public static SymbolAtom ClassImplementsEnterpriseServicesSymbol = SymbolTable.getSymbol("class-implements-enterprisesservices");
        public static SymbolAtom ClassSlotOneSymbol = SymbolTable.getSymbol("class-s1");
        public static SymbolAtom ClassExtSymbol = SymbolTable.getSymbol("class-ext");
        public static SymbolAtom KeywordExtendsSymbol = SymbolTable.getSymbol(":extends");
        public static SymbolAtom ClassNameSymbol = SymbolTable.getSymbol("class-name");
        public static SymbolAtom KeywordClassSymbol = SymbolTable.getSymbol(":class");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        /// <summary>
        /// The requested name is the single run-together word "callxoperator", with no hyphens.
        /// </summary>
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// This asks for the one-letter name "x" exactly.
        /// </summary>
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer in the class. The name is requested as spelled,
        /// "*deff-identation*", and the asterisks again follow the global-variable convention.
        /// Because the type initializer completes every assignment above before any field is read,
        /// this one is set along with the rest.
        /// </summary>
        public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
    }
}
