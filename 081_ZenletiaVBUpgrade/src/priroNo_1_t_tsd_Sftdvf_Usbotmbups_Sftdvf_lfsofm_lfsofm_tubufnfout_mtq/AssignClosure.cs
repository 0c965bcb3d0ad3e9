/*
 * Provides the two closures that AssignConstructor installs as methods, with closureid choosing
 * the behaviour inside apply. Id 0 takes exactly one argument, binds it as AType and writes it
 * into TypeName. Id 1 takes no arguments and calls the SwitchTarget value with SExpr consed in
 * front of the Cases contents. When the arguments do not fit, apply returns the empty stream for
 * CallXOperator, returns a symbol exp unchanged, and throws OutOfTheLanguageException for anything
 * else.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
	[Serializable()]
	public class AssignClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public Flowable InvokeSetter(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The argument list is SExpr consed onto Cases appended to nil, and the target is
			// applied with a null exp.
			return env.lookupVariable(ParserSymbols.SwitchTarget).apply(env.lookupVariable(ParserSymbols.SExpr).crossCons(env.lookupVariable(ParserSymbols.Cases).crossAppend(Compound.nil)),null,globals);
		}
		/// <summary>
		/// Only a one-element list matches: for (x), AType is bound to x, while nil or (x y) gives
		/// the empty stream.
		/// </summary>
		public Flowable MatchSingleValue(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(ParserSymbols.AType,(Flowable) exp.car));
			return frame;
		}
		/// <summary>
		/// Reads AType from the adjoined frame and stores it in TypeName through setVariable,
		/// returning whatever setVariable returns.
		/// </summary>
		public Flowable AssignValue(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable result = env.setVariable(ParserSymbols.TypeName,env.lookupVariable(ParserSymbols.AType));
			return result;
		}
		/// <summary>
		/// Chooses the branch in apply: AssignConstructor registers id 0 under SetType and id 1
		/// under ResTo.
		/// </summary>
		public int closureid = 0;
		public AssignClosure(int cid,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable flowable = null;
			Flowable flowable2 = null;
			switch (closureid) {
			case 1:
				// Id 1 accepts only an empty argument list, and the empty frame is adjoined as the
				// scope for the call.
				if (args == Compound.nil) {
					flowable2 = PairFrame.nil;
					flowable = InvokeSetter(env.adjoin((Frame) flowable2.getHead()),globals);
				} else {
					flowable2 = KStream.theEmptyStream;
				}
				break;
			case 0:
				flowable2 = MatchSingleValue(args,env,globals);
				// The matched frame is adjoined only on success; on failure flowable2 is the empty
				// stream and the fallback below decides the result.
				if (flowable2 != KStream.theEmptyStream) {
					flowable = AssignValue(env.adjoin((Frame) flowable2.getHead()),globals);
				}
				break;
			}
			// In the fallback, CallXOperator gives an empty result, any other symbol is handed
			// back, and any other exp is rejected.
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
		/// The copy keeps the id but is rebound to the given environment and built with null
		/// globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env) {
			return new AssignClosure(closureid,env,null);
		}
	}
}
