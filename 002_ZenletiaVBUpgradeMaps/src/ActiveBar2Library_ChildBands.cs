/*
 * Closure that takes exactly one argument, binds it to TypeSymbol in a frame added over its
 * captured environment, then calls the procedure bound to ExtendSymbol on a one-element list
 * holding what the procedure bound to EpairSymbol returns for a cached (ClassNotSupportedKey TRUE)
 * list.
 */
namespace Zenletia.VBUpgrade.Maps {
	using System;

	using VBUpgrade;
	using Microsoft.VisualBasic;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

[Serializable] public class ActiveBar2Library_ChildBands : ClosureAtom {
	public ActiveBar2Library_ChildBands(Environment env) : base(env) {
	}
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	Environment _env = null;
	Flowable params_and_body = BuildBindingFrame(args, _env, globals);
	// Any argument count other than one makes BuildBindingFrame return the empty stream, and the
	// call is rejected here.
	if((params_and_body==KStream.theEmptyStream)) {
		throw new System.Exception("Map out the language");
	}
		// Extends the environment captured at construction, so the lookups below see the type
		// binding first and outer names after it.
		_env = env.adjoin((Frame)params_and_body.getHead());
		Flowable _proceduge = _env.lookupVariable(BarDockingMappings.LispSymbols.ExtendSymbol);
		Flowable _body = _env.lookupVariable(BarDockingMappings.LispSymbols.EpairSymbol);
		// The argument list is built on the first call, stored in CompoundSlot01 by the ??
		// assignment, and reused on later calls.
		return _proceduge.apply(_body.apply(BarDockingMappings.BarMappingStrings.CompoundSlot01 ?? (BarDockingMappings.BarMappingStrings.CompoundSlot01 = new Compound(BarDockingMappings.BarMappingStrings.ClassNotSupportedKey, new Compound(Globals.TRUE, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
	}
	public Flowable BuildBindingFrame(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if((!(exp==Compound.nil)&&(exp.cdr==Compound.nil))) {
			frame = frame.addBinding(new Binding(BarDockingMappings.LispSymbols.TypeSymbol, (Flowable)exp.car));
			return frame;
		 } else {
			return KStream.theEmptyStream;
		}
	}
} // end of class ActiveBar2Library_ChildBands
} // end of namespace Zenletia.VBUpgrade.Maps
