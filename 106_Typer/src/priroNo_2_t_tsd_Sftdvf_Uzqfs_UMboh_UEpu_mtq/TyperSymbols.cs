/*
 * Caches symbol atoms for fixed names so other code can use a field instead of repeating the text.
 * Each field calls SymbolTable.getSymbol once, when the class is first used. Static initializers
 * run in the order the fields are written, so the lookups happen top to bottom and all finish
 * before any field is read. If one lookup throws, the runtime wraps the error in a
 * TypeInitializationException and the whole class stays unusable. Every field is static, so the
 * Serializable attribute carries no symbol with an instance.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;

namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UEpu_mtq
{

    [Serializable]
    public class TyperSymbols
    {
		/// <summary>
		/// Field names and symbol texts do not always match: OwnTypeSymbol holds omytype and
		/// ObjectTypeSymbol holds objetype. Only the string passed to getSymbol decides the symbol,
		/// so change that string only together with every place that expects it.
		/// </summary>
		public static SymbolAtom TlangSymbol = SymbolTable.getSymbol("tlang");
		public static SymbolAtom ScopeSymbol = SymbolTable.getSymbol("scope");
		public static SymbolAtom IsVbPrimitiveLibrarySymbol = SymbolTable.getSymbol("is-vb-primitive-library?");
		public static SymbolAtom ParentSymbol = SymbolTable.getSymbol("parent");
		/// <summary>
		/// Asterisks around a name, as in *local-typing-mode*, are part of the text; without them a
		/// different string would go to getSymbol.
		/// </summary>
		public static SymbolAtom LocalTypingModeSymbol = SymbolTable.getSymbol("*local-typing-mode*");
		public static SymbolAtom ExternalSetLookingForPrimitiveSymbol = SymbolTable.getSymbol("external-setlookingforprimitivesymb");
		public static SymbolAtom ModuleNameSymbol = SymbolTable.getSymbol("*module-name*");
		public static SymbolAtom LocalSymbol = SymbolTable.getSymbol("local");
		public static SymbolAtom TyperProjectNameSymbol = SymbolTable.getSymbol("*typer-project-name*");
		/// <summary>
		/// A leading colon is likewise part of the text, so :enum and enum would be separate
		/// strings.
		/// </summary>
		public static SymbolAtom EnumKeywordSymbol = SymbolTable.getSymbol(":enum");
		public static SymbolAtom AmbiguousVariantSymbol = SymbolTable.getSymbol(":ambiguous-variant");
		/// <summary>
		/// equal?, eq? (EqSymbol) and = (EqualsSignSymbol) are three different texts, so these
		/// fields cannot stand in for one another.
		/// </summary>
		public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
		public static SymbolAtom TypePropSymbol = SymbolTable.getSymbol("type-prop");
		public static SymbolAtom IsLibraryClassSymbol = SymbolTable.getSymbol("is-a-library-class?");
		/// <summary>
		/// &lt;-, &lt;-* (ArrowLeftStarSymbol) and &lt;-** (ArrowLeftDoubleStarSymbol) differ only
		/// in their trailing stars and are three separate fields.
		/// </summary>
		public static SymbolAtom ArrowLeftSymbol = SymbolTable.getSymbol("<-");
		public static SymbolAtom AddBindingSymbol = SymbolTable.getSymbol("add-binding!");
		public static SymbolAtom StarKeywordSymbol = SymbolTable.getSymbol(":*");
		public static SymbolAtom TyperIsPropSymbol = SymbolTable.getSymbol("typerisaprop?");
		/// <summary>
		/// None of these fields is readonly, so any code can assign a new symbol to one, and every
		/// later reader of that field sees the replacement.
		/// </summary>
		public static SymbolAtom StaticSymbol = SymbolTable.getSymbol("static");
		/// <summary>
		/// The text ends in two exclamation marks, unlike add-binding! above, which has one.
		/// </summary>
		public static SymbolAtom UpdateBindingSymbol = SymbolTable.getSymbol("update-binding!!");
		public static SymbolAtom BottomSymbol = SymbolTable.getSymbol(":bottom");
		public static SymbolAtom AspSymbol = SymbolTable.getSymbol("asp");
		public static SymbolAtom ConcreteSymbol = SymbolTable.getSymbol("concrete?");
		public static SymbolAtom BangKeywordSymbol = SymbolTable.getSymbol(":!");
		public static SymbolAtom EmptyKeywordSymbol = SymbolTable.getSymbol(":empty");
		public static SymbolAtom ExtSymbolTableTypeSymbol = SymbolTable.getSymbol("*ext-symboltable-type*");
		/// <summary>
		/// omytype is a different string from mytype, which MyTypeSymbol holds further down.
		/// </summary>
		public static SymbolAtom OwnTypeSymbol = SymbolTable.getSymbol("omytype");
		public static SymbolAtom ExternalGetMemberTypeSymbol = SymbolTable.getSymbol("external-getmembertype");
		public static SymbolAtom ConsSegmentSymbol = SymbolTable.getSymbol("cons-segment");
		public static SymbolAtom ClassNameSymbol = SymbolTable.getSymbol("class-name");
		public static SymbolAtom ImplementsClassSymbol = SymbolTable.getSymbol("implements-class?");
		public static SymbolAtom EmptySegmentSymbol = SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom LocallyBoundSymbol = SymbolTable.getSymbol("locally-bound?");
		public static SymbolAtom NotifyMessageSymbol = SymbolTable.getSymbol("nmsg");
		public static SymbolAtom IterSegmentSymbol = SymbolTable.getSymbol("iter-segment");
		/// <summary>
		/// The text here is just f; the short texts e, a, c, s, t, x, y and ar on other fields
		/// below are each separate symbols, so search for uses by field name.
		/// </summary>
		public static SymbolAtom FieldSymbol = SymbolTable.getSymbol("f");
		public static SymbolAtom MemberSymbol = SymbolTable.getSymbol("memb");
		public static SymbolAtom ImplementationNameSymbol = SymbolTable.getSymbol("impname");
		public static SymbolAtom EventSymbol = SymbolTable.getSymbol("e");
		public static SymbolAtom GetImplNameSymbol = SymbolTable.getSymbol("getimplname");
		public static SymbolAtom BoundInterfaceSymbol = SymbolTable.getSymbol("boundinterface");
		public static SymbolAtom GetImplementsClassSymbol = SymbolTable.getSymbol("get-implements-class");
		public static SymbolAtom ImplementationSymbol = SymbolTable.getSymbol("imp");
		public static SymbolAtom EqSymbol = SymbolTable.getSymbol("eq?");
		public static SymbolAtom SetOwnerSymbol = SymbolTable.getSymbol("setowner");
		public static SymbolAtom ArrowLeftDoubleStarSymbol = SymbolTable.getSymbol("<-**");
		/// <summary>
		/// *dot-scope* differs from the dot-scope string atom in CommonAtoms twice over: it has
		/// asterisks, and it is a SymbolAtom rather than a StringAtom.
		/// </summary>
		public static SymbolAtom DotScopeSymbol = SymbolTable.getSymbol("*dot-scope*");
		public static SymbolAtom JointSymbol = SymbolTable.getSymbol("joint");
		public static SymbolAtom RestKeywordSymbol = SymbolTable.getSymbol(":rest");
		public static SymbolAtom TheSymbol = SymbolTable.getSymbol("the");
		public static SymbolAtom VariantKeywordSymbol = SymbolTable.getSymbol(":variant");
		public static SymbolAtom AddPublicMemberSymbol = SymbolTable.getSymbol("add-public-member");
		public static SymbolAtom NewAbstractSymbol = SymbolTable.getSymbol("new-abstract");
		public static SymbolAtom ObjectTypeSymbol = SymbolTable.getSymbol("objetype");
		public static SymbolAtom ArraySymbol = SymbolTable.getSymbol("ar");
		public static SymbolAtom ArrowKeywordSymbol = SymbolTable.getSymbol(":-->");
		public static SymbolAtom AliasSymbol = SymbolTable.getSymbol("a");
		public static SymbolAtom GivenArgsSymbol = SymbolTable.getSymbol("givenargs");
		public static SymbolAtom SegmentFirstSymbol = SymbolTable.getSymbol("segment-first");
		public static SymbolAtom PlusKeywordSymbol = SymbolTable.getSymbol(":+");
		public static SymbolAtom InstanceSymbol = SymbolTable.getSymbol("inst");
		public static SymbolAtom VbTypeSymbol = SymbolTable.getSymbol("vbtype");
		public static SymbolAtom DerefSymbol = SymbolTable.getSymbol("deref");
		public static SymbolAtom ObjRTypeDerefSymbol = SymbolTable.getSymbol("objrtypederef");
		public static SymbolAtom OrigObjRTypeSymbol = SymbolTable.getSymbol("origobjrtype");
		/// <summary>
		/// *last-exp-in-loop* and mylast-exp-in-loop (MyLastExpInLoopSymbol) are distinct texts,
		/// and so are *enable-def-prop-extraction* and myenable-def-prop-extraction.
		/// </summary>
		public static SymbolAtom LastExpInLoopSymbol = SymbolTable.getSymbol("*last-exp-in-loop*");
		public static SymbolAtom IsNullSymbol = SymbolTable.getSymbol("null?");
		public static SymbolAtom DotTypeStackSymbol = SymbolTable.getSymbol("*dot-type-stack*");
		public static SymbolAtom MyLastExpInLoopSymbol = SymbolTable.getSymbol("mylast-exp-in-loop");
		public static SymbolAtom MyEnableDefPropExtractionSymbol = SymbolTable.getSymbol("myenable-def-prop-extraction");
		public static SymbolAtom TypeNameSymbol = SymbolTable.getSymbol("*typename*");
		public static SymbolAtom GetIdSymbol = SymbolTable.getSymbol("getid");
		public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
		public static SymbolAtom ModNameSymbol = SymbolTable.getSymbol("modname");
		public static SymbolAtom ToTypeSymbol = SymbolTable.getSymbol("totype");
		public static SymbolAtom ConvertedSymbol = SymbolTable.getSymbol("converted");
		public static SymbolAtom EqualsSignSymbol = SymbolTable.getSymbol("=");
		public static SymbolAtom CaretSymbol = SymbolTable.getSymbol("^");
		/// <summary>
		/// c, class and :class are three separate texts, held by ShortClassSymbol, ClassSymbol and
		/// ClassKeywordSymbol.
		/// </summary>
		public static SymbolAtom ShortClassSymbol = SymbolTable.getSymbol("c");
		public static SymbolAtom ClassSymbol = SymbolTable.getSymbol("class");
		public static SymbolAtom SlotSymbol = SymbolTable.getSymbol("s");
		/// <summary>
		/// rest without a colon differs from :rest, which RestKeywordSymbol holds.
		/// </summary>
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom AbstractClassKeywordSymbol = SymbolTable.getSymbol(":abstractclass");
		public static SymbolAtom ClassKeywordSymbol = SymbolTable.getSymbol(":class");
		public static SymbolAtom SetConvertedSymbol = SymbolTable.getSymbol("setconverted");
		public static SymbolAtom BoundSymbol = SymbolTable.getSymbol("bound?");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol("id");
		public static SymbolAtom TyperLastEvaluatedTypeSymbol = SymbolTable.getSymbol("*typer-last-evaluated-type*");
		public static SymbolAtom NewClassSymbol = SymbolTable.getSymbol("newclass");
		/// <summary>
		/// sco is its own text, apart from scope, which ScopeSymbol holds.
		/// </summary>
		public static SymbolAtom ScopeAbbrevSymbol = SymbolTable.getSymbol("sco");
		public static SymbolAtom ConvertClassSymbol = SymbolTable.getSymbol("convert-class");
		public static SymbolAtom EnableDefPropExtractionSymbol = SymbolTable.getSymbol("*enable-def-prop-extraction*");
		public static SymbolAtom DynamicSymbol = SymbolTable.getSymbol("dynamic");
		public static SymbolAtom TypeConstraintSymbol = SymbolTable.getSymbol("tconstraint");
		public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
		public static SymbolAtom DefaultPropExtSymbol = SymbolTable.getSymbol("default-prop-ext");
		/// <summary>
		/// val and value (ValueSymbol, just above) are distinct texts.
		/// </summary>
		public static SymbolAtom ValSymbol = SymbolTable.getSymbol("val");
		/// <summary>
		/// A leading ampersand, as in &amp;type, &amp;call, &amp;dot, &amp;id and &amp;typed-id, is
		/// kept as part of the name.
		/// </summary>
		public static SymbolAtom AmpersandTypeSymbol = SymbolTable.getSymbol("&type");
		public static SymbolAtom ArrowLeftStarSymbol = SymbolTable.getSymbol("<-*");
		public static SymbolAtom TypeTagSymbol = SymbolTable.getSymbol("t");
		public static SymbolAtom InstanceKeywordSymbol = SymbolTable.getSymbol(":instance");
		public static SymbolAtom VbTableSymbol = SymbolTable.getSymbol("vbtable");
		public static SymbolAtom TypeClassSymbol = SymbolTable.getSymbol("tclass");
		public static SymbolAtom FrameSymbol = SymbolTable.getSymbol("frame");
		public static SymbolAtom ObjRTypeSymbol = SymbolTable.getSymbol("objrtype");
		public static SymbolAtom ClassIdSymbol = SymbolTable.getSymbol("classid");
		public static SymbolAtom TyperProjectScopeSymbol = SymbolTable.getSymbol("*typer-project-scope*");
		public static SymbolAtom BoundToSymbol = SymbolTable.getSymbol("bound-to");
		public static SymbolAtom GetClassFrameSymbol = SymbolTable.getSymbol("getclassframe");
		public static SymbolAtom AmpersandCallSymbol = SymbolTable.getSymbol("&call");
		public static SymbolAtom ProcSymbol = SymbolTable.getSymbol("proc");
		public static SymbolAtom AmpersandDotSymbol = SymbolTable.getSymbol("&dot");
		public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom AmpersandIdSymbol = SymbolTable.getSymbol("&id");
		public static SymbolAtom ExtSymbolTableEnvSymbol = SymbolTable.getSymbol("*ext-symboltable-env*");
		public static SymbolAtom TyperIsEnumSymbol = SymbolTable.getSymbol("typerisaenum?");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom DotIsEnumSymbol = SymbolTable.getSymbol("dotisaenum?");
		public static SymbolAtom TrimRightSymbol = SymbolTable.getSymbol("trimr");
		public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
		public static SymbolAtom ToStringSymbol = SymbolTable.getSymbol("tostring");
		public static SymbolAtom CloneSymbol = SymbolTable.getSymbol("clone");
		/// <summary>
		/// mytype, me, myself and self are four separate texts.
		/// </summary>
		public static SymbolAtom MyTypeSymbol = SymbolTable.getSymbol("mytype");
		public static SymbolAtom MeSymbol = SymbolTable.getSymbol("me");
		public static SymbolAtom MySelfSymbol = SymbolTable.getSymbol("myself");
		public static SymbolAtom FailSymbol = SymbolTable.getSymbol("fail");
		public static SymbolAtom SelfSymbol = SymbolTable.getSymbol("self");
		public static SymbolAtom MessageSymbol = SymbolTable.getSymbol("msg");
		public static SymbolAtom AmpersandTypedIdSymbol = SymbolTable.getSymbol("&typed-id");
		public static SymbolAtom TypeIdSymbol = SymbolTable.getSymbol("tid");
		public static SymbolAtom ObjectSymbol = SymbolTable.getSymbol("obj");
		public static SymbolAtom TypeLiteralSymbol = SymbolTable.getSymbol("tliteral");
		/// <summary>
		/// trlang differs by one letter from tlang, which TlangSymbol holds at the top.
		/// </summary>
		public static SymbolAtom TrLangSymbol = SymbolTable.getSymbol("trlang");
		/// <summary>
		/// A trailing question mark is part of the text, so number? and number would be separate
		/// strings.
		/// </summary>
		public static SymbolAtom IsNumberSymbol = SymbolTable.getSymbol("number?");
		public static SymbolAtom IsStringSymbol = SymbolTable.getSymbol("string?");
		public static SymbolAtom IsBooleanSymbol = SymbolTable.getSymbol("boolean?");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		/// <summary>
		/// This is the last initializer to run. segment is separate from cons-segment,
		/// iter-segment, segment-first and empty-segment? above.
		/// </summary>
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    }

}
