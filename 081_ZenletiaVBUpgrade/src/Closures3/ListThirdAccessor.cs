/*
 * Forwards four zero-argument methods (managed name, alias, rename and the global check) to
 * variables named VbTypeInfo plus the method, with closureid from 0 to 3 choosing among them. When
 * called with no arguments, apply adjoins a frame to the closure's environment and runs the chosen
 * ApplyThirdAt method. That method applies the target variable to a list containing only the value
 * bound to PThis. With arguments, apply returns the empty stream for CallXOperator, returns a
 * symbol expression unchanged, and otherwise throws OutOfTheLanguageException.
 */
using System;

namespace Zenletia.VBUpgrade.Closures3
{
	[Serializable()]
	public class ListThirdAccessor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Target and PThis are both resolved through env, so a PThis binding, for instance the
		/// frame AccessorTypeConstructor.match returns, must be reachable. crossCons with
		/// Compound.nil makes (this) the argument list, and exp is passed as null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdAt3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoIsGlobal).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdAt2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoKgetRename).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdAt1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoKgetAlias).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdAt0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoKgetManagedName).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Names the ApplyThirdAt method apply uses. execbody in AccessorTypeConstructor sets it,
		/// for example 0 for KgetManagedName, and getcopy copies it.
		/// </summary>
		public int closureid = (int)0;

		/// <summary>
		/// The globals argument is dropped; only env is passed to the base class.
		/// </summary>
		public ListThirdAccessor(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Adjoins to the closure's stored env field. result and cond start null, so an id not in 0
		/// to 3 skips every case and the fallback, returning null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = null;
			// Id 3 serves IsGlobal, 2 KgetRename, 1 KgetAlias and 0 KgetManagedName, the same
			// pairs registered in execbody.
			switch ( closureid )
			{
				case (int)3:
				
					// Only Compound.nil as args runs the target, since these accessors expect no
					// arguments. Anything else leaves cond as the empty stream for the fallback.
					if ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						cond = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// A frame cast from the head of PairFrame.nil is adjoined to the closure's
						// environment before ApplyThirdAt3 looks up its names.
						result = ApplyThirdAt3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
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
						result = ApplyThirdAt2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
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
						result = ApplyThirdAt1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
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
						result = ApplyThirdAt0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					}
					else
					{
						cond = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
			}
			// Reached only when arguments were passed. For example, args (x) with exp equal to
			// CallXOperator gives the empty stream, a SymbolAtom exp is returned itself, and other
			// exp values cause OutOfTheLanguageException.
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
		/// Keeps closureid and binds the new closure to the given env. The constructor ignores
		/// globals, so passing null changes nothing.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)new ListThirdAccessor(closureid, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, null);
		}// end of public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)


	}// end of public class ListThirdAccessor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
}// namespace Zenletia.VBUpgrade.Closures3
