/*
 * Implements the ResTo closure of the ForControl form, and only id 0 has behaviour. Applied to an
 * empty argument list, it calls the ForControlTarget value with the three-element list
 * InitStatement, CondExpr and EndExpr. Other arguments fall back as in the other closures: the
 * empty stream for CallXOperator, the symbol itself for a symbol exp, and an exception otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
	[Serializable()]
	public class TripleTermClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public Flowable InvokeWithTerms(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// All three values are consed singly onto nil, so the list always has exactly three
			// elements and nothing is spliced.
			return env.lookupVariable(ParserSymbols.ForControlTarget).apply(env.lookupVariable(ParserSymbols.InitStatement).crossCons(env.lookupVariable(ParserSymbols.CondExpr).crossCons(env.lookupVariable(ParserSymbols.EndExpr).crossCons(Compound.nil))),null,globals);
		}
		public int closureid = 0;
		public TripleTermClosure(int cid,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable flowable = null;
			Flowable flowable2 = null;
			// With any id other than 0, flowable2 stays null, the fallback is skipped, and apply
			// returns null.
			if (closureid == 0) {
				if (args == Compound.nil) {
					flowable2 = PairFrame.nil;
					flowable = InvokeWithTerms(env.adjoin((Frame) flowable2.getHead()),globals);
				} else {
					flowable2 = KStream.theEmptyStream;
				}
			}
			if (flowable2 == KStream.theEmptyStream) {
				if (exp == ParserSymbols.CallXOperator) {
					flowable = KStream.theEmptyStream;
				} else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					flowable = exp;
				} else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return flowable;
		}
		/// <summary>
		/// Keeps the id but rebinds the copy to env, with null globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env) {
			return new TripleTermClosure(closureid,env,null);
		}
	}
}
