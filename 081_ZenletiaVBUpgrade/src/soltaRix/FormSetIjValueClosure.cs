/*
 * Calls the value bound to FormSetIjValueResult with the values bound to Grid, I, J and Value,
 * followed by FormAttrib. These are looked up in the environment that apply builds from the
 * captured one. apply runs the body only for an empty argument list. Otherwise it returns the
 * empty stream when exp is CallxOperator, returns exp itself when it is any other symbol, and
 * throws OutOfTheLanguageException for anything else.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.soltaRix {
	[System.Serializable()]
	public class FormSetIjValueClosure : ClosureAtom {
		public int closureid = 0;
		public FormSetIjValueClosure(int cid, Environment env, Globals globals): base(env) {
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
			return new FormSetIjValueClosure(this.closureid, env, null);
		}
		public Flowable Evaluate(Environment env, Globals globals) {
			// FormAttrib is joined with crossAppend, not crossCons. FormSetIjValueType.match binds
			// it to a SegmentAtom that holds whatever arguments follow the first four.
			return env.lookupVariable(SymbolCatalog.FormSetIjValueResult).apply(env.lookupVariable(SymbolCatalog.Grid).crossCons(env.lookupVariable(SymbolCatalog.I).crossCons(env.lookupVariable(SymbolCatalog.J).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(env.lookupVariable(SymbolCatalog.FormAttrib).crossAppend(Compound.nil))))), (Flowable) null, globals);
		}
	} //end of class FormSetIjValueClosure
} //end of namespace Zenletia.VBUpgrade.soltaRix
