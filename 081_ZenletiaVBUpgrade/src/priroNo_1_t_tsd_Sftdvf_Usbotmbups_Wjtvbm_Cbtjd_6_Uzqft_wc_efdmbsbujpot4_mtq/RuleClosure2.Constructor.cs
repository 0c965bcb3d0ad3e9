/*
 * RuleClosure2 is a closure atom whose behaviour is chosen by an integer. `call` resumes a stored
 * step: the label picks the target method, and the state array holds that step's arguments in a
 * fixed order. `apply` picks a body by `closureid` and builds a frame from the arguments. It
 * extends `env` with the head of that frame and runs the body. When no frame can be built, the
 * result comes from `exp` instead. `getcopy` rebuilds the closure with the same id over another
 * environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;

	public partial class RuleClosure2 : ClosureAtom
	{
		 /// <summary>
		 /// Resumes the step stored under `label`. The number and order of `state` entries depend
		 /// on the label, and the casts below must match how that state was saved. For the matching
		 /// steps, `arg` carries the frame produced so far; for the reducing steps, `arg` is passed
		 /// on unchanged.
		 /// </summary>
		 public  override  Flowable call(  int label,   object[ ] state,   Sexp arg )
		{
			//--------------------------
			//  Branch Dispatch
			//--------------------------
			switch ( label )
			{
			 case 33:
				{
					return ReduceCondition( arg, /* env */ (Environment)state[0], /* globals */ (Globals)state[1]); 
				}
			 case 32:
				{
					return MatchTokenOne( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); 
				}
			 case 31:
				{
					// `arg` is cast through `object` to `Frame`, so at run time it must really be
					// a frame or the cast throws.
					return MatchSingleElement( (Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); 
				}
			 case 30:
				{
					return MatchSingleton( (Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); 
				}
			 case 29:
				{
					return MatchOneElement( (Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); 
				}
			 case 28:
				{
					return ReduceConditionAlt( arg, /* env */ (Environment)state[0], /* globals */ (Globals)state[1]); 
				}
			 case 27:
				{
					return MatchGroupSingleton( (Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); 
				}
			 case 26:
				{
					return ReduceConditionRest( arg, /* env */ (Environment)state[0], /* globals */ (Globals)state[1]); 
				}
			 case 25:
				{
					// Label 25 is the only two-part step: it computes the head stream now and
					// defers the tail.
					Flowable first = MatchTokenHead( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					// The four entries are copied in the same order into a fresh array, because
					// label 24 reads the same layout as label 25.
					object[] saved = new object[] { state[0], state[1], state[2], state[3] };
					// The deferred part is a promise that calls back into this closure with label
					// 24. `interleave` merges that promise with the head stream.
					return first.interleave( (Forzable)new GenericPromise( (DelayedCallInterface)this, 24, saved ) ); 
				}
			 case 24:
				{
					return MatchTokenTail( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); 
				}
			 case 23:
				{
					return MatchPatternHead( (Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); 
				}
			 case 22:
				{
					return MatchPatternRest( (Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); 
				}
			 case 21:
				{
					return MatchPatternGroup( (Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); 
				}
			 case 20:
				{
					return MatchPatternEnd( (Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); 
				}
			 case 19:
				{
					return MatchPatternGroupRest( (Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); 
				}
			 case 18:
				{
					return MatchPatternTail( (Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); 
				}
			 case 17:
				{
					return MatchPatternNext( (Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); 
				}
			 case 16:
				{
					return ReduceBranch( arg, /* env */ (Environment)state[0], /* globals */ (Globals)state[1]); 
				}
			 case 15:
				{
					return ReduceBranchAlt( arg, /* env */ (Environment)state[0], /* globals */ (Globals)state[1]); 
				}
			 case 14:
				{
					return MatchBindingElement( (Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); 
				}
			 case 13:
				{
					return MatchSequence( (Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]); 
				}
			 case 12:
				{
					// Labels 12, 10 and 8 pass the list in `state[0]` without its first element.
					// `state[2]` is read here as a stored frame, not taken from `arg`.
					return MatchSegments( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); 
				}
			 case 11:
				{
					return ConjoinOperandsLoop( (Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]); 
				}
			 case 10:
				{
					return InterleaveSegments( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); 
				}
			 case 9:
				{
					return ConjoinClauseLoop( (Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]); 
				}
			 case 8:
				{
					return InterleaveClauseSegments( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); 
				}
			 case 7:
				{
					return ReduceIfTrue( arg, /* env */ (Environment)state[0], /* globals */ (Globals)state[1]); 
				}
			 case 6:
				{
					return ReduceFalseBranch( arg, /* env */ (Environment)state[0], /* globals */ (Globals)state[1]); 
				}
			 case 5:
				{
					return ReduceGuardedAlternate( arg, /* env */ (Environment)state[0], /* globals */ (Globals)state[1]); 
				}
			 case 4:
				{
					return ReduceTrueBranch( arg, /* env */ (Environment)state[0], /* globals */ (Globals)state[1]); 
				}
			 case 3:
				{
					return ReduceGuardedSecond( arg, /* env */ (Environment)state[0], /* globals */ (Globals)state[1]); 
				}
			 case 2:
				{
					return ReduceGuardedValue( arg, /* env */ (Environment)state[0], /* globals */ (Globals)state[1]); 
				}
			 case 1:
				{
					return ReduceCondition2( arg, /* env */ (Environment)state[0], /* globals */ (Globals)state[1]); 
				}
			 case 0:
				{
					return ReduceBoolean( arg, /* env */ (Environment)state[0], /* globals */ (Globals)state[1]); 
				}
			}

			// Only labels 0 to 33 are handled; any other label falls through and yields null.
			return null;
		}

		/// <summary>
		/// Set once by the constructor. `apply` uses it to pick a body and `getcopy` carries it
		/// over.
		/// </summary>
		public int closureid = 0;

		 public RuleClosure2( int cid,  Environment env,  Globals globals ) : base( env )
		{
	closureid = cid;
		}

		 public  override  Flowable apply(  Compound args,   Flowable exp,   Globals globals )
		{
// If `closureid` is outside 0 to 9, no case matches. Both variables stay null, the fallback test
// below is false, and null is returned.
Flowable r = null;
Flowable val= null;

switch(closureid)
{

case 9:

 // Ids 9, 3, 2 and 0 accept only an empty argument list; they run their body in `env` extended by
 // the head of the nil frame. Any argument makes `val` the empty stream and sends control to the
 // fallback.
 if ( args == Compound.nil )
 { 
  val = PairFrame.nil;
  r = Evaluate4( env.adjoin((Frame)(object)val.getHead()),globals);
 }
 else val= Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;
 

case 8:

 // Ids 8, 7, 6, 5, 4 and 1 first turn `args` into a stream of frames. Only the first frame is used
 // to extend the environment, and the empty stream means no binding was possible.
 val = SecondArgumentFrame( (Compound)args,env,globals);

 if (!( val == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) )
 { 
  r = RunSecond( env.adjoin((Frame)(object)val.getHead()),globals); 
 }
break;
 

case 7:

 val = FirstArgumentFrame( (Compound)args,env,globals);

 if (!( val == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) )
 { 
  r = Run( env.adjoin((Frame)(object)val.getHead()),globals); 
 }
break;
 

case 6:

 val = CollectBindings( (Compound)args,env,globals);

 if (!( val == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) )
 { 
  r = Query( env.adjoin((Frame)(object)val.getHead()),globals); 
 }
break;
 

case 5:

 val = MakeSingleFrame( (Compound)args,env,globals);

 if (!( val == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) )
 { 
  r = RunQuery( env.adjoin((Frame)(object)val.getHead()),globals); 
 }
break;
 

case 4:

 val = BindArguments( (Compound)args,env,globals);

 if (!( val == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) )
 { 
  r = Evaluate3( env.adjoin((Frame)(object)val.getHead()),globals); 
 }
break;
 

case 3:

 if ( args == Compound.nil )
 { 
  val = PairFrame.nil;
  r = Evaluate2( env.adjoin((Frame)(object)val.getHead()),globals);
 }
 else val= Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;
 

case 2:

 if ( args == Compound.nil )
 { 
  val = PairFrame.nil;
  r = Evaluate( env.adjoin((Frame)(object)val.getHead()),globals);
 }
 else val= Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;
 

case 1:

 val = BindArgument( (Compound)args,env,globals);

 if (!( val == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) )
 { 
  r = NegateTest( env.adjoin((Frame)(object)val.getHead()),globals); 
 }
break;
 

case 0:

 if ( args == Compound.nil )
 { 
  val = PairFrame.nil;
  r = GetConstant( env.adjoin((Frame)(object)val.getHead()),globals);
 }
 else val= Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;
 

}//switch

			// This fallback runs only when binding or the argument check failed. A nil `exp`
			// yields the empty stream and a symbol `exp` is returned as is; any other `exp`
			// throws. For example, id 0 applied to one argument with a symbol `exp` returns that
			// symbol.
			if ( val == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
			 if ( exp == MigrationSymbols.NilAtom )
			 {
			  r = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 }
			 else if ( exp is SymbolAtom )
			 {
			  r = exp;		// Return the symbol itself
			 }
			 else throw new OutOfTheLanguageException(exp);
			}

			// When binding succeeds, `r` is the body's result, unaffected by `exp`.
			return r;
		}

		/// <summary>
		/// Returns a new closure with the same `closureid` bound to the given environment; null is
		/// passed for the globals argument.
		/// </summary>
		override  public  ClosureAtom getcopy(  Environment env )
		{
			return new RuleClosure2(  closureid,  (Environment)env, (Globals)null );
		}
	}

}
