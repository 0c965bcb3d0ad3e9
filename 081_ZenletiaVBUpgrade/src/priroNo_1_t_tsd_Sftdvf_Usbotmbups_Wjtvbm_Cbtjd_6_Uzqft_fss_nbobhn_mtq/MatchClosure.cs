/*
 * Implements a closure atom whose behaviour is chosen by an integer id. apply first matches the
 * argument list against a fixed shape and builds a frame of bindings; on success it runs a body in
 * the closure's environment extended with that frame. Ids 1 and 5 take exactly two arguments and
 * ids 3 and 4 exactly one, while ids 0 and 2 match a functor-tagged first argument and capture the
 * rest as Params. Matching returns lazy streams of frames, and continuations built with
 * GenericInternalFunction and GenericPromise re-enter the class through call, which maps each
 * label to the method that resumes the search.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{
	/// <summary>
	/// A serializable closure: closureid picks the matcher and body pair in apply, and getcopy
	/// keeps it when the closure is rebound to a new environment.
	/// </summary>
	[Serializable]
	public class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the case in apply. Only 0 through 5 have a case; any other value leaves both
		/// results null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only the id and, through the base constructor, the
		/// environment are kept.
		/// </summary>
		public MatchClosure( int cid, Environment env, Globals globals ): base( env )
		{
			closureid = cid;
		}
		
		/// <summary>
		/// A failed match is signalled by the matcher returning KStream.theEmptyStream. On success
		/// the stream's head is the Frame, which is adjoined to env so the body methods can look up
		/// the bound names.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals )
		{
			Flowable finalres = null;
			Flowable intres = null;
			// Each case pairs a matcher with a body; ids 3 and 4 are the closures built inside
			// SolveAndBranch and RunSolverSteps.
			switch( closureid )
			{
				case 4:
					intres = BindSingleArgument( args, env, globals );
					if ( (intres != KStream.theEmptyStream) )
					{
						finalres = ApplyFoldedSingle( env.adjoin((Frame) intres.getHead() ), globals );
					}
				break;

				case 3:
					intres = BindSingleArgumentChecked( args, env, globals );
					if ( (intres != KStream.theEmptyStream) )
					{
						finalres = ApplyMatchedPattern( env.adjoin((Frame) intres.getHead() ), globals );
					}
				break;

				case 5:
					intres = BindTwoArguments( args, env, globals );
					if ( (intres != KStream.theEmptyStream) )
					{
						finalres = RunConditionalTail( env.adjoin((Frame) intres.getHead() ), globals );
					}
				break;

				case 2:
					intres = EvaluateSequence( args, env, globals );
					if ( (intres != KStream.theEmptyStream) )
					{
						// When exp is CallXOperator, flatmap runs every solution of the match
						// through the body via label 7 in call; any other exp uses only the first
						// frame, intres.getHead().
						if ( exp != SymbolCatalog.CallXOperator )
						{
							finalres = SolveAndBranch( env.adjoin((Frame) intres.getHead() ), globals );
						}
						else
						{
							finalres = intres.flatmap( (InternalFunction) new GenericInternalFunction( this, 7, globals ) );
						}
					}
				break;

				case 1:
					intres = BindTwoArgumentsScoped( args, env, globals );
					if ( (intres != KStream.theEmptyStream) )
					{
						finalres = DispatchByHeadCheck( env.adjoin((Frame) intres.getHead() ), globals );
					}
				break;

				case 0:
					intres = EvaluateFormSequence( args, env, globals );
					if ( (intres != KStream.theEmptyStream) )
					{
						if ( exp != SymbolCatalog.CallXOperator )
						{
							finalres = ExecuteMatchedSexp( env.adjoin((Frame) intres.getHead() ), globals );
						}
						else
						{
							finalres = intres.flatmap( (InternalFunction) new GenericInternalFunction( this, 5, globals ) );
						}
					}
				break;

			}
			// On a failed match the result depends on exp: CallXOperator yields an empty stream
			// with no solutions, a symbol atom is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			if ( (intres == KStream.theEmptyStream) )
			{
				if ( (exp == SymbolCatalog.CallXOperator) )
				{
					finalres = KStream.theEmptyStream;
				}
				else
				{
					if ( (exp is SymbolAtom) )
					{
						finalres = exp;
					}
					else
					{
						throw new OutOfTheLanguageException( exp );
					}
				}
			}
			return( finalres );
		}
		
		/// <summary>
		/// Resumes the continuations created in this class. state holds their extra constructor
		/// arguments in order; for example, GenericInternalFunction(this, 6, exp.cdr, env, globals)
		/// arrives here with state[0] = exp.cdr, state[1] = env and state[2] = globals. arg is the
		/// frame produced by the previous matching step.
		/// </summary>
		public override Flowable call( int label, Object[] state, Sexp arg )
		{
			Flowable finalres = null;
			switch( label )
			{
				case 7:
					// Labels 7 and 5 repeat the non-CallX bodies of cases 2 and 0 for each
					// solution frame; the adjoined environment is stored in
					// InternalFunction.addjoinresult before it is passed on.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead() );
					finalres = SolveAndBranch( InternalFunction.addjoinresult, (Globals) state[0] );
				break;

				case 6:
					finalres = BindSegmentArgument( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2] );
				break;

				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead() );
					finalres = ExecuteMatchedSexp( InternalFunction.addjoinresult, (Globals) state[0] );
				break;

				case 4:
					finalres = InterleaveFormsFromFrame( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2] );
				break;

				case 3:
					// Labels 3 and 1 come from GenericPromise objects and restart a scan one
					// element further along. state[0] is the position that just produced results,
					// so its cdr is the next split to try, and state[2] is the saved frame without
					// the prefix binding.
					finalres = InterleaveFrameRemainder( ( (Compound) state[0] ).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4] );
				break;

				case 2:
					finalres = BindSegmentTail( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2] );
				break;

				case 1:
					finalres = InterleaveSegmentForms( ( (Compound) state[0] ).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4] );
				break;

				case 0:
					finalres = InterleaveSegmentEntry( (Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2] );
				break;

			}
			return( finalres );
		}
		
		/// <summary>
		/// Matches only an argument list of length exactly 2, binding the first element to Num and
		/// the second to MessageKeyword. (a b) gives Num=a and MessageKeyword=b, while (a) or (a b
		/// c) give the empty stream. The returned Frame itself is read through getHead as the
		/// single solution.
		/// </summary>
		public Flowable BindTwoArguments( Compound exp, Environment env, Globals globals )
		{
			Frame __k = PairFrame.nil;
			if( exp.Length() == 2 )
			{
				__k = __k.addBinding( new Binding( SymbolCatalog.Num, exp.car ) );
				exp = exp.cdr;
				__k = __k.addBinding( new Binding( SymbolCatalog.MessageKeyword, exp.car ) );
				exp = exp.cdr;
				return( __k );
			}
			return( KStream.theEmptyStream );
		}
		
		public Flowable RunConditionalTail( Environment env, Globals globals )
		{
			// If IsEqPredicate, applied to the value of RsMigrationLog and m143766, returns FALSE,
			// QualaraMigrationLogLog is called with RsMigrationLog, Num, MessageKeyword,
			// CurrentFileName and CurrentSubName. Otherwise FormatToWindow gets m143976 followed
			// by CurrentFileName, CurrentSubName, Num and MessageKeyword, in a different order.
			return( (env.lookupVariable( SymbolCatalog.IsEqPredicate ).apply( env.lookupVariable( SymbolCatalog.RsMigrationLog ).crossCons( ReservedAtoms.m143766.crossCons( Compound.nil ) ), null, globals ).getHead() == Globals.FALSE ? env.lookupVariable( SymbolCatalog.QualaraMigrationLogLog ).apply( env.lookupVariable( SymbolCatalog.RsMigrationLog ).crossCons( env.lookupVariable( SymbolCatalog.Num ).crossCons( env.lookupVariable( SymbolCatalog.MessageKeyword ).crossCons( env.lookupVariable( SymbolCatalog.CurrentFileName ).crossCons( env.lookupVariable( SymbolCatalog.CurrentSubName ).crossCons( Compound.nil ) ) ) ) ), null, globals ) : env.lookupVariable( SymbolCatalog.FormatToWindow ).apply( ReservedAtoms.m143976.crossCons( env.lookupVariable( SymbolCatalog.CurrentFileName ).crossCons( env.lookupVariable( SymbolCatalog.CurrentSubName ).crossCons( env.lookupVariable( SymbolCatalog.Num ).crossCons( env.lookupVariable( SymbolCatalog.MessageKeyword ).crossCons( Compound.nil ) ) ) ) ), null, globals ) ) );
		}
		
		public Flowable EvaluateSequence( Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if( !( ( exp == Compound.nil ) ) )
			{
				// The first argument must be an Epair form with two arguments; for each frame that
				// match yields, label 6 binds Params to all arguments after it.
				return( MatchFunctorArguments( exp.car, cframe, env, globals ).flatmap( (InternalFunction) new GenericInternalFunction( this, 6, exp.cdr, env, globals ) ) );
			}
			return( KStream.theEmptyStream );
		}
		
		public Flowable BindSegmentArgument( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return( AddSegmentBinding( exp, exp, cframe, env, globals ) );
		}
		
		public Flowable AddSegmentBinding( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			// Params runs from the start of exp to Compound.nil, so it covers the whole remaining
			// list; iseg and env are not used.
			return( cframe.addBinding( new Binding( SymbolCatalog.Params, new SegmentAtom( exp, Compound.nil ) ) ) );
		}
		
		public Flowable MatchFunctorArguments( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// wfeFunctorCheckExpression returns null unless exp is headed by the Epair functor; on
			// success its cdr is the functor's argument list.
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Epair ) ) != null )
			{
				return( AddTwoArgumentBindings( ( (Compound) exp ).cdr, cframe, env, globals ) );
			}
			return( KStream.theEmptyStream );
		}
		
		public Flowable AddTwoArgumentBindings( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if( exp.Length() == 2 )
			{
				cframe = cframe.addBinding( new Binding( SymbolCatalog.Num, exp.car ) );
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( SymbolCatalog.MessageKeyword, exp.car ) );
				exp = exp.cdr;
				return( cframe );
			}
			return( KStream.theEmptyStream );
		}
		
		public Flowable SolveAndBranch( Environment env, Globals globals )
		{
			// Sets Params to the result of MapSegment applied to an id-3 closure and the current
			// Params, forcing all solutions before the test below runs.
			env.setVariable( SymbolCatalog.Params, env.lookupVariable( SymbolCatalog.MapSegment ).apply( new MatchClosure( 3, env, globals ).crossCons( env.lookupVariable( SymbolCatalog.Params ).crossCons( Compound.nil ) ), null, globals ) ).forceAllSolutions();
			Flowable __k;
			// __k is the negation of RubyDefaultProperty: a non-FALSE value there selects Nop, and
			// only a FALSE value runs RunSolverSteps.
			if( env.lookupVariable( SymbolCatalog.RubyDefaultProperty ).getHead() != Globals.FALSE )
			{
				__k = Globals.FALSE;
			}
			else
				__k = Globals.TRUE;
			return( __k.getHead() == Globals.FALSE ? env.lookupVariable( SymbolCatalog.Nop ).apply( Compound.nil, null, globals ) : RunSolverSteps( env, globals ) );
		}
		
		public Flowable BindSingleArgumentChecked( Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil;
			// Accepts exactly one argument: an empty list, or a list with a second element, fails.
			// (a) binds X=a, while () or (a b) return the empty stream.
			if( ! ( exp == Compound.nil || ! ( exp.cdr == Compound.nil ) ) )
			{
				return( cframe.addBinding( new Binding( SymbolCatalog.X, exp.car ) ) );
			}
			return( KStream.theEmptyStream );
		}
		
		public Flowable ApplyMatchedPattern( Environment env, Globals globals )
		{
			// Body of id 3, whose closures SolveAndBranch passes to MapSegment: applies
			// RemoveCharFromString to z1143983 and the value bound to X.
			return( env.lookupVariable( SymbolCatalog.RemoveCharFromString ).apply( ReservedAtoms.z1143983.crossCons( env.lookupVariable( SymbolCatalog.X ).crossCons( Compound.nil ) ), null, globals ) );
		}
		
		public Flowable RunSolverSteps( Environment env, Globals globals )
		{
			// Each call is forced with forceAllSolutions before the next, so they take effect in
			// the order written: BeginErrorMsg with MessageKeyword, IterSegment with an id-4
			// closure over Params, RemoveFromLog, then EndErrorMsg.
			env.lookupVariable( SymbolCatalog.BeginErrorMsg ).apply( env.lookupVariable( SymbolCatalog.MessageKeyword ).crossCons( Compound.nil ), null, globals ).forceAllSolutions();
			env.lookupVariable( SymbolCatalog.IterSegment ).apply( new MatchClosure( 4, env, globals ).crossCons( env.lookupVariable( SymbolCatalog.Params ).crossCons( Compound.nil ) ), null, globals ).forceAllSolutions();
			// GetErrorMsg is read only after the IterSegment call above has been forced, and
			// before EndErrorMsg; its value goes to RemoveFromLog after Num.
			env.lookupVariable( SymbolCatalog.RemoveFromLog ).apply( env.lookupVariable( SymbolCatalog.Num ).crossCons( env.lookupVariable( SymbolCatalog.GetErrorMsg ).apply( Compound.nil, null, globals ).crossCons( Compound.nil ) ), null, globals ).forceAllSolutions();
			env.lookupVariable( SymbolCatalog.EndErrorMsg ).apply( Compound.nil, null, globals ).forceAllSolutions();
			return( env.lookupVariable( SymbolCatalog.Nop ).apply( Compound.nil, null, globals ) );
		}
		
		public Flowable ApplyFoldedSingle( Environment env, Globals globals )
		{
			// Body of id 4: FormatKeyword receives an empty list, m143992 and X, and its result is
			// passed as the only argument to AddErrorMsgArg.
			return( env.lookupVariable( SymbolCatalog.AddErrorMsgArg ).apply( env.lookupVariable( SymbolCatalog.FormatKeyword ).apply( Compound.nil.crossCons( ReservedAtoms.m143992.crossCons( env.lookupVariable( SymbolCatalog.X ).crossCons( Compound.nil ) ) ), null, globals ).crossCons( Compound.nil ), null, globals ) );
		}
		
		public Flowable BindSingleArgument( Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil;
			// Same test as BindSingleArgumentChecked: exactly one argument, bound to X.
			if( !( exp == Compound.nil || ! ( exp.cdr == Compound.nil ) ) )
			{
				cframe = cframe.addBinding( new Binding( SymbolCatalog.X, exp.car ) );
				return( cframe );
			}
			return( KStream.theEmptyStream );
		}
		
		public Flowable BindTwoArgumentsScoped( Compound exp, Environment env, Globals globals )
		{
			Frame __k = PairFrame.nil;
			// Same shape as BindTwoArguments: exactly two arguments, bound to Num and
			// MessageKeyword.
			if( exp.Length() == 2 )
			{
				__k = __k.addBinding( new Binding( SymbolCatalog.Num, exp.car ) );
				exp = exp.cdr;
				__k = __k.addBinding( new Binding( SymbolCatalog.MessageKeyword, exp.car ) );
				exp = exp.cdr;
				return( __k );
			}
			return( KStream.theEmptyStream );
		}
		
		public Flowable DispatchByHeadCheck( Environment env, Globals globals )
		{
			// Same branching as RunConditionalTail, but the log call is QualaraMigrationLogRemLog.
			return( ( env.lookupVariable( SymbolCatalog.IsEqPredicate ).apply( env.lookupVariable( SymbolCatalog.RsMigrationLog ).crossCons( ReservedAtoms.m143766.crossCons( Compound.nil ) ), null, globals ).getHead() == Globals.FALSE ? env.lookupVariable( SymbolCatalog.QualaraMigrationLogRemLog ).apply( env.lookupVariable( SymbolCatalog.RsMigrationLog ).crossCons( env.lookupVariable( SymbolCatalog.Num ).crossCons( env.lookupVariable( SymbolCatalog.MessageKeyword ).crossCons( env.lookupVariable( SymbolCatalog.CurrentFileName ).crossCons( env.lookupVariable( SymbolCatalog.CurrentSubName ).crossCons( Compound.nil ) ) ) ) ), null, globals ) : env.lookupVariable( SymbolCatalog.FormatToWindow ).apply( ReservedAtoms.m143976.crossCons( env.lookupVariable( SymbolCatalog.CurrentFileName ).crossCons( env.lookupVariable( SymbolCatalog.CurrentSubName ).crossCons( env.lookupVariable( SymbolCatalog.Num ).crossCons( env.lookupVariable( SymbolCatalog.MessageKeyword ).crossCons( Compound.nil ) ) ) ) ), null, globals ) ) );
		}
		
		public Flowable EvaluateFormSequence( Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if( !( ( exp == Compound.nil ) ) )
			{
				// Id 0 needs a first argument headed by CondMig; for each frame that match yields,
				// label 4 binds Params to the remaining arguments.
				return( MatchFunctorFrameArguments( exp.car, cframe, env, globals ).flatmap( (InternalFunction) new GenericInternalFunction( this, 4, exp.cdr, env, globals ) ) );
			}
			return( KStream.theEmptyStream );
		}
		
		public Flowable InterleaveFormsFromFrame( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return( BindSegmentFrame( exp, exp, cframe, env, globals ) );
		}
		
		public Flowable BindSegmentFrame( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			// As in AddSegmentBinding, Params spans the whole rest of the list from exp to
			// Compound.nil.
			return( cframe.addBinding( new Binding( SymbolCatalog.Params, new SegmentAtom( exp, Compound.nil ) ) ) );
		}
		
		public Flowable MatchFunctorFrameArguments( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.CondMig ) ) != null )
			{
				return( InterleaveFramePrepared( ( (Compound) exp ).cdr, cframe, env, globals ) );
			}
			return( KStream.theEmptyStream );
		}
		
		public Flowable InterleaveFramePrepared( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// Starts the split scan with the current position and the segment start both at the
			// head of the argument list, so S0 begins empty.
			return( InterleaveFrameRemainder( exp, exp, cframe, env, globals ) );
		}
		
		public Flowable InterleaveFrameRemainder( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			// sframe keeps the frame without S0, so a resumed scan can bind a fresh prefix
			// segment.
			Frame sframe = cframe;
			Flowable res = null;
			// sa is shared with the S0 binding and changed through setEnd, so S0 always covers
			// iseg up to the element being tried. For arguments (a b c), S0 is () when trying a,
			// (a) when trying b and (a b) when trying c.
			SegmentAtom sa = new SegmentAtom( iseg, exp );
			cframe = cframe.addBinding( new Binding( SymbolCatalog.S0, sa ) );
			while( exp != Compound.nil )
			{
				if( ( res = EvaluateFrameTail( exp, cframe, env, globals ) ) != KStream.theEmptyStream )
				{
					// Returns as soon as one split position yields results, so sa is not changed
					// again. The promise (label 3) explores the later positions lazily, and their
					// results interleave with these.
					return( res.interleave( new GenericPromise( this, 3, exp, iseg, sframe, env, globals ) ) );
				}
				exp = exp.cdr;
				sa.setEnd( exp );
			}
			// Reached only with exp equal to Compound.nil, where EvaluateFrameTail returns the
			// empty stream.
			return( EvaluateFrameTail( exp, cframe, env, globals ) );
		}
		
		public Flowable EvaluateFrameTail( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if( !( ( exp == Compound.nil ) ) )
			{
				// The element at the split must be a segment atom whose contents match; label 2
				// then binds S3 to the elements after it.
				return( EvaluateSegmentValue( exp.car, cframe, env, globals ).flatmap( (InternalFunction) new GenericInternalFunction( this, 2, exp.cdr, env, globals ) ) );
			}
			return( KStream.theEmptyStream );
		}
		
		public Flowable BindSegmentTail( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return( AddTailSegmentBinding( exp, exp, cframe, env, globals ) );
		}
		
		public Flowable AddTailSegmentBinding( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			// S3 covers the remainder after the matched element, up to Compound.nil.
			return( cframe.addBinding( new Binding( SymbolCatalog.S3, new SegmentAtom( exp, Compound.nil ) ) ) );
		}
		
		public Flowable EvaluateSegmentValue( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// Anything other than a SegmentAtom fails; otherwise matching continues over the
			// segment's own list of elements.
			if( exp is SegmentAtom )
			{
				return( EvaluateSegmentForms( ( (SegmentAtom) exp ).segmentValue(), cframe, env, globals ) );
			}
			return( KStream.theEmptyStream );
		}
		
		public Flowable EvaluateSegmentForms( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return( InterleaveSegmentForms( exp, exp, cframe, env, globals ) );
		}
		
		/// <summary>
		/// The same scan as InterleaveFrameRemainder, one level down: S1 is the prefix of the
		/// segment's elements before the entry being tried, and resumption goes through label 1.
		/// </summary>
		public Flowable InterleaveSegmentForms( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			Frame sframe = cframe;
			Flowable res = null;
			SegmentAtom sa = new SegmentAtom( iseg, exp );
			cframe = cframe.addBinding( new Binding( SymbolCatalog.S1, sa ) );
			while( exp != Compound.nil )
			{
				if( ( res = EvaluateSegmentTail( exp, cframe, env, globals ) ) != KStream.theEmptyStream )
				{
					return( res.interleave( new GenericPromise( this, 1, exp, iseg, sframe, env, globals ) ) );
				}
				exp = exp.cdr;
				sa.setEnd( exp );
			}
			return( EvaluateSegmentTail( exp, cframe, env, globals ) );
		}
		
		public Flowable EvaluateSegmentTail( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if( !( ( exp == Compound.nil ) ) )
			{
				// The element tried must be an Epair form; label 0 then binds S2 to the elements
				// after it.
				return( MatchFunctorEntryArguments( exp.car, cframe, env, globals ).flatmap( (InternalFunction) new GenericInternalFunction( this, 0, exp.cdr, env, globals ) ) );
			}
			return( KStream.theEmptyStream );
		}
		
		public Flowable InterleaveSegmentEntry( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return( AddSegmentEntryBinding( exp, exp, cframe, env, globals ) );
		}
		
		public Flowable AddSegmentEntryBinding( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			// S2 spans the rest of the segment after the matched entry.
			return( cframe.addBinding( new Binding( SymbolCatalog.S2, new SegmentAtom( exp, Compound.nil ) ) ) );
		}
		
		public Flowable MatchFunctorEntryArguments( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Epair ) ) != null )
			{
				return( MatchEntryPattern( ( (Compound) exp ).cdr, cframe, env, globals ) );
			}
			return( KStream.theEmptyStream );
		}
		
		public Flowable MatchEntryPattern( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// Skips the first Epair argument without binding it; an empty argument list fails.
			if( !( exp == Compound.nil ) )
			{
				exp = exp.cdr;
			}
			else
				return( KStream.theEmptyStream );
			// Exactly one argument must remain, so the Epair form needs exactly two arguments. The
			// second is matched through MatchSchArgs with a TypeMatcher, which can bind Ewi.
			if( !( exp == Compound.nil || ! ( exp.cdr == Compound.nil ) ) )
			{
				return( new MatchSchArgs().apply( new SchMatcherFuncList( new TypeMatcher( env ), null ), exp.car, cframe, env, globals ).flatmap( new SchMatcherInternalFunction( SymbolCatalog.Sch, new SchMatcherFuncList( new TypeMatcher( env ), null ), exp.car, env ) ) );
			}
			return( KStream.theEmptyStream );
		}
		
		public Flowable ExecuteMatchedSexp( Environment env, Globals globals )
		{
			// Body of id 0: RemoveLog receives the result of MUtils.the_sexecuting for the symbol
			// Num itself, not its value, and the value of Ewi, consed onto Params appended to an
			// empty list.
			return( env.lookupVariable( SymbolCatalog.RemoveLog ).apply( MUtils.the_sexecuting( SymbolCatalog.Num, env.lookupVariable( SymbolCatalog.Ewi ) ).crossCons( env.lookupVariable( SymbolCatalog.Params ).crossAppend( Compound.nil ) ), null, globals ) );
		}
		
		/// <summary>
		/// Keeps closureid so the copy dispatches the same way over the new environment; null is
		/// passed for globals, which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy( Environment env )
		{
			return( new MatchClosure( closureid, env, null ) );
		}

		
		/// <summary>
		/// Matcher used by MatchEntryPattern: it succeeds only when AMHelper.isType reports exp as
		/// of the type named by UpgradeTodos, and then binds exp to Ewi.
		/// </summary>
		[Serializable]
		public class TypeMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public TypeMatcher( Environment e )
			{
				env = e;
			}
			
			/// <summary>
			/// The type check uses the env passed to this method; on failure the empty stream
			/// reports no match, and on success the extended frame is the single result.
			/// </summary>
			public override Flowable match( Sexp exp, Frame cframe, Environment env, Globals globals )
			{
				if( AMHelper.isType( SymbolCatalog.UpgradeTodos, exp, env, globals ) )
				{
					cframe = cframe.addBinding( new Binding( SymbolCatalog.Ewi, exp ) );
				}
				else
				{
					return( KStream.theEmptyStream );
				}
				return( cframe );
			}
		}
	}
}
