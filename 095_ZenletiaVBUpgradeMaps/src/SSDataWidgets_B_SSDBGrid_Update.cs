/*
 * Rewrites a call that has exactly one argument: the argument is bound as e, StandardFunOptions is
 * applied to a segment form built from z16053, and the resulting function is applied to a
 * one-element list holding e.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable()]
	public class SSDataWidgets_B_SSDBGrid_Update : ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_Update(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			Flowable sensor = BindSingleArgument(args, newEnv, globals);
			if (sensor == KStream.theEmptyStream)
			{
				// Any argument count other than one throws here instead of returning nil.
				throw new System.Exception("Map out the language");
			}
			newEnv = env.adjoin((Frame) sensor.getHead());
			// m6054 is created on first use and cached in UpgradeMappings for later calls.
			return newEnv.lookupVariable(SymbolCatalog.StandardFunOptions).apply(newEnv.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UpgradeMappings.m6054 != null ? UpgradeMappings.m6054 : (UpgradeMappings.m6054 = new Compound(UpgradeMappings.z16053, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(newEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Matches only a one-element list, so (a) binds e to a, while an empty or longer list
			// gives the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ESymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
