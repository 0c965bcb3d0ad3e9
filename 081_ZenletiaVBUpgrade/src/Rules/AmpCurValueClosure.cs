/*
 * Implements the two methods of the AmpCurValue type in one closure class, and closureid picks
 * which body runs. Id 0 runs GetStrBody, which returns the constant DefaultStr. Id 1 runs
 * ToResBody, which applies DecValue to the list (StrValue, ArrowRes applied to Type). Both bodies
 * expect an empty argument list. Any other argument list counts as a failed match and falls
 * through to the shared fallback at the end of apply.
 */
namespace Zenletia.VBUpgrade.Rules
{
	using Zenletia.VBUpgrade;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	
	using Zenletia.Kablok.Runtime.utils;
	
	[System.Serializable]
	public class AmpCurValueClosure:ClosureAtom
	{
		public Flowable ToResBody(Environment env, Globals globals)
		{
			// ArrowRes is applied to the one-element list (Type), and its result becomes the
			// second element after StrValue in the list passed to DecValue.
			return env.lookupVariable(CommonSymbols.DecValue).apply(env.lookupVariable(CommonSymbols.StrValue).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable GetStrBody(Environment env, Globals globals)
		{
			return AtomConstants.DefaultStr;
		}
		public int closureid = 0;
		public AmpCurValueClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable lookahead = null;
			
			
			switch (closureid)
			{
				case 1: 
				{
					// A body runs only for an empty argument list: the empty match frame is
					// adjoined to the closure's environment before the body is called.
					if (object.ReferenceEquals(args, Compound.nil))
					{
						lookahead = PairFrame.nil;
						result = this.ToResBody(env.adjoin((Frame)lookahead.getHead()), globals);
					}
					else
						lookahead = KStream.theEmptyStream;
					break; 
				}
				
				case 0: 
				{
					if (object.ReferenceEquals(args, Compound.nil))
					{
						lookahead = PairFrame.nil;
						result = this.GetStrBody(env.adjoin((Frame)lookahead.getHead()), globals);
					}
					else
						lookahead = KStream.theEmptyStream;
					break; 
				}
				
			}
			// On a failed match, a Callxoperator caller gets the empty stream, a symbol caller
			// gets that symbol back, and any other caller causes OutOfTheLanguageException.
			if (object.ReferenceEquals(lookahead, KStream.theEmptyStream))
			{
				if (object.ReferenceEquals(exp, CommonSymbols.Callxoperator))
				{
					result = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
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
		
		public override ClosureAtom getcopy(Environment env)
		{
			// A copy keeps closureid but binds to the given environment; globals can be null
			// because the constructor only stores cid.
			return new AmpCurValueClosure(this.closureid, env, null);
		}
	}
}
