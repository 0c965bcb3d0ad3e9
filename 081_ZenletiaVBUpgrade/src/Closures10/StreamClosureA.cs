/*
 * Implements four one-argument closures in a single class, with closureid choosing the body. When
 * a call has exactly one argument, apply binds XSymbol to it in a fresh frame, adjoins that frame
 * to the captured environment, and runs the matching body. Three bodies look up ConstructorKeyword
 * and apply it to a single-element list holding a type name atom; closureid 1 instead applies
 * IntegerKeyword to an empty list. Each single-element list is built once and kept in a
 * TypeNameAtoms field. Any other argument count goes to a fallback that depends on exp.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Closures10
{
	[System.Serializable()]
	public class StreamClosureA : ClosureAtom
	{
		/// <summary>
		/// Arity check: the condition holds only for a non-nil list whose cdr is nil, meaning
		/// exactly one argument. For (a) it returns a frame binding XSymbol to a; () or (a b)
		/// return KStream.theEmptyStream, which apply reads as a mismatch signal, not as a stream
		/// value.
		/// </summary>
		public Flowable BuildFirstArgFrame(Compound  exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(( exp).car))));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable ApplyFirstCachedArgs(Environment env, Globals globals)
		{
			// The lookup runs in the environment apply has already extended with the argument
			// frame.
			Flowable previous = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound  temporal0;
			// Lazy cache: the first call builds the list and stores it in ReservedCompound28, and
			// every later call from any instance reuses that same Compound.
			if (TypeNameAtoms.ReservedCompound28!= null)
				temporal0 = TypeNameAtoms.ReservedCompound28;
			else
			{
				temporal0 = new Compound( TypeNameAtoms.DataObjectName, Compound.nil);
				TypeNameAtoms.ReservedCompound28 = temporal0;
			}
			return previous.apply(temporal0, null, globals);
		}
		
		
		/// <summary>
		/// Same one-argument check as BuildFirstArgFrame, used for closureid 2.
		/// </summary>
		public Flowable BuildSecondArgFrame(Compound  exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(( exp).car))));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable ApplySecondCachedArgs(Environment env, Globals globals)
		{
			Flowable previous = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound  temporal0;
			if (TypeNameAtoms.ReservedCompound29!= null)
				temporal0 = TypeNameAtoms.ReservedCompound29;
			else
			{
				temporal0 = new Compound( TypeNameAtoms.DataBindingName, Compound.nil);
				TypeNameAtoms.ReservedCompound29 = temporal0;
			}
			return previous.apply(temporal0, null, globals);
		}
		
		
		/// <summary>
		/// Same one-argument check, used for closureid 1.
		/// </summary>
		public Flowable BuildThirdArgFrame(Compound  exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(( exp).car))));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Applies whatever IntegerKeyword is bound to with no arguments, so there is no list to
		/// cache.
		/// </summary>
		public Flowable ApplyEmptyArgs(Environment env, Globals globals)
		{
			return (env.lookupVariable(SymbolRegistry.IntegerKeyword)).apply((Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Same one-argument check, used for closureid 0.
		/// </summary>
		public Flowable BuildFourthArgFrame(Compound  exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(( exp).car))));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable ApplyFourthCachedArgs(Environment env, Globals globals)
		{
			Flowable previous = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound  temporal0;
			// Cached in ReservedCompound50 the same way, holding VariantTypeName.
			if (TypeNameAtoms.ReservedCompound50!= null)
				temporal0 = TypeNameAtoms.ReservedCompound50;
			else
			{
				temporal0 = new Compound( TypeNameAtoms.VariantTypeName, Compound.nil);
				TypeNameAtoms.ReservedCompound50 = temporal0;
			}
			return previous.apply(temporal0, null, globals);
		}
		
		/// <summary>
		/// Set once by the constructor and kept by getcopy. Only 0 to 3 have cases; any other value
		/// leaves penvc and result null, so apply returns null without throwing.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only the environment is passed to the base closure.
		/// </summary>
		public StreamClosureA(int cid, Environment env, Globals globals) :
				base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply( Compound  args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable penvc = null;
			switch (closureid)
			{
				case 3:
				{
					penvc = BuildFirstArgFrame(args, env, globals);
					// A reference comparison with the shared empty-stream sentinel separates an
					// arity mismatch from a frame that was built.
					if (penvc != KStream.theEmptyStream)
					{
						// The frame's head is cast to Frame and adjoined to the captured env, so
						// the body sees XSymbol bound on top of the closure's defining scope.
						result = (ApplyFirstCachedArgs(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)penvc.getHead())), globals));
					}
					break;
				}
				case 2:
				{
					penvc = BuildSecondArgFrame(args, env, globals);
					if (penvc != KStream.theEmptyStream)
					{
						result = (ApplySecondCachedArgs(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)penvc.getHead())), globals));
					}
					break;
				}
				case 1:
				{
					penvc = BuildThirdArgFrame(args, env, globals);
					if (penvc != KStream.theEmptyStream)
					{
						result = (ApplyEmptyArgs(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)penvc.getHead())), globals));
					}
					break;
				}
				case 0:
				{
					penvc = BuildFourthArgFrame(args, env, globals);
					if (penvc != KStream.theEmptyStream)
					{
						result = (ApplyFourthCachedArgs(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)penvc.getHead())), globals));
					}
					break;
				}
			}
			// Arity-mismatch path. When exp is CallXOperatorSymbol the call yields the empty
			// stream, a symbol exp is itself returned as the result, and any other exp raises
			// OutOfTheLanguageException. Example: calling with () and exp as a plain symbol foo
			// returns foo.
			if (penvc == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Binds the same body to another environment; null is passed for globals because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new StreamClosureA(closureid, env, null);
		}
	} // END CLASS DEFINITION StreamClosureA
}
