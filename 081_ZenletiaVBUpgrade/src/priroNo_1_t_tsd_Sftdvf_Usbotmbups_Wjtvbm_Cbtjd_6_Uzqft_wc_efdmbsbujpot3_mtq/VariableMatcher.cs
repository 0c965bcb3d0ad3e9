/*
 * Matches any expression that passes the z184177 type check, giving one frame that binds m82236 to
 * the expression itself, or the empty stream otherwise. The constructor registers the instance in
 * the given environment under z182999.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq {
	
	[System.Serializable()]
	public class VariableMatcher : Property {
		
		public VariableMatcher(Environment e, Globals g) {
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.z182999;
			this.env.defineVariable(SymbolCatalog.z182999, this);
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
			
			Flowable retval = null;
			Frame frame = PairFrame.nil;
			
			// The binding starts from PairFrame.nil, so the resulting frame holds this single
			// binding.
			if (AMHelper.isType(SymbolCatalog.z184177, exp, env, globals))
				frame = frame.addBinding(new Binding(SymbolCatalog.m82236, exp));
			else
				return KStream.theEmptyStream;
			
			retval = frame;
			return retval;
		}
	}
}
