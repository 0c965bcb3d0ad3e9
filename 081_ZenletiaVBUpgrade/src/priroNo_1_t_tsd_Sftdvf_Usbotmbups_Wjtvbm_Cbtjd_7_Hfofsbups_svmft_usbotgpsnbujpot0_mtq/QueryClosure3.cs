/*
 * Implements four rewrite closures, selected by an integer id, that pattern-match their argument
 * list and then evaluate a body in an environment extended with the matched bindings. Matching
 * builds frames step by step and returns either a stream of frames or KStream.theEmptyStream on
 * failure. Multi-step matches are chained through flatmap and interleave continuations that
 * re-enter this object's call method with a numeric label and a saved state array. The labels in
 * call must therefore stay in step with the ids passed to GenericInternalFunction and
 * GenericPromise throughout the class.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	/// <summary>
	/// A ClosureAtom whose behaviour is fixed by closureid; id 1 builds closures of id 2 at run
	/// time, so all ids share this one class.
	/// </summary>
	[Serializable()]
	public class QueryClosure3: ClosureAtom
	{
		/// <summary>
		/// Chooses the branch in apply: 0 evaluates a goal, 1 rebuilds a clause, 2 evaluates one
		/// argument depth-first, 3 rewrites a list by dropping one matched inner term.
		/// </summary>
		public int closureid = 0 ;
		/// <summary>
		/// The globals argument is not stored; only the id and the environment passed to the base
		/// are kept.
		/// </summary>
		public QueryClosure3( int cid, Environment env, Globals globals ): base( env )
		{
			closureid = cid ;
		}

		/// <summary>
		/// Each branch matches args into a frame stream, then evaluates its body in env adjoined
		/// with the head frame. When exp is CallXOperator, ids 1 and 3 instead flatmap over every
		/// frame.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals )
		{
			Flowable result = null ;
			Flowable arguments = null ;

			// An id outside 0–3 matches no case, leaves arguments null, and so returns null.
			switch( closureid )
			{
				case 2:
					arguments = ExtractSingleArgument( args, env, globals ) ;
					if( arguments != KStream.theEmptyStream )
					{
						result = ApplyRuleWithArgument( env.adjoin( ( arguments.getHead() as Frame ) ), globals ) ;
					}
					break ;
				case 3:
					arguments = ConjoinAll( args, env, globals ) ;
					if( arguments != KStream.theEmptyStream )
					{
						// Outside a CallXOperator call only the first matching frame is used.
						if( exp != SymbolRegistry.CallXOperator )
						{
							result = CollectResults( env.adjoin( ( arguments.getHead() as Frame ) ), globals ) ;
						}
						else
						{
							result = arguments.flatmap( new GenericInternalFunction( this, 7, new object[] { globals } ) ) ;
						}
					}
					break ;
				case 1:
					arguments = EvaluateHead( args, env, globals ) ;
					if( arguments != KStream.theEmptyStream )
					{
						if( exp != SymbolRegistry.CallXOperator )
						{
							result = DefineOptimizedRule( env.adjoin( ( arguments.getHead() as Frame ) ), globals ) ;
						}
						else
						{
							result = arguments.flatmap( new GenericInternalFunction( this, 1, new object[] { globals } ) ) ;
						}
					}
					break ;
				case 0:
					arguments = ExtractSingleGoal( args, env, globals ) ;
					if( arguments != KStream.theEmptyStream )
					{
						result = DefineOptimizedGoal( env.adjoin( ( arguments.getHead() as Frame ) ), globals ) ;
					}
					break ;
			}

			// On a failed match a CallXOperator call yields no solutions, a plain symbol is
			// returned unchanged, and any other expression raises OutOfTheLanguageException.
			if( arguments == KStream.theEmptyStream )
			{
				if( exp == SymbolRegistry.CallXOperator )
				{
					result = KStream.theEmptyStream ;
				}
				else
				{
					if( exp is SymbolAtom )
					{
						result = exp ;
					}
					else
					{
						throw new OutOfTheLanguageException( exp ); 
					}
				}
			}

			return result ;
		}

		/// <summary>
		/// Keeps the id but binds the copy to the new environment.
		/// </summary>
		public override ClosureAtom getcopy( Environment env )
		{
			return new QueryClosure3( closureid, env, null ) ;
		}

		/// <summary>
		/// Matches the pattern S1… (ModuleMarker …) S2… against the whole argument list, starting
		/// from an empty frame.
		/// </summary>
		public Flowable ConjoinAll( Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil ;
			return ConjoinFrom( exp, exp, cframe, env, globals ) ;
		}

		/// <summary>
		/// Tries each position of exp in turn as the ModuleMarker term, binding S1 to the elements
		/// before it. For (a b c), S1 is () while a is tried, (a) while b is tried, and (a b) while
		/// c is tried.
		/// </summary>
		public Flowable ConjoinFrom( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			Frame partialframe = cframe ;
			Flowable partialresult = null ;
			// The same SegmentAtom is widened in place by setEnd as the loop advances, so its end
			// is always the element currently being tried.
			SegmentAtom cframesegment = new SegmentAtom( iseg, exp ) ;
			cframe = cframe.addBinding( new Binding( SymbolRegistry.S1, cframesegment ) ) ;
			while( exp != Compound.nil )
			{
				if( ( partialresult = ConjoinRest( exp, cframe, env, globals ) ) != KStream.theEmptyStream )
				{
					// Returns the first successful split at once. The promise (label 6) resumes
					// from the next element with the original frame, which gives later splits a
					// fresh S1 segment.
					return partialresult.interleave( new GenericPromise( this, 6, new object[] { exp, iseg, partialframe, env, globals } ) ) ;
				}
				exp = exp.cdr ;
				cframesegment.setEnd( exp ) ;
			}
			// Reached with exp at nil, where ConjoinRest returns the empty stream.
			return ConjoinRest( exp, cframe, env, globals ) ;
		}

		public Flowable ConjoinRest( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if( exp != Compound.nil )
			{
				// Label 5 binds S2 to everything after the matched element in each frame produced.
				return EvaluateFunctorTerm( exp.car, cframe, env, globals ).flatmap( new GenericInternalFunction( this, 5, new object[] { exp.cdr, env, globals } ) ) ;
			}
			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Continuation dispatcher. Labels 7 and 1 run bodies per frame, 6 and 4 resume segment
		/// scans, 5 and 3 bind trailing segments, 2 filters on a predicate result, and 0 binds the
		/// head expression.
		/// </summary>
		public override Flowable call( int label, object[] state, Sexp arg )
		{
			Flowable result = null ;
			switch( label )
			{
				case 7:
					// Stores the adjoined environment in a static field shared by InternalFunction
					// before the body runs.
					InternalFunction.addjoinresult = env.adjoin( ( arg.getHead() as Frame ) ) ;
					result = CollectResults( InternalFunction.addjoinresult, ( Globals ) state[ 0 ] ) ;
					break ;
				case 6:
					result = ConjoinFrom( ( ( Compound ) state[ 0 ] ).cdr, ( Compound ) state[ 1 ], ( Frame ) state[ 2 ], ( Environment ) state[ 3 ], ( Globals ) state[ 4 ] ) ;
					break ;
				case 5:
					result = BindOuterSegment( ( Compound ) state[ 0 ], ( arg as Frame ), ( Environment ) state[ 1 ], ( Globals ) state[ 2 ] ) ;
					break ;
				case 4:
					result = DisjoinFrom( ( ( Compound ) state[ 0 ] ).cdr, ( Compound ) state[ 1 ], ( Frame ) state[ 2 ], ( Environment ) state[ 3 ], ( Globals ) state[ 4 ] ) ;
					break ;
				case 3:
					result = BindInnerSegment( ( Compound ) state[ 0 ], ( arg as Frame ), ( Environment ) state[ 1 ], ( Globals ) state[ 2 ] ) ;
					break ;
				case 2:
					// Passes the saved match frame through only for a predicate value that is not
					// FALSE.
					if( arg != Globals.FALSE )
					{
						result = ( Flowable ) state[ 0 ] ;
					}
					else
					{
						return KStream.theEmptyStream ;
					}
					break ;
				case 1:
					InternalFunction.addjoinresult = env.adjoin( ( arg.getHead() as Frame ) ) ;
					result = DefineOptimizedRule( InternalFunction.addjoinresult, ( Globals ) state[ 0 ] ) ;
					break ;
				case 0:
					result = BindHeadExpression( ( Sexp ) state[ 0 ], ( arg as Frame ), ( Environment ) state[ 1 ], ( Globals ) state[ 2 ] ) ;
					break ;
			}
			return result ;
		}

		public Flowable BindOuterSegment( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return AddOuterSegment( exp, exp, cframe, env, globals ) ;
		}

		public Flowable AddOuterSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			// Adds S2 as the segment from exp to the end of the list.
			return cframe = cframe.addBinding( new Binding( SymbolRegistry.S2, new SegmentAtom( exp, Compound.nil ) ) ) ;
		}

		public Flowable EvaluateFunctorTerm( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// Accepts only a compound headed by ModuleMarker, then scans its arguments.
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.ModuleMarker ) ) != null )
			{
				return EvaluateFunctorArgs( ( ( Compound ) exp ).cdr, cframe, env, globals ) ;
			}
			return KStream.theEmptyStream ;
		}

		public Flowable EvaluateFunctorArgs( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return DisjoinFrom( exp, exp, cframe, env, globals ) ;
		}

		/// <summary>
		/// Mirrors ConjoinFrom one level down: binds M1 to the prefix before the candidate
		/// UpgradeTodoMarker term, and label 4 resumes the scan.
		/// </summary>
		public Flowable DisjoinFrom( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			Frame partialframe = cframe ;
			Flowable partialresult = null ;
			SegmentAtom cframesegment = new SegmentAtom( iseg, exp ) ;
			cframe = cframe.addBinding( new Binding( SymbolRegistry.M1, cframesegment ) ) ;
			while( exp != Compound.nil )
			{
				if( ( partialresult = DisjoinRest( exp, cframe, env, globals ) ) != KStream.theEmptyStream )
				{
					return partialresult.interleave( new GenericPromise( this, 4, new object[] { exp, iseg, partialframe, env, globals } ) ) ;
				}
				exp = exp.cdr ;
				cframesegment.setEnd( exp ) ;
			}
			return DisjoinRest( exp, cframe, env, globals ) ;
		}

		public Flowable DisjoinRest( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if( exp != Compound.nil )
			{
				return EvaluateInnerTerm( exp.car, cframe, env, globals ).flatmap( new GenericInternalFunction( this, 3, new object[] { exp.cdr, env, globals } ) ) ;
			}
			return KStream.theEmptyStream ;
		}

		public Flowable BindInnerSegment( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return AddInnerSegment( exp, exp, cframe, env, globals ) ;
		}

		public Flowable AddInnerSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			// Adds M2 as the elements after the matched inner term.
			return cframe = cframe.addBinding( new Binding( SymbolRegistry.M2, new SegmentAtom( exp, Compound.nil ) ) ) ;
		}

		public Flowable EvaluateInnerTerm( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.UpgradeTodoMarker ) ) != null )
			{
				return EvaluateSingleTerm( ( ( Compound ) exp ).cdr, cframe, env, globals ) ;
			}
			return KStream.theEmptyStream ;
		}

		public Flowable EvaluateSingleTerm( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// The UpgradeTodoMarker term must have exactly one argument, which is bound to N.
			if( ( exp != Compound.nil ) && ( exp.cdr == Compound.nil ) )
			{
				return ResolveMatch( AddMatchBinding( exp.car, cframe, env, globals ), env, globals ) ;
			}
			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// A singleton predicate result either rejects the frame (FALSE) or keeps it. A longer
		/// stream keeps the frame once for each element that is not FALSE.
		/// </summary>
		public Flowable ResolveMatch( Flowable matchresult, Environment env, Globals globals )
		{
			if( matchresult == KStream.theEmptyStream )
			{
				return KStream.theEmptyStream ;
			}
			Flowable joinresult = null ;
			joinresult = ApplyMatchPredicate( env.adjoin( matchresult as Frame ), globals ) ;
			if( joinresult == KStream.theEmptyStream )
			{
				return KStream.theEmptyStream ;
			}
			else
			{
				if( joinresult.isSingletonStream() )
				{
					if( joinresult == Globals.FALSE )
					{
						return KStream.theEmptyStream ;
					}
					else
					{
						return matchresult ;
					}
				}
				else
				{
					return joinresult.flatmap( new GenericInternalFunction( this, 2, new object[] { matchresult } ) ) ;
				}
			}
		}

		public Flowable ApplyMatchPredicate( Environment env, Globals globals )
		{
			// Returns FALSE when IsEqual of N and the cached constant gives FALSE; otherwise it
			// returns whatever RemoveMsg1047 is bound to.
			return ( env.lookupVariable( SymbolRegistry.IsEqual ).apply( env.lookupVariable( SymbolRegistry.N ).crossCons( CompoundCache.m14934.crossCons( Compound.nil ) ), null, globals ).getHead() == Globals.FALSE ) ? Globals.FALSE : env.lookupVariable( SymbolRegistry.RemoveMsg1047 ) ;
		}

		public Flowable AddMatchBinding( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			cframe = cframe.addBinding( new Binding( SymbolRegistry.N, exp ) ) ;
			return cframe ;
		}

		public Flowable CollectResults( Environment env, Globals globals )
		{
			// Calls RemoveLog with the cached constant and forces it fully for its effect before
			// the rewrite is built.
			env.lookupVariable( SymbolRegistry.RemoveLog ).apply( CompoundCache.z114935 ?? ( CompoundCache.z114935 = new Compound( CompoundCache.m14934, Compound.nil ) ), null, globals ).forceAllSolutions() ;
			// Applies UnitMarker to S1 ++ [ModuleMarker applied to M1 ++ M2] ++ S2, which is the
			// original list with the matched inner term left out.
			return env.lookupVariable( SymbolRegistry.UnitMarker ).apply( env.lookupVariable( SymbolRegistry.S1 ).crossAppend( env.lookupVariable( SymbolRegistry.ModuleMarker ).apply( env.lookupVariable( SymbolRegistry.M1 ).crossAppend( env.lookupVariable( SymbolRegistry.M2 ).crossAppend( Compound.nil ) ), null, globals ).crossCons( env.lookupVariable( SymbolRegistry.S2 ).crossAppend( Compound.nil ) ) ), null, globals ) ;
		}

		public Flowable EvaluateHead( Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil ;
			// Requires exactly one argument.
			if( ( exp != Compound.nil ) && ( exp.cdr == Compound.nil ) )
			{
				return EvaluateHeadResult( exp.car, cframe, env, globals ) ;
			}
			return KStream.theEmptyStream ;
		}

		public Flowable EvaluateHeadResult( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			Flowable matchresult = null ;
			matchresult = CheckHeadExpression( exp, cframe, env, globals ) ;
			// Label 0 adds OriginalStructure, bound to the unwrapped expression, to each frame.
			return matchresult.flatmap( new GenericInternalFunction( this, 0, new object[] { exp, env, globals } ) ) ;
		}

		public Flowable BindHeadExpression( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			cframe = cframe.addBinding( new Binding( SymbolRegistry.OriginalStructure, exp ) ) ;
			return cframe ;
		}

		public Flowable CheckHeadExpression( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// A null result from wfeCheckExpression means the expression doesn't have the required
			// form.
			if( ( exp = WfeHelper.wfeCheckExpression( exp ) ) != null )
			{
				return EvaluateClauseBody( ( Compound ) exp, cframe, env, globals ) ;
			}
			return KStream.theEmptyStream ;
		}

		public Flowable EvaluateClauseBody( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// Binds Functor to the head and Rest to the remaining elements; an empty compound
			// fails.
			if( exp != Compound.nil )
			{
				cframe = cframe.addBinding( new Binding( SymbolRegistry.Functor, exp.car ) ) ;
				exp = exp.cdr ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}
			return BindBodySegment( exp, exp, cframe, env, globals ) ;
		}

		public Flowable BindBodySegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			return cframe = cframe.addBinding( new Binding( SymbolRegistry.Rest, new SegmentAtom( exp, Compound.nil ) ) ) ;
		}

		public Flowable DefineOptimizedRule( Environment env, Globals globals )
		{
			// Maps a new id 2 closure over Rest, which evaluates each element depth-first; the
			// list of results is defined as NewRest.
			env.defineVariable( SymbolRegistry.NewRest, env.lookupVariable( SymbolRegistry.MapSegment ).apply( new QueryClosure3( 2, env, globals ).crossCons( env.lookupVariable( SymbolRegistry.Rest ).crossCons( Compound.nil ) ), null, globals ) ).forceAllSolutions() ;
			// Evaluates Functor in the optimized environment and applies the result to NewRest.
			// The forcing ensures Result is computed before it is read back.
			env.defineVariable( SymbolRegistry.Result, env.lookupVariable( SymbolRegistry.Eval ).apply( env.lookupVariable( SymbolRegistry.Functor ).crossCons( env.optimize().crossCons( Compound.nil ) ), null, globals ).apply( env.lookupVariable( SymbolRegistry.NewRest ).crossAppend( Compound.nil ), null, globals ) ).forceAllSolutions() ;
			return env.lookupVariable( SymbolRegistry.Result ) ;
		}

		public Flowable ExtractSingleArgument( Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil ;
			if( ( exp != Compound.nil ) && ( exp.cdr == Compound.nil ) )
			{
				cframe = cframe.addBinding( new Binding( SymbolRegistry.X, exp.car ) ) ;
				return cframe ;
			}
			return KStream.theEmptyStream ;
		}

		public Flowable ApplyRuleWithArgument( Environment env, Globals globals )
		{
			// Evaluates the single bound argument X with EvalDepthFirst.
			return env.lookupVariable( SymbolRegistry.EvalDepthFirst ).apply( env.lookupVariable( SymbolRegistry.X ).crossCons( Compound.nil ), null, globals ) ;
		}

		public Flowable ExtractSingleGoal( Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil ;
			if( ( exp != Compound.nil ) && ( exp.cdr == Compound.nil ) )
			{
				cframe = cframe.addBinding( new Binding( SymbolRegistry.X, exp.car ) ) ;
				return cframe ;
			}
			return KStream.theEmptyStream ;
		}

		public Flowable DefineOptimizedGoal( Environment env, Globals globals )
		{
			// Evaluates X in the optimized environment and returns it via the Result variable.
			env.defineVariable( SymbolRegistry.Result, env.lookupVariable( SymbolRegistry.Eval ).apply( env.lookupVariable( SymbolRegistry.X ).crossCons( env.optimize().crossCons( Compound.nil ) ), null, globals ) ).forceAllSolutions() ;
			return env.lookupVariable( SymbolRegistry.Result ) ;
		}

	}
}
