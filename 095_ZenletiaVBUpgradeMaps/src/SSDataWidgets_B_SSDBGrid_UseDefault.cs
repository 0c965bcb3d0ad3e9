/*
 * Accepts a call with exactly one argument and feeds it through the value bound to
 * LogWasNotUpgradedFunc. apply matches the argument list with BindDefaultArgument and adjoins the
 * resulting frame to the closure's environment. The log function is first applied to the result of
 * calling SegmentSymbol's value with a cached one-constant list. What that returns is then applied
 * to the single original argument, and its result is returned. The flow matches the item-removal
 * map except for the cached list it uses.
 */
namespace Zenletia.VBUpgrade.Maps {
	
	[System.Serializable()]
	public class SSDataWidgets_B_SSDBGrid_UseDefault: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		public SSDataWidgets_B_SSDBGrid_UseDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env) : 
				base(env) {
			
			
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Environment  env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matched = BindDefaultArgument(args, env, globals);
			// Receiving zero arguments or more than one raises an Exception with a fixed message,
			// so callers never get an empty result back.
			if (((object) matched == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				throw new System.Exception("Map out the language");}
			env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matched.getHead()));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  logNotUpgraded = env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  segment = env.lookupVariable(SymbolCatalog.SegmentSymbol);
			// This cached argument list is kept in its own UpgradeMappings field. It is created on
			// first use and shared by every later call.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  segmentArgs = UpgradeMappings.z16085;
			if (((object) segmentArgs == null)) {
				segmentArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.m6084, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMappings.z16085 = segmentArgs;}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  segmentResult = segment.apply(segmentArgs, null, globals);
			// Appending onto nil gives the list that is passed as the log function's arguments.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  segmentList = segmentResult.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  logCall = logNotUpgraded.apply(segmentList, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  argument = env.lookupVariable(SymbolCatalog.ESymbol);
			// A second application passes the E-bound argument, wrapped in a one-element list, to
			// the value the log call produced.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result = logCall.apply(argument.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			return result;
		}
		
		/// <summary>
		/// Binds E to the only element of a one-element exp in an empty frame. Any other length
		/// returns the empty stream, which apply turns into an exception. The env and globals
		/// parameters are not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindDefaultArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
	}
}
