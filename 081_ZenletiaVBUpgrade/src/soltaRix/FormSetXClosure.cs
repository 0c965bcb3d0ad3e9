/*
 * Calls the value bound to FormSetXResult with a two-element argument list of the values bound to
 * Window and X. These are looked up in the captured environment, extended by the frame from
 * PairFrame.nil. apply evaluates only when it gets an empty argument list. Otherwise it returns
 * the empty stream for CallxOperator, returns any other SymbolAtom in exp unchanged, and throws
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
	public class FormSetXClosure : ClosureAtom {
		public int closureid = 0;
		public FormSetXClosure(int cid, Environment env, Globals globals): base(env) {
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
		public override ClosureAtom getcopy(Environment env) {
			// The copy keeps closureid but binds the new environment. It passes null for globals,
			// which the constructor does not store.
			return new FormSetXClosure(this.closureid, env, null);
		}
		public Flowable Evaluate(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.FormSetXResult).apply(env.lookupVariable(SymbolCatalog.Window).crossCons(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil)), (Flowable) null, globals);
		}
	} //end of class FormSetXClosure
} //end of namespace Zenletia.VBUpgrade.soltaRix
