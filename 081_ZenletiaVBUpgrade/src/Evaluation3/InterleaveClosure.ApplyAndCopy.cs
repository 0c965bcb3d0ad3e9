/*
 * Implements a closure whose behaviour is chosen by an integer id. apply binds the call's
 * arguments into a stream of frames through a helper picked by that id, extends the closure's
 * environment with the first frame and evaluates the matching body. A failed binding is signalled
 * by the empty stream, and the outcome then depends on the call expression. getcopy rebuilds the
 * same closure over another environment, keeping only the id.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.Evaluation3
{
	public partial class InterleaveClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the branch taken in apply; ids 0 to 4 have cases, and getcopy carries the id to
		/// copies.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored here, which is why getcopy can pass null for it.
		/// </summary>
		public InterleaveClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resulting = null, resultfrm = null;
			switch (closureid)
			{
				
				case 4 : 
					resultfrm = BindPairArguments(args, env, globals);
					// Binding helpers return KStream.theEmptyStream when the arguments don't
					// match; only then is the body skipped and the fallback after the switch
					// applies.
					if (resultfrm != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						resulting = EvaluatePairBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) resultfrm.getHead()), globals);
					}
					break;
				
				case 3 : 
					// Id 3 accepts only a call with no arguments, binding the empty PairFrame.nil;
					// any argument makes it fail like a mismatch.
					if (args == Compound.nil)
					{
						resultfrm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						resulting = EvaluateEmptyCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) resultfrm.getHead()), globals);
					}
					else
					{
						resultfrm = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 2 : 
					resultfrm = BindFirstArgument(args, env, globals);
					if (resultfrm != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						resulting = RunMainLoop(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) resultfrm.getHead()), globals);
					}
					break;
				
				case 1 : 
					resultfrm = MatchExpressionResult(args, env, globals);
					if (resultfrm != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Under CallXOperator every frame in the stream is used: flatmap runs
						// internal function 3 with globals over each frame, instead of evaluating
						// the body in the head frame alone.
						if (exp != WellKnownSymbols.CallXOperator)
						{
							resulting = BuildMatchPipeline(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) resultfrm.getHead()), globals);
						}
						else
						{
							resulting = resultfrm.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
				
				case 0 : 
					resultfrm = DispatchMatch(args, env, globals);
					if (resultfrm != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Same split as id 1, but the stream-wide path goes through internal
						// function 1.
						if (exp != WellKnownSymbols.CallXOperator)
						{
							resulting = EvaluateDispatchedMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) resultfrm.getHead()), globals);
						}
						else
						{
							resulting = resultfrm.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				
			}
			
			// Fallback on a failed binding: under CallXOperator the result is the empty stream, a
			// symbol expression is returned unevaluated, and anything else raises
			// OutOfTheLanguageException.
			if (resultfrm == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == WellKnownSymbols.CallXOperator)
				{
					resulting = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					resulting = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return resulting;
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps the id but is bound to the given environment.
			return new InterleaveClosure(closureid, env, null);
		}
	}
}
