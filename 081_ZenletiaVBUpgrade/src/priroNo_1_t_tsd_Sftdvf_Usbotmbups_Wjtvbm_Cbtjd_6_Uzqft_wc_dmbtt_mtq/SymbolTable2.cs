/*
 * Builds a fixed table of symbol atoms: each public static field is set by passing its own string
 * literal to SymbolTable.getSymbol. Code can then use a typed field such as TagVbClass instead of
 * calling getSymbol with the text again. C# runs these static field initializers in the order they
 * are written, and all of them finish before any field of the class is first read. The constructor
 * adds nothing, so the table is used through the type name alone. Field names follow a fixed
 * pattern derived from the symbol text, which the comments below trace with examples.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq
{
    [Serializable()]
    public partial class SymbolTable2
    {
        /// <summary>
        /// The body is empty because every field here is static. An instance holds no atoms, and
        /// reading TagVbClass or any other field needs no object. The Serializable attribute above
        /// covers only instance state, so serializing an instance writes none of these atoms and
        /// deserializing one assigns none of them.
        /// </summary>
        public SymbolTable2()
        {
        }
        /// <summary>
        /// Hyphenated text becomes a PascalCase name: the text is split at each hyphen, each word
        /// is capitalized, and the hyphens are dropped. So "vb-class" gives Vb + Class = VbClass.
        /// TagVbClass further down comes from the different text "&amp;vb-class", so the prefix
        /// character decides which field a caller needs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-class");
        /// <summary>
        /// A trailing question mark becomes a final P. "are-class-attributes-exposed?" splits into
        /// are, class, attributes and exposed, and the ? adds P, giving AreClassAttributesExposedP.
        /// CoclassP, NullP, EmptySegmentP, IsAnInterfaceP and the other names ending in P follow
        /// the same rule.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AreClassAttributesExposedP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("are-class-attributes-exposed?");
        /// <summary>
        /// A field name cannot always be turned back into its text by putting hyphens at the
        /// capitals. KeyVbPlusClass, ArrowRes and the Global fields need their prefix words undone
        /// first, so the string literal, not the field name, is the reliable reference.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCommentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-comment-statement");
        /// <summary>
        /// A leading colon becomes the word Key, so ":implements" yields KeyImplements.
        /// TagImplements, from "&amp;implements", and ClassImplements, from "class-implements", are
        /// built from other texts and are separate fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":implements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeToInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-to-interface");
        /// <summary>
        /// A leading ampersand becomes the word Tag: "&amp;type-dot" gives Tag + Type + Dot.
        /// TagType comes from "&amp;type" and Type from plain "type", so three fields share the
        /// word type but each is initialized from its own string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Right = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right");
        /// <summary>
        /// "&amp;id" gives TagId, while KeyId further down comes from ":id". Both end in Id, and
        /// only the prefix word shows which literal was used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Left = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
        /// <summary>
        /// These fields are public and not readonly. A reader sees whatever value was last stored
        /// in the field, which is the getSymbol result unless some assignment replaces it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-name");
        /// <summary>
        /// "skeleton-eval-implements" and "skeleton-eval" share a prefix, but each field is
        /// initialized from its own full string. SkeletonEvalImplements is therefore not built from
        /// SkeletonEval.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEvalImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval-implements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceTypeDots = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reduce-type-dots");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddCurrentImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-current-implements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SkeletonEval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("skeleton-eval");
        /// <summary>
        /// "coclass?" gives CoclassP by the question-mark rule. The next fields, TagCoclass from
        /// "&amp;coclass" and later GlobalCoclassSufixStr, carry the same word under the Tag and
        /// Global patterns.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoclassP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coclass?");
        /// <summary>
        /// Inside this class, a bare Type in an expression binds to this field, because member
        /// lookup finds it before System.Type, which the using directive brings in. An expression
        /// such as Type.GetType written here would resolve against the SymbolAtom, so code that
        /// needs the system type must write System.Type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagCoclass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&coclass");
        /// <summary>
        /// Text wrapped in asterisks gets the word Global in place of the asterisks:
        /// "*format-expression*" gives Global + Format + Expression. Every asterisk-wrapped literal
        /// in this table produces a name starting with Global.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalFormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagRem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&rem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagUpgradeTodo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&upgrade-todo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompErrorStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-error-stat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Num = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num");
        /// <summary>
        /// "error-num" gives ErrorNum, and Num just above comes from "num". The shorter name is not
        /// a prefix rule; each is its own literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorNum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("error-num");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmSyntaxParseError = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-syntax-parse-error");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DisplayLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("display-log");
        /// <summary>
        /// A one-letter text gives a one-letter field, so "i" yields I. S and X work the same way,
        /// and S0, S1 and S2 keep their digits as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom I = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterN = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-n");
        /// <summary>
        /// "c-decl" splits into the one-letter word c and decl, giving CDecl. ClassDecl comes from
        /// "class-decl" and FinalClassDecl from "final-class-decl", so the similar names point to
        /// different literals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Impl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("impl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Opts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opts");
        /// <summary>
        /// "attribs" gives Attribs. Attrs, from "attrs", and ClassAttributes, from
        /// "class-attributes", are separate fields, so a caller must pick the one whose literal
        /// matches.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attribs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attribs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentReverse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-reverse");
        /// <summary>
        /// A digit stays attached to the word before it, so "divide-class-elements2" becomes
        /// DivideClassElements2. DivideClassElements further down is built from
        /// "divide-class-elements", without the digit.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideClassElements2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("divide-class-elements2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagVbAttribute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-attribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attrs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attrs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FillMissingAttrs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fill-missing-attrs");
        /// <summary>
        /// "s0" is one hyphen-free word, so only its first letter is raised, giving S0. S1 and S2
        /// further down follow the same rule.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagVbClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideClassElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("divide-class-elements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-scope");
        /// <summary>
        /// "*selective-rules-manager*" loses its asterisks to the Global word, giving
        /// GlobalSelectiveRulesManager. The same holds for GlobalInterfacesManager,
        /// GlobalReportManager, GlobalScopeInfoManager and GlobalActivexComponentsManager.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalSelectiveRulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyRules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-rules");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckChangeInstancingEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("check-change-instancing-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-options");
        /// <summary>
        /// This field and the next two come from ":module-include", ":module-name" and
        /// ":module-header". Each turns the colon into Key before converting the hyphenated words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyModuleInclude = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":module-include");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":module-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyModuleHeader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":module-header");
        /// <summary>
        /// A plus sign inside the text becomes the word Plus, so ":vb+class" is traced as Key + Vb
        /// + Plus + Class = KeyVbPlusClass.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyVbPlusClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("final-result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddMethodsForComponentClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-methods-for-component-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDefaultInstanceMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-default-instance-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInheritsClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-inherits-class");
        /// <summary>
        /// ":extends" gives KeyExtends, and ":class" on the next line gives KeyClass. KeyClass is a
        /// different literal from TagVbClass and VbClass.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyExtends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":extends");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":class");
        /// <summary>
        /// One-letter words inside hyphenated text are capitalized like any other word, so
        /// "a-class" becomes A + Class = AClass.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-class");
        /// <summary>
        /// The field name copies the text's spelling word for word, as with GlobalCoclassSufixStr
        /// from "*coclass-sufix-str*". Extention and GlobalDeffIdentation do the same, so searching
        /// by field name must use the literal's exact spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalCoclassSufixStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*coclass-sufix-str*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheNewClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-new-class-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalClassDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("final-class-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAClassWithGlobalInterfaceP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-class-with-global-interface?");
        /// <summary>
        /// This name starts with Global but comes from the plain text "global-interfaces-add-type",
        /// whose first word is global, not from asterisks. Only the literal tells it apart from the
        /// asterisk-derived Global fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalInterfacesAddType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-interfaces-add-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WriteInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("write-interface");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InterfaceDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interface-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetClassParent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-class-parent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-opt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalGenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
        /// <summary>
        /// "empty-segment?" gives Empty + Segment + P. It sits with the other segment atoms in this
        /// table, such as SegmentRef, SegmentReverse, SegmentLength, ConsSegment, IterSegment and
        /// MapSegment, each built from its own text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalCurrentModuleEventHandlers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-event-handlers*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeDimsToPropsWithEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-dims-to-props-with-events");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MoveImplementsToInterfaceIfApplies = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("move-implements-to-interface-if-applies");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAnInterfaceP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-an-interface?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetImplementsIncluded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-implements-included");
        /// <summary>
        /// "implements-included" gives ImplementsIncluded. SetImplementsIncluded just above comes
        /// from "set-implements-included", so the Set word is part of the literal, not something
        /// added to the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsIncluded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements-included");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&implements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddClassImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-class-implements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("advance-file");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpClassImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-class-implements");
        /// <summary>
        /// A leading arrow "-&gt;" becomes the word Arrow, so "-&gt;res" yields ArrowRes. ToRes,
        /// from "to-res", is a different literal with a similar ending.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAClassWithInterfaceP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-class-with-interface?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalInterfacesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*interfaces-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetTranslatingInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-translating-interface");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVisibility = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-visibility");
        /// <summary>
        /// "cm-new-class-name" gives CmNewClassName. NewClassName, from "new-class-name", and
        /// TheNewClassName, from "the-new-class-name", are separate fields even though all three
        /// end in NewClassName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CmNewClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cm-new-class-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomMappingsGetInfoForTypeDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mappings-get-info-for-type-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomMappingForModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-mapping-for-module");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Component = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalRenamingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*renaming-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-renamed-name");
        /// <summary>
        /// "null?" gives Null + P = NullP, using the same question-mark rule as CoclassP and
        /// EmptySegmentP.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TopLevelRenameIfNecessary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("top-level-rename-if-necessary");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-name");
        /// <summary>
        /// Inside this class, a bare String in an expression binds to this field rather than
        /// System.String. So String.Format or String.Empty written here would resolve against the
        /// SymbolAtom, and code needing the system type must write string or System.String.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom String = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalMappingTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*mapping-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-class-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetClassModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-class-modifier");
        /// <summary>
        /// Text with no hyphen is a single word, so only its first letter is raised:
        /// "checkcomvisible" gives Checkcomvisible. Callxoperator further down, from
        /// "callxoperator", follows the same rule.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Checkcomvisible = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checkcomvisible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
        /// <summary>
        /// "*advance-control*" gives GlobalAdvanceControl, while AdvanceFile, from "advance-file",
        /// has no Global word because its text has no asterisks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalAdvanceControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*advance-control*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-file");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DatasourceFuns = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("datasource-funs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewClassDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-class-declarations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalActivexComponentsManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-components-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnalyzeClassAttributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("analyze-class-attributes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-declarations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassImplements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-implements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Options = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassAttributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-attributes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalReportManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*report-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetModuleKind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-module-kind");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalScopeInfoManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*scope-info-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-scope");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsUserHintsPresentP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-user-hints-present?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalCurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddNamespace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-namespace");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-import");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
        /// <summary>
        /// "extention" is one word, so it becomes Extention with the literal's spelling kept.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extention = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extention");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-element");
        /// <summary>
        /// This field begins a run of colon-prefixed atoms, from ":constructor" through
        /// ":blank-line". Each gets the Key word, so ":vb-sub-decl" becomes Key + Vb + Sub + Decl.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyVbArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
        /// <summary>
        /// ":string" gives KeyString, a separate field from String, which comes from plain
        /// "string". The colon decides which one a caller gets.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeySeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyVbSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyBlankLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":blank-line");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeDatasourceFunctions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-datasource-functions");
        /// <summary>
        /// "s" is a one-letter text and so gives the one-letter field S, next to StringAppend and
        /// TagSubDecl, each initialized from its own literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
        /// <summary>
        /// "string-append" splits into string and append, giving StringAppend. Despite the shared
        /// word, this field is not derived from the String field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyFuncall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        /// <summary>
        /// "&amp;pretranslated" is one word after the ampersand, so it becomes Tag + Pretranslated
        /// with no further capitals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagPretranslated = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCasesensitiveValueString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-casesensitive-value-string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheValueStringId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-value-string-id");
        /// <summary>
        /// "s1" and "s2" keep their digits attached, giving S1 and S2 on this line and the next.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&property");
        /// <summary>
        /// "p1", "p2" and "p3" become P1, P2 and P3, with the digit staying attached to the letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagPropLet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-let");
        /// <summary>
        /// "pl1" is a single word, so only the first letter is raised, giving Pl1. LetName, from
        /// "let-name", is converted by the hyphen rule instead.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pl1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pl1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("let-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pl2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pl2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pl3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pl3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stmt1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Largs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("largs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagPropSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-set");
        /// <summary>
        /// "ps1" gives Ps1 in the same way. SetName comes from "set-name", and TagPropSet from
        /// "&amp;prop-set", each from its own literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ps1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ps1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-name");
        /// <summary>
        /// "&amp;seq" gives TagSeq, and KeySeq comes from ":seq". The ampersand or colon is the
        /// only difference between the two literals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ps2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ps2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ps3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ps3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stmt2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
        /// <summary>
        /// "&amp;goto" gives TagGoto, and the next field, Label, comes from plain "label", with no
        /// prefix word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagGoto = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&goto");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Label = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label");
        /// <summary>
        /// "&amp;arg-list" is traced as Tag + Arg + List = TagArgList. Largs and Sargs are built
        /// from the single words "largs" and "sargs".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TagArgList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sargs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sargs");
        /// <summary>
        /// "class-decl" gives ClassDecl, a different literal from "c-decl", which gives CDecl, and
        /// from "interface-decl", which gives InterfaceDecl.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-decl");
        /// <summary>
        /// The field copies "analize-declarations" as written. AnalyzeClassAttributes comes from
        /// "analyze-class-attributes", spelled differently, so each field must be looked up by its
        /// own literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnalizeDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("analize-declarations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JavaPropertyDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("java-property-declaration");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCompilationErrorComp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-compilation-error-comp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassImplementation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-implementation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-directive");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-option");
        /// <summary>
        /// "class-declaration" gives ClassDeclaration. ClassDeclarations, from
        /// "class-declarations", and NewClassDeclarations, from "new-class-declarations", differ
        /// only by the trailing s or the extra word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-declaration");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-declaration");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAttribute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-attribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// "callxoperator" has no hyphens, so it stays one word with only the first letter raised:
        /// Callxoperator.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        /// <summary>
        /// "new-rest" gives NewRest, while Rest comes from plain "rest". Neither field is derived
        /// from the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// "eval" gives Eval. EvalDepthFirst, from "eval-depth-first", is a separate literal, as
        /// are SkeletonEval and SkeletonEvalImplements.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer to run, because static field initializers execute in
        /// textual order. If any getSymbol call throws, the runtime wraps the exception in a
        /// TypeInitializationException, and later reads of this class's static fields fail as well.
        /// The runtime runs these initializers once per application domain and makes other threads
        /// that touch the class wait until they finish.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalDeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
