/*
 * Maps a one-argument Band.Refresh call to the "not upgraded" logging result, following the same
 * steps as the Location mapping but passing RefreshName to segment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using static Zenletia.VBUpgrade.Maps.ControlMappings.KeywordSymbols;
using static Zenletia.VBUpgrade.Maps.ControlMappings.SexpConstants;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class ActiveBar2Library_Band_Refresh: ClosureAtom
	{
		public ActiveBar2Library_Band_Refresh(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// Throws "Map out the language" unless args holds exactly one element; otherwise e is
		/// bound to it in a frame adjoined to the closure's environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment saveEnv = null;
			Flowable dispatchvar = BuildRefreshFrame(args, saveEnv, globals);
			if (dispatchvar == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				saveEnv = env.adjoin(((Frame)(dispatchvar.getHead())));
			}
			// CachedTypeMap02 keeps the list (RefreshName) after the first call, and the function
			// returned by log-was-not-upgraded-func is applied to (e).
			return saveEnv.lookupVariable(LogNotUpgradedFunc).apply(saveEnv.lookupVariable(SegmentSymbol).apply(((CachedTypeMap02 != null) ? CachedTypeMap02 : (CachedTypeMap02 = new Compound(RefreshName, Compound.nil))), null, globals).crossAppend(Compound.nil), null, globals).apply(saveEnv.lookupVariable(ArgumentSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable BuildRefreshFrame(Compound exp, Environment env, Globals globals) {
			Frame result;
			result = PairFrame.nil;
			
			// True only for a one-element list such as (x); nil or (x y) returns the empty stream.
			if ((exp != Compound.nil && (exp.cdr == Compound.nil)))
			{
				result = result.addBinding(new Binding(ArgumentSymbol, ((Flowable)(exp.car))));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
