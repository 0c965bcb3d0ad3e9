/*
 * Builds a set of upgrade rules for the Kablok runtime and puts them into an environment.
 * RuleSymbols gets the symbols the rules name from SymbolTable.getSymbol. RuleConstants holds the
 * string and integer atoms they use. RuleLoader.initialize binds four QueryClosure objects,
 * indexed 0 to 3, under two symbols. It then registers a ConditionalClosure under the name
 * MSXML.TryCatchForLoad, through the register-rule operation of whatever is bound to
 * *selective-rules-manager*. The symbol and constant fields are static, so each class builds them
 * once, when it is first used, and every caller shares them.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq
{
#pragma warning disable 162 // Filter warning: Unreachable code.
#pragma warning disable 219 // Filter warning: Variable assigned but never read.
#pragma warning disable 168 // Filter warning: Variable declared but never used.
	[Serializable]
	public partial class RuleSymbols
	{
/// <summary>
/// Empty constructor; every member of RuleSymbols is static, so an instance carries no data.
/// </summary>
public RuleSymbols()
{
}
#pragma warning restore 168 // Filter warning: Variable declared but never used.
#pragma warning restore 219 // Filter warning: Variable assigned but never read.
#pragma warning restore 162 // Filter warning: Unreachable code.
/// <summary>
/// The static fields are filled in the order written, on first use of RuleSymbols, each from
/// SymbolTable.getSymbol with its text. initialize reads four of them: change-uses-of-parseerror,
/// selective-rule-msxml-trycatchforload, register-rule and *selective-rules-manager*.
/// </summary>
public static SymbolAtom z1161713 = SymbolTable.getSymbol("sw-feature+on-error-leave-same");
public static SymbolAtom m161712 = SymbolTable.getSymbol("*switchable-feature-manager*");
public static SymbolAtom z1161711 = SymbolTable.getSymbol("is-feature-on?");
public static SymbolAtom m161708 = SymbolTable.getSymbol("*selective-rules-manager*");
public static SymbolAtom z1161707 = SymbolTable.getSymbol("register-rule");
public static SymbolAtom z1161665 = SymbolTable.getSymbol("var-name");
public static SymbolAtom m161554 = SymbolTable.getSymbol(":not");
public static SymbolAtom m161550 = SymbolTable.getSymbol(":if");
public static SymbolAtom z1161537 = SymbolTable.getSymbol(":<>");
public static SymbolAtom m161532 = SymbolTable.getSymbol(":==");
public static SymbolAtom z1161515 = SymbolTable.getSymbol(":rem");
public static SymbolAtom m161514 = SymbolTable.getSymbol(":blank-line");
public static SymbolAtom m161488 = SymbolTable.getSymbol("false-body");
public static SymbolAtom m161486 = SymbolTable.getSymbol("true-body");
public static SymbolAtom z1161485 = SymbolTable.getSymbol("void-stats");
public static SymbolAtom m161484 = SymbolTable.getSymbol("result-ref");
public static SymbolAtom m161462 = SymbolTable.getSymbol(":vb-call-explicit");
public static SymbolAtom z1161429 = SymbolTable.getSymbol("invocation");
public static SymbolAtom m161410 = SymbolTable.getSymbol("statement");
public static SymbolAtom z1161409 = SymbolTable.getSymbol(":funcall");
public static SymbolAtom z1161385 = SymbolTable.getSymbol("whatever");
public static SymbolAtom z1161379 = SymbolTable.getSymbol("s2");
public static SymbolAtom m161376 = SymbolTable.getSymbol(":constructor");
public static SymbolAtom z1161375 = SymbolTable.getSymbol(":exception");
public static SymbolAtom m161374 = SymbolTable.getSymbol(":catch");
public static SymbolAtom z1161373 = SymbolTable.getSymbol(":catches");
public static SymbolAtom m161372 = SymbolTable.getSymbol(":=");
public static SymbolAtom z1161371 = SymbolTable.getSymbol("param");
public static SymbolAtom m161370 = SymbolTable.getSymbol("func-name");
public static SymbolAtom z1161369 = SymbolTable.getSymbol(":call");
public static SymbolAtom m161368 = SymbolTable.getSymbol(":try");
public static SymbolAtom z1161367 = SymbolTable.getSymbol(":boolean");
public static SymbolAtom m161366 = SymbolTable.getSymbol(":def");
public static SymbolAtom z1161365 = SymbolTable.getSymbol("segment");
public static SymbolAtom m161364 = SymbolTable.getSymbol(":def-list");
public static SymbolAtom z1161363 = SymbolTable.getSymbol("s1");
public static SymbolAtom m161362 = SymbolTable.getSymbol(":seq");
public static SymbolAtom z1161361 = SymbolTable.getSymbol("&boolean");
public static SymbolAtom z1161359 = SymbolTable.getSymbol("get-new-var-name");
public static SymbolAtom m161358 = SymbolTable.getSymbol("new-var-name");
public static SymbolAtom m161352 = SymbolTable.getSymbol("x");
public static SymbolAtom m161350 = SymbolTable.getSymbol("selective-rule-msxml-trycatchforload");
public static SymbolAtom z1161349 = SymbolTable.getSymbol(":dot");
public static SymbolAtom m161346 = SymbolTable.getSymbol(":id");
public static SymbolAtom m161338 = SymbolTable.getSymbol("exception");
public static SymbolAtom z1161337 = SymbolTable.getSymbol("document");
public static SymbolAtom z1161333 = SymbolTable.getSymbol("change-uses-of-parseerror");
public static SymbolAtom m161306 = SymbolTable.getSymbol("callxoperator");
public static SymbolAtom z1161301 = SymbolTable.getSymbol(":upgrade-todo");
public static SymbolAtom m161290 = SymbolTable.getSymbol(":nop");
public static SymbolAtom z1161289 = SymbolTable.getSymbol("sch");
public static SymbolAtom m161288 = SymbolTable.getSymbol("^");
public static SymbolAtom z1161287 = SymbolTable.getSymbol("the-ewi");
public static SymbolAtom m161286 = SymbolTable.getSymbol("remove-log");
public static SymbolAtom m161282 = SymbolTable.getSymbol("body");
public static SymbolAtom z1161279 = SymbolTable.getSymbol("remove-ewi-2064-for-parseerror");
	}
#pragma warning disable 162 // Filter warning: Unreachable code.
#pragma warning disable 219 // Filter warning: Variable assigned but never read.
#pragma warning disable 168 // Filter warning: Variable declared but never used.
	[Serializable]
	public partial class RuleConstants
	{
/// <summary>
/// Empty constructor; like RuleSymbols, this class keeps all its values in static fields.
/// </summary>
public RuleConstants()
{
}
#pragma warning restore 168 // Filter warning: Variable declared but never used.
#pragma warning restore 219 // Filter warning: Variable assigned but never read.
#pragma warning restore 162 // Filter warning: Unreachable code.
	/// <summary>
	/// The rule name that initialize puts first in the argument list it passes to register-rule.
	/// </summary>
	public static StringAtom z1161709 = new StringAtom("MSXML.TryCatchForLoad");
	public static IntegerAtom m161642 = new IntegerAtom(0L);
	public static StringAtom z1161637 = new StringAtom("errorCode");
	public static StringAtom m161592 = new StringAtom("System.Xml.XmlException");
	public static StringAtom m161394 = new StringAtom("LoadXml");
	public static StringAtom z1161393 = new StringAtom("Load");
	public static StringAtom z1161377 = new StringAtom("System.Exception");
	public static StringAtom m161360 = new StringAtom("temp_xml_result");
	public static StringAtom m161326 = new StringAtom("MSXML2.DOMDocument");
	public static StringAtom m161312 = new StringAtom("MSXML2.FreeThreadedDOMDocument40");
	public static StringAtom m161298 = new StringAtom("parseError");
	public static StringAtom z1161297 = new StringAtom("property");
	public static StringAtom m161296 = new StringAtom("MSXML2.FreeThreadedDOMDocument");
	public static IntegerAtom z1161295 = new IntegerAtom(2064L);
	/// <summary>
	/// These three Compound fields start as null, unlike the atoms above, so any code that reads
	/// them must allow for null until something assigns them.
	/// </summary>
	public static Compound z1161593 = null;
	public static Compound z1161487 = null;
	public static Compound m161378 = null;
	}
#pragma warning disable 162 // Filter warning: Unreachable code.
#pragma warning disable 219 // Filter warning: Variable assigned but never read.
#pragma warning disable 168 // Filter warning: Variable declared but never used.
	/// <summary>
	/// RuleLoader has no fields of its own, so all of its effects go into the env passed to
	/// initialize and into the rules manager found there.
	/// </summary>
	[Serializable]
	public class RuleLoader : FileBase
	{
		/// <summary>
		/// env receives the four closure definitions first and then serves the lookup of the rules
		/// manager. globals is handed to each closure and to the apply call, so every rule added
		/// here shares the same env and globals.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Each of the four clauses is bound under this same symbol, one after another. They
			// are meant to add alternatives for the name, so no line may overwrite the ones before
			// it. Keep the indices 0 to 3 in step with the cases the class handles.
			// The query symbol gets two clauses, with indices 0 and 1. The rule symbol reuses
			// QueryClosure indices 2 and 3, so the indices are shared across symbols. They have to
			// match the cases defined inside QueryClosure.
			env.defineVariable(RuleSymbols.z1161333, new QueryClosure(0, env, globals)).forceAllSolutions();
			// This binds the same symbol as the line above. Whether the second call adds a clause
			// or replaces the first depends on Environment.defineVariable, so changing either line
			// changes what the symbol holds.
			env.defineVariable(RuleSymbols.z1161333, new QueryClosure(1, env, globals)).forceAllSolutions();
			// Two QueryClosure objects, with indices 2 and 3, are bound under
			// selective-rule-msxml-trycatchforload. The other two, with indices 0 and 1, go under
			// change-uses-of-parseerror, so the file binds four in all, and the ConditionalClosure
			// is only registered, not bound.
			env.defineVariable(RuleSymbols.m161350, new QueryClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(RuleSymbols.m161350, new QueryClosure(3, env, globals)).forceAllSolutions();
			// Six closures end up bound to the trycatchforload symbol: two query clauses and four
			// rule clauses. A change to any index here must be matched by the case in the closure
			// class it selects.
			// This looks up the value of *selective-rules-manager* in env and calls its
			// register-rule. The call passes a two-element list made of the rule name string and a
			// ConditionalClosure. The lookup only succeeds if that variable was defined in env
			// before initialize runs. The rule is registered under its name, so it stays optional
			// and is not always applied.
			MUtils.the_sexecuting(RuleSymbols.z1161707, env.lookupVariable(RuleSymbols.m161708)).apply(((Sexp)RuleConstants.z1161709).crossCons(((Sexp)new ConditionalClosure(0, env, globals)).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// The registration call above crossCons-es the rule name onto the ConditionalClosure,
			// and that onto Compound.nil, so register-rule receives the name first and the closure
			// second. initialize then returns 1 whatever that call produced, and an exception from
			// any step propagates out of initialize before it returns.
			return 1;
		}
/// <summary>
/// Empty constructor; the loader needs no setup before initialize is called.
/// </summary>
public RuleLoader()
{
}
#pragma warning restore 168 // Filter warning: Variable declared but never used.
#pragma warning restore 219 // Filter warning: Variable assigned but never read.
#pragma warning restore 162 // Filter warning: Unreachable code.
	}
#pragma warning restore 162 // Filter warning: Unreachable code.
#pragma warning restore 219 // Filter warning: Variable assigned but never read.
#pragma warning restore 168 // Filter warning: Variable declared but never used.
}
