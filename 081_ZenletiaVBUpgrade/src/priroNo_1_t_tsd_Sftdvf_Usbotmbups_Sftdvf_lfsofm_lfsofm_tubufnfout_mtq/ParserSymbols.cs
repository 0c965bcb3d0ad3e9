/*
 * Holds 199 public static SymbolAtom fields, each set once by passing a fixed string to
 * SymbolTable.getSymbol; the block comment after each field name repeats that string. Other code
 * reads these fields instead of calling getSymbol with a literal each time. The strings fall into
 * families: colon-prefixed names, the same names with "->" appended (":try" and ":try->"), plain
 * hyphenated names, names starting "r-", and names ending in "?". No initializer reads another
 * field of this class. The only ordering rule is the C# one: the fields are set top to bottom
 * before any of them is first read.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq
{
	/// <summary>
	/// Marks the type as serializable, but every member declared here is static. Static fields are
	/// not part of a serialized instance, so serializing a ParserSymbols object carries none of
	/// these atoms.
	/// </summary>
	[Serializable]
	public class ParserSymbols
	{
		/// <summary>
		/// Fields here are public and not readonly, so an assignment anywhere else replaces the
		/// atom for every later reader. The string passed to getSymbol, not the field name, decides
		/// which symbol a field holds, so keep the trailing block comment matched to it when
		/// editing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RModuleDeclaration          /* r-module-declaration */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-module-declaration");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RMultilineStatement          /* r-multiline-statement */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-multiline-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RLogicExpression          /* r-logic-expression */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-logic-expression");
		/// <summary>
		/// SpecialMark is colon-prefixed, yet no ":special-mark-&gt;" field exists in this class,
		/// unlike the ConstantExpression pair just below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialMark          /* :special-mark */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":special-mark");
		/// <summary>
		/// MarkType and MarkInfo use the plain hyphenated form with no colon. Each identifier drops
		/// the hyphen, so search the code base by the quoted string rather than by the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkType          /* mark-type */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mark-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkInfo          /* mark-info */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mark-info");
		/// <summary>
		/// ConstantExpression and ConstantExpressionTarget show the pattern repeated through the
		/// class: the Target field's string is the base string with "-&gt;" appended. Changing one
		/// string without the other breaks the pairing the identifiers suggest.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantExpression          /* :constant-expression */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constant-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantExpressionTarget          /* :constant-expression-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constant-expression->");
		/// <summary>
		/// BooleanLiteral's string is just ":boolean". The identifier adds a word the symbol does
		/// not carry, and there is no ":boolean-&gt;" field here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanLiteral          /* :boolean */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
		/// <summary>
		/// One of several segment strings spread through the class. Segment, IsEmptySegment,
		/// MapSegment and SimplifySegmentNop hold the others, declared far apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst          /* segment-first */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		/// <summary>
		/// ExpressionType holds "expression-type", which is distinct from TypeName's "type",
		/// IsType's "type?", AType's "a-type" and SetType's "set-type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionType          /* expression-type */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression-type");
		/// <summary>
		/// Every field whose name starts with "Is" holds a string ending in "?", here "type?". Some
		/// "?" strings, such as HasException's and EvalCondBeforeFirstTime's, use other names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsType          /* type? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type?");
		/// <summary>
		/// RSpecialStructure is one of the many "r-" strings. It shares no text with SpecialMark
		/// above apart from "special".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RSpecialStructure          /* r-special-structure */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-special-structure");
		/// <summary>
		/// Five exception strings follow in a run: ":exception-instance" and ":exception", each
		/// with a "-&gt;" partner, then the bare "exception" in ExceptionKeyword. Only the colon
		/// forms have partners.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionInstance          /* :exception-instance */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exception-instance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionInstanceTarget          /* :exception-instance-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exception-instance->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMarker          /* :exception */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exception");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMarkerTarget          /* :exception-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exception->");
		/// <summary>
		/// ExceptionKeyword holds the same word as ExceptionMarker but without the colon, so the
		/// two atoms come from different getSymbol keys.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionKeyword          /* exception */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception");
		/// <summary>
		/// Throw and ThrowTarget follow the base and "-&gt;" pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Throw          /* :throw */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":throw");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThrowTarget          /* :throw-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":throw->");
		/// <summary>
		/// HasException's string ends in "?" although its identifier uses "Has" rather than the
		/// "Is" prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasException          /* has-exception? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-exception?");
		/// <summary>
		/// Params holds "params", a different string from the "parametros" held by Parametros near
		/// the end of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params          /* params */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		/// <summary>
		/// Exc holds the three-letter "exc", distinct from ExceptionKeyword's "exception",
		/// IsExcep's "excep?" and CatchException's "c-exc".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exc          /* exc */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exc");
		/// <summary>
		/// Finally and Catch each come with a "-&gt;" partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Finally          /* :finally */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":finally");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyTarget          /* :finally-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":finally->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Catch          /* :catch */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchTarget          /* :catch-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catch->");
		/// <summary>
		/// CatchStatement's string is "c-stmt", and TryStatement below holds "t-stmt". The
		/// identifiers and strings differ in form, so neither can be derived from the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchStatement          /* c-stmt */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c-stmt");
		/// <summary>
		/// IsExcep follows the Is-to-"?" rule with the shortened "excep".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsExcep          /* excep? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("excep?");
		/// <summary>
		/// RRescueException is an "r-" string among the catch symbols. No field holds a colon form
		/// of "rescue".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RRescueException          /* r-rescue-exception */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-rescue-exception");
		/// <summary>
		/// CatchException holds "c-exc", parallel in form to CatchStatement's "c-stmt".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchException          /* c-exc */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c-exc");
		/// <summary>
		/// Try and TryTarget form a pair. Catches holds the plural ":catches", a separate atom from
		/// Catch's ":catch", and has no partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Try          /* :try */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":try");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryTarget          /* :try-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":try->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Catches          /* :catches */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catches");
		/// <summary>
		/// CatchGroup's string "cgroup" has no hyphen, unlike most plain strings here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchGroup          /* cgroup */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cgroup");
		/// <summary>
		/// RCatchStatement holds the spelled-out "r-catch-statement", while CatchStatement above
		/// holds "c-stmt"; they are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCatchStatement          /* r-catch-statement */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-catch-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryStatement          /* t-stmt */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t-stmt");
		/// <summary>
		/// Exit and Stop are two more base and "-&gt;" pairs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exit          /* :exit */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitTarget          /* :exit-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stop          /* :stop */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":stop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StopTarget          /* :stop-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":stop->");
		/// <summary>
		/// ErrorCode is a plain hyphenated string with no partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorCode          /* error-code */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("error-code");
		/// <summary>
		/// RString and RInteger join RBool, declared later, as "r-" strings for literal kinds.
		/// Strings near the end holds the plural "strings", an unrelated atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RString          /* r-string */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RInteger          /* r-integer */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-integer");
		/// <summary>
		/// Label and LabelTarget form a pair. LabelItem holds "l-item", RLabelItem holds
		/// "r-label-item" and GLabel holds "g-label", so four label-related atoms share no common
		/// key.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Label          /* :label */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelTarget          /* :label-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":label->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelItem          /* l-item */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("l-item");
		/// <summary>
		/// GotoReturn's ":goto-return" is its own string, not a variant of Goto's ":goto". Each has
		/// its own "-&gt;" partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoReturn          /* :goto-return */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":goto-return");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoReturnTarget          /* :goto-return-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":goto-return->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Goto          /* :goto */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":goto");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoTarget          /* :goto-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":goto->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RLabelItem          /* r-label-item */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-label-item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GLabel          /* g-label */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("g-label");
		/// <summary>
		/// OnExpGosub has no ":on-exp-gosub-&gt;" partner in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnExpGosub          /* :on-exp-gosub */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":on-exp-gosub");
		/// <summary>
		/// Although named like the Target fields, ResultTarget's string "res-&gt;" has no leading
		/// colon, and no field here holds a bare "res". ResTo near the end holds "res-to", and
		/// Result holds "result".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultTarget          /* res-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
		/// <summary>
		/// PercentOnExpGosub's string differs from OnExpGosub's only in its first character: "%"
		/// instead of ":".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentOnExpGosub          /* %on-exp-gosub */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%on-exp-gosub");
		/// <summary>
		/// Id holds "id" without a colon. IdMarker further down holds ":id", a different atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id          /* id */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
		/// <summary>
		/// Labels holds the plain plural "labels", separate from Label's ":label".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Labels          /* labels */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("labels");
		/// <summary>
		/// Four continue strings follow, each with a "-&gt;" partner: ":continue-while",
		/// ":continue-for", ":continue-do" and the bare ":continue".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueWhile          /* :continue-while */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":continue-while");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueWhileTarget          /* :continue-while-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":continue-while->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueFor          /* :continue-for */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":continue-for");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueForTarget          /* :continue-for-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":continue-for->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueDo          /* :continue-do */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":continue-do");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueDoTarget          /* :continue-do-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":continue-do->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Continue          /* :continue */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":continue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueTarget          /* :continue-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":continue->");
		/// <summary>
		/// The break family has three bases, each with a "-&gt;" partner: ":break-for", ":break-do"
		/// and ":break". No ":break-while" field exists here, unlike the continue family.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakFor          /* :break-for */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":break-for");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakForTarget          /* :break-for-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":break-for->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakDo          /* :break-do */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":break-do");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakDoTarget          /* :break-do-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":break-do->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Break          /* :break */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":break");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakTarget          /* :break-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":break->");
		/// <summary>
		/// Return and ReturnTarget form a pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Return          /* :return */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnTarget          /* :return-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return->");
		/// <summary>
		/// IsExpression holds "expression?". RExpression, Exp and ExpressionType hold other
		/// expression-related strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsExpression          /* expression? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression?");
		/// <summary>
		/// Case and Else each have a "-&gt;" partner. Cases, IsElse, RElseStatement and StElse hold
		/// further case and else strings without colons.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Case          /* :case */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":case");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseTarget          /* :case-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":case->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else          /* :else */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":else");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseTarget          /* :else-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":else->");
		/// <summary>
		/// Statement holds "stmt", and Stat holds "stat". Statements, RStatement and Estatutos
		/// further down hold yet other strings, so a similar name does not mean the same atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statement          /* stmt */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat          /* stat */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
		/// <summary>
		/// Cond and CondTarget form a pair. Conds, CondExpr, Condition and RCondCase each hold a
		/// different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cond          /* :cond */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cond");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondTarget          /* :cond-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cond->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Conds          /* conds */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsElse          /* else? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RElseStatement          /* r-else-statement */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-else-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCondCase          /* r-cond-case */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-cond-case");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StElse          /* st-else */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st-else");
		/// <summary>
		/// IfTarget ":if-&gt;" is declared here, while its base If ":if" sits near the end
		/// alongside Switch, For, While, Using and Do. Their "-&gt;" fields are likewise scattered
		/// through the middle of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfTarget          /* :if-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if->");
		/// <summary>
		/// Mod holds "mod" and has no colon form or partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mod          /* mod */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mod");
		/// <summary>
		/// ElseIfPairs and StThen are plain strings, and StThen matches StElse in form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseIfPairs          /* else-if-pairs */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else-if-pairs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StThen          /* st-then */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st-then");
		/// <summary>
		/// Exp holds "exp", separate from IsExpression's "expression?" and RExpression's
		/// "r-expression".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp          /* exp */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RModifier          /* r-modifier */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-modifier");
		/// <summary>
		/// SwitchTarget is declared here, and its base Switch is near the end.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchTarget          /* :switch-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":switch->");
		/// <summary>
		/// AType and SetType are two of the type strings. TypeName below holds the bare "type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AType          /* a-type */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetType          /* set-type */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName          /* type */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		/// <summary>
		/// Cases holds the plain "cases", separate from Case's ":case".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cases          /* cases */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cases");
		/// <summary>
		/// SExpr holds "s-expr" with a single-letter prefix and hyphen.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SExpr          /* s-expr */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s-expr");
		/// <summary>
		/// ForControl, ForControlTarget and ForControlName hold ":for-control", ":for-control-&gt;"
		/// and "for-control". RForControl adds "r-for-control", so there are four atoms in all.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForControl          /* :for-control */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForControlTarget          /* :for-control-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-control->");
		/// <summary>
		/// EndExpr and CondExpr share the "-expr" suffix used by SExpr.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndExpr          /* end-expr */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end-expr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondExpr          /* cond-expr */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond-expr");
		/// <summary>
		/// RAssignmentStatement and InitStatement spell "statement" and "stmt" respectively.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RAssignmentStatement          /* r-assignment-statement */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-assignment-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitStatement          /* init-stmt */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-stmt");
		/// <summary>
		/// ForTarget's base For is declared near the end.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForTarget          /* :for-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherFor          /* other-for */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-for");
		/// <summary>
		/// CloneInfo is a plain hyphenated string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloneInfo          /* clone-info */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clone-info");
		/// <summary>
		/// NewForeachInfo, SetForeachInfo and ForeachInfo write "foreach" without a hyphen, while
		/// ForEach holds ":for-each" with one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewForeachInfo          /* new-foreach-info */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-foreach-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetForeachInfo          /* set-foreach-info */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-foreach-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForeachInfo          /* foreach-info */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("foreach-info");
		/// <summary>
		/// Next holds the bare word "next".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Next          /* next */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("next");
		/// <summary>
		/// ForStatement's "for-stmt" uses the "stmt" abbreviation found in CatchStatement and
		/// TryStatement, but keeps the full word "for".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForStatement          /* for-stmt */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("for-stmt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RForControl          /* r-for-control */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-for-control");
		/// <summary>
		/// ForControlName holds the colonless "for-control". The "Name" suffix on an identifier
		/// marks the colonless form here, as with CallNoparenName and CallName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForControlName          /* for-control */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("for-control");
		/// <summary>
		/// UsingTarget's base Using is declared near the end.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UsingTarget          /* :using-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":using->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declaration          /* declaration */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declaration");
		/// <summary>
		/// WhileTarget's base While is declared near the end.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WhileTarget          /* :while-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":while->");
		/// <summary>
		/// IsEmptySegment follows the Is-to-"?" rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment          /* empty-segment? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		/// <summary>
		/// DoTarget's base Do is declared near the end.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoTarget          /* :do-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do->");
		/// <summary>
		/// EvalCondBeforeFirstTime's string ends in "?", but its identifier has no "Is" prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalCondBeforeFirstTime          /* eval-cond-before-first-time? */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-cond-before-first-time?");
		/// <summary>
		/// RBool holds "r-bool", next to no other literal-kind strings. RString and RInteger are
		/// declared earlier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RBool          /* r-bool */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-bool");
		/// <summary>
		/// Condition holds the full word "condition", separate from Cond's ":cond" and Conds'
		/// "conds".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Condition          /* condition */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Body          /* body */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
		/// <summary>
		/// CallNoparen, CallNoparenTarget and CallNoparenName hold ":call-noparen",
		/// ":call-noparen-&gt;" and "call-noparen". They are three atoms differing only in colon
		/// and suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallNoparen          /* :call-noparen */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call-noparen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallNoparenTarget          /* :call-noparen-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call-noparen->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallNoparenName          /* call-noparen */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-noparen");
		/// <summary>
		/// CallTarget ":call-&gt;" is declared before its base Call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallTarget          /* :call-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call->");
		/// <summary>
		/// SetInsideCall is a plain hyphenated string with no partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInsideCall          /* set-inside-call */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inside-call");
		/// <summary>
		/// IdMarker holds ":id", the colon form of Id's "id".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker          /* :id */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name          /* name */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		/// <summary>
		/// Call holds ":call". CallName two lines down holds the colonless "call".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call          /* :call */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prog          /* prog */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallName          /* call */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call");
		/// <summary>
		/// RegisterCopy and RegisterCopyTarget form a pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterCopy          /* :register-copy */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":register-copy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterCopyTarget          /* :register-copy-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":register-copy->");
		/// <summary>
		/// BareB and BareA hold the one-letter strings "b" and "a". BareY and BareX further down
		/// hold "y" and "x".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BareB          /* b */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BareA          /* a */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		/// <summary>
		/// MinusAssign holds ":-=". Appending "-&gt;" gives its partner ":-=-&gt;", so the partner
		/// string contains two hyphens. The same happens with PlusAssign's ":+=-&gt;".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusAssign          /* :-= */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusAssignTarget          /* :-=-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-=->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusAssign          /* :+= */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusAssignTarget          /* :+=-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+=->");
		/// <summary>
		/// Unsafe and UnsafeTarget form a pair, and UnsafeCode holds the plain "unsafe-code".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Unsafe          /* :unsafe */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":unsafe");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnsafeTarget          /* :unsafe-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":unsafe->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnsafeCode          /* unsafe-code */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unsafe-code");
		/// <summary>
		/// AssignTarget ":=-&gt;" is declared before its base Assign ":=".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignTarget          /* :=-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RExpression          /* r-expression */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-expression");
		/// <summary>
		/// Value holds "val", not "value". The identifier and string differ.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value          /* val */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
		/// <summary>
		/// RIdentifier holds "r-identifier". There is no colon identifier string apart from
		/// IdMarker's ":id".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIdentifier          /* r-identifier */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-identifier");
		/// <summary>
		/// Var holds the bare "var".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Var          /* var */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assign          /* := */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BareY          /* y */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		/// <summary>
		/// Statements holds "statements", a separate atom from Statement's "stmt".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements          /* statements */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements");
		/// <summary>
		/// The identifier ExtensibilityPostRestSimplify is shorter than its string
		/// "extensibility-post-rest-to-simplify-statements". Searches should use the full quoted
		/// text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensibilityPostRestSimplify          /* extensibility-post-rest-to-simplify-statements */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extensibility-post-rest-to-simplify-statements");
		/// <summary>
		/// SeqTarget ":seq-&gt;" is declared before its base Seq.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqTarget          /* :seq-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq->");
		/// <summary>
		/// SimplifySegmentNop is likewise shorter than its string
		/// "simplify-segment-from-nop-and-nested-seq-dots".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifySegmentNop          /* simplify-segment-from-nop-and-nested-seq-dots */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-segment-from-nop-and-nested-seq-dots");
		/// <summary>
		/// TempResult holds "temp-result", separate from Result's "result".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempResult          /* temp-result */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-result");
		/// <summary>
		/// Estatutos holds "estatutos", a string unrelated to the other statement strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Estatutos          /* estatutos */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("estatutos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStatement          /* r-statement */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");
		/// <summary>
		/// Nop and NopTarget form a pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nop          /* :nop */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopTarget          /* :nop-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop->");
		/// <summary>
		/// RFlowCtrlStatement holds "r-flow-ctrl-statement", which abbreviates part of the text and
		/// spells out the rest.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RFlowCtrlStatement          /* r-flow-ctrl-statement */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-flow-ctrl-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq          /* :seq */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		/// <summary>
		/// If, Switch, For, While, Using and Do are the bases whose "-&gt;" partners were declared
		/// earlier in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom If          /* :if */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Switch          /* :switch */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":switch");
		/// <summary>
		/// ForEach holds ":for-each". No ":for-each-&gt;" field exists in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEach          /* :for-each */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-each");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom For          /* :for */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom While          /* :while */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":while");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Using          /* :using */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":using");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Do          /* :do */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodo          /* :upgrade-todo */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":upgrade-todo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoTarget          /* :upgrade-todo-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":upgrade-todo->");
		/// <summary>
		/// Num holds the bare "num".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Num          /* num */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Todo          /* :todo */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":todo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TodoTarget          /* :todo-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":todo->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Strings          /* strings */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strings");
		/// <summary>
		/// LineRem, BlockRem and Rem each come with a "-&gt;" partner. Comments and
		/// RCommentStatement hold the colonless comment strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineRem          /* :line-rem */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":line-rem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineRemTarget          /* :line-rem-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":line-rem->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockRem          /* :block-rem */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":block-rem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockRemTarget          /* :block-rem-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":block-rem->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments          /* comments */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rem          /* :rem */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemTarget          /* :rem-> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem->");
		/// <summary>
		/// ResTo holds "res-to", unrelated in key to ResultTarget's "res-&gt;".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTo          /* res-to */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-to");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parametros          /* parametros */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parametros");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCommentStatement          /* r-comment-statement */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-comment-statement");
		/// <summary>
		/// Segment holds the bare "segment" used as a prefix or part in other segment strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment          /* segment */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// CallXOperator's string "callxoperator" is all lowercase with no hyphens. Only the
		/// identifier has capitals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator          /* callxoperator */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure          /* original-structure */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		/// <summary>
		/// Functor, Rest and NewRest are plain strings. NewRest's "new-rest" is a separate atom
		/// from Rest's "rest".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor          /* functor */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest          /* rest */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		/// <summary>
		/// MapSegment is one more of the scattered segment strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment          /* map-segment */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest          /* new-rest */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BareX          /* x */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// Eval, Result and EvalDepthFirst hold "eval", "result" and "eval-depth-first", three
		/// distinct atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval          /* eval */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result          /* result */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst          /* eval-depth-first */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// DeffIdentation's string is wrapped in asterisks, "*deff-identation*", which the
		/// identifier leaves out. It is the last field initialized.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation          /* *deff-identation* */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
