/*
 * Holds a fixed set of SymbolAtom values as public static fields, each obtained by one call to
 * SymbolTable.getSymbol with its text name, so the declaration rules can refer to a field instead
 * of repeating the name. C# runs these field initializers in the order they appear, before the
 * first use of any static member of ParserSymbols. No method here reads or changes the fields
 * afterwards. Because they are not readonly, any code that can see them can still assign a
 * different atom.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
    /// <summary>
    /// Symbols used by the declaration rules.
    /// </summary>
    [Serializable]
    public class ParserSymbols
    {
        /// <summary>
        /// The constructor sets nothing, because every member is static and reached through the
        /// type name. Static fields are also not part of an instance's serialized state, so
        /// serializing an instance carries none of these atoms despite the Serializable attribute.
        /// </summary>
        public ParserSymbols()
        {
        }

        /// <summary>
        /// Names with the r- prefix, such as r-identifier and r-expression, get fields named Rule
        /// plus the rest of the name in PascalCase. That keeps the path from field name back to its
        /// text direct when adding or searching for a rule symbol.
        /// </summary>
        public static SymbolAtom RuleIdentifier = SymbolTable.getSymbol("r-identifier");
        public static SymbolAtom RuleSpecialModifier = SymbolTable.getSymbol("r-special-modifier");
        public static SymbolAtom RuleGenericConstraintWhere = SymbolTable.getSymbol("r-generic-type-constraint-where");
        public static SymbolAtom RuleExpression = SymbolTable.getSymbol("r-expression");
        /// <summary>
        /// From here on many names come in pairs: a colon-prefixed name and the same name with
        /// -&gt; appended. The two are different strings fetched by separate calls, so each form
        /// needs its own field, and its name takes an Arrow suffix.
        /// </summary>
        public static SymbolAtom IsType = SymbolTable.getSymbol(":is-type");
        public static SymbolAtom IsTypeArrow = SymbolTable.getSymbol(":is-type->");
        /// <summary>
        /// Plain names with neither a colon nor the r- prefix, such as exp here and name and
        /// constraints below, are fetched the same way and sit among the rule and keyword symbols
        /// without any grouping.
        /// </summary>
        public static SymbolAtom Exp = SymbolTable.getSymbol("exp");
        /// <summary>
        /// The generic constraint symbols start here. A where pair is followed by type, struct,
        /// class and new pairs, each with its colon and arrow forms, together with the plain names
        /// name, constraints and typename that sit between them.
        /// </summary>
        public static SymbolAtom GenericConstraintWhere = SymbolTable.getSymbol(":generic-constraint-where");
        public static SymbolAtom GenericConstraintWhereArrow = SymbolTable.getSymbol(":generic-constraint-where->");
        public static SymbolAtom Name = SymbolTable.getSymbol("name");
        public static SymbolAtom Constraints = SymbolTable.getSymbol("constraints");
        public static SymbolAtom RuleGenericTypeConstraint = SymbolTable.getSymbol("r-generic-type-constraint");
        public static SymbolAtom GenericConstraintType = SymbolTable.getSymbol(":generic-constraint-type");
        public static SymbolAtom GenericConstraintTypeArrow = SymbolTable.getSymbol(":generic-constraint-type->");
        public static SymbolAtom TypeName = SymbolTable.getSymbol("typename");
        public static SymbolAtom GenericConstraintStruct = SymbolTable.getSymbol(":generic-constraint-struct");
        public static SymbolAtom GenericConstraintStructArrow = SymbolTable.getSymbol(":generic-constraint-struct->");
        public static SymbolAtom GenericConstraintClass = SymbolTable.getSymbol(":generic-constraint-class");
        public static SymbolAtom GenericConstraintClassArrow = SymbolTable.getSymbol(":generic-constraint-class->");
        public static SymbolAtom GenericConstraintNew = SymbolTable.getSymbol(":generic-constraint-new");
        public static SymbolAtom GenericConstraintNewArrow = SymbolTable.getSymbol(":generic-constraint-new->");
        /// <summary>
        /// The fixed array pair is followed by plain names for setting and testing flags, including
        /// val and array-size.
        /// </summary>
        public static SymbolAtom VbFixedArray = SymbolTable.getSymbol(":vb-fixed-array");
        public static SymbolAtom VbFixedArrayArrow = SymbolTable.getSymbol(":vb-fixed-array->");
        public static SymbolAtom SetIsNative = SymbolTable.getSymbol("set-is-native");
        public static SymbolAtom Val = SymbolTable.getSymbol("val");
        public static SymbolAtom SetIsToRange = SymbolTable.getSymbol("set-is-to-range");
        /// <summary>
        /// The question mark in is-to-range? and is-to-native? is part of the string passed to
        /// getSymbol. The field names drop it, because a C# identifier cannot contain it.
        /// </summary>
        public static SymbolAtom IsToRange = SymbolTable.getSymbol("is-to-range?");
        public static SymbolAtom IsToNative = SymbolTable.getSymbol("is-to-native?");
        public static SymbolAtom ArraySize = SymbolTable.getSymbol("array-size");
        /// <summary>
        /// The fixed string pair is followed by the plain name size.
        /// </summary>
        public static SymbolAtom VbFixedString = SymbolTable.getSymbol(":vb-fixed-string");
        public static SymbolAtom VbFixedStringArrow = SymbolTable.getSymbol(":vb-fixed-string->");
        public static SymbolAtom Size = SymbolTable.getSymbol("size");
        /// <summary>
        /// This field and the next thirty-three form seventeen modifier pairs, from
        /// :overloads-modifier through :internal-modifier. Each pair holds a colon name and its
        /// -&gt; twin, and the field names follow the text with Modifier and ModifierArrow endings.
        /// </summary>
        public static SymbolAtom OverloadsModifier = SymbolTable.getSymbol(":overloads-modifier");
        public static SymbolAtom OverloadsModifierArrow = SymbolTable.getSymbol(":overloads-modifier->");
        public static SymbolAtom OverridableModifier = SymbolTable.getSymbol(":overridable-modifier");
        public static SymbolAtom OverridableModifierArrow = SymbolTable.getSymbol(":overridable-modifier->");
        public static SymbolAtom ShadowsModifier = SymbolTable.getSymbol(":shadows-modifier");
        public static SymbolAtom ShadowsModifierArrow = SymbolTable.getSymbol(":shadows-modifier->");
        public static SymbolAtom OverridesModifier = SymbolTable.getSymbol(":overrides-modifier");
        public static SymbolAtom OverridesModifierArrow = SymbolTable.getSymbol(":overrides-modifier->");
        public static SymbolAtom NativeModifier = SymbolTable.getSymbol(":native-modifier");
        public static SymbolAtom NativeModifierArrow = SymbolTable.getSymbol(":native-modifier->");
        public static SymbolAtom GlobalModifier = SymbolTable.getSymbol(":global-modifier");
        public static SymbolAtom GlobalModifierArrow = SymbolTable.getSymbol(":global-modifier->");
        public static SymbolAtom FinalModifier = SymbolTable.getSymbol(":final-modifier");
        public static SymbolAtom FinalModifierArrow = SymbolTable.getSymbol(":final-modifier->");
        public static SymbolAtom FriendModifier = SymbolTable.getSymbol(":friend-modifier");
        public static SymbolAtom FriendModifierArrow = SymbolTable.getSymbol(":friend-modifier->");
        public static SymbolAtom SharedModifier = SymbolTable.getSymbol(":shared-modifier");
        public static SymbolAtom SharedModifierArrow = SymbolTable.getSymbol(":shared-modifier->");
        public static SymbolAtom NotInheritableModifier = SymbolTable.getSymbol(":not-inheritable-modifier");
        public static SymbolAtom NotInheritableModifierArrow = SymbolTable.getSymbol(":not-inheritable-modifier->");
        public static SymbolAtom ReadOnlyModifier = SymbolTable.getSymbol(":read-only-modifier");
        public static SymbolAtom ReadOnlyModifierArrow = SymbolTable.getSymbol(":read-only-modifier->");
        public static SymbolAtom StaticModifier = SymbolTable.getSymbol(":static-modifier");
        public static SymbolAtom StaticModifierArrow = SymbolTable.getSymbol(":static-modifier->");
        public static SymbolAtom PrivateModifier = SymbolTable.getSymbol(":private-modifier");
        public static SymbolAtom PrivateModifierArrow = SymbolTable.getSymbol(":private-modifier->");
        public static SymbolAtom ProtectedModifier = SymbolTable.getSymbol(":protected-modifier");
        public static SymbolAtom ProtectedModifierArrow = SymbolTable.getSymbol(":protected-modifier->");
        public static SymbolAtom UnsafeModifier = SymbolTable.getSymbol(":unsafe-modifier");
        public static SymbolAtom UnsafeModifierArrow = SymbolTable.getSymbol(":unsafe-modifier->");
        public static SymbolAtom PublicModifier = SymbolTable.getSymbol(":public-modifier");
        public static SymbolAtom PublicModifierArrow = SymbolTable.getSymbol(":public-modifier->");
        public static SymbolAtom InternalModifier = SymbolTable.getSymbol(":internal-modifier");
        public static SymbolAtom InternalModifierArrow = SymbolTable.getSymbol(":internal-modifier->");
        /// <summary>
        /// LineIf has no arrow twin, unlike the modifier pairs above it.
        /// </summary>
        public static SymbolAtom LineIf = SymbolTable.getSymbol(":line-if");
        /// <summary>
        /// The field names add a Symbol suffix here because base and this are C# keywords and
        /// cannot be used as plain identifiers. The same applies to ClassSymbol and VoidSymbol
        /// further down.
        /// </summary>
        public static SymbolAtom BaseSymbol = SymbolTable.getSymbol(":base");
        public static SymbolAtom BaseSymbolArrow = SymbolTable.getSymbol(":base->");
        public static SymbolAtom ThisSymbol = SymbolTable.getSymbol(":this");
        public static SymbolAtom ThisSymbolArrow = SymbolTable.getSymbol(":this->");
        /// <summary>
        /// A plain expression-type name is followed by list and object type pairs and the plain
        /// name get-accessor.
        /// </summary>
        public static SymbolAtom ExpressionType = SymbolTable.getSymbol("expression-type");
        public static SymbolAtom ListType = SymbolTable.getSymbol(":list-type");
        public static SymbolAtom ListTypeArrow = SymbolTable.getSymbol(":list-type->");
        public static SymbolAtom ObjectType = SymbolTable.getSymbol(":object-type");
        public static SymbolAtom ObjectTypeArrow = SymbolTable.getSymbol(":object-type->");
        public static SymbolAtom GetAccessor = SymbolTable.getSymbol("get-accessor");
        /// <summary>
        /// The plus sign in :awt+font and :awt+color is part of the text, so the field names leave
        /// it out and join the words directly.
        /// </summary>
        public static SymbolAtom AwtFont = SymbolTable.getSymbol(":awt+font");
        public static SymbolAtom AwtFontArrow = SymbolTable.getSymbol(":awt+font->");
        public static SymbolAtom AwtColor = SymbolTable.getSymbol(":awt+color");
        public static SymbolAtom AwtColorArrow = SymbolTable.getSymbol(":awt+color->");
        /// <summary>
        /// The recordset pair is followed by two plain names, with-hold and scroll.
        /// </summary>
        public static SymbolAtom Recordset = SymbolTable.getSymbol(":recordset");
        public static SymbolAtom RecordsetArrow = SymbolTable.getSymbol(":recordset->");
        public static SymbolAtom WithHold = SymbolTable.getSymbol("with-hold");
        public static SymbolAtom Scroll = SymbolTable.getSymbol("scroll");
        /// <summary>
        /// Two more rule names follow; they use the same Rule-prefixed field naming as those near
        /// the top.
        /// </summary>
        public static SymbolAtom RuleVariableDeclaration = SymbolTable.getSymbol("r-variable-declaration");
        public static SymbolAtom RuleCommentStatement = SymbolTable.getSymbol("r-comment-statement");
        /// <summary>
        /// Handles and implements each come as a colon and arrow pair, and each is followed by a
        /// plain name, names and type respectively.
        /// </summary>
        public static SymbolAtom Handles = SymbolTable.getSymbol(":handles");
        public static SymbolAtom HandlesArrow = SymbolTable.getSymbol(":handles->");
        public static SymbolAtom Names = SymbolTable.getSymbol("names");
        public static SymbolAtom Implements = SymbolTable.getSymbol(":implements");
        public static SymbolAtom ImplementsArrow = SymbolTable.getSymbol(":implements->");
        /// <summary>
        /// The field for the plain text type carries a Symbol suffix, unlike most plain names here.
        /// </summary>
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        /// <summary>
        /// Destructor and constructor symbols each have a colon form and an arrow form.
        /// </summary>
        public static SymbolAtom ClassDestructor = SymbolTable.getSymbol(":class-destructor");
        public static SymbolAtom ClassDestructorArrow = SymbolTable.getSymbol(":class-destructor->");
        public static SymbolAtom ClassConstructor = SymbolTable.getSymbol(":class-constructor");
        public static SymbolAtom ClassConstructorArrow = SymbolTable.getSymbol(":class-constructor->");
        public static SymbolAtom RuleStatement = SymbolTable.getSymbol("r-statement");
        public static SymbolAtom Body = SymbolTable.getSymbol("body");
        public static SymbolAtom RuleArguments = SymbolTable.getSymbol("r-arguments");
        /// <summary>
        /// ArgsQuestion spells out the question mark that ends its text args?, since the character
        /// cannot appear in the field name.
        /// </summary>
        public static SymbolAtom ArgsQuestion = SymbolTable.getSymbol("args?");
        /// <summary>
        /// The text here is a colon followed directly by -&gt;, with no name between them. This
        /// differs from the arrow members of the pairs, which always have a name before the arrow.
        /// </summary>
        public static SymbolAtom ArrowSymbol = SymbolTable.getSymbol(":->");
        public static SymbolAtom TypesList = SymbolTable.getSymbol("types-list");
        /// <summary>
        /// :void has no arrow twin.
        /// </summary>
        public static SymbolAtom VoidSymbol = SymbolTable.getSymbol(":void");
        public static SymbolAtom RuleType = SymbolTable.getSymbol("r-type");
        public static SymbolAtom Ident = SymbolTable.getSymbol("ident");
        public static SymbolAtom Extends = SymbolTable.getSymbol(":extends");
        public static SymbolAtom ExtendsArrow = SymbolTable.getSymbol(":extends->");
        /// <summary>
        /// Resto holds resto, while ResTo further down holds res-to. The field names differ only in
        /// letter case, which C# allows, but choosing the wrong one yields a different atom.
        /// </summary>
        public static SymbolAtom Resto = SymbolTable.getSymbol("resto");
        /// <summary>
        /// ClassSymbol and ClassSymbolArrow hold the class pair; class is a C# keyword, hence the
        /// suffix.
        /// </summary>
        public static SymbolAtom ClassSymbol = SymbolTable.getSymbol(":class");
        public static SymbolAtom ClassSymbolArrow = SymbolTable.getSymbol(":class->");
        public static SymbolAtom ConvertSubOptionalArgs = SymbolTable.getSymbol("convert-sub-optional-args");
        public static SymbolAtom TheDeclarations = SymbolTable.getSymbol("the-declarations");
        public static SymbolAtom ResTo = SymbolTable.getSymbol("res-to");
        public static SymbolAtom Attributes = SymbolTable.getSymbol("attributes");
        public static SymbolAtom ClassImp = SymbolTable.getSymbol("class-imp");
        public static SymbolAtom Declarations = SymbolTable.getSymbol("declarations");
        public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
        public static SymbolAtom RuleModifier = SymbolTable.getSymbol("r-modifier");
        public static SymbolAtom RuleModuleDeclaration = SymbolTable.getSymbol("r-module-declaration");
        public static SymbolAtom RuleImplementation = SymbolTable.getSymbol("r-implementation");
        public static SymbolAtom RuleExtends = SymbolTable.getSymbol("r-extends");
        public static SymbolAtom ClassExt = SymbolTable.getSymbol("class-ext");
        public static SymbolAtom RuleLiteral = SymbolTable.getSymbol("r-literal");
        public static SymbolAtom ClassName = SymbolTable.getSymbol("class-name");
        /// <summary>
        /// :attribute-list is a colon name with no arrow twin, and the plain name attrs follows it.
        /// </summary>
        public static SymbolAtom AttributeList = SymbolTable.getSymbol(":attribute-list");
        public static SymbolAtom Attrs = SymbolTable.getSymbol("attrs");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        /// <summary>
        /// callxoperator is a single word without hyphens, so the field name splits it by capitals
        /// only.
        /// </summary>
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// The one-letter text x is stored as XSymbol.
        /// </summary>
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The asterisks around *deff-identation* are part of its text and are dropped from the
        /// field name, which keeps the spelling of the text as it stands.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
