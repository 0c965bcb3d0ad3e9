/*
 * Matches a one-element argument list against a fixed modifier atom chosen by closureid. On a
 * match, it looks up the corresponding keyword variable in an extended environment and applies
 * that variable with no arguments. apply dispatches on closureid to one Match and Evaluate pair.
 * Each Match method returns an empty frame or the empty stream, and the Evaluate method runs only
 * when the result is not the empty stream. A failed match falls back on exp: the call operator
 * gives the empty stream, a symbol is returned unchanged, and anything else raises an exception.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq
{
	[Serializable()]
	public class StreamClosure : ClosureAtom
	{
		
		/// <summary>
		/// Selects the pair apply uses: 3 is shared, 2 is final, 1 is readonly and 0 is static. Any
		/// other value leaves frame null, so neither an Evaluate method nor the fallback runs and
		/// apply returns null.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// globals is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public StreamClosure(int cid, Environment env, Globals globals) : base(env)
		{
			
			closureid=cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			
			Flowable returnExpression=(Flowable) null;
			Flowable frame=(Flowable) null;
			
			switch(closureid)
			{
			case 3:  
				
				frame=MatchStartKeyword(args, env, globals);
				// A failed match is detected by reference comparison with the shared empty stream.
				if(!(frame == KStream.theEmptyStream))
				{
					returnExpression=EvaluateStartBody(env.adjoin((Frame) frame.getHead()), globals);
				}
				break;
			case 2:  
				
				frame=MatchEndKeyword(args, env, globals);
				if(!(frame == KStream.theEmptyStream))
				{
					returnExpression=EvaluateEndBody(env.adjoin((Frame) frame.getHead()), globals);
				}
				break;
			case 1:  
				
				frame=MatchStepKeyword(args, env, globals);
				if(!(frame == KStream.theEmptyStream))
				{
					returnExpression=EvaluateStepBody(env.adjoin((Frame) frame.getHead()), globals);
				}
				break;
			case 0:  
				
				frame=MatchLoopKeyword(args, env, globals);
				if(!(frame == KStream.theEmptyStream))
				{
					returnExpression=EvaluateLoopBody(env.adjoin((Frame) frame.getHead()), globals);
				}
				break;
			}
			
			// Reached after any failed case; for example, closureid 0 with a list whose only
			// element is not the static atom fails, so exp decides the result.
			if(frame == KStream.theEmptyStream)
			{
				// This is an identity test against the call operator, checked before the general
				// SymbolAtom case.
				if((object) exp == (object) CustomMappingSymbols.CallXOperator )
				{
					returnExpression=KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					returnExpression=exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return returnExpression;
		}
		public Flowable MatchStartKeyword(Compound exp, Environment env, Globals globals)
		{
			
			Frame result=PairFrame.nil;
			
			// Passes only for a single-element list whose element equals the shared modifier atom;
			// nil, a longer list or another atom gives the empty stream.
			if(!(exp == Compound.nil || ((Compound) exp).cdr != Compound.nil || !((Compound) exp).car.equalp(SyntaxAtoms.SharedModifierAtom)))
			{
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateStartBody(Environment env, Globals globals)
		{
			// The keyword's bound value is applied with an empty argument list and a null
			// expression, and its result becomes apply's result.
			return env.lookupVariable(CustomMappingSymbols.SharedModifierKeyword).apply(Compound.nil, null, globals);
		}
		
		public Flowable MatchEndKeyword(Compound exp, Environment env, Globals globals)
		{
			
			Frame result=PairFrame.nil;
			
			// This is the same single-element test as in MatchStartKeyword, here against the final
			// modifier atom.
			if(!(exp == Compound.nil || ((Compound) exp).cdr != Compound.nil || !((Compound) exp).car.equalp(SyntaxAtoms.FinalModifierAtom)) )
			{
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateEndBody(Environment env, Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.NotInheritableModifierKeyword).apply(Compound.nil, null, globals);
		}
		
		public Flowable MatchStepKeyword(Compound exp, Environment env, Globals globals)
		{
			
			Frame result=PairFrame.nil;
			
			// This is the same single-element test, here against the readonly modifier atom.
			if(!(exp == Compound.nil || ((Compound) exp).cdr != Compound.nil || !((Compound) exp).car.equalp(SyntaxAtoms.ReadonlyModifierAtom)) )
			{
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateStepBody(Environment env, Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.ReadOnlyModifierKeyword).apply(Compound.nil, null, globals);
		}
		
		public Flowable MatchLoopKeyword(Compound exp, Environment env, Globals globals)
		{
			
			Frame result=PairFrame.nil;
			
			// This is the same single-element test, here against the static modifier atom.
			if(!(exp == Compound.nil || ((Compound) exp).cdr != Compound.nil || !((Compound) exp).car.equalp(SyntaxAtoms.StaticModifierAtom)) )
			{
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateLoopBody(Environment env, Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.StaticModifierKeyword).apply(Compound.nil, null, globals);
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps closureid so the copy dispatches to the same pair, now bound to the given
			// environment.
			return new StreamClosure(closureid, env, null);
		}
	}
}
