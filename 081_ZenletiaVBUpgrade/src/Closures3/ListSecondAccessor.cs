/*
 * Forwards four zero-argument methods (AX control check, extends, vars and methods) to the
 * VbTypeInfo-prefixed variable of the same name, with closureid from 0 to 3 choosing which. apply
 * runs the chosen ApplySecondAt method only when the argument list is empty, after adjoining a
 * frame to the closure's environment. Each ApplySecondAt method resolves its target and PThis in
 * that environment and applies the target to the list (this). Calls that carry arguments fall
 * back: CallXOperator yields the empty stream, a symbol expression comes back unchanged, and
 * anything else throws OutOfTheLanguageException.
 */
using System;

namespace Zenletia.VBUpgrade.Closures3
{
	[Serializable()]
	public class ListSecondAccessor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The target and PThis are both resolved through env, so a PThis binding, such as the one
		/// AccessorTypeConstructor.match creates, must be reachable from it. crossCons with
		/// Compound.nil wraps the PThis value as the sole argument, and exp is passed as null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondAt3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoGetMethods).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondAt2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoGetVars).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondAt1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoGetExtends).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondAt0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.VbTypeInfoIsAxControl).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Chooses the ApplySecondAt method that apply calls. AccessorTypeConstructor.execbody
		/// assigns it, for example 1 for GetExtends, and getcopy keeps it.
		/// </summary>
		public int closureid = (int)0;

		/// <summary>
		/// globals is accepted but never stored; only env is handed to the base class.
		/// </summary>
		public ListSecondAccessor(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Works on the closure's stored env field. Because result and cond start null, an id other
		/// than 0 to 3 falls through every case and the fallback test, and null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = null;
			// Id 3 serves GetMethods, 2 GetVars, 1 GetExtends and 0 IsAxControl, the same pairs
			// execbody registers.
			switch ( closureid )
			{
				case (int)3:
				
					// These accessors take no arguments, so only an args of Compound.nil reaches
					// the target. A non-empty list marks cond as the empty stream for the fallback
					// below.
					if ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						cond = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The frame cast from the head of PairFrame.nil is adjoined to the
						// closure's environment before ApplySecondAt3 does its lookups.
						result = ApplySecondAt3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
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
						result = ApplySecondAt2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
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
						result = ApplySecondAt1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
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
						result = ApplySecondAt0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					}
					else
					{
						cond = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
			}
			// This branch is taken only when arguments were supplied. For example, args (x) with
			// exp equal to CallXOperator gives the empty stream, a SymbolAtom exp is returned as
			// is, and any other exp raises OutOfTheLanguageException.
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
		/// The copy keeps closureid and is bound to the env passed in. The null globals has no
		/// effect because the constructor ignores that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)new ListSecondAccessor(closureid, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, null);
		}// end of public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)


	}// end of public class ListSecondAccessor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
}// namespace Zenletia.VBUpgrade.Closures3
