/*
 * Defines two Kablok closures for DrawSettings references. Each apply first requires exactly one
 * argument, then works in the closure's captured environment extended by an empty frame. It looks
 * up functions by symbol and calls them on argument lists cached in static slots of
 * pnmtq_esbxTfuujoht_drarovel.CachedMappings. The DrawSettings closure passes two epair results to
 * extend. One pairs ActiveXToIntrinsicKey with DrawSettingsPath, and the other pairs TypeMapsKey
 * with the constructor result for DrawSettingsPath. doEllipse passes DoEllipsePath to the function
 * bound to IdSymbol.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Exceptions = System.Exception;
using System;

namespace Zenletia.VBUpgrade.Maps
{
	
	[Serializable()]
	public class VSPrinter8Lib_DrawSettings : ClosureAtom
	{
		
		public VSPrinter8Lib_DrawSettings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// env is still null at this call; CheckSingleArgument ignores both env and globals.
			Flowable retv = CheckSingleArgument(args, env, globals);
			if (retv == KStream.theEmptyStream)
			{
				// Reached for an empty argument list or one with two or more elements.
				throw new Exceptions("Map out the language");
			}
			else
			{
				// Adjoins the empty frame, so the argument value is never bound to a name and only
				// the captured bindings are visible.
				env = this.env.adjoin((Frame) retv.getHead());
			}
			// Builds the list (epair(ActiveXToIntrinsicKey DrawSettingsPath) epair(TypeMapsKey
			// constructor(DrawSettingsPath))) by chaining crossCons onto Compound.nil, then
			// applies extend to it; caches two and three are filled here on first use.
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CoreSymbols.ExtendSymbol).
				apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CoreSymbols.EpairSymbol).
						apply(Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CachedMappings.PendingCompoundCacheThree 
					?? (Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CachedMappings.PendingCompoundCacheThree = new Compound(Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CachedMappings.ActiveXToIntrinsicKey
						, new Compound(Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CachedMappings.DrawSettingsPath
							, Compound.nil)))
						,null,globals)
					.crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CoreSymbols.EpairSymbol).
						apply(((Sexp)Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CachedMappings.TypeMapsKey)
							.crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CoreSymbols.ConstructorSymbol).
								apply(Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CachedMappings.PendingCompoundCacheTwo 
							?? (Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CachedMappings.PendingCompoundCacheTwo = new Compound(Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CachedMappings.DrawSettingsPath
									, Compound.nil))
								,null,globals)
							.crossCons((Flowable)Compound.nil))
							,null,globals)
							.crossCons((Flowable)Compound.nil))
							,null,globals);
		}
		/// <summary>
		/// Succeeds only for exactly one argument: (x) has a null cdr and yields PairFrame.nil,
		/// while () or (x y) yields the empty stream that apply turns into an exception.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!(exp == Compound.nil ||
				exp.cdr != Compound.nil))
			{
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	[Serializable()]
	public class VSPrinter8Lib_DrawSettings_doEllipse : ClosureAtom
	{
		
		public VSPrinter8Lib_DrawSettings_doEllipse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Flowable retv = CheckSingleArgument(args, env, globals);
			if (retv == KStream.theEmptyStream)
			{
				throw new Exceptions("Map out the language");
			}
			else
			{
				env = this.env.adjoin((Frame) retv.getHead());
			}
			// Applies the IdSymbol function to the one-element list (DoEllipsePath), built on
			// first use and cached in PendingCompoundCacheOne.
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CoreSymbols.IdSymbol).
				apply(Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CachedMappings.PendingCompoundCacheOne 
					?? (Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CachedMappings.PendingCompoundCacheOne = new Compound(Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel.CachedMappings.DoEllipsePath
						, Compound.nil))
					,null,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame result = PairFrame.nil;
			if (!(exp == Compound.nil ||
				exp.cdr != Compound.nil))
			{
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
