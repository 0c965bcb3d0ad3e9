/*
 * Holds the fixed atoms for a default-property upgrade rule in two classes of public static
 * fields, which other code reads through the class names rather than through instances.
 * RuleSymbols gets each symbol from SymbolTable.getSymbol by its text, and RuleStrings builds its
 * string and character atoms directly and adds one compound field left null. Each class fills its
 * fields once, in declaration order, when the runtime first initializes that class. The fields are
 * static but not readonly, so an assignment from any code changes the value every later reader
 * sees, for the whole application domain.
 */
using System;
using System.Linq;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_EfgbvmuQspqfsuzSvmft_mtq
{
    /// <summary>
    /// Holds the symbols the rule code works with. Each field's value comes only from the text
    /// passed to SymbolTable.getSymbol, not from the field's name. Serializable has no effect on
    /// these values, because static fields are not part of an instance's serialized state and the
    /// class declares no instance fields.
    /// </summary>
    [Serializable]
    public class RuleSymbols
    {
        /// <summary>
        /// The constructor does nothing, because every field is static and is set by its
        /// initializer when the class is first initialized, not when an instance is created.
        /// </summary>
        public RuleSymbols() { }
        /// <summary>
        /// Every initializer below makes one SymbolTable.getSymbol call. These calls run during
        /// type initialization, so an exception thrown by any one of them surfaces as a
        /// TypeInitializationException on the first access to any member of RuleSymbols.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":wfc-object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcObjSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wfc-obj");
        /// <summary>
        /// The texts ":class" and "class" differ by the leading colon, so this field and
        /// ClassSymbol request two different names. The same holds for the pairs ":attribute" and
        /// "attribute", and ":attribute-list" and "attribute".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassKeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeKeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
        /// <summary>
        /// This name and the one requested for DefaultPropertyRuleHelperSymbol share the
        /// "selective-rule-defaultpropertyrule-" prefix and differ only in the last segment,
        /// "default" versus "helper". Code that builds or compares these names must use the full
        /// text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultPropertyRuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selective-rule-defaultpropertyrule-default");
        /// <summary>
        /// "s3", "s2" and "s1" are three separate names. Because they are declared in descending
        /// order, that is also the order in which their getSymbol calls run during initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Step3Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Step2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Step1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListKeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddAttributeToClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-attribute-to-class");
        /// <summary>
        /// Several requested names, such as "*selective-rules-manager*", "*helpers*" and
        /// "*deff-identation*", are wrapped in asterisks. The asterisks are part of the text, so a
        /// lookup must include them to reach the same symbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReflectionHelperFunctorRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-reflectionhelper-functor-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestParamsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActualExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("actual-expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallFuncSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-func");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("types");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        /// <summary>
        /// The text is the two characters colon and equals sign, which makes it a colon-prefixed
        /// name like the other key symbols.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        /// <summary>
        /// The C# escape "\\" produces a single backslash, so the requested name is two characters
        /// long: a backslash followed by the letter o.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BackslashOSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("\\o");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cast-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConversionFunctionNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conversion-function-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeFromConversionFunctionNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-from-conversion-function-name");
        /// <summary>
        /// "sc+fun-call-generic-id" and "sc+fun-call" (ScFunCallSymbol) share a prefix and include
        /// a plus sign as an ordinary character of the name, so they are two distinct names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFunCallGenericIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call-generic-id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFunCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call");
        /// <summary>
        /// The question mark in "eq?" and in "changed?" belongs to the requested text, so these
        /// fields must be matched with the question mark included.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eq?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewElementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-elements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changed?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradedExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upgraded-expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultPropertyRuleHelperSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selective-rule-defaultpropertyrule-helper");
        /// <summary>
        /// ":dot" and ":id" follow the same colon-prefixed form as the other key symbols, so each
        /// is distinct from any plain name without the colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The symbol is chosen by the exact text "*deff-identation*". Renaming this field leaves
        /// the symbol unchanged, and any other code that wants the same symbol must request the
        /// same spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }

    /// <summary>
    /// Holds string, character and compound values that, unlike RuleSymbols, are not looked up in
    /// SymbolTable. Each atom is built with new when the class is initialized, so each field holds
    /// its own instance. Serializable does not carry these static values, for the same reason given
    /// for RuleSymbols.
    /// </summary>
    [Serializable]
    public class RuleStrings
    {
        /// <summary>
        /// The constructor does nothing; the members are reached through the class name and are set
        /// by their static initializers.
        /// </summary>
        public RuleStrings() { }
        /// <summary>
        /// The two message texts begin with the same "DefaultProperty Rules: " prefix and differ
        /// only in what follows, "Add DefaultMemberAttribute" versus "Use Helper". Code that tells
        /// them apart must compare past that prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddDefaultMemberAttributeMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultProperty Rules: Add DefaultMemberAttribute");
        /// <summary>
        /// The attribute name is stored as a dotted text value, not as a type reference, so nothing
        /// in this class checks that a type with that name exists.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultMemberAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Reflection.DefaultMember");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseHelperMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultProperty Rules: Use Helper");
        /// <summary>
        /// Each character field wraps one char in its own CharacterAtom. Thirteen such fields are
        /// declared, from 'S' through 'T', and no character is repeated among them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperSChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('S');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerYChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('y');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerSChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('s');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerMChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('m');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperCChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('C');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerOChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('o');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerNChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('n');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerVChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('v');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerEChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerRChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('r');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerTChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
        /// <summary>
        /// The period gets a field like the letters, so any text built from these atoms takes its
        /// dot from this field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperTChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('T');
        /// <summary>
        /// "GetPrimitiveValue" is kept as a plain string atom, next to the two spellings of the
        /// ReflectionHelper type name declared after it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPrimitiveValueMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPrimitiveValue");
        /// <summary>
        /// The short name and the dotted name in QualifiedReflectionHelperTypeName are separate
        /// atoms. A comparison against one does not match text written in the other form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReflectionHelperTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReflectionHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QualifiedReflectionHelperTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Helpers.ReflectionHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// This field is explicitly null, so any code that reads it gets no Compound. Calling a
        /// member on it throws NullReferenceException unless the field has first been assigned,
        /// which is possible because it is not readonly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound = null;
    }
}
