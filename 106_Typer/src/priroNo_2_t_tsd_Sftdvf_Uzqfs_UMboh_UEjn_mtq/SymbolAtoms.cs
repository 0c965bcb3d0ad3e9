/*
 * Two holder classes provide shared constants. SymbolAtoms keeps one SymbolAtom per name, each
 * fetched from SymbolTable.getSymbol while the class is initialized. VbSnippets keeps string,
 * integer and compound atoms built directly with constructors. Neither class has instance members
 * or methods, so callers read the public static fields and never create an object. The fields are
 * plain static, not readonly, so an assignment anywhere replaces the value that every later reader
 * sees.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UEjn_mtq {
    /// <summary>
    /// The attribute does not cover the fields below, because runtime serialization writes only
    /// instance fields and both classes declare none, so a serialized instance carries no data.
    /// </summary>
    [System.Serializable()]
    public class SymbolAtoms {
        public static SymbolAtom ConstDeclSymbol = SymbolTable.getSymbol("&const-decl");
        /// <summary>
        /// "&amp;=" is a different name from the "=" used by EqualsSymbol further down, so the two
        /// fields are not interchangeable; ArrowSymbol and LeftArrowSymbol likewise name ":--&gt;"
        /// and "&lt;-".
        /// </summary>
        public static SymbolAtom EqualsAssignSymbol = SymbolTable.getSymbol("&=");
        public static SymbolAtom AssignSymbol = SymbolTable.getSymbol("assign");
        /// <summary>
        /// "*tostring*" with asterisks is a different name from the bare "tostring" held by
        /// ToStringNameSymbol. The same pattern separates ToTypeMarkerSymbol from ToTypeSymbol, and
        /// VariantMarkerSymbol ("*variant*") from VariantSymbol ("&amp;variant"), so choose by the
        /// exact name text, not by the field name.
        /// </summary>
        public static SymbolAtom ToStringSymbol = SymbolTable.getSymbol("*tostring*");
        public static SymbolAtom VoidSymbol = SymbolTable.getSymbol("&void");
        public static SymbolAtom TlangSymbol = SymbolTable.getSymbol("tlang");
        public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
        public static SymbolAtom ConstNameSymbol = SymbolTable.getSymbol("const-name");
        public static SymbolAtom DimArraySymbol = SymbolTable.getSymbol("&dim-array");
        /// <summary>
        /// The leading colon, here and in ":empty", ":array", ":rest", ":bottom" and ":instance"
        /// below, is part of the string passed to getSymbol; the field names drop it and use the
        /// word Keyword instead.
        /// </summary>
        public static SymbolAtom ClassKeywordSymbol = SymbolTable.getSymbol(":class");
        public static SymbolAtom CallSymbol = SymbolTable.getSymbol("&call");
        public static SymbolAtom DerefSymbol = SymbolTable.getSymbol("deref");
        public static SymbolAtom OwnerSymbol = SymbolTable.getSymbol("owner");
        public static SymbolAtom ArrowSymbol = SymbolTable.getSymbol(":-->");
        public static SymbolAtom JointSymbol = SymbolTable.getSymbol("joint");
        public static SymbolAtom ObjSymbol = SymbolTable.getSymbol("obj");
        public static SymbolAtom FuncRetSymbol = SymbolTable.getSymbol("funcret");
        public static SymbolAtom GetInitialSymbol = SymbolTable.getSymbol("getinitial");
        public static SymbolAtom PrevTypeSymbol = SymbolTable.getSymbol("prevtype");
        public static SymbolAtom EqualQuerySymbol = SymbolTable.getSymbol("equal?");
        public static SymbolAtom EmptyKeywordSymbol = SymbolTable.getSymbol(":empty");
        public static SymbolAtom ToTypeMarkerSymbol = SymbolTable.getSymbol("*totype*");
        public static SymbolAtom BoundTSymbol = SymbolTable.getSymbol("boundt");
        public static SymbolAtom DotSymbol = SymbolTable.getSymbol("&dot");
        public static SymbolAtom ElemBindSymbol = SymbolTable.getSymbol("elembind");
        /// <summary>
        /// Names ending in a question mark, such as "isthereprevdecl?" here and "null?", "bound?"
        /// or "type?" below, get the word Query in their field names, and the mark stays in the
        /// looked-up text.
        /// </summary>
        public static SymbolAtom IsPrevDeclSymbol = SymbolTable.getSymbol("isthereprevdecl?");
        public static SymbolAtom NullQuerySymbol = SymbolTable.getSymbol("null?");
        public static SymbolAtom ArrayTypeSymbol = SymbolTable.getSymbol("array-type");
        public static SymbolAtom SetDimsSymbol = SymbolTable.getSymbol("setdims");
        public static SymbolAtom GetArrayDimsSymbol = SymbolTable.getSymbol("getarraydims");
        public static SymbolAtom ArrayDimsSymbol = SymbolTable.getSymbol("arraydims");
        public static SymbolAtom SetArrayDimsSymbol = SymbolTable.getSymbol("setarraydims");
        public static SymbolAtom EqualsSymbol = SymbolTable.getSymbol("=");
        public static SymbolAtom DimListKeywordSymbol = SymbolTable.getSymbol(":dimlist");
        public static SymbolAtom MinusSymbol = SymbolTable.getSymbol("-");
        public static SymbolAtom ElemTypeSymbol = SymbolTable.getSymbol("elemtype");
        public static SymbolAtom BuildMultiDimArraySymbol = SymbolTable.getSymbol("buildmultidimarray");
        public static SymbolAtom DimsSymbol = SymbolTable.getSymbol("dims");
        public static SymbolAtom ArrayKeywordSymbol = SymbolTable.getSymbol(":array");
        public static SymbolAtom DSymbol = SymbolTable.getSymbol("d");
        public static SymbolAtom BangKeywordSymbol = SymbolTable.getSymbol(":!");
        public static SymbolAtom IntSymbol = SymbolTable.getSymbol("int");
        public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");
        public static SymbolAtom ValSymbol = SymbolTable.getSymbol("val");
        public static SymbolAtom GetDeepestTypeContSymbol = SymbolTable.getSymbol("getdeepesttypecont");
        /// <summary>
        /// "&amp;new", "&amp;new-var" (NewVarSymbol), "&amp;dim-new" (DimNewSymbol) and "new?"
        /// (NewQuerySymbol) are four separate names, each stored in its own field.
        /// </summary>
        public static SymbolAtom NewSymbol = SymbolTable.getSymbol("&new");
        public static SymbolAtom FullTypeSymbol = SymbolTable.getSymbol("fulltype");
        public static SymbolAtom EmptySegmentQuerySymbol = SymbolTable.getSymbol("empty-segment?");
        public static SymbolAtom SegmentFirstSymbol = SymbolTable.getSymbol("segment-first");
        public static SymbolAtom OrigTypeSymbol = SymbolTable.getSymbol("origtype");
        public static SymbolAtom NewQuerySymbol = SymbolTable.getSymbol("new?");
        public static SymbolAtom RedimQuerySymbol = SymbolTable.getSymbol("redim?");
        public static SymbolAtom ArrayNameSymbol = SymbolTable.getSymbol("array-name");
        public static SymbolAtom ArraySizeSymbol = SymbolTable.getSymbol("array-size");
        public static SymbolAtom RedimSymbol = SymbolTable.getSymbol("&redim");
        public static SymbolAtom PreserveSymbol = SymbolTable.getSymbol("preserve");
        public static SymbolAtom NewVarSymbol = SymbolTable.getSymbol("&new-var");
        /// <summary>
        /// "&amp;dim" differs from "dims" (DimsSymbol), "&amp;dim-array", "&amp;dim-list" and
        /// ":dimlist"; DimListSymbol and DimListKeywordSymbol hold the last two and differ only by
        /// an ampersand versus a colon prefix.
        /// </summary>
        public static SymbolAtom DimSymbol = SymbolTable.getSymbol("&dim");
        public static SymbolAtom TSymbol = SymbolTable.getSymbol("t");
        public static SymbolAtom DynamicSymbol = SymbolTable.getSymbol("dynamic");
        public static SymbolAtom RSymbol = SymbolTable.getSymbol("r");
        public static SymbolAtom RefInDynamicQuerySymbol = SymbolTable.getSymbol("refindynamic?");
        public static SymbolAtom VbTypeSymbol = SymbolTable.getSymbol("vbtype");
        public static SymbolAtom FrameSymbol = SymbolTable.getSymbol("frame");
        public static SymbolAtom FSymbol = SymbolTable.getSymbol("f");
        public static SymbolAtom ExtSymbolTableEnvSymbol = SymbolTable.getSymbol("*ext-symboltable-env*");
        public static SymbolAtom IsKeywordInConflictSymbol = SymbolTable.getSymbol("is-keywordinconflict-incontext");
        public static SymbolAtom BoundQuerySymbol = SymbolTable.getSymbol("bound?");
        public static SymbolAtom LocalSymbol = SymbolTable.getSymbol("local");
        public static SymbolAtom DefTypeBoundQuerySymbol = SymbolTable.getSymbol("deftype-bound?");
        public static SymbolAtom PredeclaredIdSymbol = SymbolTable.getSymbol("predeclaredid");
        public static SymbolAtom VariantSymbol = SymbolTable.getSymbol("&variant");
        public static SymbolAtom WithEventsQuerySymbol = SymbolTable.getSymbol("with-events?");
        public static SymbolAtom TypeQuerySymbol = SymbolTable.getSymbol("type?");
        public static SymbolAtom WithEventsSymbol = SymbolTable.getSymbol("&with-events");
        public static SymbolAtom DimNewSymbol = SymbolTable.getSymbol("&dim-new");
        public static SymbolAtom ProcessingSubSymbol = SymbolTable.getSymbol("*processing-sub?*");
        public static SymbolAtom BoundToSymbol = SymbolTable.getSymbol("bound-to");
        public static SymbolAtom InitialSymbol = SymbolTable.getSymbol("initial");
        public static SymbolAtom ToRefSymbol = SymbolTable.getSymbol("toref");
        public static SymbolAtom VariantMarkerSymbol = SymbolTable.getSymbol("*variant*");
        public static SymbolAtom RestKeywordSymbol = SymbolTable.getSymbol(":rest");
        public static SymbolAtom ISymbol = SymbolTable.getSymbol("i");
        public static SymbolAtom VbTableSymbol = SymbolTable.getSymbol("vbtable");
        public static SymbolAtom InstanceKeywordSymbol = SymbolTable.getSymbol(":instance");
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol("&id");
        public static SymbolAtom LeftArrowSymbol = SymbolTable.getSymbol("<-");
        public static SymbolAtom AddBindingSymbol = SymbolTable.getSymbol("add-binding!");
        public static SymbolAtom TClassSymbol = SymbolTable.getSymbol("tclass");
        public static SymbolAtom CSymbol = SymbolTable.getSymbol("c");
        public static SymbolAtom DeclaredTypeSymbol = SymbolTable.getSymbol("declaredtype");
        /// <summary>
        /// "*newline*" and "*nl*" (NlSymbol) are distinct names, so reassigning one field leaves
        /// code that reads the other unaffected.
        /// </summary>
        public static SymbolAtom NewlineSymbol = SymbolTable.getSymbol("*newline*");
        public static SymbolAtom RenamesQuerySymbol = SymbolTable.getSymbol("renames?");
        public static SymbolAtom TStringSymbol = SymbolTable.getSymbol("tstring");
        public static SymbolAtom LeftSymbol = SymbolTable.getSymbol("left");
        public static SymbolAtom TTypeSymbol = SymbolTable.getSymbol("ttype");
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        public static SymbolAtom RenamesToSymbol = SymbolTable.getSymbol("&renames-to");
        public static SymbolAtom DimListSymbol = SymbolTable.getSymbol("&dim-list");
        public static SymbolAtom ScopeSymbol = SymbolTable.getSymbol("scope");
        public static SymbolAtom ASymbol = SymbolTable.getSymbol("a");
        public static SymbolAtom BSymbol = SymbolTable.getSymbol("b");
        public static SymbolAtom ScoSymbol = SymbolTable.getSymbol("sco");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        /// <summary>
        /// The field name is shorter than the text passed. Renaming the field changes nothing, but
        /// any edit to the string changes which symbol getSymbol is asked for.
        /// </summary>
        public static SymbolAtom ProcessDeclarationSymbol = SymbolTable.getSymbol("process-declaration-for-type-change-based-on-variable-name");
        public static SymbolAtom NewDeclSymbol = SymbolTable.getSymbol("new-decl");
        public static SymbolAtom DeclSymbol = SymbolTable.getSymbol("decl");
        public static SymbolAtom FoofsSymbol = SymbolTable.getSymbol("foofs");
        public static SymbolAtom ToTypeSymbol = SymbolTable.getSymbol("totype");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom SSymbol = SymbolTable.getSymbol("s");
        public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
        public static SymbolAtom NlSymbol = SymbolTable.getSymbol("*nl*");
        public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
        public static SymbolAtom PackSegmentSymbol = SymbolTable.getSymbol("pack-segment");
        public static SymbolAtom PackSymbol = SymbolTable.getSymbol("pack");
        public static SymbolAtom ToStringNameSymbol = SymbolTable.getSymbol("tostring");
        public static SymbolAtom BottomKeywordSymbol = SymbolTable.getSymbol(":bottom");
        public static SymbolAtom CloneSymbol = SymbolTable.getSymbol("clone");
        public static SymbolAtom MyTypeSymbol = SymbolTable.getSymbol("mytype");
        public static SymbolAtom MeSymbol = SymbolTable.getSymbol("me");
        public static SymbolAtom MyselfSymbol = SymbolTable.getSymbol("myself");
        public static SymbolAtom FailSymbol = SymbolTable.getSymbol("fail");
        public static SymbolAtom SelfSymbol = SymbolTable.getSymbol("self");
        public static SymbolAtom ModifiersSymbol = SymbolTable.getSymbol("modifiers");
        public static SymbolAtom DeclsSymbol = SymbolTable.getSymbol("decls");
        public static SymbolAtom VbModifierSymbol = SymbolTable.getSymbol("vb-modifier");
        public static SymbolAtom TLiteralSymbol = SymbolTable.getSymbol("tliteral");
        public static SymbolAtom TrlangSymbol = SymbolTable.getSymbol("trlang");
        public static SymbolAtom NumberQuerySymbol = SymbolTable.getSymbol("number?");
        public static SymbolAtom StringQuerySymbol = SymbolTable.getSymbol("string?");
        public static SymbolAtom BooleanQuerySymbol = SymbolTable.getSymbol("boolean?");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    }
    /// <summary>
    /// Each fragment below is an atom whose spaces are part of its text: " = " and " as " have a
    /// space on each side, and "Const " and "Dim " end with one.
    /// </summary>
    [System.Serializable()]
    public class VbSnippets {
        /// <summary>
        /// Because of those spaces, DimPrefixText, a name such as x, AsText and a type such as
        /// Integer, joined in that order, give "Dim x as Integer" with no extra separators.
        /// ConstPrefixText, a name, SpacedEqualsText and a value give "Const x = 1" the same way.
        /// </summary>
        public static StringAtom SpacedEqualsText = new StringAtom(" = ");
        public static StringAtom ConstPrefixText = new StringAtom("Const ");
        /// <summary>
        /// Each field is a single atom object created once, so every reader shares the same
        /// ZeroInteger and OneInteger instances and gets no fresh copies.
        /// </summary>
        public static IntegerAtom ZeroInteger = new IntegerAtom(0);
        public static IntegerAtom OneInteger = new IntegerAtom(1);
        /// <summary>
        /// The text begins with an empty parameter list, so placing it after a function name such
        /// as Area and before a type gives "Area() as Double".
        /// </summary>
        public static StringAtom FunctionAsText = new StringAtom("() as ");
        /// <summary>
        /// "match-case!" is held as a StringAtom built by its constructor and is not looked up
        /// through SymbolTable like the names in SymbolAtoms.
        /// </summary>
        public static StringAtom MatchCaseText = new StringAtom("match-case!");
        public static StringAtom AsText = new StringAtom(" as ");
        /// <summary>
        /// " as New " differs from AsText only by the added word, so using it in place of AsText
        /// turns "Dim x as Collection" into "Dim x as New Collection".
        /// </summary>
        public static StringAtom AsNewText = new StringAtom(" as New ");
        public static StringAtom DimPrefixText = new StringAtom("Dim ");
        public static StringAtom EmptyText = new StringAtom("");
        /// <summary>
        /// The field has type Compound but starts as null, so reading it yields null and callers
        /// must check for that before calling any member on the value.
        /// </summary>
        public static Compound NullCompound = null;
    }
}
