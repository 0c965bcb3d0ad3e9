/*
 * Provides the two methods that MenuSetup.execbody installs, with closureid choosing the behavior.
 * apply matches the call's arguments into a frame and runs the chosen body in env.adjoin of that
 * frame. The id-1 body chains several looked-up functions and stores intermediate results in env
 * under z1124631 and m124632 before building the returned stream. The id-0 body returns
 * FormPropertyAtoms.EmptyString. getcopy rebuilds the closure with the same id over another
 * environment.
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
	public class MenuSetupClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// 1 selects the two-argument rule in apply and 0 the zero-argument one; any other value
		/// matches neither case of the switch.
		/// </summary>
		public int closureid = 0;
		
		
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				
				
				// Needs exactly two arguments: the first is bound to m124494 and the second to
				// m124524. For example, (P Q) yields both bindings, while zero, one or three
				// arguments give theEmptyStream.
				if (!(exp.Length() == 2))
				{
					
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124494, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124524, exp.car));
				exp = exp.cdr;
			}
			return cframe;
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			// Each step's result is forced with forceAllSolutions and stored in env so the next
			// line can read it by name. z1124631 comes from the m124494 argument, and m124632
			// combines z1124631, the m124524 argument and m124626. MatchArguments does not bind
			// m124626, so it must resolve through env.
			env.defineVariable(Symbols.z1124631, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.m124518, env.lookupVariable(Symbols.z1124493)).apply(env.lookupVariable(Symbols.m124494).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(Symbols.m124632, env.lookupVariable(Symbols.z1124527).apply(env.lookupVariable(Symbols.z1124631).crossCons(env.lookupVariable(Symbols.m124524).crossCons(env.lookupVariable(Symbols.m124626).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			{
				
				
				// This block runs only for its effect, and its forced result is discarded. The
				// one-element list (FontName) is built once and kept in
				// FormPropertyAtoms.CachedCompound21 for later calls.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp360 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.z1124633, env.lookupVariable(Symbols.m124632));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp365 = env.lookupVariable(Symbols.m124544);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp369 = FormPropertyAtoms.CachedCompound21;
				if (tmp369 == null)
				{
					tmp369 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(FormPropertyAtoms.FontName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					FormPropertyAtoms.CachedCompound21 = tmp369;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp412 = tmp365.apply(tmp369, null, globals);
				tmp360.apply(tmp412.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			}
			{
				
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp418;
				// The head of m124534 applied to (z1124511 TRUE) is compared by reference with
				// Globals.FALSE, and only that object selects the else branch.
				if (!System.Object.ReferenceEquals(env.lookupVariable(Symbols.m124534).apply(env.lookupVariable(Symbols.z1124511).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					
					
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp437 = env.lookupVariable(Symbols.z1124531);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp440 = env.lookupVariable(Symbols.m124488);
					// CachedCompound27 and CachedCompound26 hold the lists (TRUE) and (FALSE)
					// passed to m124488, each created on first use like CachedCompound21.
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp444 = FormPropertyAtoms.CachedCompound27;
					if (tmp444 == null)
					{
						tmp444 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						FormPropertyAtoms.CachedCompound27 = tmp444;
					}
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp488 = tmp440.apply(tmp444, null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp492 = env.lookupVariable(Symbols.z1124605).apply(env.lookupVariable(Symbols.m124632).crossCons(env.lookupVariable(Symbols.z1124621).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp496 = env.lookupVariable(Symbols.m124488);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmp500 = FormPropertyAtoms.CachedCompound26;
					if (tmp500 == null)
					{
						tmp500 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						FormPropertyAtoms.CachedCompound26 = tmp500;
					}
					// The result is z1124531 applied to three arguments in order: m124488 of TRUE,
					// the z1124605 result for m124632 and z1124621, and m124488 of FALSE. The else
					// branch returns that middle value alone.
					tmp418 = tmp437.apply(tmp488.crossCons(tmp492.crossCons(tmp496.apply(tmp500, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				}
				else
				{
					
					
					tmp418 = (env.lookupVariable(Symbols.z1124605).apply(env.lookupVariable(Symbols.m124632).crossCons(env.lookupVariable(Symbols.z1124621).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
				}
				
				return tmp418;
			}
		}
		
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			return FormPropertyAtoms.EmptyString;
		}
		
		
		public MenuSetupClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		  : base(env)
		{
			
			
			
			closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp29 = null;
			switch(closureid)
			{
				case 1:
				{
					
					tmp29 = MatchArguments(args, env, globals);
					{
						
						
						// The rule body runs only if matching produced a frame; ApplyRule sees the
						// argument bindings through env.adjoin with that frame.
						if (!System.Object.ReferenceEquals(tmp29, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							
							result = ApplyRule(env.adjoin((Frame)tmp29.getHead()), globals);
						}
					}
				}
				break;
				case 0:
				{
					
					
					// The id-0 method accepts only an empty argument list, and it adjoins an empty
					// frame before returning the empty string.
					if (System.Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						
						tmp29 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ReturnEmptyString(env.adjoin((Frame)tmp29.getHead()), globals);
					}
					else
					{
						
						
						tmp29 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				break;
			}
			{
				
				
				// This is the fallback when no argument pattern matched. If exp is z1124441, there
				// are no solutions; a SymbolAtom is returned as the value itself; anything else
				// raises OutOfTheLanguageException.
				if (System.Object.ReferenceEquals(tmp29, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					
					
					if (System.Object.ReferenceEquals(exp, Symbols.z1124441))
					{
						
						
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						
						
						result = exp;
					}
					else
					{
						
						
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			
			
			// The copy keeps closureid but is bound to the given env, and it passes null for
			// globals, which the constructor does not store.
			return new MenuSetupClosure(closureid, env, null);
			
		}
		
	}
	
}
