/*
 * Calls the value bound to FormSetYResult with a two-element argument list of the values bound to
 * Window and Y. These are looked up in the captured environment, extended by the frame from
 * PairFrame.nil. apply evaluates only for an empty argument list. Otherwise it returns the empty
 * stream when exp is CallxOperator, returns exp for any other symbol, and throws
 * OutOfTheLanguageException for anything else.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.soltaRix {
	[System.Serializable()]
	public class FormSetYClosure : ClosureAtom {
		public int closureid = 0;
		public FormSetYClosure(int cid, Environment env, Globals globals): base(env) {
			this.closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable __result = null;
			Flowable __pframe = null;
			switch (closureid) {
			case 0:
				if ((args == Compound.nil)) {
					__pframe = PairFrame.nil;
					__result = Evaluate(env.adjoin((Frame)(object)__pframe.getHead()), globals);
				} else {
					__pframe = KStream.theEmptyStream;
				}
				break;
			}
			if ((__pframe == KStream.theEmptyStream)) {
				if ((exp == SymbolCatalog.CallxOperator)) {
					__result = KStream.theEmptyStream;
				} else if ((exp is SymbolAtom)) {
					__result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return __result;
		}
		/// <summary>
		/// The copy keeps closureid and takes the new environment. It passes null for globals,
		/// which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new FormSetYClosure(this.closureid, env, null);
		}
		public Flowable Evaluate(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.FormSetYResult).apply(env.lookupVariable(SymbolCatalog.Window).crossCons(env.lookupVariable(SymbolCatalog.Y).crossCons(Compound.nil)), (Flowable) null, globals);
		}
	} //end of class FormSetYClosure
} //end of namespace Zenletia.VBUpgrade.soltaRix
