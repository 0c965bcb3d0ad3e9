/*
 * Implements a one-argument closure. apply binds its argument to x in a new frame over the
 * captured environment, then calls the function bound to epair on the cached list
 * (ACTIVEXTOINTRINSIC mapped) and the one bound to extend on epair's result.
 */
using System;
using System.Dynamic;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.LibraryMappings;
using Zenletia.VBUpgrade.Maps.ListBoxMappings;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public partial class LpLib___Library__ : ClosureAtom
	{
		/// <summary>
		/// Passes env to ClosureAtom; apply later adjoins the argument frame to it.
		/// </summary>
		public LpLib___Library__(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment ENV_defLocal = null;
			// A call with zero, or with two or more, arguments yields the empty stream and hits
			// the exception below; (a) gives a frame binding x to a.
			Flowable qryResult = BuildArgumentFrame(args, ENV_defLocal, globals);
			if (KStream.theEmptyStream == qryResult)
				throw new Exception("Map out the language");
			ENV_defLocal = env.adjoin((Frame) qryResult.getHead());
			// epair's result, joined to nil through crossCons, becomes extend's argument list.
			Flowable ___result = ENV_defLocal.lookupVariable(LibrarySymbols.ExtendSymbol).apply(ENV_defLocal.lookupVariable(LibrarySymbols.EpairSymbol).apply(ActiveXConstants.CachedActiveXCompound ?? (ActiveXConstants.CachedActiveXCompound = new Compound(ActiveXConstants.ActiveXToIntrinsicName, new Compound(ActiveXConstants.MappedName, (Compound) Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
			return ___result;
		}
		public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame qryResult;
			qryResult = PairFrame.nil;
			// True only when exp is non-empty and its cdr is nil, meaning exactly one element.
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				qryResult = qryResult.addBinding(new Binding(LibrarySymbols.XSymbol, (Flowable) (exp.car)));
				return qryResult;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
