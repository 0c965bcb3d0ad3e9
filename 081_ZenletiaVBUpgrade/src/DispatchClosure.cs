/*
 * A closure atom whose apply dispatches on closureid to one of four clause bodies. It binds the
 * arguments into a frame, adjoins it to the captured environment and runs the body. When binding
 * fails, the caller expression decides the outcome: the empty stream, the expression itself, or an
 * exception. call resumes promises created during matching.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;


namespace Zenletia.VBUpgrade
{
	[System.Serializable()]	public partial class DispatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the clause: 0 starts the query, 1 handles a correction entry, 2 a segment entry,
		/// 3 a module kind and object name.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env goes to the base class; globals is not stored and is supplied to each apply
		/// instead.
		/// </summary>
		public DispatchClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			
			Flowable binding = null;
			
			switch(closureid)
			{
				case 2 : 
					binding = this.BindSingleOperand(args, env, globals);
					if (binding != KStream.theEmptyStream)
					{
						result = this.ContinueSecondClause(env.adjoin((Frame)binding.getHead()), globals);
					}
					break;
				
				case 1 : 
					binding = this.BindSingleArgument(args, env, globals);
					if (binding != KStream.theEmptyStream)
					{
						result = this.ContinueFirstClause(env.adjoin((Frame)binding.getHead()), globals);
					}
					break;
				
				case 3 : 
					binding = this.BindPairArguments(args, env, globals);
					if (binding != KStream.theEmptyStream)
					{
						result = this.RunGoalThenResolve(env.adjoin((Frame)binding.getHead()), globals);
					}
					break;

				
				case 0 :  // fresh
					// Id 0 takes no arguments; a non-empty list counts as a failed bind.
					if (args == Compound.nil)
					{
						binding = PairFrame.nil; // no variable to bind				
						result = this.StartQuery(env.adjoin((Frame)binding.getHead()), globals);
					}
					else
					{
						binding = KStream.theEmptyStream;
					}
					break;
				
				// An unknown id leaves binding null, so no failure branch below applies and null
				// is returned.
				default:
					break;
			}
			
			// A failed bind under CallXOperator yields the empty stream, letting the caller treat
			// it as no solution.
			if (binding == KStream.theEmptyStream && exp == KnownSymbols.CallXOperator)
			{
				result = KStream.theEmptyStream;
			}
			else if (binding == KStream.theEmptyStream && exp is SymbolAtom)
			{
				result = exp;
			}
			else if (binding == KStream.theEmptyStream) // FAIL over here
			{
				// Any other non-symbol caller with a failed bind raises OutOfTheLanguageException
				// carrying exp.
				throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			
			return result;
		}
		
		/// <summary>
		/// method to clone this closure atom
		/// </summary>
		/// <param name="env">The new environment to clone with</param>
		/// <returns>a clone of this atom</returns>
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the clause id but captures the given environment.
			return new DispatchClosure(this.closureid, env, null);
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Label 0 is the promise from InterleaveAlternatives; state holds exp, frame, env
				// and globals in that order.
				case 0 :
					result = this.MatchKeywordThree((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3]));
					break;
				default:
					break;
			}
			return result;
		}
	}
}
