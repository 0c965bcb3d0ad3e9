/*
 * Calls the value bound to FormSetGridRowDefaultValuesResult with a two-element argument list made
 * from the values bound to Grid and I. apply runs that body only when it gets an empty argument
 * list. It first extends the captured environment with the frame taken from PairFrame.nil and
 * evaluates there. A non-empty list sets __pframe to the empty stream, which sends control to a
 * fallback that inspects exp.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.soltaRix {
	[System.Serializable()]
	public class FormSetGridRowDefaultValuesClosure : ClosureAtom {
		/// <summary>
		/// Selects the body that apply runs, and only 0 has a body. Any other id leaves __pframe
		/// null, skips the fallback and makes apply return null.
		/// </summary>
		public int closureid = 0;
		public FormSetGridRowDefaultValuesClosure(int cid, Environment env, Globals globals): base(env) {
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
			return new FormSetGridRowDefaultValuesClosure(this.closureid, env, null);
		}
		public Flowable Evaluate(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.FormSetGridRowDefaultValuesResult).apply(env.lookupVariable(SymbolCatalog.Grid).crossCons(env.lookupVariable(SymbolCatalog.I).crossCons(Compound.nil)), (Flowable) null, globals);
		}
	} //end of class FormSetGridRowDefaultValuesClosure
} //end of namespace Zenletia.VBUpgrade.soltaRix
