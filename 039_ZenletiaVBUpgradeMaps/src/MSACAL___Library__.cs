/*
 * Defines a library closure that accepts exactly one argument and binds it to x in a new frame. It
 * extends its captured environment with that frame and applies epair to the cached fallback list.
 * It wraps that result with crossCons and nil and returns the result of applying extend to it. Any
 * other argument count makes apply throw.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class MSACAL___Library__ : ClosureAtom
	{
		public MSACAL___Library__(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment libraryEnv = null;
			// libraryEnv is still null here, and BindFirstArgument ignores its env parameter.
			Flowable replacements = this.BindFirstArgument(args, libraryEnv, globals);
			if (replacements == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			// The returned frame is read through getHead, cast to Frame and adjoined onto the
			// closure's own environment. The lookups below therefore see the x binding as well as
			// the captured environment.
			libraryEnv = this.env.adjoin((Frame) replacements.getHead());
			return libraryEnv.lookupVariable(Zenletia.VBUpgrade.Maps.CalendarSymbols.SymbolNames.ExtendSymbol).apply(libraryEnv.lookupVariable(CalendarSymbols.SymbolNames.EpairSymbol).apply(null != Zenletia.VBUpgrade.Maps.CalendarSymbols.FallbackCalendarMap.CachedFallbackExpression ? Zenletia.VBUpgrade.Maps.CalendarSymbols.FallbackCalendarMap.CachedFallbackExpression : (Zenletia.VBUpgrade.Maps.CalendarSymbols.FallbackCalendarMap.CachedFallbackExpression = new Compound(Zenletia.VBUpgrade.Maps.CalendarSymbols.FallbackCalendarMap.ActiveXToIntrinsicAtom, new Compound(Zenletia.VBUpgrade.Maps.CalendarSymbols.FallbackCalendarMap.MappedAtom, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame js__1_extended_env = PairFrame.nil;
			// This is true only for a one-element list: (a) binds x to a, while () or (a b) falls
			// through to the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				js__1_extended_env = js__1_extended_env.addBinding(new Binding(Zenletia.VBUpgrade.Maps.CalendarSymbols.SymbolNames.VariableSymbol, (Flowable) exp.car));
				return js__1_extended_env;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
