/*
 * Implements a single method for the OctValue type, and closureid 0 is the only case apply
 * handles. That case needs an empty argument list. ConvertBody chooses its path from
 * GenerateCsharp. When the head of GenerateCsharp is FALSE, it applies OctValue to StrValue and
 * the ArrowRes result for Type. Otherwise it passes StrValue through GetOctSignificativeDigits,
 * then OctValue, then SpecialNumberToNumber. As in the other closures, a failed match returns the
 * empty stream to Callxoperator, echoes a symbol caller, or throws for anything else.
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
	public class OctValueClosure:ClosureAtom
	{
		public Flowable ConvertBody(Environment env, Globals globals)
		{
			// The FALSE branch keeps the type argument; the other branch drops it and wraps the
			// OctValue result in SpecialNumberToNumber.
			return ((object.ReferenceEquals(env.lookupVariable(CommonSymbols.GenerateCsharp).getHead(), Globals.FALSE)) ? env.lookupVariable(CommonSymbols.OctValue).apply(env.lookupVariable(CommonSymbols.StrValue).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals) : env.lookupVariable(CommonSymbols.SpecialNumberToNumber).apply(env.lookupVariable(CommonSymbols.OctValue).apply(env.lookupVariable(CommonSymbols.GetOctSignificativeDigits).apply(env.lookupVariable(CommonSymbols.StrValue).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals));
		}
		public int closureid = 0;
		public OctValueClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable lookahead = null;
			switch (closureid)
			{
				case 0: 
				{
					if (object.ReferenceEquals(args, Compound.nil))
					{
						lookahead = PairFrame.nil;
						result = this.ConvertBody(env.adjoin((Frame)lookahead.getHead()), globals);
					}
					else
						lookahead = KStream.theEmptyStream;
					break; 
				}
				
			}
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
			// A copy keeps closureid but binds to the given environment; the constructor ignores
			// globals, so null is passed.
			return new OctValueClosure(this.closureid, env, null);
		}
	}
}
