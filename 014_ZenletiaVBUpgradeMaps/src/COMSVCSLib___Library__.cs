/*
 * A closure that takes exactly one argument, binds it as x in a frame adjoined to its captured
 * environment, then applies extend to the result of applying epair to a cached two-element list,
 * cross-consed onto nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.ComPlusSecurityMappings;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	
	[Serializable()]
	public class COMSVCSLib___Library__ : ClosureAtom
	{
		public COMSVCSLib___Library__(Environment env) : base(env)
		{
		}

		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable preenv = CreateArgumentFrame(args,env,globals);
			// Any argument count other than one makes CreateArgumentFrame return the empty stream,
			// which becomes an exception here.
			if (preenv == KStream.theEmptyStream)
				throw new System.Exception("Map out the language"); 
			env = this.env.adjoin((Frame) preenv.getHead());
			Flowable callaux17 = env.lookupVariable(ComPlusSecurityMappings.MapSegmentSymbols.ExtendSymbol);
			Flowable callaux18 = env.lookupVariable(ComPlusSecurityMappings.MapSegmentSymbols.EpairSymbol);
			// Built on the first call while CachedArgsMike is null, then reused by later calls.
			Compound ast48 = ComPlusMappings.CachedArgsMike == null ? (ComPlusMappings.CachedArgsMike = ((Compound) new Compound((Sexp)ComPlusSecurityMappings.ComPlusMappings.ActiveXToIntrinsicName, new Compound((Sexp)ComPlusSecurityMappings.ComPlusMappings.MappedName, (Compound) Compound.nil)))) : ComPlusMappings.CachedArgsMike;
			return callaux17.apply(callaux18.apply(ast48,(Flowable) null,globals).crossCons((Flowable) Compound.nil),(Flowable) null,globals);
		}
		
		
		/// <summary>
		/// Reads only exp; env and globals are ignored, and the result is either a Frame or the
		/// empty-stream marker.
		/// </summary>
		public Flowable CreateArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			if (exp == Compound.nil ||exp.cdr != Compound.nil)
				return KStream.theEmptyStream; 
			else
			{
				frame = frame.addBinding(new Binding(MapSegmentSymbols.XSymbol, (Flowable) exp.car));
				return frame;
			}
		}
	}
}
