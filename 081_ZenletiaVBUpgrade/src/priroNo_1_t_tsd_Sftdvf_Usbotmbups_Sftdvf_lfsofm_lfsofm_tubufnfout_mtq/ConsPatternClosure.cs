/*
 * Implements the ResTo closure of the If form, and only id 0 has behaviour. Applied to an empty
 * argument list, it calls the IfTarget value with the list Mod, Exp and StThen followed by the
 * ElseIfPairs contents. Non-empty arguments fall back the same way as the other closures: the
 * empty stream for CallXOperator, the symbol itself for a symbol exp, and an exception otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
	[Serializable()]
	public class ConsPatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public Flowable InvokeWithBindings(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Mod, Exp and StThen are consed singly, and ElseIfPairs is appended onto nil as the
			// tail.
			return env.lookupVariable(ParserSymbols.IfTarget).apply(env.lookupVariable(ParserSymbols.Mod).crossCons(env.lookupVariable(ParserSymbols.Exp).crossCons(env.lookupVariable(ParserSymbols.StThen).crossCons(env.lookupVariable(ParserSymbols.ElseIfPairs).crossAppend(Compound.nil)))),null,globals);
		}
		public int closureid = 0;
		public ConsPatternClosure(int cid,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable flowable = null;
			Flowable flowable2 = null;
			// With any id other than 0, flowable2 stays null, neither branch runs, and apply
			// returns null.
			if (closureid == 0) {
				if (args == Compound.nil) {
					flowable2 = PairFrame.nil;
					flowable = InvokeWithBindings(env.adjoin((Frame) flowable2.getHead()),globals);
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
			return new ConsPatternClosure(closureid,env,null);
		}
	}
}
