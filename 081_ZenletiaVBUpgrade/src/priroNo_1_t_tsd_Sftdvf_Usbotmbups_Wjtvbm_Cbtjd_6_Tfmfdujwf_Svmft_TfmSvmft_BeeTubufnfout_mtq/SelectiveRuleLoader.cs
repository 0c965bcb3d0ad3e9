/*
 * Declares the symbols and string atoms used by a set of selective rules, together with a loader
 * that installs those rules in an environment. RuleSymbols and RuleKeywords hold only static
 * atoms, created when each class is first initialized. SelectiveRuleLoader.initialize defines
 * selective-rule-add-statements with seven closures in turn, then sends register-rule to the value
 * found under *selective-rules-manager*, passing the Add-Statements key and one more closure.
 * forceAllSolutions is called on the result of each definition and of the registration before the
 * next step runs.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BeeTubufnfout_mtq {
	
	
	/// <summary>
	/// Each field is fetched by name from SymbolTable when the class is initialized; initialize
	/// uses only three of them: RulesManagerSymbol, RegisterRuleSymbol and
	/// SelectiveRuleAddStatementsSymbol.
	/// </summary>
	[System.Serializable()]
	public class RuleSymbols {
		
		public RuleSymbols() {
		}
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LocationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("location");
		
		/// <summary>
		/// initialize looks this name up in its environment, and the value found becomes the
		/// receiver of the register-rule call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RulesManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
		
		/// <summary>
		/// Message name handed to the_sexecuting together with the manager value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Wildcard2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w2");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclarationsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesSettingsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propertiessettingsstatements");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindingsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-bindings");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Wildcard1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w1");
		
		/// <summary>
		/// Names beginning with a colon are fetched exactly like the others; nothing in this code
		/// treats them differently.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcObjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":wfc-object");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Match2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m2");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-rest");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":class");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Match1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m1");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeaderRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("header-rest");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleHeaderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":module-header");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":module");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SomeStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("some-string");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrevCodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prev-code");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewStatsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-stats");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		
		/// <summary>
		/// The single name under which initialize defines all seven closures, one after another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRuleAddStatementsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selective-rule-add-statements");
	}
	
	/// <summary>
	/// Each field is a new StringAtom rather than a symbol from SymbolTable; initialize uses only
	/// AddStatementsKeyword, as the first element of the register-rule argument list.
	/// </summary>
	[System.Serializable()]
	public class RuleKeywords {
		
		public RuleKeywords() {
		}
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddStatementsKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add-Statements");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeforeKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Before");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AfterKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("After");
	}
	
	/// <summary>
	/// Declares no fields of its own, so everything initialize does goes through the env and
	/// globals passed to it.
	/// </summary>
	[System.Serializable()]
	public class SelectiveRuleLoader : Zenletia.Kablok.Runtime.utils.FileBase {
		
		/// <summary>
		/// Order matters: CrossProductClosure ids 0 to 3 are defined first, then
		/// SegmentMatchClosure ids 0 to 2, all under the same symbol and all capturing this env and
		/// globals. Each define's result is cast to Sexp and forced before the next define starts.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.SelectiveRuleAddStatementsSymbol, new CrossProductClosure(0, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.SelectiveRuleAddStatementsSymbol, new CrossProductClosure(1, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.SelectiveRuleAddStatementsSymbol, new CrossProductClosure(2, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.SelectiveRuleAddStatementsSymbol, new CrossProductClosure(3, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.SelectiveRuleAddStatementsSymbol, new SegmentMatchClosure(0, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.SelectiveRuleAddStatementsSymbol, new SegmentMatchClosure(1, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.SelectiveRuleAddStatementsSymbol, new SegmentMatchClosure(2, env, globals)))).forceAllSolutions();
			// the_sexecuting pairs the register-rule message with the manager value. Its result is
			// applied to the two-element list ("Add-Statements" SegmentMatchClosure(3)), built
			// with crossCons onto Compound.nil, with a null second argument. SegmentMatchClosure
			// id 3 is created only here and is not defined under the symbol.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(
						RuleSymbols.RegisterRuleSymbol, env.lookupVariable(
							RuleSymbols.RulesManagerSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(
								RuleKeywords.AddStatementsKeyword)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new SegmentMatchClosure(3, env, globals))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
						null, globals).forceAllSolutions();
			// Returns 1 on every path that reaches this line; the method has no other return
			// statement.
			return 1;
		}
		
		public SelectiveRuleLoader() {
		}
	}
}
