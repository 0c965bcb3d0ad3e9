/*
 * Implements a closure whose apply method picks one of four evaluators by closureid, from 0 to 3.
 * Each evaluator first matches its argument list into a Frame of bindings, then runs a body in the
 * closure's environment adjoined with that frame. Matchers return either a Frame or
 * KStream.theEmptyStream on failure. Multi-step matches are chained through flatmap with
 * GenericInternalFunction continuations, which come back in through call with a numeric label. Id
 * 3 asks whether a type, or its ancestors, has a named event with a given argument count; id 1
 * evaluates a goal after running each argument through a new id 2 closure; id 2 evaluates
 * depth-first; id 0 evaluates against the optimized environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout_mtq
{
	/// <summary>
	/// The environment handed to the base constructor is the one apply adjoins match frames onto,
	/// and the one call label 1 reads as env.
	/// </summary>
	[Serializable]
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply; an id outside 0 to 3 leaves matches null, so apply returns
		/// null without reaching the failure handling.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public QueryClosure ( int cid , Environment env , Globals globals )
			: 
			base ( env )
		{
			closureid = cid ;
		}

		/// <summary>
		/// Matches exactly three arguments, binding them in order to TypeKeyword, EventName and
		/// ArgsCount; any other length fails with the empty stream.
		/// </summary>
		public Flowable ParseTripleFrame ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil ;
			if ( exp.Length ( ) == 3 )
			{
				cframe =
				cframe.addBinding ( new Binding ( ParserSymbols.TypeKeyword , ( Flowable ) exp.car ) ) ;
				exp = exp.cdr ;
				cframe =
				cframe.addBinding ( new Binding ( ParserSymbols.EventName , ( Flowable ) exp.car ) ) ;
				exp = exp.cdr ;
				cframe =
				cframe.addBinding ( new Binding ( ParserSymbols.ArgsCount , ( Flowable ) exp.car ) ) ;
				exp = exp.cdr ;
				return cframe ;
			}

			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Stores the type's complete name and its event-interface type as variables, forcing each
		/// so later lookups see settled values. When IsNull yields FALSE, meaning an interface type
		/// exists, the interface is searched; otherwise the question passes to DoYouHaveThisEvent
		/// with the ancestor sources, event name and argument count.
		/// </summary>
		public Flowable EvaluateTriple ( Environment env , Globals globals )
		{
			( ( Sexp ) env.defineVariable ( ParserSymbols.TypeCompleteName , MUtils.the_sexecuting ( ParserSymbols.GetCompleteName , env.lookupVariable ( ParserSymbols.SymbolTableRef ) ).apply ( env.lookupVariable ( ParserSymbols.TypeKeyword ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ) ) ).forceAllSolutions ( ) ;
			( ( Sexp ) env.defineVariable ( ParserSymbols.EventsInterfaceType , env.lookupVariable ( ParserSymbols.GetEventInterfaceType ).apply ( env.lookupVariable ( ParserSymbols.TypeCompleteName ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ) ) ).forceAllSolutions ( ) ;
			return
			( object ) env.lookupVariable ( ParserSymbols.IsNull ).apply ( env.lookupVariable ( ParserSymbols.EventsInterfaceType ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ).getHead ( ) == ( object ) Globals.FALSE ? TryFirstBranch ( env , globals ) : env.lookupVariable ( ParserSymbols.DoYouHaveThisEvent ).apply ( env.lookupVariable ( ParserSymbols.GetAncestorAllSources ).apply ( env.lookupVariable ( ParserSymbols.TypeCompleteName ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ).crossCons ( env.lookupVariable ( ParserSymbols.EventName ).crossCons ( env.lookupVariable ( ParserSymbols.ArgsCount ).crossCons ( ( Flowable ) Compound.nil ) ) ) , null , globals ) ;
		}

		/// <summary>
		/// Fetches the type symbol of the event-interface type from the symbol table and requires
		/// it to be a MultipleHashtable; if not, the answer is FALSE and no further search happens.
		/// </summary>
		public Flowable TryFirstBranch ( Environment env , Globals globals )
		{
			Sexp result = MUtils.the_sexecuting ( ParserSymbols.GetTypeSymbol , env.lookupVariable ( ParserSymbols.SymbolTableRef ) ).apply ( env.lookupVariable ( ParserSymbols.EventsInterfaceType ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ).getHead ( ) ;
			Flowable matches = null ;
			Frame frame = PairFrame.nil ;
			if ( ( object ) ( matches = CheckType ( result , PairFrame.nil , env , globals ) ) != ( object ) KStream.theEmptyStream )
			{
				// The matched frame binds TypeOfEventsInterfaceType, which SolveRemainingGoals
				// reads next.
				env = env.adjoin ( ( Frame ) matches.getHead ( ) ) ;
				return SolveRemainingGoals ( env , globals ) ;
			}

			else
			{
				matches = PairFrame.nil ;
				return Globals.FALSE ;
			}

		}

		/// <summary>
		/// Looks up the event name in the interface table. A matching function-type entry checks
		/// the argument count through continuation label 4; an entry that does not match falls back
		/// to the ancestors through FinishSolve.
		/// </summary>
		public Flowable SolveRemainingGoals ( Environment env , Globals globals )
		{
			Sexp result = MUtils.the_sexecuting ( ParserSymbols.Get , env.lookupVariable ( ParserSymbols.TypeOfEventsInterfaceType ) ).apply ( env.lookupVariable ( ParserSymbols.EventName ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ).getHead ( ) ;
			Flowable matches = null ;
			Frame frame = PairFrame.nil ;
			if ( ( object ) ( matches = MatchFunctor ( result , frame , env , globals ) ) != ( object ) KStream.theEmptyStream )
			{
				env = env.adjoin ( ( Frame ) matches.getHead ( ) ) ;
				// IsNull on ArgsCount flows into ReduceCondition, so a null count accepts the
				// entry without comparing lengths.
				return env.lookupVariable ( ParserSymbols.IsNull ).apply ( env.lookupVariable ( ParserSymbols.ArgsCount ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ).flatmap ( new GenericInternalFunction ( this , 4 , env , globals ) ) ;
			}

			else
			{
				matches = PairFrame.nil ;
				env = env.adjoin ( ( Frame ) matches.getHead ( ) ) ;
				return FinishSolve ( env , globals ) ;
			}

		}

		/// <summary>
		/// Repeats the ancestor query of EvaluateTriple's else branch, but first binds the ancestor
		/// sources to FatherName.
		/// </summary>
		public Flowable FinishSolve ( Environment env , Globals globals )
		{
			( ( Sexp ) env.defineVariable ( ParserSymbols.FatherName , env.lookupVariable ( ParserSymbols.GetAncestorAllSources ).apply ( env.lookupVariable ( ParserSymbols.TypeCompleteName ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ) ) ).forceAllSolutions ( ) ;
			return env.lookupVariable ( ParserSymbols.DoYouHaveThisEvent ).apply ( env.lookupVariable ( ParserSymbols.FatherName ).crossCons ( env.lookupVariable ( ParserSymbols.EventName ).crossCons ( env.lookupVariable ( ParserSymbols.ArgsCount ).crossCons ( ( Flowable ) Compound.nil ) ) ) , null , globals ) ;
		}

		/// <summary>
		/// Continuation for label 4, receiving the IsNull result for ArgsCount. FALSE means a count
		/// was given, so the segment length of Args is compared with it through label 3; any other
		/// symbolic result is returned as the answer.
		/// </summary>
		public Flowable ReduceCondition ( Sexp arg , Environment env , Globals globals )
		{
			if ( ! arg.symbolicP ( ) )
			{
				// Non-symbolic results cannot be resolved to a yes or no, so evaluation stops
				// here.
				throw new UnknownErrorException ( @"Condition not reducible to constant" )
				;
			}

			if ( arg == Globals.FALSE )
			{
				return
				env.lookupVariable ( ParserSymbols.IsEqual ).apply ( env.lookupVariable ( ParserSymbols.SegmentLength ).apply ( env.lookupVariable ( ParserSymbols.Args ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ).crossCons ( env.lookupVariable ( ParserSymbols.ArgsCount ).crossCons ( ( Flowable ) Compound.nil ) ) , null , globals ).flatmap ( new GenericInternalFunction ( this , 3 , env , globals ) ) ;
			}

			return arg ;
		}

		/// <summary>
		/// Continuation for label 3: passes a symbolic comparison result through, FALSE included,
		/// and rejects anything non-symbolic.
		/// </summary>
		public Flowable ReduceConstant ( Sexp arg , Environment env , Globals globals )
		{
			if ( ! arg.symbolicP ( ) )
			{
				throw new UnknownErrorException ( @"Condition not reducible to constant" )
				;
			}

			if ( arg == Globals.FALSE )
			{
				return Globals.FALSE ;
			}

			else return arg ;
		}

		/// <summary>
		/// Accepts an expression whose functor check against AmpFunType succeeds, then matches what
		/// follows that functor.
		/// </summary>
		public Flowable MatchFunctor ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , ( Sexp ) ParserSymbols.AmpFunType ) ) != null )
			{
				return MatchArguments ( ( ( Compound ) exp ).cdr , cframe , env , globals ) ;
			}

			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Requires at least one element: the first must match MatchHead, and through label 2 the
		/// remainder must hold exactly one element.
		/// </summary>
		public Flowable MatchArguments ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp != Compound.nil )
			{
				return MatchHead ( exp.car , cframe , env , globals ).flatmap ( new GenericInternalFunction ( this , 2 , exp.cdr , env , globals ) ) ;
			}

			else return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Continuation for label 2: binds the single remaining element to Args, or fails when zero
		/// or several remain.
		/// </summary>
		public Flowable BindSingleArgument ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe =
				cframe.addBinding ( new Binding ( ParserSymbols.Args , ( Flowable ) exp.car ) ) ;
				return cframe ;
			}

			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// The head element must pass the AmpVoid functor check and have nothing after its functor.
		/// </summary>
		public Flowable MatchHead ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , ( Sexp ) ParserSymbols.AmpVoid ) ) != null )
			{
				return MatchEnd ( ( ( Compound ) exp ).cdr , cframe , env , globals ) ;
			}

			return KStream.theEmptyStream ;
		}

		public Flowable MatchEnd ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp == Compound.nil )
			{
				return cframe ;
			}

			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Binds TypeOfEventsInterfaceType only when the value is of type MultipleHashtable;
		/// otherwise the match fails.
		/// </summary>
		public Flowable CheckType ( Sexp expr , Frame cframe , Environment env , Globals globals )
		{
			if ( AMHelper.isType ( ParserSymbols.MultipleHashtable , expr , env , globals ) )
			{
				cframe =
				cframe.addBinding ( new Binding ( ParserSymbols.TypeOfEventsInterfaceType , ( Flowable ) expr ) ) ;
			}

			else return KStream.theEmptyStream ;
			return cframe ;
		}

		/// <summary>
		/// Accepts exactly one argument, the goal expression.
		/// </summary>
		public Flowable ParseSingleGoal ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil ;
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				return ExpandSingleGoal ( exp.car , cframe , env , globals ) ;
			}

			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Splits the goal into functor and rest, then records the whole goal through label 0.
		/// </summary>
		public Flowable ExpandSingleGoal ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			Flowable matches = null ;
			matches = CheckGoal ( exp , cframe , env , globals ) ;
			return matches.flatmap ( new GenericInternalFunction ( this , 0 , exp , env , globals ) ) ;
		}

		/// <summary>
		/// Continuation for label 0: adds OriginalStructure, the unsplit goal, to the frame built
		/// by CheckGoal.
		/// </summary>
		public Flowable BindGoal ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			cframe =
			cframe.addBinding ( new Binding ( ParserSymbols.OriginalStructure , ( Flowable ) exp ) ) ;
			return cframe ;
		}

		public Flowable CheckGoal ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			// Only expressions accepted by WfeHelper.wfeCheckExpression are split further.
			if ( ( exp = WfeHelper.wfeCheckExpression ( exp ) ) != null )
			{
				return BindGoalHead ( ( Compound ) exp , cframe , env , globals ) ;
			}

			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// The first element becomes Functor; an empty compound fails.
		/// </summary>
		public Flowable BindGoalHead ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp != Compound.nil )
			{
				cframe =
				cframe.addBinding ( new Binding ( ParserSymbols.Functor , ( Flowable ) exp.car ) ) ;
				exp = exp.cdr ;
			}

			else return KStream.theEmptyStream ;
			return BindGoalSegment ( exp , exp , cframe , env , globals ) ;
		}

		/// <summary>
		/// Rest is wrapped as a SegmentAtom so it can later be spliced into an argument list; the
		/// iseg parameter is not read.
		/// </summary>
		public Flowable BindGoalSegment ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			return
			cframe =
			cframe.addBinding ( new Binding ( ParserSymbols.Rest , ( Flowable ) new SegmentAtom ( exp , ( Compound ) Compound.nil ) ) ) ;
		}

		/// <summary>
		/// Each element of Rest is evaluated through a fresh id 2 closure by MapSegment. The
		/// functor is then evaluated in the optimized environment, and the resulting procedure is
		/// applied to the evaluated elements, appended as the argument list.
		/// </summary>
		public Flowable ExecuteQuery ( Environment env , Globals globals )
		{
			( ( Sexp ) env.defineVariable ( ParserSymbols.NewRest , env.lookupVariable ( ParserSymbols.MapSegment ).apply ( new QueryClosure ( 2 , env , globals ).crossCons ( env.lookupVariable ( ParserSymbols.Rest ).crossCons ( ( Flowable ) Compound.nil ) ) , null , globals ) ) ).forceAllSolutions ( ) ;
			( ( Sexp ) env.defineVariable ( ParserSymbols.Result , env.lookupVariable ( ParserSymbols.Eval ).apply ( env.lookupVariable ( ParserSymbols.Functor ).crossCons ( ( ( Sexp ) env.optimize ( ) ).crossCons ( ( Flowable ) Compound.nil ) ) , null , globals ).apply ( env.lookupVariable ( ParserSymbols.NewRest ).crossAppend ( ( Flowable ) Compound.nil ) , null , globals ) ) ).forceAllSolutions ( ) ;
			return env.lookupVariable ( ParserSymbols.Result ) ;
		}

		/// <summary>
		/// Same one-argument match as ParseQueryFrame, binding the argument to X.
		/// </summary>
		public Flowable ParseQueryHead ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil ;
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe =
				cframe.addBinding ( new Binding ( ParserSymbols.X , ( Flowable ) exp.car ) ) ;
				return cframe ;
			}

			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Hands X to the EvalDepthFirst procedure found in the environment.
		/// </summary>
		public Flowable RunQueryHead ( Environment env , Globals globals )
		{
			return env.lookupVariable ( ParserSymbols.EvalDepthFirst ).apply ( env.lookupVariable ( ParserSymbols.X ).crossCons ( ( Flowable ) Compound.nil ) , null , globals ) ;
		}

		public Flowable ParseQueryFrame ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil ;
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe =
				cframe.addBinding ( new Binding ( ParserSymbols.X , ( Flowable ) exp.car ) ) ;
				return cframe ;
			}

			return KStream.theEmptyStream ;
		}

		/// <summary>
		/// Evaluates X with Eval against the optimized environment and returns the stored Result.
		/// </summary>
		public Flowable OptimizeQuery ( Environment env , Globals globals )
		{
			( ( Sexp ) env.defineVariable ( ParserSymbols.Result , env.lookupVariable ( ParserSymbols.Eval ).apply ( env.lookupVariable ( ParserSymbols.X ).crossCons ( ( ( Sexp ) env.optimize ( ) ).crossCons ( ( Flowable ) Compound.nil ) ) , null , globals ) ) ).forceAllSolutions ( ) ;
			return env.lookupVariable ( ParserSymbols.Result ) ;
		}

		/// <summary>
		/// Resumes a continuation created by a GenericInternalFunction. Its state array holds the
		/// extra values given at creation, in order: labels 4 and 3 carry environment and globals;
		/// labels 2 and 0 carry a compound or goal, then environment and globals; label 1 carries
		/// only globals.
		/// </summary>
		public override Flowable call ( int label , object[] state , Sexp arg )
		{
			Flowable result = null ;
			switch ( label )
			{
				case 4 :
					result = ReduceCondition ( arg , ( Environment ) state [0] , ( Globals ) state [1] ) ;
					break ;
				case 3 :
					result = ReduceConstant ( arg , ( Environment ) state [0] , ( Globals ) state [1] ) ;
					break ;
				case 2 :
					result = BindSingleArgument ( ( Compound ) state [0] , ( Frame ) arg , ( Environment ) state [1] , ( Globals ) state [2] ) ;
					break ;
				case 1 :
					// Label 1 has no saved environment, so the matched frame is adjoined to this
					// closure's own environment.
					InternalFunction.addjoinresult = env.adjoin ( ( Frame ) arg.getHead ( ) ) ;
					result = ExecuteQuery ( InternalFunction.addjoinresult , ( Globals ) state [0] ) ;
					break ;
				case 0 :
					result = BindGoal ( ( Sexp ) state [0] , ( Frame ) arg , ( Environment ) state [1] , ( Globals ) state [2] ) ;
					break ;
			}

			return result ;
		}

		public override Flowable apply ( Compound args , Flowable exp , Globals globals )
		{
			Flowable result = null ;
			Flowable matches = null ;
			switch ( closureid )
			{
				case 2 :
					matches = ParseQueryHead ( args , env , globals ) ;
					if ( matches != KStream.theEmptyStream )
					{
						result = RunQueryHead ( env.adjoin ( ( Frame ) matches.getHead ( ) ) , globals ) ;
					}

					break ;
				case 3 :
					matches = ParseTripleFrame ( args , env , globals ) ;
					if ( matches != KStream.theEmptyStream )
					{
						result = EvaluateTriple ( env.adjoin ( ( Frame ) matches.getHead ( ) ) , globals ) ;
					}

					break ;
				case 1 :
					matches = ParseSingleGoal ( args , env , globals ) ;
					if ( matches != KStream.theEmptyStream )
					{
						// Unless the caller is CallXOperator, only the first matched frame is
						// used; with CallXOperator every frame in the stream is executed through
						// label 1.
						if ( exp != ParserSymbols.CallXOperator )
						{
							result = ExecuteQuery ( env.adjoin ( ( Frame ) matches.getHead ( ) ) , globals ) ;
						}

						else result = matches.flatmap ( new GenericInternalFunction ( this , 1 , globals ) ) ;
					}

					break ;
				case 0 :
					matches = ParseQueryFrame ( args , env , globals ) ;
					if ( matches != KStream.theEmptyStream )
					{
						result = OptimizeQuery ( env.adjoin ( ( Frame ) matches.getHead ( ) ) , globals ) ;
					}

					break ;
			}

			// On a failed match, a CallXOperator caller gets the empty stream, a symbol caller
			// gets the symbol back, and any other caller raises OutOfTheLanguageException.
			if ( matches == KStream.theEmptyStream )
			{
				if ( exp == ParserSymbols.CallXOperator )
				{
					result = KStream.theEmptyStream ;
				}

				else
				{
					if ( exp is SymbolAtom )
					{
						result = exp ;
					}

					else
					{
						throw new OutOfTheLanguageException ( exp )
						;
					}

				}

			}

			return result ;
		}

		/// <summary>
		/// Produces a closure with the same id bound to the given environment; globals are not
		/// needed because the constructor ignores them.
		/// </summary>
		public override ClosureAtom getcopy ( Environment env )
		{
			return
			new
			QueryClosure ( closureid , env , null ) ;
		}

	}

}
