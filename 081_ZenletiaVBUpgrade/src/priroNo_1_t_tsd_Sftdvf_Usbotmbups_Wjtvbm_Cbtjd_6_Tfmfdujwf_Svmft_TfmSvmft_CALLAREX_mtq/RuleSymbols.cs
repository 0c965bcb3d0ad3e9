/*
 * Keeps the symbols the record-count rule and its installer refer to. Each one is fetched by its
 * exact name string from SymbolTable once, when the class is first used. The installer reads
 * RulesManagerSymbol and RegisterRuleSymbol. The other symbols name tags and variables that the
 * rule code can match or bind. Every field is public and not readonly, so assigning one anywhere
 * changes what every later reader sees.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_CALLAREX_mtq{
	[Serializable]
	public class RuleSymbols{
		/// <summary>
		/// The installer looks this name up as a variable in its environment, so the environment
		/// must bind it before initialize runs. The value found is the target of the register call.
		/// </summary>
		public static SymbolAtom RulesManagerSymbol=SymbolTable.getSymbol("*selective-rules-manager*");
		/// <summary>
		/// Paired with the manager value to form the call that receives the rule id and its
		/// closure.
		/// </summary>
		public static SymbolAtom RegisterRuleSymbol=SymbolTable.getSymbol("register-rule");
		public static SymbolAtom SegmentSymbol=SymbolTable.getSymbol("segment");
		public static SymbolAtom VarUsedInCodeSymbol=SymbolTable.getSymbol("var-used-in-code?");
		/// <summary>
		/// The colon is part of the name, so names such as this one, ":=", ":def", ":call", ":seq",
		/// ":dot" and ":id" are separate table entries from any plain name.
		/// </summary>
		public static SymbolAtom UpgradeTodoSymbol=SymbolTable.getSymbol(":upgrade-todo");
		public static SymbolAtom EwiParamsSymbol=SymbolTable.getSymbol("ewi-params");
		public static SymbolAtom AssignSymbol=SymbolTable.getSymbol(":=");
		public static SymbolAtom LeftSymbol=SymbolTable.getSymbol("left");
		public static SymbolAtom DefListSymbol=SymbolTable.getSymbol(":def-list");
		public static SymbolAtom ModsSymbol=SymbolTable.getSymbol("mods");
		public static SymbolAtom DefSymbol=SymbolTable.getSymbol(":def");
		public static SymbolAtom VNameSymbol=SymbolTable.getSymbol("v-name");
		public static SymbolAtom TypeSymbol=SymbolTable.getSymbol("type");
		public static SymbolAtom CallSymbol=SymbolTable.getSymbol(":call");
		/// <summary>
		/// A one-letter name, kept as written.
		/// </summary>
		public static SymbolAtom ListTagSymbol=SymbolTable.getSymbol("l");
		public static SymbolAtom RecordsetNameSymbol=SymbolTable.getSymbol("rs-name");
		public static SymbolAtom StatementNameSymbol=SymbolTable.getSymbol("sn");
		public static SymbolAtom Source2Symbol=SymbolTable.getSymbol("s2");
		public static SymbolAtom RecordCountSymbol=SymbolTable.getSymbol("rec-count");
		public static SymbolAtom Source1Symbol=SymbolTable.getSymbol("s1");
		public static SymbolAtom Source0Symbol=SymbolTable.getSymbol("s0");
		public static SymbolAtom SeqSymbol=SymbolTable.getSymbol(":seq");
		public static SymbolAtom TheEwiSymbol=SymbolTable.getSymbol("the-ewi");
		public static SymbolAtom RemoveLogSymbol=SymbolTable.getSymbol("remove-log");
		public static SymbolAtom ExpressionSymbol=SymbolTable.getSymbol("x");
		/// <summary>
		/// Its name is "selective-rule-" followed by RecordsetStrings.RecordCountProgId in lower
		/// case with hyphens in place of dots.
		/// </summary>
		public static SymbolAtom RecordCountRuleSymbol=SymbolTable.getSymbol("selective-rule-adodb-recordset-recordcount");
		public static SymbolAtom CallXOperatorSymbol=SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom SchemaSymbol=SymbolTable.getSymbol("sch");
		public static SymbolAtom ValInArraySymbol=SymbolTable.getSymbol(":valinarray");
		public static SymbolAtom DotSymbol=SymbolTable.getSymbol(":dot");
		public static SymbolAtom RecordsetSymbol=SymbolTable.getSymbol("rst");
		public static SymbolAtom IdSymbol=SymbolTable.getSymbol(":id");
		public static SymbolAtom ContextSymbol=SymbolTable.getSymbol("c");
		/// <summary>
		/// The last symbol here. Like the others, it is looked up only once, when the class
		/// initializes.
		/// </summary>
		public static SymbolAtom RemoveRecordCountStatsSymbol=SymbolTable.getSymbol("remove-record-count-stats");
	}
}
