/*
 * Forwards four zero-argument methods (type kind, name, original name and interface name) to
 * variables named VbTypeInfo followed by the method, picked by closureid from 0 to 3. apply checks
 * that no arguments were given, extends the closure's environment and calls the matching
 * ApplyFirstAt method. That method looks up the target variable and PThis and applies the target
 * to a one-element list holding the PThis value. When arguments are present, apply returns the
 * empty stream for CallXOperator, returns a symbol expression unchanged, and throws
 * OutOfTheLanguageException otherwise.
 */
using System;

namespace Zenletia.VBUpgrade.Closures3
{
	[Serializable()]
	public class ListFirstAccessor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Both lookups go through the env argument, so PThis must be visible from the closure's
		/// environment, as through the frame AccessorTypeConstructor.match builds. crossCons onto
		/// Compound.nil forms the one-element list (this), and null is passed as the exp of the
		/// inner call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstAt3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoKgetInterfaceName).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstAt2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoKgetOriginalName).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstAt1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoKgetName).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstAt0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoGetTypeKind).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Selects which ApplyFirstAt method apply calls. It is set once by the constructor and
		/// carried over by getcopy, and the values come from AccessorTypeConstructor.execbody, for
		/// example 2 for KgetOriginalName.
		/// </summary>
		public int closureid = (int)0;

		/// <summary>
		/// The globals parameter is not stored; only env reaches the base class.
		/// </summary>
		public ListFirstAccessor(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Uses the closure's own env field, not a parameter, as the environment to extend. Result
		/// and cond start null, so a closureid outside 0 to 3 matches no case, skips the fallback
		/// and returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = null;
			// Case 3 serves KgetInterfaceName, 2 KgetOriginalName, 1 KgetName and 0 GetTypeKind,
			// in line with the registrations in execbody.
			switch ( closureid )
			{
				case (int)3:
				
					// The target runs only when args is Compound.nil, because these accessors take
					// no arguments. Any argument list sends control to the fallback after the
					// switch.
					if ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						cond = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The head of PairFrame.nil is cast to Frame and adjoined to the closure's
						// environment, so the lookups inside ApplyFirstAt3 see that frame first.
						result = ApplyFirstAt3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					}
					else
					{
						cond = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case (int)2:
				
					if ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						cond = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyFirstAt2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					}
					else
					{
						cond = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case (int)1:
				
					if ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						cond = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyFirstAt1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					}
					else
					{
						cond = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case (int)0:
				
					if ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						cond = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyFirstAt0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					}
					else
					{
						cond = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
			}
			// This branch is reached only when arguments were supplied. For example, with args (x)
			// and exp equal to CallXOperator the result is the empty stream. With exp a SymbolAtom
			// the symbol itself is returned, and with any other exp an OutOfTheLanguageException
			// is thrown.
			if ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cond == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				if ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SymbolCatalog.CallXOperator )
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp); ;
					}
				}
			}
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result;
		}// end of public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)

		/// <summary>
		/// Only closureid is copied; the new closure is built on the given env. null is passed for
		/// globals, which the constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)new ListFirstAccessor(closureid, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, null);
		}// end of public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)


	}// end of public class ListFirstAccessor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
}// namespace Zenletia.VBUpgrade.Closures3
