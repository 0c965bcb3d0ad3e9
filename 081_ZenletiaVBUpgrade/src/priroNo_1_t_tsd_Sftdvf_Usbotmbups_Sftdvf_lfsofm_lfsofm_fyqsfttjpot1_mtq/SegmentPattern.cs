/*
 * Decides whether an expression matches as a logic expression and yields a stream of frames, one
 * per way it matches. The first route binds the input to X, runs the environment's boolean query
 * on it and keeps the frame unless the answer is FALSE. On FALSE it consults the boolean type
 * query instead. The second route, deferred through a promise, accepts a ConstantExpression
 * compound and binds Rest to a segment of its arguments. The steps connect through labelled
 * callbacks that re-enter `call`.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
	[Serializable()]
	public class SegmentPattern:Property
	{
		#region protected_methods

		/// <summary>
		/// Re-entry point for the deferred steps, keyed by label: 0 comes from ReduceCondition, 1
		/// from ApplyFollowing, 2 from ContinueWithMatch and 3 from MatchSegment's promise. The
		/// state array must keep the layout its creator packed.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch(label)
			{
				case 3:
					res = MatchSegmentAt((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 2:
					// Label 2 filters one query answer: any non-FALSE answer yields the saved
					// match frame, while FALSE yields nothing.
					if(!(arg == Globals.FALSE))
					{
						res = (Flowable)state[0];
					}
					else
					{
						return theEmptyStream;
					}
					break;
				case 1:
					res = ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 0:
					res = ReduceConstant(arg, (Environment)state[0], (Globals)state[1]);
					break;
			}
			return res;
		}

		#endregion protected_methods

		#region public_constructors

		/// <summary>
		/// Registers this instance in the environment under RLogicExpression, so lookups of that
		/// symbol reach this matcher.
		/// </summary>
		public SegmentPattern(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RLogicExpression;
			env.defineVariable(ParserSymbols.RLogicExpression, this);

		}
		#endregion public_constructors

		#region public_methods

		/// <summary>
		/// Succeeds only when the expression has the ConstantExpression functor; its argument list
		/// (cdr) becomes the segment.
		/// </summary>
		public Flowable MatchRest(Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ConstantExpression)) != null)
			 {
				return MatchCompound((exp as Compound).cdr , cframe, env, globals);
			 }
			else
			 {
				return theEmptyStream;
			 }
		}
		public Flowable MatchCompound(Compound exp , Frame cframe, Environment env,Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment(Compound exp , Compound iseg , Frame cframe, Environment env,Globals globals)
		{
			// Binds Rest to a segment over the whole argument list, ending at nil; the result is
			// the extended frame, which is a one-frame stream.
			return cframe = cframe.addBinding(new Binding( ParserSymbols.Rest , new SegmentAtom(exp , Compound.nil)));
		}


		public Flowable ApplyFollowing(Environment env, Globals globals)
		{
			// Applies the boolean query to the one-element list holding X's value, then reduces
			// each answer through label 1.
			return env.lookupVariable( ParserSymbols.BooleanQuery ).apply( env.lookupVariable( ParserSymbols.X ).crossCons( Compound.nil ) , null , globals ).flatmap(new GenericInternalFunction ( this ,1, new object[]{env, globals}));
		}
		public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty BindInput result cannot occur in practice, but an empty stream
			// short-circuits to no match.
			if(matchresult != theEmptyStream)
			{
				Flowable condres = null;
				condres = ApplyFollowing(env.adjoin((Frame)matchresult), globals);
				if(condres != theEmptyStream)
				{
					// A single answer is decided directly: anything other than FALSE keeps the
					// frame.
					if(condres.isSingletonStream())
					{
						if(condres != Globals.FALSE)
						{
							return matchresult;
						}
						else
						{
							return theEmptyStream;
						}
						
					}
					else
					{
						// Several answers are each mapped through label 2, so every non-FALSE
						// answer yields the frame once.
						return condres.flatmap(new GenericInternalFunction (this,2,new object[]{matchresult}));
					}
					
					
				}
				return theEmptyStream;
			}
			return theEmptyStream;
		}

		public Flowable BindInput(Sexp exp , Frame cframe, Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding( ParserSymbols.X , exp));
			return cframe;
		}


		public Flowable ReduceCondition(Sexp arg, Environment env,Globals globals)
		{
			// Symbolic results cannot be judged, so they abort matching with an exception.
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE)
			{
				// A FALSE from the boolean query falls back to asking the boolean type query about
				// X, and those answers are reduced through label 0.
				return env.lookupVariable( ParserSymbols.BooleanTypeQuery ).apply( env.lookupVariable( ParserSymbols.X ).crossCons( Compound.nil ) , null , globals ).flatmap(new GenericInternalFunction ( this ,0, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		public Flowable ReduceConstant(Sexp arg, Environment env,Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			// Final reduction step; FALSE and every other non-symbolic constant pass through
			// unchanged.
			if(arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable retVal = null;
			// Matching starts from the empty frame.
			Frame initcframe = PairFrame.nil;
			retVal = MatchSegment(exp, initcframe,  env,  globals);
			return  retVal;
		}
		public Flowable MatchSegment(Sexp exp , Frame cframe, Environment env,Globals globals)
		{
			// Saves the caller's frame so the deferred Rest route starts from it rather than from
			// the frame returned by BindInput.
			Frame adjoined = cframe;
			Flowable res = null;
			res = ContinueWithMatch(BindInput(exp, cframe, env, globals), env, globals);
			// Merges the query route with the deferred ConstantExpression route.
			return res.interleave(new GenericPromise(this,3, new object[]{exp, adjoined, env, globals}));
		}
		public Flowable MatchSegmentAt(Sexp exp , Frame cframe, Environment env,Globals globals)
		{
			return MatchRest(exp, cframe, env, globals);
		}
		#endregion public_methods

	}
}
