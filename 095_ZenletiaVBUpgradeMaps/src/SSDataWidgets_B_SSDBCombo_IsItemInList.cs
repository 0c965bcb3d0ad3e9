/*
 * Rewrites a one-argument call into an IsItemInList form. The argument is bound as E in a new
 * frame adjoined to the closure's environment. StandardFunOptions is applied to the Segment result
 * built from the cached IsItemInList list. Whatever that returns is then applied to a one-element
 * list holding E.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.VBUpgrade.Maps;
using Zenletia.VBUpgrade;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class SSDataWidgets_B_SSDBCombo_IsItemInList: ClosureAtom
	{

		public SSDataWidgets_B_SSDBCombo_IsItemInList(Environment env): base(env)
		{

		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// Any argument count other than one makes the binder return the empty stream, and
			// apply then throws.
			Flowable kenv = BindItemArgument(args, env, globals);
			if (kenv == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			
				env = this.env.adjoin((Frame)kenv.getHead());
			// The one-element IsItemInList argument list is created on first use and reused
			// afterwards.
			Compound itemArgs = CompoundCache.IsItemInListArguments ?? (CompoundCache.IsItemInListArguments = new Compound(CompoundCache.IsItemInListAtom, Compound.nil));
			// Segment's result is appended to nil before being passed to StandardFunOptions.
			return env.lookupVariable(SymbolAtoms.StandardFunOptions).apply(env.lookupVariable(SymbolAtoms.Segment).apply(itemArgs, null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(SymbolAtoms.EAtom).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindItemArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cenv = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cenv = cenv.addBinding(new Binding(SymbolAtoms.EAtom, exp.car));

				return cenv;
			}

			else
				return KStream.theEmptyStream;
		}

	}

}
