/*
 * Holds shared atoms for the Kablok runtime in two static holder classes: SymbolNames fetches each
 * symbol once through SymbolTable.getSymbol, and LiteralAtoms builds fixed string and character
 * atoms with their constructors. Nothing here runs any logic beyond field initialization, so other
 * code can read these fields instead of fetching or building the same atoms each time. Both
 * classes expose only public static fields, so they carry no per-instance state. The fields are
 * not readonly, so any later assignment replaces the atom for every reader in the process.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_sfnpwbm_mtq {
/// <summary>
/// Serializable has no effect on the static fields below, because serialization covers instance
/// fields and this class declares none.
/// </summary>
[System.Serializable]
public class SymbolNames
{
    /// <summary>
    /// Every initializer in this class runs once, in declaration order, before any of its static
    /// fields is first read. An exception thrown by getSymbol would surface as a
    /// TypeInitializationException on first use and leave the whole class unusable.
    /// </summary>
    public static SymbolAtom SourceFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-file");
    public static SymbolAtom FileNamesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*file-names*");
    public static SymbolAtom GetHashSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
    public static SymbolAtom InternalNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("internal-name");
    /// <summary>
    /// Lookup strings are matched exactly as written, including leading punctuation such as the
    /// percent sign here, the colon on the keyword symbols and the surrounding asterisks on names
    /// like *file-names*. The field name does not always spell the same text.
    /// </summary>
    public static SymbolAtom CommentPrefixSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%//");
    public static SymbolAtom ImportsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%imports");
    public static SymbolAtom UnitSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%unit");
    public static SymbolAtom SaveFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("save-file");
    public static SymbolAtom ProjectInfoGetOptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getoption");
    public static SymbolAtom EqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
    public static SymbolAtom FileNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-name");
    public static SymbolAtom SessionTargetFileNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("session-target-file-name");
    public static SymbolAtom OutDirectoryNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*out-directory-name*");
    public static SymbolAtom TargetPathSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-path");
    public static SymbolAtom TargetFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-file");
    public static SymbolAtom TranslateFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translate-file");
    /// <summary>
    /// The looked-up name ends in -2 while the field name does not, so search for uses of this
    /// symbol by its lookup string rather than by its field name.
    /// </summary>
    public static SymbolAtom GetCustomMappingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-custom-mapping-2");
    public static SymbolAtom GetProjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
    public static SymbolAtom ProjectInfoRemoveFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-removefilefromtargetproject");
    public static SymbolAtom GenerateCSharpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
    public static SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
    public static SymbolAtom FilenameTagSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filename");
    public static SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
    /// <summary>
    /// The lookup string starts with an ampersand, which the field name leaves out.
    /// </summary>
    public static SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
    public static SymbolAtom SymbolTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
    public static SymbolAtom GetCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
    public static SymbolAtom CompleteTypenameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-typename");
    public static SymbolAtom VerifyFileToRemoveSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("verify-file-to-remove");
    /// <summary>
    /// This name and the next keep their leading punctuation, &gt;&gt; and -&gt;, in the looked-up
    /// text.
    /// </summary>
    public static SymbolAtom WithoutMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>without-map");
    public static SymbolAtom ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
    public static SymbolAtom CommentCurrentStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comment-current-statement");
    public static SymbolAtom CompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
    public static SymbolAtom GetTodoMessageSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-todo-message");
    public static SymbolAtom StatementsControlSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
    public static SymbolAtom AddPreStatsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
    public static SymbolAtom CustomRemoveCurrentStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-remove-current-statement");
    public static SymbolAtom RStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");
    public static SymbolAtom RExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-expression");
    public static SymbolAtom RModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-modifier");
    public static SymbolAtom StThenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st-then");
    public static SymbolAtom ExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
    public static SymbolAtom ModSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mod");
    public static SymbolAtom IfKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
    public static SymbolAtom StatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
    public static SymbolAtom RemKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem");
    public static SymbolAtom CustomProcessRemovedStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("custom-process-removed-statement");
    public static SymbolAtom EwiNumberSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewi-number");
    public static SymbolAtom UpgradeTodoKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":upgrade-todo");
    public static SymbolAtom SeqKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
    public static SymbolAtom SchSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
    public static SymbolAtom CaretSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
    public static SymbolAtom TheEwiSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-ewi");
    public static SymbolAtom RemoveLogSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-log");
    public static SymbolAtom EwiNumberOptSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewi-number-opt");
    public static SymbolAtom RemoveEwisSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-ewis");
    public static SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
    public static SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
    public static SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
    public static SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
    public static SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
    public static SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
    public static SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
    public static SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
    public static SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
    public static SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
    /// <summary>
    /// The field and the lookup text share the spelling deff-identation. Renaming the field changes
    /// nothing at runtime, but changing the quoted text changes which symbol is fetched.
    /// </summary>
    public static SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}

/// <summary>
/// Each field owns one atom built by its constructor when the class is initialized; unlike
/// SymbolNames, nothing here goes through SymbolTable, so these atoms are constructed directly
/// rather than fetched from a table.
/// </summary>
[System.Serializable]
public class LiteralAtoms
{
    /// <summary>
    /// The leading space is part of the stored text, as in DeclarationText, so appending it
    /// straight after another string puts a space between the two.
    /// </summary>
    public static StringAtom DesignCodeText = new StringAtom(" design code");
    public static StringAtom DesText = new StringAtom("des");
    public static StringAtom DeclarationText = new StringAtom(" declaration");
    public static StringAtom SessionText = new StringAtom("Session");
    /// <summary>
    /// The extension texts here and at CsExtension and VbExtension include the leading dot, so
    /// appending one to a bare name such as Module1 yields Module1.pv with no extra separator.
    /// </summary>
    public static StringAtom PvExtension = new StringAtom(".pv");
    /// <summary>
    /// The C# escape makes this a one-character string holding a single backslash, not two.
    /// </summary>
    public static StringAtom BackslashText = new StringAtom("\\");
    /// <summary>
    /// The character atoms are CharacterAtom values, a separate type from the one-character
    /// StringAtom texts, and each one wraps exactly the char shown.
    /// </summary>
    public static CharacterAtom CharUpperC = new CharacterAtom('C');
    public static CharacterAtom CharLowerL = new CharacterAtom('l');
    public static CharacterAtom CharLowerA = new CharacterAtom('a');
    public static CharacterAtom CharLowerS = new CharacterAtom('s');
    public static CharacterAtom SpaceChar = new CharacterAtom(' ');
    public static CharacterAtom HashChar = new CharacterAtom('#');
    public static CharacterAtom CharUpperN = new CharacterAtom('N');
    public static CharacterAtom SlashChar = new CharacterAtom('/');
    public static CharacterAtom CharUpperA = new CharacterAtom('A');
    public static StringAtom ClassText = new StringAtom("Class");
    public static StringAtom CsExtension = new StringAtom(".cs");
    public static StringAtom VbExtension = new StringAtom(".vb");
    /// <summary>
    /// The whole phrase, spaces and hyphen included, is stored as one StringAtom.
    /// </summary>
    public static StringAtom ElementRemovedWarningText = new StringAtom("Warning - Element Removed");
    public static StringAtom EmptyText = new StringAtom("");
}
} // end of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_sfnpwbm_mtq
