/*
 * Forwards four zero-argument methods (events, dispatch, type library and alias type) to
 * VbTypeInfo-prefixed variables, with closureid from 0 to 3 picking the one. apply accepts only an
 * empty argument list, adjoins a frame to the closure's environment and calls the matching
 * ApplyTailAt method. That method looks up its target and PThis and applies the target to the
 * one-element list holding PThis. With arguments present, apply returns the empty stream for
 * CallXOperator, echoes a symbol expression, and throws OutOfTheLanguageException for anything
 * else.
 */
using System;

namespace Zenletia.VBUpgrade.Closures3
{
	[Serializable()]
	public class ListTailAccessor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Both names are looked up in env, so PThis has to be bound somewhere visible from the
		/// closure's environment, like the frame from AccessorTypeConstructor.match. crossCons onto
		/// Compound.nil builds the argument list (this), and exp is passed as null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailAt3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoGetAliasType).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailAt2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoGetTypeLib).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailAt1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoGetDispatch).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailAt0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoGetEvents).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Decides which ApplyTailAt method apply calls. It is fixed at construction from the ids
		/// in AccessorTypeConstructor.execbody, for example 3 for GetAliasType, and getcopy
		/// preserves it.
		/// </summary>
		public int closureid = (int)0;

		/// <summary>
		/// globals is ignored; only env goes to the base constructor.
		/// </summary>
		public ListTailAccessor(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Extends the closure's own env field rather than a caller-supplied environment. Since
		/// result and cond begin as null, an id outside 0 to 3 hits no case and no fallback, so
		/// null comes back.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = null;
			// Id 3 serves GetAliasType, 2 GetTypeLib, 1 GetDispatch and 0 GetEvents, matching what
			// execbody registers.
			switch ( closureid )
			{
				case (int)3:
				
					// An empty argument list is required because the forwarded methods take none.
					// Any arguments set cond to the empty stream and defer to the fallback.
					if ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						cond = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The head of PairFrame.nil, cast to Frame, is adjoined to the closure's
						// environment so ApplyTailAt3 searches it first.
						result = ApplyTailAt3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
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
						result = ApplyTailAt2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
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
						result = ApplyTailAt1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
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
						result = ApplyTailAt0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					}
					else
					{
						cond = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
			}
			// Runs only for calls that had arguments. Example: args (x) with exp equal to
			// CallXOperator returns the empty stream, a SymbolAtom exp is returned unchanged, and
			// any other exp throws OutOfTheLanguageException.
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
		/// Carries only closureid into a closure built on the given env. The null globals is unused
		/// by the constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)new ListTailAccessor(closureid, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, null);
		}// end of public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)


	}// end of public class ListTailAccessor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
}// namespace Zenletia.VBUpgrade.Closures3
