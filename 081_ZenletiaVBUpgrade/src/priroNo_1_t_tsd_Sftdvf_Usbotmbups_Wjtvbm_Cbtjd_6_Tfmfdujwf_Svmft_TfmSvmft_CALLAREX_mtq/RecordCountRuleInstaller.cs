/*
 * Registers a selective rule for the ADODB.Recordset.RecordCount string with the rules manager
 * bound in the environment. initialize reads the manager from RuleSymbols.RulesManagerSymbol and
 * pairs it with RuleSymbols.RegisterRuleSymbol. It applies that pair to a two-item list made of
 * RecordsetStrings.RecordCountProgId and a new StreamHeadClosure, then forces all solutions so the
 * registration runs before initialize returns.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_CALLAREX_mtq;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_CALLAREX_mtq{
	[Serializable]
	public class RecordCountRuleInstaller:FileBase{
		public int initialize(Environment env,Globals globals){
			// Compound.nil ends the argument list, so the register call gets exactly two
			// arguments: the id string, then the closure.
			MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol,env.lookupVariable(RuleSymbols.RulesManagerSymbol)).apply(((Sexp)RecordsetStrings.RecordCountProgId).crossCons(((Sexp)new StreamHeadClosure(0,env,globals)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).forceAllSolutions();
			// Returns 1 no matter how many solutions the registration produced.
			return 1;}
		public RecordCountRuleInstaller() : base(){}
	}
}
