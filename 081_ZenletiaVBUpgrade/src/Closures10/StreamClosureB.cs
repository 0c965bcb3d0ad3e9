/*
 * Provides four more one-argument closures with the same dispatch as StreamClosureA, differing
 * only in the type name atoms the constructor bodies use. apply picks a body by closureid and
 * checks that exactly one argument was passed. On success it adjoins a frame binding XSymbol to
 * that argument and runs the body: it applies ConstructorKeyword to a cached single-element
 * type-name list, or for closureid 1 it applies IntegerKeyword to an empty list. On an arity
 * mismatch, the result depends on exp.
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
	public class StreamClosureB : ClosureAtom
	{
		/// <summary>
		/// Accepts only a list of length one. For (a) it returns a frame mapping XSymbol to a; an
		/// empty or longer list returns KStream.theEmptyStream, which apply treats as a failure
		/// marker.
		/// </summary>
		public Flowable BuildAltFirstArgFrame(Compound  exp, Environment env, Globals globals)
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
		
		
		public Flowable ApplyAltFirstCachedArgs(Environment env, Globals globals)
		{
			// The lookup uses the environment that apply passed in, which already includes the
			// argument frame.
			Flowable previous = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound  temporal0;
			// The list holding SystemDrawingColorName is created on first use and stored in
			// ReservedCompound64, so all instances share one Compound.
			if (TypeNameAtoms.ReservedCompound64!= null)
				temporal0 = TypeNameAtoms.ReservedCompound64;
			else
			{
				temporal0 = new Compound( TypeNameAtoms.SystemDrawingColorName, Compound.nil);
				TypeNameAtoms.ReservedCompound64 = temporal0;
			}
			return previous.apply(temporal0, null, globals);
		}
		
		
		/// <summary>
		/// Same single-argument test, used for closureid 2.
		/// </summary>
		public Flowable BuildAltSecondArgFrame(Compound  exp, Environment env, Globals globals)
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
		
		
		public Flowable ApplyAltSecondCachedArgs(Environment env, Globals globals)
		{
			Flowable previous = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound  temporal0;
			// Same lazy caching, using ReservedCompound30 for FormStartPositionName.
			if (TypeNameAtoms.ReservedCompound30!= null)
				temporal0 = TypeNameAtoms.ReservedCompound30;
			else
			{
				temporal0 = new Compound( TypeNameAtoms.FormStartPositionName, Compound.nil);
				TypeNameAtoms.ReservedCompound30 = temporal0;
			}
			return previous.apply(temporal0, null, globals);
		}
		
		
		/// <summary>
		/// Same single-argument test, used for closureid 1.
		/// </summary>
		public Flowable BuildAltThirdArgFrame(Compound  exp, Environment env, Globals globals)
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
		/// Calls the IntegerKeyword binding with an empty argument list, so nothing needs caching
		/// here.
		/// </summary>
		public Flowable ApplyAltEmptyArgs(Environment env, Globals globals)
		{
			return (env.lookupVariable(SymbolRegistry.IntegerKeyword)).apply((Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Same single-argument test, used for closureid 0.
		/// </summary>
		public Flowable BuildAltFourthArgFrame(Compound  exp, Environment env, Globals globals)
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
		
		
		public Flowable ApplyAltFourthCachedArgs(Environment env, Globals globals)
		{
			Flowable previous = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound  temporal0;
			// Same lazy caching, using ReservedCompound31 for ScrollBarsName.
			if (TypeNameAtoms.ReservedCompound31!= null)
				temporal0 = TypeNameAtoms.ReservedCompound31;
			else
			{
				temporal0 = new Compound( TypeNameAtoms.ScrollBarsName, Compound.nil);
				TypeNameAtoms.ReservedCompound31 = temporal0;
			}
			return previous.apply(temporal0, null, globals);
		}
		
		/// <summary>
		/// Chooses the body apply runs. Cases exist only for 0 through 3; for any other value penvc
		/// stays null, so neither branch runs and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is accepted but unused; the environment is what the base class
		/// captures.
		/// </summary>
		public StreamClosureB(int cid, Environment env, Globals globals) :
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
					penvc = BuildAltFirstArgFrame(args, env, globals);
					// Only a frame that was actually built proceeds; the sentinel is matched by
					// reference.
					if (penvc != KStream.theEmptyStream)
					{
						// Adjoining the frame's head to the captured env layers the XSymbol
						// binding over the defining scope before the body runs.
						result = (ApplyAltFirstCachedArgs(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)penvc.getHead())), globals));
					}
					break;
				}
				case 2:
				{
					penvc = BuildAltSecondArgFrame(args, env, globals);
					if (penvc != KStream.theEmptyStream)
					{
						result = (ApplyAltSecondCachedArgs(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)penvc.getHead())), globals));
					}
					break;
				}
				case 1:
				{
					penvc = BuildAltThirdArgFrame(args, env, globals);
					if (penvc != KStream.theEmptyStream)
					{
						result = (ApplyAltEmptyArgs(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)penvc.getHead())), globals));
					}
					break;
				}
				case 0:
				{
					penvc = BuildAltFourthArgFrame(args, env, globals);
					if (penvc != KStream.theEmptyStream)
					{
						result = (ApplyAltFourthCachedArgs(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)penvc.getHead())), globals));
					}
					break;
				}
			}
			// Fallback after a wrong argument count. CallXOperatorSymbol as exp gives the empty
			// stream, another symbol exp is returned unchanged, and anything else throws
			// OutOfTheLanguageException. Example: (a b) with exp bar yields bar.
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
		/// Produces an equivalent closure over a different environment; globals is null because the
		/// constructor does not read it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new StreamClosureB(closureid, env, null);
		}
	} // END CLASS DEFINITION StreamClosureB
}
