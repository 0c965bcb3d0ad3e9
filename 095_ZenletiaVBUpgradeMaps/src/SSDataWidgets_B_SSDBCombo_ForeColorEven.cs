/*
 * Handles a one-argument call. MatchArguments binds the argument to EAtom in a new frame, and
 * apply adjoins that frame to the captured environment. Segment is applied to a cached one-element
 * compound holding ForeColorEvenSymbol, and that result, after crossAppend with nil, goes to
 * MapColorProp. The returned value is then applied to a one-element list of the bound argument.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	[Serializable]
	public class SSDataWidgets_B_SSDBCombo_ForeColorEven : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBCombo_ForeColorEven(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			Flowable a = this.MatchArguments(args,environment,globals);
			// A reference match with the empty stream means the argument list was not exactly one
			// element long, and the call is rejected with an exception.
			if(object.ReferenceEquals(a, KStream.theEmptyStream))
			{
				throw new Exception("Map out the language");
			}
			environment = env.adjoin((Frame)a.getHead());
			Flowable c = environment.lookupVariable(SymbolAtoms.MapColorProp);
			Flowable d = environment.lookupVariable(SymbolAtoms.Segment);
			// ForeColorEvenArgs is created lazily and kept in CompoundCache, so every call after
			// the first reuses it.
			return c.apply(d.apply(CompoundCache.ForeColorEvenArgs ?? (CompoundCache.ForeColorEvenArgs = new Compound(CompoundCache.ForeColorEvenSymbol, Compound.nil)),null,globals).crossAppend(Compound.nil),null,globals).apply(environment.lookupVariable(SymbolAtoms.EAtom).crossCons(Compound.nil),null,globals);
		}
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// This test fails on an empty list and on any list whose cdr is not nil, leaving a
			// single-element list as the only accepted shape.
			if(object.ReferenceEquals(exp, Compound.nil) ? true : ! object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolAtoms.EAtom,exp.car));
			return cframe;
		}
	}
}
