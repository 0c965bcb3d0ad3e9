/*
 * Holds the Kablok atoms that the surrounding code refers to by name, as public static fields.
 * CompilerSymbols gets each SymbolAtom from the runtime SymbolTable by its text, and
 * StringConstants builds StringAtom and CharacterAtom values directly with new. HelperInitializer
 * reads five CompilerSymbols fields to name the variables it defines in an environment, so the
 * text passed to getSymbol is the name Kablok code sees. The fields are neither const nor
 * readonly, so any assignment to one changes the atom every later reader gets.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq
{
    /// <summary>
    /// Serialization covers instance state only, and this class has no instance fields, so the
    /// attribute carries none of these atoms; the static initializers build them again wherever the
    /// type is loaded.
    /// </summary>
    [System.Serializable()]
    public class CompilerSymbols 
    {
        /// <summary>
        /// Its text differs from that of BindHelperClassManagerSymbol below, so the two are
        /// separate symbols, and HelperInitializer binds only the &gt;&gt;-prefixed one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelperClassManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "t-helper-class-manager" );

        /// <summary>
        /// Like every field in both classes, this is set once, in declaration order, when the class
        /// is first used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportPathSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "importpath" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "filename" );

        /// <summary>
        /// HelperInitializer binds this name to SpecialFormClosure number 2, so Kablok code reaches
        /// that closure through exactly this text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSupportAndImportSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "addsupportandimport" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "form" );

        /// <summary>
        /// The colon is part of the text passed to getSymbol, so :param and the other
        /// colon-prefixed fields below are not the same text as any name without it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ":param" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ":new" );

        /// <summary>
        /// HelperInitializer binds this to SpecialFormClosure number 1; the field name drops the
        /// sc+ prefix that the symbol text keeps, as several fields below also do.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintFormSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "sc+print-form" );

        /// <summary>
        /// The trailing question mark is part of the text that getSymbol receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtendsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "type-extends?" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-complete-name" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "c-name" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "expr" );

        /// <summary>
        /// The asterisks belong to the text given to getSymbol, as with *helpers* and
        /// *is-design-mode* below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "*symbol-table*" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-type" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "type" );

        /// <summary>
        /// HelperInitializer binds this to SpecialFormClosure number 0; its text is not that of
        /// GetClassRefSymbol, which has no sc+ prefix and is not bound there.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScGetClassRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "sc+get-class-ref" );

        /// <summary>
        /// HelperInitializer defines this name as the value returned by applying the
        /// &gt;&gt;helper-class-manager binding to an empty list, not as that binding itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "*helpers*" );

        /// <summary>
        /// HelperInitializer creates this binding through HelperClassBinder.Define before anything
        /// else, because the *helpers* definition looks it up in the very next step.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BindHelperClassManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ">>helper-class-manager" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "member-name" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "string-append" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberStrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "sc+member-str" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "x" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "string" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "s1" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "s2" );

        /// <summary>
        /// The text keeps the sc+ prefix the field name leaves out; ClassRefNameSymbol and
        /// GetClassRefSymbol further down have texts without it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassRefStrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "sc+class-ref-str" );

        /// <summary>
        /// :constructor here and sc+constructor in ConstructorScSymbol are separate texts, so the
        /// keyword form and the sc+ form are different symbols.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ":constructor" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "name" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorScSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "sc+constructor" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "r-type" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "types" );

        /// <summary>
        /// Follows the same keyword-then-sc+ pairing as :funcall and sc+fun-call below, with
        /// FunCallGenericIdSymbol as its partner.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenericIdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ":generic-id" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunCallGenericIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "sc+fun-call-generic-id" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ":funcall" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "sc+fun-call" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkConstantSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "mark-constant" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "sc+const-ref" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "field-name" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "sc+field-ref" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "sc+method-call" );

        /// <summary>
        /// HelperLookupClosure compares its exp against FeatureSymbols.CallXOperator by reference,
        /// not against this field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "callxoperator" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "r-expression" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "*is-design-mode*" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ":seq" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "segment" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "append-segment" );

        /// <summary>
        /// The asterisks and the -support suffix are all part of the text, while the field name
        /// omits the suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensionMethodsMappingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "*extension-methods-mapping-support*" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "params" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "method-name" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "ref" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ":dot" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ":call" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "result" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensionMethodCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "sc+extension-method-call" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSideSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-left-side" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImportSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "add-import" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddReferenceAndUsingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "add-reference-and-using" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ":id" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "eval" );

        /// <summary>
        /// The question mark ends the text, as with type-extends? above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMigrationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "current-migration-to-new-net-platform?" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScKeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "sc-key" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassRefNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "class-ref-name" );

        /// <summary>
        /// Not ScGetClassRefSymbol: this text lacks the sc+ prefix and HelperInitializer does not
        /// bind it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetClassRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "get-class-ref" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "project-id" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSupportCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "add-support-code" );
    }

    /// <summary>
    /// Literal atoms built with new rather than looked up in SymbolTable, each created once when
    /// this class is first used.
    /// </summary>
    [System.Serializable()]
    public class StringConstants
    {
        /// <summary>
        /// Because it comes from new, this atom is a separate object from any other StringAtom
        /// holding the same text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Print" );

        /// <summary>
        /// Each VB.* text is followed by a *Helper text for the same control name, here VB.Form and
        /// then FormHelper, through to VB.Shape and ShapeHelper.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFormText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VB.Form" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormHelperText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "FormHelper" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbCommandButtonText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VB.CommandButton" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommandButtonHelperText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CommandButtonHelper" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbPictureBoxText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VB.PictureBox" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxHelperText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "PictureBoxHelper" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbShapeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "VB.Shape" );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShapeHelperText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ShapeHelper" );

        /// <summary>
        /// Unlike the four helper texts above, ControlHelper has no VB.* text before it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlHelperText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ControlHelper" );

        /// <summary>
        /// A one-character string kept as a StringAtom, unlike BacktickChar, which is a
        /// CharacterAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "." );

        /// <summary>
        /// Kept as a StringAtom, not a SymbolAtom from SymbolTable, so it is literal text even
        /// though it reads like a name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "match-case!" );

        /// <summary>
        /// The only CharacterAtom among these fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom BacktickChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom( '`' );

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnusedCompound = null;
    }
}
