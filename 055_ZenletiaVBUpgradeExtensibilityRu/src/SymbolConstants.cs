/*
 * Holds 250 public static SymbolAtom fields. Each one is filled by a call to
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol with a fixed name string when the class is
 * initialized, and after that the fields are only read. The strings come in several forms: plain
 * hyphenated names, names that start with a colon, an ampersand or a percent sign, names that end
 * with a question mark, names wrapped in asterisks, and a few that are only punctuation. Each form
 * is a different string even when the words match, so "seq", ":seq", "&seq" and "%seq" go to four
 * separate fields. The class has no methods and no instance state, so it has no call order beyond
 * the one the runtime imposes on static initialization.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.ExtensibilityRules
{
	/// <summary>
	/// Serialization covers instance fields only, and this class declares none. A serialized
	/// instance therefore carries none of the atoms below, and a process that reads one back gets
	/// its atoms from its own getSymbol calls during type initialization, not from the stream.
	/// </summary>
	[System.Serializable()] 
	public class SymbolConstants
	{
		/// <summary>
		/// The constructor sets nothing because every member is static. An instance is an empty
		/// object, and the atoms are reached through the type name, as in
		/// SymbolConstants.VoidSymbol, whether or not an instance exists.
		/// </summary>
		public SymbolConstants(){}
		/// <summary>
		/// Static field initializers run in the order they are written, so this getSymbol call runs
		/// first and the one for "*deff-identation*" runs last. There is no static constructor, so
		/// the runtime may run them all at any point before the first static field is read. If any
		/// call throws, the runtime raises a TypeInitializationException, and every later use of
		/// the class fails the same way. The fields are not readonly, so an assignment anywhere
		/// replaces the atom for every later reader in the process.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommandLineArgumentsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*command-line-arguments*");
		/// <summary>
		/// Names wrapped in asterisks keep the asterisks in the string, but the field name drops
		/// them. So this field holds "*generate-csharp*", and a lookup by the bare words
		/// "generate-csharp" would pass a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharpSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		/// <summary>
		/// A leading ampersand never shows in the field name by itself. Some ampersand fields add
		/// an Ampersand suffix and others, like this one for "&amp;void", do not. Read the string,
		/// not the suffix, to tell whether a name starts with &amp;.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
		/// <summary>
		/// Punctuation cannot appear in a C# identifier, so this string "-&gt;res" is named
		/// ResultArrow. It is unrelated to ResSymbol, which holds "res", and to ResultSymbol, which
		/// holds "result".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrowSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		/// <summary>
		/// The numbered names are declared out of order: parts4 here, parts3 next, parts2 and
		/// parts1 further down. The position of a field only decides when its getSymbol call runs
		/// during initialization, not which string it holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parts4Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parts4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parts3Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parts3");
		/// <summary>
		/// "vars" and "mods" are plain names with no prefix or suffix, so each field name is just
		/// the word in PascalCase followed by Symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
		/// <summary>
		/// This string and "get-inner-function-decls" two lines down differ only in their last
		/// word, so check which one a rule expects before swapping fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerFunctionAssignsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-function-assigns");
		/// <summary>
		/// ValueSymbol holds the bare word "value". ReturnValueSymbol on the next line holds the
		/// longer "return-value", a separate string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerFunctionDeclsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-function-decls");
		/// <summary>
		/// "return-value" is one of four return-related strings here, along with "&amp;return"
		/// (ReturnSymbol), ":return" (ReturnKeywordSymbol) and "ret" (RetSymbol). Each goes to its
		/// own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnValueSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-value");
		/// <summary>
		/// "finally-stats" and "catches" are plain names. ":finally" and ":catches" a few lines
		/// below carry a leading colon and are separate strings held by the Keyword fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyStatsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finally-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchesSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catches");
		/// <summary>
		/// DeclPartsSymbol holds "decl-parts", while DeclSymbol further down holds just "decl". The
		/// field names follow the string, with hyphens removed and each word capitalised.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclPartsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl-parts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parts2Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parts2");
		/// <summary>
		/// "sub-decl" belongs to a family of close variants: "&amp;sub-decl"
		/// (SubDeclAmpersandSymbol), ":vb-sub-decl", "new-sub-decl", "sub-decl-body",
		/// "sub-decl-stat" and "sub-declaration". Each has its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDeclSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-decl");
		/// <summary>
		/// "is2" comes before "is1" here, the same reversed order used for the parts fields. The
		/// digit is part of the string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Is2Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Is1Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parts1Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parts1");
		/// <summary>
		/// Hyphens are removed in the field name and each word is capitalised, so
		/// "fix-inner-functions-issues" becomes FixInnerFunctionsIssuesSymbol. Reversing that rule
		/// gives the string to search for when starting from a field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixInnerFunctionsIssuesSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-inner-functions-issues");
		/// <summary>
		/// In this class, every string that starts with a colon maps to a field ending in
		/// KeywordSymbol, and every KeywordSymbol field holds a colon-prefixed string. The colon
		/// itself is dropped from the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":finally");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchesKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catches");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":try");
		/// <summary>
		/// ArglistSymbol holds "arglist". ArgListSymbol, further down, differs only by a capital L
		/// and holds the different string "&amp;arg-list", so a one-letter case slip in a field
		/// name changes which atom is used.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArglistSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arglist");
		/// <summary>
		/// The plural "temp-arg-names" is held here. The singular "temp-arg-name" is held by
		/// TempArgNameSymbol, and "generate-temp-arg-names" by yet another field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempArgNamesSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-arg-names");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByrefAndOutArgsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byref-and-out-args");
		/// <summary>
		/// A long hyphenated string still follows the same rule. Each word becomes one capitalised
		/// part of the field name, with "or" and "with" included, so no words are dropped or
		/// shortened.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixByrefOrOutArgConflictWithInternalFunctionsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-byref-or-out-arg-conflict-with-internal-functions");
		/// <summary>
		/// A trailing question mark becomes a Question suffix in the field name. This holds
		/// "equal?", while EqQuestionSymbol holds the shorter "eq?". The two strings differ, and so
		/// do their fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQuestionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdNameSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
		/// <summary>
		/// "old-id", "id", ":id" and "id-name" are four separate strings with their own fields:
		/// OldIdSymbol, IdSymbol, IdKeywordSymbol and IdNameSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldIdSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloneInfoSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clone-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempNameSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
		/// <summary>
		/// The strings "y" and "z" here, and "x" further down, are single lowercase letters. Their
		/// field names are the capitalised letter followed by Symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceByrefOrOutVarUsesSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-byref-or-out-var-uses");
		/// <summary>
		/// The string ":=" has no letters to build a name from, so its field is
		/// AssignKeywordSymbol. It still takes the Keyword suffix that every colon-prefixed string
		/// gets in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateTempArgBackassignsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-temp-arg-backassigns");
		/// <summary>
		/// "is-byref?" here and "byref?" at ByrefQuestionSymbol differ only by the leading "is-".
		/// Both end in a question mark and both take the Question suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsByrefQuestionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-byref?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultValueSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempArgNameSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-arg-name");
		/// <summary>
		/// ":def" and ":def-list" on the next line are separate strings. DefListKeywordSymbol keeps
		/// "List" as its own word from the hyphenated part.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefListKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateTempArgDeclsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-temp-arg-decls");
		/// <summary>
		/// "arg-parts" is distinct from "arg", "args", ":vb-arg" and "arglist", each held by its
		/// own field in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgPartsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-parts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarNameSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateTempArgNamesSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-temp-arg-names");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractByrefAndOutArgsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-byref-and-out-args");
		/// <summary>
		/// "byref?" is the shorter partner of "is-byref?" above. Use the field whose string matches
		/// exactly what a rule compares against.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByrefQuestionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byref?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOutArgQuestionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-out-arg?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
		/// <summary>
		/// ":vb-arg" keeps the vb prefix inside the string and gets the Keyword suffix for its
		/// leading colon.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasOutOrByrefArgsQuestionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-out-or-byref-args?");
		/// <summary>
		/// "&amp;sub" is held here with an Ampersand suffix because SubSymbol, further down, holds
		/// the plain "sub". The two strings differ only by the ampersand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubAmpersandSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockCallsBlockQuestionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block-calls-block?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SplitEndCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("split-end-code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessMainSeqSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-main-seq");
		/// <summary>
		/// "&amp;for-each", "&amp;for", "&amp;while" and "&amp;do" all start with an ampersand and
		/// carry no Ampersand suffix. "string" sits between them without one, so the prefix has to
		/// be read per line.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&for-each");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&for");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WhileSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&while");
		/// <summary>
		/// StringSymbol holds the plain "string". StringAppendSymbol further down holds
		/// "string-append", a separate string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&do");
		/// <summary>
		/// "extract-end-of-loop-methods" is a plain name. "*end-of-loop-methods*" further down is
		/// wrapped in asterisks and is a different string, held by EndOfLoopMethodsSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractEndOfLoopMethodsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-end-of-loop-methods");
		/// <summary>
		/// The plus sign in ":vb+goto" becomes Plus in the field name. ":vb+on-error-goto" follows
		/// the same pattern, and "&amp;goto" is a separate string held by GotoSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPlusGotoKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+goto");
		/// <summary>
		/// "r-comment-statement" here and "dotnet-comment-statement" further down share the
		/// "comment-statement" ending but differ at the start, so each has its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCommentStatementSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-comment-statement");
		/// <summary>
		/// ":exit-property", ":exit-sub" and ":exit-function" are colon-prefixed. "&amp;exit-sub"
		/// and "&amp;exit-function" further down are separate ampersand strings held by the
		/// ExitSubAmpersand and ExitFunctionAmpersand fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitPropertyKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSubKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-sub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunctionKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-function");
		/// <summary>
		/// "error-code" is held here, and the shorter "err-code" is held by ErrCodeSymbol. The
		/// field names keep the two spellings apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("error-code");
		/// <summary>
		/// Label strings come in several forms: ":label" here, "label", "&amp;label", "%label",
		/// "labl", "lab", "lab1", "lab2", "label-code", "error-label", "exit-label" and
		/// "finally-label". Each is a separate string with its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":label");
		/// <summary>
		/// "code2" is held here and "code" by CodeSymbol. The digit belongs to the string, and no
		/// "code1" is declared in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code2Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
		/// <summary>
		/// "error-label" is singular and unwrapped. "*error-handling-labels*" further down is
		/// plural and wrapped in asterisks, and is held by ErrorHandlingLabelsSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorLabelSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("error-label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPlusOnErrorGotoKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+on-error-goto");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-code");
		/// <summary>
		/// ":seq" is one of four seq strings, together with "seq" (SeqSymbol), "&amp;seq"
		/// (SeqAmpersandSymbol) and "%seq" (PercentSeqSymbol).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StraightenOutCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("straighten-out-code");
		/// <summary>
		/// "dotnet-comment-statement" follows the plain hyphen rule, so the lowercase "dotnet"
		/// becomes Dotnet in the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetCommentStatementSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-comment-statement");
		/// <summary>
		/// A leading percent sign becomes a Percent prefix in the field name. This holds "%label",
		/// and the same pattern gives PercentCatch, PercentTry, PercentSeq, PercentMethod and
		/// PercentNop below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentLabelSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitLabelSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exit-label");
		/// <summary>
		/// "statements2", "statement", "statements1" and, further down, "statements" are four
		/// separate strings. The singular form is held by StatementSymbol and the plural without a
		/// digit by StatementsSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements2Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements1Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements1");
		/// <summary>
		/// "sequence-body" here and "sequence-start" further down share their first word but are
		/// separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SequenceBodySymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sequence-body");
		/// <summary>
		/// The numbered s strings are spread across the class: "s6" here, then "s0", "s5", "s4",
		/// "s3", "s2" and "s1" further down, plus the bare "s" in SSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S6Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s6");
		/// <summary>
		/// "c2" here and "c1" a few lines below are numbered strings with their own fields. The
		/// bare "c" is held separately by CSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C2Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c2");
		/// <summary>
		/// ESymbol holds the single letter "e". EpairSymbol holds "epair" and EwiSymbol holds
		/// "ewi", which are separate strings that merely start with the same letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ESymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCatchSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%catch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C1Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c1");
		/// <summary>
		/// "%try" is the percent form. ":try", held by TryKeywordSymbol, and "try-code" are other
		/// strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentTrySymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%try");
		/// <summary>
		/// "new-catch-body" and "catch-body" on the next line differ only by the "new-" prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewCatchBodySymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-catch-body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchBodySymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catch-body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodDeclarationSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-declaration");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentSeqSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
		/// <summary>
		/// This string ends in a question mark, and the next line holds the same words without it.
		/// The two fields differ only by their Question suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlLookForMethodDeclarationQuestionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gl-look-for-method-declaration?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlLookForMethodDeclarationSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gl-look-for-method-declaration");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentMethodSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
		/// <summary>
		/// "%nop" here and "&amp;nop" at NopSymbol differ only in the first character. The
		/// ampersand one has no suffix, so NopSymbol is the one holding "&amp;nop".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentNopSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nop");
		/// <summary>
		/// The lone "@" gets the field name AtSymbol, and "^" further down gets CaretSymbol. Both
		/// follow the punctuation-to-word naming used for ":=".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AtSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("@");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlReplaceMethodDeclarationSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gl-replace-method-declaration");
		/// <summary>
		/// "relocate-new-sub-decl" and "relocate-new-sub-decl2" further down differ only by the
		/// trailing digit, which the field name keeps.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RelocateNewSubDeclSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("relocate-new-sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDeclBodySymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-decl-body");
		/// <summary>
		/// "sub-declaration" is spelled out in full, unlike "sub-decl" above, and is a separate
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDeclarationSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-declaration");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDeclSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BodySymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RelocateNewSubDecl2Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("relocate-new-sub-decl2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CleanSequenceSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clean-sequence");
		/// <summary>
		/// "segment-minus", "segment", "map-segment", "empty-segment?" and "segment-includes?" are
		/// separate strings. The two with question marks take the Question suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentMinusSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessSequenceSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-sequence");
		/// <summary>
		/// "s0" is the only zero-numbered s string in the class. It sits here, away from "s1" to
		/// "s6".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
		/// <summary>
		/// "first", "first-stat", "last-stat" and "rest-stat" are separate strings. The stat ones
		/// keep Stat as a word in their field names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindDeadCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find-dead-code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentQuestionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeadCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dead-code");
		/// <summary>
		/// "&amp;block-rem" and "&amp;rem" further down both start with an ampersand and differ
		/// only by the "block-" part. Neither field has an Ampersand suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockRemSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&block-rem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&upgrade-todo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EwiSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkAsDeadCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mark-as-dead-code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInnerSubDeclsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inner-sub-decls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoFeatureReplaceReturnsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("goto-feature-replace-returns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoFeatureReplaceOutsideSubSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("goto-feature-replace-outside-sub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoFeatureReplaceInsideSubSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("goto-feature-replace-inside-sub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seq-code");
		/// <summary>
		/// "eq?" is the shorter partner of "equal?". They are different strings, so swapping
		/// EqQuestionSymbol and EqualQuestionSymbol changes which atom a rule uses.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqQuestionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eq?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangedQuestionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changed?");
		/// <summary>
		/// "sch-replace-temp-function", "sch" and "sch2" are three separate strings. Their field
		/// names keep sch as a single capitalised word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchReplaceTempFunctionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-replace-temp-function");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldStructSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-struct");
		/// <summary>
		/// "null?" follows the question-mark rule and becomes NullQuestionSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullQuestionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewElementsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-elements");
		/// <summary>
		/// "new-struct" and "eval-new-struct" on the next line are separate strings, as is
		/// "old-struct" above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewStructSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-struct");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalNewStructSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-new-struct");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessReplaceReturnInsideSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-replace-return-inside");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstStatSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-stat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&rem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RetSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret");
		/// <summary>
		/// Here the asterisks sit in the middle of the string, after "temp-". The field name drops
		/// them as it does for wrapped names, so this holds "temp-*processing-inner-sequence*" and
		/// differs from ProcessingInnerSequenceSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempProcessingInnerSequenceSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-*processing-inner-sequence*");
		/// <summary>
		/// "&amp;line-if" and "&amp;if" are ampersand strings. ":line-if" and ":if" further down
		/// are their colon forms, held by the Keyword fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineIfSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&line-if");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&if");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetTypeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
		/// <summary>
		/// "&amp;pretranslated-exp" here and "&amp;pretranslated" further down are separate
		/// strings. Neither field shows the ampersand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedExpSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated-exp");
		/// <summary>
		/// "call" is held here, ":call" by CallKeywordSymbol, and "callxoperator" by
		/// CallXOperatorSymbol. These are three distinct strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":continue");
		/// <summary>
		/// This string ends in 2. The same words without the digit are held by
		/// GotoFeatureReplaceGotosAndGosubsSymbol further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoFeatureReplaceGotosAndGosubs2Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("goto-feature-replace-gotos-and-gosubs2");
		/// <summary>
		/// "d1" and "d2" on the next line are short numbered strings. The digit is part of each
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D1Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D2Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		/// <summary>
		/// "contains-method", "method-name", "method-declaration" and "%method" are four separate
		/// strings, each with its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainsMethodSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contains-method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineIfKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":line-if");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// ":funcall" follows the colon rule. Its field is FuncallKeywordSymbol, with "funcall"
		/// kept as one word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnKeywordSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoFeatureReplaceGotosAndGosubsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("goto-feature-replace-gotos-and-gosubs");
		/// <summary>
		/// "comments", "comments1" and "comments2" are separate strings. Here the unnumbered one
		/// comes first, unlike the parts and is groups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seq");
		/// <summary>
		/// "begin-split-goto-feature-code" and "split-goto-feature-code" further down differ only
		/// by the "begin-" prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BeginSplitGotoFeatureCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("begin-split-goto-feature-code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitStatSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exit-stat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestStatSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-stat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDeclStatSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-decl-stat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finally-code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtraCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extra-code");
		/// <summary>
		/// "err-code" is the short form, distinct from "error-code" held by ErrorCodeSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("err-code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-code");
		/// <summary>
		/// "labl" is spelled without the final e and is a different string from "label".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LablSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("labl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessCodeSplitSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-code-split");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInnerSubDeclSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inner-sub-decl");
		/// <summary>
		/// "&amp;arg-list" is hyphenated and starts with an ampersand. Its field ArgListSymbol
		/// differs from ArglistSymbol ("arglist") only by the case of one letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgListSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
		/// <summary>
		/// "&amp;boolean" and "&amp;internal" on the next line are ampersand strings without a
		/// suffix, like "&amp;void".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&internal");
		/// <summary>
		/// "&amp;sub-decl" takes an Ampersand suffix, and the plain "sub-decl" is held by
		/// SubDeclSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDeclAmpersandSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSubDeclSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label-code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SequenceStartSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sequence-start");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodNameSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SplitGotoFeatureCodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("split-goto-feature-code");
		/// <summary>
		/// "k", "c" and "s" here are single-letter strings. Their fields are named by the capital
		/// letter followed by Symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("k");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		/// <summary>
		/// "epair" is a single word in the string, so the field is EpairSymbol, not EPairSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractEndCommentsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-end-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesQuestionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		/// <summary>
		/// "&amp;exit-sub" and "&amp;exit-function" on the next line are the ampersand forms. The
		/// colon forms are held by ExitSubKeywordSymbol and ExitFunctionKeywordSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSubAmpersandSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-sub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunctionAmpersandSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-function");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyLabelSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finally-label");
		/// <summary>
		/// "&amp;on-error-goto" differs from ":vb+on-error-goto", which is held by
		/// VbPlusOnErrorGotoKeywordSymbol. Both contain the words on-error-goto.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnErrorGotoSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&on-error-goto");
		/// <summary>
		/// "extract-goto-feature-err-handling-labels" uses "err", while "*error-handling-labels*"
		/// further down uses "error". The two strings are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractGotoFeatureErrHandlingLabelsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-goto-feature-err-handling-labels");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractGotoFeatureLabelsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-goto-feature-labels");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndOfGotoStatementSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end-of-goto-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S5Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s5");
		/// <summary>
		/// "&amp;return" has no Ampersand suffix even though ":return" and "return-value" also
		/// exist.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&return");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S4Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments2Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastStatSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-stat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch2Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lab1Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lab1");
		/// <summary>
		/// The plain "sub" is held here, while "&amp;sub" is held by SubAmpersandSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixGotoFeatureGotosSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-goto-feature-gotos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasNoGotosOrLabelsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-no-gotos-or-labels");
		/// <summary>
		/// "&amp;nop" is held here, and "%nop" by PercentNopSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&nop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnlyHasOneReferenceSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("only-has-one-reference");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasNoReferencesSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-no-references");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lab2Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lab2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbEmptyStatementsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-empty-statements");
		/// <summary>
		/// "&amp;goto" here and "&amp;gosub" a few lines down are ampersand strings without
		/// suffixes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&goto");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments1Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments1");
		/// <summary>
		/// "&amp;label" takes an Ampersand suffix because LabelSymbol already holds the plain
		/// "label".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelAmpersandSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GosubSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&gosub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		/// <summary>
		/// "&amp;seq" takes an Ampersand suffix because SeqSymbol holds the plain "seq".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqAmpersandSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		/// <summary>
		/// The string is the single character "^", so the field is named CaretSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixCallToGotoSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-call-to-goto");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lab");
		/// <summary>
		/// "string-append" is distinct from "string", which is held by StringSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetGotoFeatureFunctionNameSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-goto-feature-function-name");
		/// <summary>
		/// From here to the end, most strings are wrapped in asterisks, from
		/// "*end-of-loop-methods*" to "*deff-identation*". All of these field names drop the
		/// asterisks.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndOfLoopMethodsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*end-of-loop-methods*");
		/// <summary>
		/// "*end-of-block-methods*" differs from "*end-of-loop-methods*" on the line above only in
		/// the middle word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndOfBlockMethodsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*end-of-block-methods*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractedInternalFunctionsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*extracted-internal-functions*");
		/// <summary>
		/// "*processing-inner-sequence*" is held here. TempProcessingInnerSequenceSymbol above
		/// holds the string with "temp-" in front.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingInnerSequenceSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-inner-sequence*");
		/// <summary>
		/// The question mark sits inside the asterisks in "*is-type-void?*". The field still gets
		/// the Question suffix and drops the asterisks.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsTypeVoidQuestionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-type-void?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoFeatureSubsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*goto-feature-subs*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorHandlingLabelsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*error-handling-labels*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoFeatureLabelsSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*goto-feature-labels*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessingSubForGotoFeatureSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-sub-for-goto-feature*");
		/// <summary>
		/// "*gosubtolocalfunction*" has no hyphens, so the capitals in GosubToLocalFunctionSymbol
		/// do not appear in the string. A hyphenated spelling would be a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GosubToLocalFunctionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*gosubtolocalfunction*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// "callxoperator" has no hyphens either, so the field name adds capitals that the string
		/// does not have.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		/// <summary>
		/// "original-structure" is spelled out in full, unlike "old-struct" and "new-struct" above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		/// <summary>
		/// "map-segment" sits near "rest" and "new-rest". These are all plain hyphenated names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// "eval" and "eval-depth-first" two lines down are separate strings, as is
		/// "eval-new-struct" above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer to run. The field holds "*deff-identation*" exactly as
		/// written, so a lookup must match that spelling character for character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
