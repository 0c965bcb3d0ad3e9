/*
 * Gets the symbol atoms and message strings used by a selective rules manager in the Kablok
 * runtime, and sets that manager up in an environment. RuleSymbols and RuleMessages keep them in
 * static fields that are filled no later than the first use of each class.
 * SelectiveRulesInitializer.initialize first defines a scope type under the colon-prefixed keyword
 * symbol. It then looks that keyword up as a variable, applies it to nil and binds the result to
 * the starred global symbol. The lookup depends on the definition step, so the two steps cannot be
 * swapped.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.PatternMatching {
	[Serializable()]
	public class RuleSymbols {
		public static SymbolAtom ManagerClassSymbol = SymbolTable.getSymbol("tselectiverulesmanager");
		/// <summary>
		/// This starred name is the global variable that initialize binds to the manager value. The
		/// keyword on the next line is the name under which the scope type is defined.
		/// </summary>
		public static SymbolAtom SelectiveRulesManager = SymbolTable.getSymbol("*selective-rules-manager*");
		public static SymbolAtom SelectiveRulesManagerKeyword = SymbolTable.getSymbol(":selective-rules-manager");
		public static SymbolAtom FirstPairElement = SymbolTable.getSymbol("p1");
		public static SymbolAtom SecondPairElement = SymbolTable.getSymbol("p2");
		public static SymbolAtom ThirdStateSymbol = SymbolTable.getSymbol("s3");
		public static SymbolAtom SecondStateSymbol = SymbolTable.getSymbol("s2");
		public static SymbolAtom AfterParams = SymbolTable.getSymbol("after-params");
		public static SymbolAtom BeforeParams = SymbolTable.getSymbol("before-params");
		public static SymbolAtom FirstStateSymbol = SymbolTable.getSymbol("s1");
		public static SymbolAtom RestRules = SymbolTable.getSymbol("rest-rules");
		public static SymbolAtom RuleFunction = SymbolTable.getSymbol("rule-function");
		public static SymbolAtom PartialResult = SymbolTable.getSymbol("partial-result");
		public static SymbolAtom AfterRule = SymbolTable.getSymbol("after-rule");
		public static SymbolAtom BeforeRule = SymbolTable.getSymbol("before-rule");
		public static SymbolAtom EntryPair = SymbolTable.getSymbol("epair");
		public static SymbolAtom AddPriority = SymbolTable.getSymbol("add-priority");
		public static SymbolAtom GetHash = SymbolTable.getSymbol("gethash");
		public static SymbolAtom ReportErrorToConsole = SymbolTable.getSymbol("report-error-to-console");
		public static SymbolAtom RuleLambda = SymbolTable.getSymbol("rule-lambda");
		public static SymbolAtom PutHash = SymbolTable.getSymbol("puthash");
		public static SymbolAtom RegisterRule = SymbolTable.getSymbol("register-rule");
		public static SymbolAtom ResolveRulePriorities = SymbolTable.getSymbol("resolve-rule-priorities");
		public static SymbolAtom BlockKeyword = SymbolTable.getSymbol("block");
		public static SymbolAtom ApplyRulesInternal = SymbolTable.getSymbol("apply-rules-internal");
		public static SymbolAtom GetInfo = SymbolTable.getSymbol("get-info");
		public static SymbolAtom TopScope = SymbolTable.getSymbol("top-scope");
		public static SymbolAtom Rules = SymbolTable.getSymbol("rules");
		public static SymbolAtom ApplyRules = SymbolTable.getSymbol("apply-rules");
		public static SymbolAtom UseRuleInScope = SymbolTable.getSymbol("use-rule-in-scope");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom NullPredicate = SymbolTable.getSymbol("null?");
		public static SymbolAtom ParamsKeyword = SymbolTable.getSymbol("params");
		public static SymbolAtom RuleId = SymbolTable.getSymbol("ruleid");
		public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
		public static SymbolAtom AddInfoUnique = SymbolTable.getSymbol("add-info-unique");
		public static SymbolAtom TypeKeyword = SymbolTable.getSymbol("type");
		public static SymbolAtom ScopeInfoManager = SymbolTable.getSymbol("*scope-info-manager*");
		public static SymbolAtom GetFirstScope = SymbolTable.getSymbol("get-first-scope");
		public static SymbolAtom ScopeKeyword = SymbolTable.getSymbol("scope");
		public static SymbolAtom UseRule = SymbolTable.getSymbol("use-rule");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom Priorities = SymbolTable.getSymbol("priorities");
		public static SymbolAtom MakeHashEqual = SymbolTable.getSymbol("makehash-equal");
		public static SymbolAtom RulesTable = SymbolTable.getSymbol("rules-table");
		public static SymbolAtom CategoryId = SymbolTable.getSymbol("categoryid");
	}
	[Serializable()]
	public class RuleMessages {
		public static StringAtom ApplyRuleNotFoundMessage = new StringAtom("TSelectiveRulesManager.apply-rules-internal: rule name not found:");
		public static StringAtom DuplicateRuleMessage = new StringAtom("TSelectiveRulesManager.register-rule: attempted to register a rule with a duplicated name:");
		/// <summary>
		/// This is a plain string atom, not a symbol, so it is not looked up through SymbolTable.
		/// </summary>
		public static StringAtom SelectiveRulesLabel = new StringAtom("~selective-rules");
	}
	[Serializable()] public class SelectiveRulesInitializer : Zenletia.Kablok.Runtime.utils.FileBase {
		/// <summary>
		/// Runs the two setup steps in order against the given environment and globals.
		/// </summary>
		public int initialize(Environment env, Globals globals) {
			// Defines the scope type under :selective-rules-manager and forces its result. The
			// next statement finds that definition by looking the same keyword up in env. It
			// applies the definition with Compound.nil as its argument list, forces the applied
			// result, and stores it under *selective-rules-manager*.
			ScopeTypeConstructor.DefineScopeType(RuleSymbols.SelectiveRulesManagerKeyword, env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.SelectiveRulesManager, (env.lookupVariable(RuleSymbols.SelectiveRulesManagerKeyword).apply(Compound.nil, null, globals)))).forceAllSolutions();
			// The method always returns 1 once both steps finish. A failure in either step is not
			// turned into a different return value here.
			return 1;
		}
	}
}
