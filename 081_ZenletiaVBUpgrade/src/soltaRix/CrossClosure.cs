/*
 * Two type constructors each match a two-element compound, binding its first element to
 * FormWindowPath and its second to RColor or RFont. When their environment is not yet initialized,
 * each registers a ResTo method: CrossConstructor installs an InputColorClosure, ConsConstructor a
 * CrossClosure. A CrossClosure called with no arguments reads the bound path and font and passes
 * them as a two-element list to the function bound to FormSaveDisplayFontResult. A failed match
 * returns the empty stream instead of throwing.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using System;
namespace Zenletia.VBUpgrade.soltaRix
{

	[Serializable]
	public class CrossConstructor : TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new CrossConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, new InputColorClosure(0, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame lhs = PairFrame.nil;
			// Only an exact length of 2 matches: for (p c) the frame binds FormWindowPath to p and
			// RColor to c. Any other length returns the empty stream as the no-match signal.
			if (exp.Length() == 2)
			{
				{
					lhs = lhs.addBinding(new Binding(SymbolCatalog.FormWindowPath, exp.car));
					exp = exp.cdr;
				};
				{
					lhs = lhs.addBinding(new Binding(SymbolCatalog.RColor, exp.car));
					exp = exp.cdr;
				};
				return lhs;
			}
			else
			{
				{
					return KStream.theEmptyStream;
				}
			}

		} 

		public  CrossConstructor(Environment e, Globals g): base(SymbolCatalog.FormSaveInputColor)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			// Constructing the object also defines it under RStatement in the given environment,
			// even when Define is not the caller.
			e.defineVariable(SymbolCatalog.RStatement, this);
		} 
	} 

	[Serializable]
	public class CrossClosure : ClosureAtom
	{
		public Flowable ApplyCross(Environment env, Globals globals)
		{
			// Builds the list (path font) by consing onto Compound.nil, then applies the
			// FormSaveDisplayFontResult value with a null expression.
			return env.lookupVariable(SymbolCatalog.FormSaveDisplayFontResult).apply(env.lookupVariable(SymbolCatalog.FormWindowPath).crossCons(env.lookupVariable(SymbolCatalog.RFont).crossCons(Compound.nil)), null, globals);
		}

		public int closureid = 0;


		public CrossClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		} 

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable resultado = null;
			Flowable erg = null;
			// Only id 0 is handled; any other id leaves both locals null, so null is returned.
			switch (closureid)
			{
				case 0:
					// Any non-empty argument list counts as a failed match.
					if (!(args == Compound.nil))
					{
						erg = KStream.theEmptyStream;
					}
					else
					{
						erg = PairFrame.nil;
						resultado = ApplyCross(env.adjoin((Frame) erg.getHead()), globals);
					}
					break;
			}
			// On a failed match, CallxOperator yields the empty stream and any other symbol is
			// returned unchanged. Anything else throws.
			if (erg == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
				{
					resultado = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						resultado = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return (resultado);
		} 

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the id but binds to the new environment and drops globals.
			return new CrossClosure(closureid, env, null);
		} 
	} 

	[Serializable]
	public class ConsConstructor : TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ConsConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, new CrossClosure(0, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame lhs = PairFrame.nil;
			// Same shape as CrossConstructor.match, but the second element is bound to RFont.
			if (exp.Length() == 2)
			{
				{
					lhs = lhs.addBinding(new Binding(SymbolCatalog.FormWindowPath, exp.car));
					exp = exp.cdr;
				};
				{
					lhs = lhs.addBinding(new Binding(SymbolCatalog.RFont, exp.car));
					exp = exp.cdr;
				};
				return lhs;
			}
			else
			{
				{
					return KStream.theEmptyStream;
				}
			}

		} 

		public  ConsConstructor(Environment e, Globals g): base(SymbolCatalog.FormSaveDisplayFont)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, this);
		} 
	} 
}
