/*
 * Matches an argument list against one of four fixed patterns and, on success, builds a new
 * expression by applying functions looked up in the environment to the bound pattern variables.
 * Each matcher threads a Frame of bindings and returns a frame, a stream of frames, or the empty
 * stream for failure. Alternatives are joined with interleave over lazy GenericPromise objects,
 * and continuations run with flatmap over GenericInternalFunction objects. Both kinds of deferred
 * step come back into call with a numeric label and a saved state array. apply picks the pattern
 * by closureid and extends the environment with the bindings.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	
	[System.Serializable]
	public class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply runs: 3 is a qualified name string, 2 a bare name, 1 a dot
		/// expression and 0 an id expression.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only cid and env (handed to the base) are kept.
		/// </summary>
		public MatchClosure ( int cid , Environment env , Globals globals ) : base ( env )
		{
			closureid = cid;
		}

		/// <summary>
		/// Succeeds only for exactly one argument, which must be a string; its characters are then
		/// split at a dot into S1 and Name, starting from an empty frame.
		/// </summary>
		public Flowable MatchQualifiedNameArgs ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				return MatchQualifiedNameString( exp.car , cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchQualifiedNameString ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp is StringAtom )
			{
				return MatchQualifiedNameChars ( ((StringAtom)exp).toCharList() , cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchQualifiedNameChars ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			return MatchQualifierSegment ( exp , exp , cframe , env , globals );
		}

		/// <summary>
		/// Grows S1 one character at a time from iseg and, at each position, tries to read a dot
		/// followed by a dot-free Name that runs to the end. Trace "A.B.C": S1 "A" fails because
		/// "B.C" still holds a dot, S1 "A." fails at "B", and S1 "A.B" succeeds with Name "C", so
		/// the split falls on the last dot. A leading dot gives an empty S1 and a trailing dot an
		/// empty Name.
		/// </summary>
		public Flowable MatchQualifierSegment ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			Frame cframe_orig = cframe;
			Flowable value = null;
			SegmentAtom seg = new SegmentAtom( iseg , exp );
			// The frame holds this seg object itself, so the later setEnd calls widen the S1
			// already bound in it.
			cframe = cframe.addBinding( new Binding ( Symbols.S1 , seg ) );
			while ( exp != Compound.nil )
			{
				if ( ( value = MatchDotAndName ( exp , cframe , env , globals ) ) != KStream.theEmptyStream )
				{
					// On a match, the remaining longer S1 splits are left as a lazy promise (label
					// 7) that restarts one element further on, from the frame without S1.
					return value.interleave ( new GenericPromise ( this , 7 , new object[] { exp , iseg , cframe_orig , env , globals } ) );	
				}
				exp = exp.cdr;
				seg.setEnd( exp );

			}
			// Here exp is nil, so MatchDotAndName yields the empty stream and this call fails.
			return MatchDotAndName ( exp , cframe , env , globals);
		}

		        public Flowable MatchDotAndName ( Compound exp, Frame cframe, Environment env, Globals globals )
        {
            if ( exp != Compound.nil && exp.car.equalp( UpgradeSymbols.DotChar ) )
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchNameSegment ( exp , exp , cframe , env , globals);
        }

        /// <summary>
        /// Binds Name to the segment from iseg and requires every following character to be non-dot
        /// through to the end of the list; a dot stops the loop, and MatchEnd then fails because
        /// exp is not nil.
        /// </summary>
        public Flowable MatchNameSegment ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
        {
			Flowable value = null;

			Frame cframe_orig = cframe;
			SegmentAtom seg = new SegmentAtom( iseg, exp );
			cframe = cframe.addBinding( new Binding( Symbols.Name , seg ) );
			while ( exp != Compound.nil )
			{
				// The per-character test runs on the frame without Name, which MatchNonDotChar
				// returns unchanged on success; cframe still carries the Name binding that
				// MatchEnd hands back.
				if ( ( value = MatchNonDotChar ( exp.car , cframe_orig , env , globals ) ) != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					// A single result frame is kept and the loop goes on; a stream of several
					// frames continues each one from the next character through label 6.
					if ( value.isSingletonStream() )
						cframe_orig = (Frame) value.getHead();
					else
						return value.flatmap( new GenericInternalFunction ( this , 6 , new object[] { exp , iseg , env , globals } ) );
				}
				else
					return MatchEnd ( exp , cframe , env , globals );
				// Widens the bound Name to cover the character just consumed.
				seg.setEnd( exp );
				
			}
			return MatchEnd ( exp , cframe , env , globals);
		}

		/// <summary>
		/// Succeeds with the given frame exactly when the element is not the dot character.
		/// </summary>
		public Flowable MatchNonDotChar ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( MatchDotChar ( exp , cframe , env , globals ) == KStream.theEmptyStream )
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchEnd ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp == Compound.nil )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchDotChar ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( !exp.equalp( UpgradeSymbols.DotChar ) )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Builds DotSymbol applied to two arguments: CompleteNameToExp of the String of S1, and
		/// IdSymbol of the String of Name. S1 and Name are read from env, so env must already hold
		/// a frame from the qualified name match.
		/// </summary>
		public Flowable BuildQualifiedName ( Environment env , Globals globals )
		{
			return env.lookupVariable( Symbols.DotSymbol ).apply( env.lookupVariable( Symbols.CompleteNameToExp ).apply( env.lookupVariable( Symbols.String ).apply( env.lookupVariable( Symbols.S1 ).crossAppend( Compound.nil ) , null , globals ).crossCons( Compound.nil ) , null , globals ).crossCons( env.lookupVariable( Symbols.IdSymbol ).apply( env.lookupVariable( Symbols.String ).apply( env.lookupVariable( Symbols.Name ).crossAppend( Compound.nil ) , null , globals ).crossCons( Compound.nil ) , null , globals ).crossCons( Compound.nil ) ) , null , globals );
		}

		/// <summary>
		/// Takes exactly one argument of any kind and binds it to Name without checking it further.
		/// </summary>
		public Flowable MatchNameArgs ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding( new Binding( Symbols.Name , exp.car ) );
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the IdSymbol function to a one-element list holding Name.
		/// </summary>
		public Flowable BuildId ( Environment env , Globals globals )
		{
			return env.lookupVariable( Symbols.IdSymbol ).apply( env.lookupVariable( Symbols.Name ).crossCons( Compound.nil ) , null , globals );
		}

		public Flowable MatchDotExpressionArgs ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				return MatchDotExpression ( exp.car , cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// wfeCheckExpression must give a non-null result, which is then cast to Compound; a null
		/// result fails the match.
		/// </summary>
		public Flowable MatchDotExpression ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( ( exp = WfeHelper.wfeCheckExpression( exp ) ) != null )
			{
				return MatchDotExpressionParts ( (Compound) exp , cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the head against the dot markers, then, for each frame that succeeds, checks the
		/// rest of the list as operands through label 4.
		/// </summary>
		public Flowable MatchDotExpressionParts ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp != Compound.nil )
			{
				return MatchDotHead ( exp.car , cframe , env , globals ).flatmap( new GenericInternalFunction ( this , 4 , new object[] { exp.cdr , env , globals } ) );	
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two operands, binding the first to Left and the second to Right; for (m
		/// a b), Left is a and Right is b, while one or three operands fail.
		/// </summary>
		public Flowable MatchDotOperands ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding( new Binding ( Symbols.Left , exp.car ) );
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding ( Symbols.Right , exp.car ) );
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Offers ConstructorDotMarker first and DotMarker as a lazy alternative (label 3), both on
		/// the same starting frame, interleaving their results.
		/// </summary>
		public Flowable MatchDotHead ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			Frame cframe_orig = cframe;
			Flowable value = null;
			value = MatchConstructorDotMarker ( exp , cframe , env , globals );
			return( value ).interleave ( new GenericPromise ( this , 3 , new object[] { exp , cframe_orig , env , globals } ) );
		}

		/// <summary>
		/// Accepts the symbol itself or a typed expression whose inner expression is that symbol;
		/// &amp;&amp; binds tighter than ||, so typedExpressionp guards the getExpression call.
		/// </summary>
		public Flowable MatchDotMarker ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp.equalp( Symbols.DotMarker ) || exp.typedExpressionp() && exp.getExpression().equalp( Symbols.DotMarker ) )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchConstructorDotMarker ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp.equalp( Symbols.ConstructorDotMarker ) || exp.typedExpressionp() && exp.getExpression().equalp( Symbols.ConstructorDotMarker ) )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds DotMarker applied to RescueTypeToExpression of Left and RescueTypeToExpression of
		/// Right, both read from env.
		/// </summary>
		public Flowable BuildDotExpression ( Environment env , Globals globals )
		{
			return env.lookupVariable( Symbols.DotMarker ).apply( env.lookupVariable( Symbols.RescueTypeToExpression ).apply( env.lookupVariable( Symbols.Left ).crossCons( Compound.nil ) , null , globals ).crossCons( env.lookupVariable( Symbols.RescueTypeToExpression ).apply( env.lookupVariable( Symbols.Right ).crossCons( Compound.nil ) , null , globals ).crossCons( Compound.nil ) ) , null , globals );
		}

		public Flowable MatchIdExpressionArgs ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				return MatchIdExpression ( exp.car , cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchIdExpression ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( ( exp = WfeHelper.wfeCheckExpression( exp ) ) != null )
			{
				return MatchIdExpressionParts ( (Compound) exp , cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same shape as dot expressions: the head goes through MatchIdHead, then the rest goes
		/// through label 1 to MatchIdOperand.
		/// </summary>
		public Flowable MatchIdExpressionParts ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp != Compound.nil )
			{
				return MatchIdHead ( exp.car , cframe , env , globals ).flatmap( new GenericInternalFunction ( this , 1 , new object[] { exp.cdr , env , globals } ) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one operand and binds it to Name.
		/// </summary>
		public Flowable MatchIdOperand ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding( new Binding( Symbols.Name , exp.car ) );
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tries ConstructorMarker first and IdMarker lazily through label 0, each on the original
		/// frame.
		/// </summary>
		public Flowable MatchIdHead ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			Frame cframe_orig = cframe;
			Flowable value = null;
			value = MatchConstructorMarker ( exp , cframe , env , globals );
			return( value ).interleave ( new GenericPromise ( this , 0 , new object[] { exp , cframe_orig , env , globals } ) );
		}

		public Flowable MatchIdMarker ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp.equalp( Symbols.IdMarker ) || exp.typedExpressionp() && exp.getExpression().equalp( Symbols.IdMarker ) )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchConstructorMarker ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp.equalp( Symbols.ConstructorMarker ) || exp.typedExpressionp() && exp.getExpression().equalp( Symbols.ConstructorMarker ) )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies IdMarker to a one-element list holding Name, so a head matched by either marker
		/// is rebuilt as an IdMarker form.
		/// </summary>
		public Flowable BuildIdMarker ( Environment env , Globals globals )
		{
			return env.lookupVariable( Symbols.IdMarker ).apply( env.lookupVariable( Symbols.Name ).crossCons( Compound.nil ) , null , globals );
		}
		
		/// <summary>
		/// Keeps the rule selected by closureid while binding to the new environment; the
		/// constructor ignores globals, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy( Environment env )
		{
			return new MatchClosure( closureid , env , null );
		}
		
		/// <summary>
		/// Resumes a deferred step created earlier in this class, so the label and the layout of
		/// state must match where it was created. Labels 0, 3 and 7 come from promises and replay
		/// an alternative match. Labels 1, 4 and 6 receive one frame from flatmap as arg. Labels 2,
		/// 5 and 8 rebuild an expression from one matched frame.
		/// </summary>
		public override Flowable call ( int label , object[] state , Sexp arg )
		    {
        Flowable closureVarResult = default ( Flowable );
        switch ( label )
        {
            case 8 :
                // The environment extended with this frame is stored in the shared static field
                // InternalFunction.addjoinresult and then passed to the builder.
                InternalFunction.addjoinresult = env.adjoin( (Frame) arg.getHead() );
                closureVarResult = BuildQualifiedName ( InternalFunction.addjoinresult, (Globals) state[0] );
                break;
            case 7 :
                // Restarts the S1 scan one element past the position that already succeeded, using
                // the frame from before S1 was bound.
                closureVarResult = MatchQualifierSegment ( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4] );
                break;
            case 6 :
                // Here arg is the frame itself, and it becomes the base frame for the rest of the
                // Name scan.
                closureVarResult = MatchNameSegment ( (Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3] );
                break;
            case 5 :
                InternalFunction.addjoinresult = env.adjoin( (Frame) arg.getHead() );
                closureVarResult = BuildDotExpression ( InternalFunction.addjoinresult, (Globals) state[0] );
                break;
            case 4 :
                closureVarResult = MatchDotOperands ( (Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2] );
                break;
            case 3 :
                closureVarResult = MatchDotMarker ( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] );
                break;
            case 2 :
                InternalFunction.addjoinresult = env.adjoin( (Frame) arg.getHead() );
                closureVarResult = BuildIdMarker ( InternalFunction.addjoinresult, (Globals) state[0] );
                break;
            case 1 :
                closureVarResult = MatchIdOperand ( (Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2] );
                break;
            case 0 :
                closureVarResult = MatchIdMarker ( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] );
                break;
        }
        return closureVarResult;
    }
    
		/// <summary>
		/// Runs the rule chosen by closureid on args. When exp is CallXOperator, every matching
		/// frame is rebuilt through flatmap. Otherwise only the first frame is adjoined to env and
		/// the builder's result is returned directly.
		/// </summary>
		public override Flowable apply( Compound args , Flowable exp , Globals globals )
		{
			Flowable result = null;
			Flowable match_res = null;
		    switch ( closureid )
		    {
			    case 3:
						match_res = MatchQualifiedNameArgs( args , env, globals );
						if ( match_res != KStream.theEmptyStream )
						{
							if ( exp != Symbols.CallXOperator )
							{
								result = BuildQualifiedName ( env.adjoin( (Frame) match_res.getHead()) , globals );
							}
							else
							{
								result = match_res.flatmap( new GenericInternalFunction ( this , 8 , new object[] { globals } ) );
							}
						}
						break;  
					case 2:
						match_res = MatchNameArgs( args , env, globals );
						if ( match_res != KStream.theEmptyStream )
						{
							result = BuildId( env.adjoin( (Frame) match_res.getHead()) , globals );
						}
						break;  
					case 1:
						match_res = MatchDotExpressionArgs( args , env, globals );
						if ( match_res != KStream.theEmptyStream )
						{
							if ( exp != Symbols.CallXOperator )
							{
								result = BuildDotExpression ( env.adjoin( (Frame) match_res.getHead()) , globals );
							}
							else
							{
								result = match_res.flatmap( new GenericInternalFunction ( this , 5 , new object[] { globals } ) );
							}
						}
						break;  
					case 0:
						match_res = MatchIdExpressionArgs( args , env, globals );
						if ( match_res != KStream.theEmptyStream )
						{
							if ( exp != Symbols.CallXOperator )
							{
								result = BuildIdMarker ( env.adjoin( (Frame) match_res.getHead()) , globals );
							}
							else
							{
								result = match_res.flatmap( new GenericInternalFunction ( this , 2 , new object[] { globals } ) );
							}
						}
						break;  
				    default:
				        break;
            }
                
			// With no match, CallXOperator gets the empty stream, a symbol exp is returned as it
			// is, and any other exp raises OutOfTheLanguageException.
			if ( match_res == KStream.theEmptyStream )
			{
				if ( exp == Symbols.CallXOperator )
				{
					result = KStream.theEmptyStream;
				}
				else if ( exp is SymbolAtom )
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException ( exp );	
				}
			}
			return result;
		}
	}

}
