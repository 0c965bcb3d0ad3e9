/*
 * Registers a pattern-matching type constructor that installs two SegmentClosure methods and
 * recognizes one fixed three-element form. Define builds the instance and binds it under the given
 * functor, and the constructor also binds it under Symbols.m125194, so one Define call leaves two
 * bindings. execbody adds the methods only while the environment is not yet initialized, and match
 * returns either an empty frame or the empty stream.
 */
#pragma warning disable 0108
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures27
{
	[System.Serializable]
	public class AutoSizeSetup : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Returns whatever env.defineVariable returns for the new binding; the constructor runs
		/// first, so the m125194 binding already exists by then.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new AutoSizeSetup(env, globals));
			
		}
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			// The IsInitialized guard stops a second execbody on the same environment from
			// defining the two methods again.
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols.z1124479, new SegmentClosure(0, env, globals));
				env.defineMethod(Symbols.z1124515, new SegmentClosure(1, env, globals));
			}
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				
				
				// Succeeds only for exactly three elements equal to AutoSizeWorkaroundName, TRUE
				// and FALSE in that order. A longer list, a swapped TRUE and FALSE, or any other
				// head gives theEmptyStream. Success binds nothing, so the returned frame is the
				// empty PairFrame.nil.
				if (!(exp.Length() == 3))
				{
					
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				{
					
					
					if (!exp.car.equalp(FormPropertyAtoms.AutoSizeWorkaroundName))
					{
						
						
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					exp = exp.cdr;
					{
						
						
						if (!exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
						{
							
							
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						
						exp = exp.cdr;
						{
							
							
							if (!exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
							{
								
								
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
							
							exp = exp.cdr;
						}
					}
				}
			}
			return cframe;
		}
		
		public AutoSizeSetup(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		  : base(Symbols.z1124443)
		{
			
			
			
			env = e;
			globals = g;
			type = Symbols.m125194;
			e.defineVariable(Symbols.m125194, this);
		}
		
	}
	
}
