/*
 * Implements four query-language procedures in one closure class, and the integer id chosen at
 * construction decides which body apply runs. Each body first matches the call arguments against a
 * pattern, which yields a Frame of bindings or the empty stream. It then evaluates in the closure
 * environment extended by that frame, looking up helper procedures by symbol and applying them.
 * Results that may hold several solutions are streams, and follow-on work is chained with flatmap
 * over a GenericInternalFunction that carries a label and captured state. call is the re-entry
 * point: it dispatches on that label back into this class's methods, and getcopy keeps the id when
 * rebinding to a new environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    [Serializable]
	public class QueryClosure6 : ClosureAtom
	{
		/// <summary>
		/// Selects the body in apply, 0 to 3. Any other value matches no case, so param0 stays null
		/// and apply returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public QueryClosure6( int cid , Environment env, Globals globals )
			: base( env )
		{
			closureid = cid ;
		}

		/// <summary>
		/// exp acts as a fallback when the pattern fails. If it is not EndMarker, a SymbolAtom is
		/// returned and anything else raises OutOfTheLanguageException; with EndMarker a failed
		/// match yields the empty stream.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals )
		{
			Flowable RET = null;
			Flowable param0 = null;
			switch ( closureid )
			{
				case 3:
				{
					param0 = this.StartQuery( args , env, globals);
					if( param0 != KStream.theEmptyStream )
					{
						// With a fallback present only the first matched frame is executed; with
						// EndMarker every frame is executed through label 4 in call.
						if( exp != SymbolCatalog.EndMarker )
						{
							RET = this.ExecuteOperation( env.adjoin( param0.getHead() ) , globals);
						}
						else
						{
							RET = param0.flatmap(new GenericInternalFunction( this , 4 , globals ));
						}
					}
					break;
				}
				case 2:
				{
					// Only checks arity: exactly one argument gives an empty frame, and the body
					// then returns FALSE.
					param0 = this.ValidateSingleFrame( args , env, globals);
					if( param0 != KStream.theEmptyStream )
					{
						RET = this.ReturnFalse( env.adjoin( param0.getHead() ) , globals);
					}
					break;
				}
				case 1:
				{
					// Binds m50488 to the single argument, which EvaluateConditional later reads.
					param0 = this.BindSingleOperand( args , env, globals);
					if( param0 != KStream.theEmptyStream )
					{
						RET = this.EvaluateNegation( env.adjoin( param0.getHead() ) , globals);
					}
					break;
				}
				case 0:
				{
					// Accepts exactly two items whose second is an empty SegmentAtom; a match
					// returns FALSE.
					param0 = this.MatchTwoTermForm( args , env, globals);
					if( param0 != KStream.theEmptyStream )
					{
						RET = this.ReturnFalseInEnv( env.adjoin( param0.getHead() ) , globals);
					}
					break;
				}
			}
			// param0 is still the empty stream only when the chosen matcher failed, so a
			// successful match never reaches the fallback.
			if( param0 == KStream.theEmptyStream )
			{
				if( exp != SymbolCatalog.EndMarker )
				{
					if( exp is SymbolAtom )
					{
						RET = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				else
				{
					RET = KStream.theEmptyStream;
				}
			}
			return RET;
		}
		
		/// <summary>
		/// Continuation entry for GenericInternalFunction. Labels come from where each function was
		/// built: 4 from apply, 3 from ContinueQuery, 2 from EvaluateNegation, 1 from
		/// ReduceConditionToConstant and 0 from ProcessArguments; state holds the extra constructor
		/// arguments in order.
		/// </summary>
		public override Flowable call( int label, Object [] state , Sexp arg )
		{
			Flowable RET=null;
			switch( label )
			{
				case 4:
				{
					// Writes a static field on InternalFunction before use, so every label-4 call
					// overwrites the value seen by any other user of that field.
					InternalFunction.addjoinresult = env.adjoin( arg.getHead() );
					RET = this.ExecuteOperation( InternalFunction.addjoinresult , (Globals) state[0] );
				}
				break;
				case 3:
				{
					// Keeps the captured frame for each non-FALSE result, while a FALSE result
					// contributes the empty stream and so drops it.
					if( arg != Globals.FALSE /* false */ )
					{
						RET = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}
				break;
				case 2:
				{
					RET = this.ReduceConditionToConstant( arg , (Environment) state[0] /* env */ , (Globals) state[1] );
				}
				break;
				case 1:
				{
					RET = this.ReduceConstantArgument( arg , (Environment) state[0] /* env */ , (Globals) state[1] );
				}
				break;
				case 0:
				{
					// arg is a frame produced by MatchSecondForm, and state[0] is the rest of the
					// argument list, which must hold exactly one item.
					RET = this.BindSingleVariable( (Compound) state[0] , (Frame) arg , (Environment) state[1] /* env */ , (Globals) state[2] );
				}
				break;
				default:break;
			}
			return RET;
		}
		
		/// <summary>
		/// Rebinds the same procedure to another environment. globals is passed as null, which the
		/// constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy( Environment env )
		{
			return new QueryClosure6( this.closureid , env, null);
		}
		
		/// <summary>
		/// Requires exactly one argument, binds it to z150533 in a fresh frame and filters that
		/// frame through ContinueQuery.
		/// </summary>
		public Flowable StartQuery( Compound exp , Environment env, Globals globals )
		{
			Frame globalFrame = PairFrame.nil;
			if( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				return this.ContinueQuery( this.BindOperand( exp.car , globalFrame , env, globals ) , env, globals );
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Keeps the frame when the z150271 test holds. An empty test result gives the empty
		/// stream, and a singleton equal to FALSE also gives the empty stream. Any other singleton
		/// returns the frame, and a longer stream yields the frame once per non-FALSE element
		/// through label 3.
		/// </summary>
		public Flowable ContinueQuery( Flowable matchresult , Environment env, Globals globals )
		{
			if( matchresult == KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			Flowable _Interface0=null;
			_Interface0 = this.ApplyRemainingRules( env.adjoin( (Frame) matchresult ) , globals);
			if( _Interface0 == KStream.theEmptyStream )
			{
				_Interface0 = KStream.theEmptyStream;
			}
			else
			if( _Interface0.isSingletonStream() )
			{
				if( _Interface0 != Globals.FALSE /* false */ )
				{
					_Interface0 = matchresult;
				}
				else
				{
					_Interface0 = KStream.theEmptyStream;
				}
			}
			else
			{
				_Interface0 = _Interface0.flatmap(new GenericInternalFunction( this , 3 , matchresult ));
			}
			return _Interface0;
		}
		
		public Flowable ApplyRemainingRules( Environment env, Globals globals )
		{
			// Calls the procedure bound to z150271 with a one-item list holding the value of
			// z150533.
			return env.lookupVariable( SymbolCatalog.z150271 ).apply( env.lookupVariable( SymbolCatalog.z150533 ).crossCons( Compound.nil ) , null , globals );
		}
		
		public Flowable BindOperand( Sexp exp , Frame cframe , Environment env, Globals globals )
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z150533, exp) );
			return cframe;
		}
		
		public Flowable ExecuteOperation( Environment env, Globals globals )
		{
			// Builds ApplySymbol(z150407(z150533, m50534), TRUE): the inner call's result becomes
			// the first argument and TRUE the second.
			return env.lookupVariable( SymbolCatalog.ApplySymbol ).apply( env.lookupVariable( SymbolCatalog.z150407 ).apply( env.lookupVariable( SymbolCatalog.z150533 ).crossCons( env.lookupVariable( SymbolCatalog.m50534 ).crossCons( Compound.nil) ) , null , globals ).crossCons( Globals.TRUE /* true */ .crossCons( Compound.nil ) ) , null , globals );
		}
		
		public Flowable ValidateSingleFrame( Compound exp , Environment env, Globals globals )
		{
			Frame globalFrame = PairFrame.nil;
			if( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				return globalFrame;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFalse( Environment env, Globals globals )
		{
			return Globals.FALSE /* false */;
		}
		
		public Flowable BindSingleOperand( Compound exp , Environment env, Globals globals )
		{
			Frame globalFrame = PairFrame.nil;
			if( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				globalFrame = globalFrame.addBinding(new Binding(SymbolCatalog.m50488, exp.car) );
				return globalFrame;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Stores the EvaluateConditional result as z150503 and forces all its solutions before
		/// testing. If ApplySymbol on (z150503, z150523) has a non-FALSE head the answer is FALSE.
		/// Otherwise m50484 is applied to the same pair, and each of its results passes through
		/// ReduceConditionToConstant via label 2.
		/// </summary>
		public Flowable EvaluateNegation( Environment env, Globals globals )
		{
			((Sexp) env.defineVariable( SymbolCatalog.z150503 , this.EvaluateConditional( env, globals ) )).forceAllSolutions();
			if( env.lookupVariable( SymbolCatalog.ApplySymbol ).apply( env.lookupVariable( SymbolCatalog.z150503 ).crossCons( env.lookupVariable( SymbolCatalog.z150523 ).crossCons( Compound.nil ) ) , null , globals ).getHead() != Globals.FALSE /* false */ )
			{
				return Globals.FALSE /* false */;
			}
			return env.lookupVariable( SymbolCatalog.m50484 ).apply( env.lookupVariable( SymbolCatalog.z150503 ).crossCons( env.lookupVariable( SymbolCatalog.z150523 ).crossCons( Compound.nil ) ) , null , globals ).flatmap(new GenericInternalFunction( this , 2 , env , globals ));
		}
		
		/// <summary>
		/// Rejects symbolic results. A FALSE result triggers a second call, m50484 on (z150503,
		/// m50522), whose results go through ReduceConstantArgument via label 1; any other constant
		/// is returned as is.
		/// </summary>
		public Flowable ReduceConditionToConstant( Sexp arg , Environment env, Globals globals )
		{
			if( arg.symbolicP() )
			{
				throw new UnknownErrorException( "Condition not reducible to constant" );
			}
			if( arg == Globals.FALSE /* false */ )
			{
				return env.lookupVariable( SymbolCatalog.m50484 ).apply( env.lookupVariable( SymbolCatalog.z150503 ).crossCons( env.lookupVariable( SymbolCatalog.m50522 ).crossCons( Compound.nil ) ) , null , globals ).flatmap(new GenericInternalFunction( this , 1 , env , globals ));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Rejects symbolic results; every non-symbolic value, FALSE included, comes back
		/// unchanged.
		/// </summary>
		public Flowable ReduceConstantArgument( Sexp arg , Environment env, Globals globals )
		{
			if( arg.symbolicP() )
			{
				throw new UnknownErrorException( "Condition not reducible to constant" );
			}
			if( arg == Globals.FALSE /* false */ )
			{
				return Globals.FALSE /* false */;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Reads the expression bound to m50488 and tries three shapes in order. MatchFormArguments
		/// must stay ahead of MatchFirstForm, since both accept the m49768 functor and a
		/// two-argument form would otherwise always take the second path.
		/// </summary>
		public Flowable EvaluateConditional( Environment env, Globals globals )
		{
			Sexp expr = env.lookupVariable( SymbolCatalog.m50488 ).getHead();
			Flowable _Interface0 = null;
			Frame globalFrame = PairFrame.nil;
			if( ( _Interface0 = this.MatchFormArguments( expr , globalFrame , env, globals ) ) != KStream.theEmptyStream )
			{
				env = env.adjoin( _Interface0.getHead() );
				// Shape (m49768 (z150509 x) y): returns m49790 applied to y, which is bound as
				// m50510.
				return env.lookupVariable( SymbolCatalog.m49790 ).apply( env.lookupVariable( SymbolCatalog.m50510 ).crossCons( Compound.nil ) , null , globals );
			}
			else
			if( ( _Interface0 = this.MatchFirstForm( expr , globalFrame , env, globals ) ) != KStream.theEmptyStream )
			{
				env = env.adjoin( _Interface0.getHead() );
				// notCompound is TRUE only when m50516 applied to z150517 has a FALSE head.
				Flowable notCompound = env.lookupVariable( SymbolCatalog.m50516 ).apply( env.lookupVariable( SymbolCatalog.z150517 ).crossCons( Compound.nil ) , null , globals ).getHead() != Globals.FALSE /* false */ ? Globals.FALSE /* false */ : Globals.TRUE /* true */;
				// If notCompound is FALSE, or ApplySymbol(z149801(), z150513) has a FALSE head,
				// the original m50488 expression is returned unchanged. Otherwise m49790 is
				// applied to the second operand bound as m50510.
				return ( notCompound.getHead() == Globals.FALSE /* false */ ? Globals.FALSE /* false */ : env.lookupVariable( SymbolCatalog.ApplySymbol ).apply( env.lookupVariable( SymbolCatalog.z149801 ).apply( Compound.nil , null , globals ).crossCons( env.lookupVariable( SymbolCatalog.z150513 ).crossCons( Compound.nil ) ) , null , globals ) ).getHead() == Globals.FALSE /* false */ ? env.lookupVariable( SymbolCatalog.m50488 ) : env.lookupVariable( SymbolCatalog.m49790 ).apply( env.lookupVariable( SymbolCatalog.m50510 ).crossCons( Compound.nil ) , null , globals );
			}
			else
			if( ( _Interface0 = this.BindAlternative( expr , PairFrame.nil , env, globals ) ) != KStream.theEmptyStream )
			{
				env = env.adjoin( _Interface0.getHead() );
				return env.lookupVariable( SymbolCatalog.m50518 );
			}
			
			throw new OutOfTheLanguageException(Keywords.m49734);
			
		}

		public Flowable BindAlternative( Sexp expr , Frame cframe, Environment env, Globals globals )
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m50518, expr) );
			return cframe;
		}
		
		public Flowable MatchFirstForm( Sexp exp , Frame cframe, Environment env, Globals globals )
		{
			// A null result from wfeFunctorCheckExpression means the functor check for m49768
			// failed; otherwise the argument list after the functor is matched.
			if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp , SymbolCatalog.m49768 ) ) != null )
			{
				return this.BindTwoOperands( ((Compound) exp).cdr , cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindTwoOperands( Compound exp , Frame cframe, Environment env, Globals globals )
		{
			// Binds the first operand to z150513 and the second to m50510; any other length fails.
			if( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z150513, exp.car) );
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m50510, exp.car) );
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFormArguments( Sexp exp , Frame cframe, Environment env, Globals globals )
		{
			if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp , SymbolCatalog.m49768 ) ) != null )
			{
				return this.ProcessArguments( ((Compound) exp).cdr , cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ProcessArguments( Compound exp , Frame cframe, Environment env, Globals globals )
		{
			if( exp != Compound.nil )
			{
				// Matches the first argument as a z150509 form, then hands each resulting frame
				// and the remaining arguments to label 0 in call, which binds the next item via
				// BindSingleVariable.
				return this.MatchSecondForm( exp.car , cframe, env, globals).flatmap(new GenericInternalFunction( this , 0 , exp.cdr , env , globals ));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindSingleVariable( Compound exp , Frame cframe, Environment env, Globals globals )
		{
			// Accepts exactly one remaining item and binds it to m50510.
			if( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m50510, exp.car) );
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSecondForm( Sexp exp , Frame cframe, Environment env, Globals globals )
		{
			if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp , SymbolCatalog.z150509 ) ) != null )
			{
				return this.BindVariableForm( ((Compound) exp).cdr , cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindVariableForm( Compound exp , Frame cframe, Environment env, Globals globals )
		{
			// Exactly one argument inside the z150509 form, bound to z149709.
			if( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z149709, exp.car) );
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchTwoTermForm( Compound exp , Environment env, Globals globals )
		{
			Frame globalFrame = PairFrame.nil;
			if( exp.Length() == 2 )
			{
				globalFrame = globalFrame.addBinding(new Binding(SymbolCatalog.m50488, exp.car) );
				exp = exp.cdr;
				// The second item must be an empty SegmentAtom; anything else fails the match even
				// when the length is right.
				if( !( exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty() ) )
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return globalFrame;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Like ReturnFalse, ignores the environment and the matched frame.
		/// </summary>
		public Flowable ReturnFalseInEnv( Environment env, Globals globals )
		{
			return Globals.FALSE /* false */;
		}
	}
}
