/*
 * Accepts a call with exactly one argument and passes it through a two-step application of
 * whatever is bound to LogWasNotUpgradedFunc. apply matches the argument list with
 * BindSingleArgument and extends the closure's environment with the resulting frame. The log
 * function's arguments come from applying SegmentSymbol's value to a cached one-constant list. The
 * value that call returns is then applied to the original argument, and that result is returned.
 */
namespace Zenletia.VBUpgrade.Maps {
	
	[System.Serializable()]
	public class SSDataWidgets_B_SSDBGrid_RemoveItem: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		public SSDataWidgets_B_SSDBGrid_RemoveItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env) : 
				base(env) {
			
			
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Environment  env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matched = BindSingleArgument(args, env, globals);
			// Any argument count other than one throws an Exception here instead of returning an
			// empty result.
			if (((object) matched == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				throw new System.Exception("Map out the language");}
			env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matched.getHead()));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  logNotUpgraded = env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  segment = env.lookupVariable(SymbolCatalog.SegmentSymbol);
			// The argument list for the segment call is built once, stored in a static
			// UpgradeMappings field and reused on later calls.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  segmentArgs = UpgradeMappings.m6080;
			if (((object) segmentArgs == null)) {
				segmentArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.z16079, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMappings.m6080 = segmentArgs;}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  segmentResult = segment.apply(segmentArgs, null, globals);
			// crossAppend onto nil turns the segment result into the argument list for the log
			// function.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  segmentList = segmentResult.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  logCall = logNotUpgraded.apply(segmentList, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  argument = env.lookupVariable(SymbolCatalog.ESymbol);
			// The log function's result is itself applied, to a one-element list holding the
			// argument bound to E.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result = logCall.apply(argument.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			return result;
		}
		
		/// <summary>
		/// Succeeds only when exp has exactly one element, binding E to it in a fresh frame. An
		/// empty list, or one with two or more elements, gives the empty stream. The env and
		/// globals parameters are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
	}
}
