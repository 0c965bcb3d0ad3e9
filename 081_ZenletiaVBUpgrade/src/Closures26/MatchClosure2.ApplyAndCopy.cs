/*
 * Runs one of four argument-matching closures, chosen by closureid, over a shared environment. In
 * apply, each case passes the arguments to a binding helper; a result other than the empty stream
 * has its head cast to a Frame, adjoined to env, and handed to a body method. When binding yields
 * the empty stream, the operator expression decides the outcome. getcopy rebuilds the closure
 * around another environment.
 */
using System;
namespace Zenletia.VBUpgrade.Closures26
{
	public partial class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Picks which binder and body pair apply runs; getcopy carries it into copies.
		/// </summary>
		public  int closureid = 0;
		public MatchClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env)
		{
			closureid = cid;
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable RetValue = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pConVar = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// In each case the binder's result stays in pConVar, so the fallback below can test it
			// once whatever case ran.
			switch (closureid)
			{
				case 1 :
					pConVar = BindOptionalOperand(args, env, globals);
					if ( pConVar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						RetValue = EvaluateBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pConVar.getHead()), globals);
					} 
					break;
				case 3 :
					// Case 3 only matches an empty argument list, using PairFrame.nil as the frame
					// source; any other arguments count as a failed match.
					if ( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
					{
						pConVar = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						RetValue = EvaluateEmptyArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pConVar.getHead()), globals);
					}
					else
					{
						pConVar = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} 
					break;
				case 2 :
					pConVar = BindSingleOperand(args, env, globals);
					if ( pConVar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						RetValue = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pConVar.getHead()), globals);
					} 
					break;
				case 0 :
					pConVar = BindFourOperands(args, env, globals);
					if ( pConVar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						RetValue = ExecuteLoop(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pConVar.getHead()), globals);
					} 
					break;
			}
			// On a failed match, the CallXOperatorSymbol operator yields the empty stream, any
			// other symbol is returned itself, and any other expression throws.
			if ( pConVar == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				if ( exp == WellKnownSymbols.CallXOperatorSymbol )
				{
					RetValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
					{
						RetValue = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
					} 
				} 
			} 
			return RetValue;
		}

		/// <summary>
		/// Keeps closureid and binds the copy to the given environment; globals is passed as null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new MatchClosure2( closureid, env, null   );
		}
	} //end of class MatchClosure2
} //end of namespace Zenletia.VBUpgrade.Closures26
