/*
 * Calls the value bound to FormSetXyResult with a three-element argument list of the values bound
 * to Window, X and Y. These are looked up in the captured environment, extended by the frame from
 * PairFrame.nil. The body runs only for an empty argument list. Any other list falls back on exp:
 * CallxOperator gives the empty stream, another SymbolAtom is returned as is, and anything else
 * throws OutOfTheLanguageException.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.soltaRix {
	[System.Serializable()]
	public class FormSetXyClosure : ClosureAtom {
		/// <summary>
		/// Only id 0 has a body. Any other id makes apply return null.
		/// </summary>
		public int closureid = 0;
		public FormSetXyClosure(int cid, Environment env, Globals globals): base(env) {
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
			return new FormSetXyClosure(this.closureid, env, null);
		}
		public Flowable Evaluate(Environment env, Globals globals) {
			// The argument order is Window, X, Y, which is the same order in which
			// FormSetXyType.match binds them.
			return env.lookupVariable(SymbolCatalog.FormSetXyResult).apply(env.lookupVariable(SymbolCatalog.Window).crossCons(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.Y).crossCons(Compound.nil))), (Flowable) null, globals);
		}
	} //end of class FormSetXyClosure
} //end of namespace Zenletia.VBUpgrade.soltaRix
