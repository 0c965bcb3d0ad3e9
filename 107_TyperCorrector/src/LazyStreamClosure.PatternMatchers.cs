/*
 * Pattern matchers for a lazy stream closure, plus the body that rewrites a matched form. Each
 * matcher takes an expression and a frame of bindings. It returns the shared
 * KStream.theEmptyStream on failure, or a Frame, or a stream of frames, on success. Matchers chain
 * by passing an extended frame onward: functor checks lead to argument-list, segment and
 * typed-pair checks. Bindings such as V, T, F, S, OrigType and IsRenames are added on the way.
 * Where more than one solution is possible, the rest of the work goes to numbered
 * GenericInternalFunction or GenericPromise objects through flatmap or interleave.
 * EvaluateMatchForm then reads those names from the environment to define NewType and RestDims,
 * record the type, and build the result by applying F.
 */
namespace TyperCorrector
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;


	
	public partial class LazyStreamClosure : ClosureAtom
	{
		 	
		/// <summary>
		/// Walks exp one element at a time and matches each against the frame built up so far.
		/// IsRenames is bound to a SegmentAtom that starts at iseg, and setEnd is called after each
		/// consumed element. When an element fails to match, the remaining elements go to
		/// MatchTypedPair with cframe. That frame carries the segment binding but not the bindings
		/// gathered in baseFrame. A match with several solutions stops the loop, and the rest goes
		/// to continuation 48 through flatmap.
		/// </summary>
		public  Flowable MatchSegmentPattern( Compound exp,
			 Compound iseg,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			Flowable result = null ;
			// baseFrame collects the element matches, while cframe keeps only the segment binding.
			Frame baseFrame = cframe ;
			SegmentAtom segmentAtom = new SegmentAtom( iseg, exp ) ;
			cframe = ( ( Frame )( cframe.addBinding( new Binding( ( ( SymbolAtom )( SymbolCatalog.IsRenames ) ), ( ( Flowable )( segmentAtom ) ) ) ) ) ) ;
			while ( ! ( ( object )( exp ) == ( object )( Compound.nil ) ) )
			{
				// The shared empty stream is compared by reference; any other result counts as at
				// least one solution.
				if ( ! ( ( object )( result = ( ( Flowable )( MatchSingleSexp( exp.car, baseFrame, env, globals ) ) ) ) == ( object )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) )
				{
					exp = exp.cdr ;
					// A single solution lets the loop carry on with its frame, which avoids
					// building a nested stream.
					if ( result.isSingletonStream() )
					{
						baseFrame = ( ( Frame )( result.getHead() ) ) ;
					}
					else
					{
						// Hands the remaining exp, iseg, env and globals to continuation 48, which
						// flatmap applies to each solution frame.
						return ( ( Flowable )( result.flatmap( new GenericInternalFunction( this, 48, new object [] { exp, iseg, env, globals } ) ) ) ) ;
					}
				}
				else
				{
					// The first non-matching element ends the segment, so exp here is the tail
					// after the matched run.
					return MatchTypedPair( exp, cframe, env, globals ) ;
				}
				segmentAtom.setEnd( ( ( Compound )( exp ) ) ) ;
			}
			return MatchTypedPair( exp, cframe, env, globals ) ;
		}
		 	
		/// <summary>
		/// Matches one element of a segment, and only as a functor pattern.
		/// </summary>
		public  Flowable MatchSingleSexp( Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			return ( ( Flowable )( MatchFunctorPattern( exp, cframe, env, globals ) ) ) ;
		}		
		/// <summary>
		/// Succeeds only on a two-element list: a type, then a value. The type is checked against
		/// TType with AMHelper.isType and bound to OrigType. The value must be equalp to the value
		/// already bound to V in cframe. For example, (t x) with V bound to x yields the frame,
		/// while (t y) yields the empty stream.
		/// </summary>
		public  Flowable MatchTypedPair( Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			if ( exp.Length() == 2 )
			{
				if ( AMHelper.isType( SymbolCatalog.TType, exp.car, env, globals ) )
				{
					cframe = ( ( Frame )( cframe.addBinding( new Binding( ( ( SymbolAtom )( SymbolCatalog.OrigType ) ), ( ( Flowable )( exp.car ) ) ) ) ) ) ;
				}
				else
				{
					return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
				}
				exp = exp.cdr ;
				// Relies on V already having a binding in cframe.
				if ( !cframe.getBinding( ( ( SymbolAtom )( SymbolCatalog.V ) ) ).firstValue().equalp( exp.car ) )
				{
					return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
				}
				else
				{
					exp = exp.cdr ;
					return ( ( Flowable )( cframe ) ) ;
				}
			}
			else
			{
				return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
			}
		}		
		/// <summary>
		/// Accepts only an expression that WfeHelper recognizes as an AmpRenamesTo functor form; a
		/// null result from the check means no match. The functor's argument list, the cdr, is
		/// matched next.
		/// </summary>
		public  Flowable MatchFunctorPattern( Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			if ( !( ( object )( exp = WfeHelper.wfeFunctorCheckExpression( exp, ( ( Sexp )( SymbolCatalog.AmpRenamesTo ) ) ) ) == null ) )
			{
				return ( ( Flowable )( MatchArgumentList( ( ( Compound )( exp ) ).cdr, cframe, env, globals ) ) ) ;
			}
			else
			{
				return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
			}
		}		
		/// <summary>
		/// The first time, with S unbound, S captures the argument list. Later, with S bound, the
		/// list must repeat that captured segment exactly.
		/// </summary>
		public  Flowable MatchArgumentList( Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			if ( ( object )( cframe.getValue( ( ( SymbolAtom )( SymbolCatalog.S ) ) ) ) != null )
			{
				return ( ( Flowable )( MatchBoundSegment2( exp, cframe, env, globals ) ) ) ;
			}
			else
			{
				return ( ( Flowable )( MatchNewSegment( exp, exp, cframe, env, globals ) ) ) ;
			}
		}		
		/// <summary>
		/// Binds S to a SegmentAtom from iseg and moves its end forward one element per loop pass.
		/// Inside the loop exp is never nil, so MatchEmptyRest2 yields the empty stream there. The
		/// final call after the loop returns the frame. For (a b c), the end moves three times to
		/// nil, and S spans a b c.
		/// </summary>
		public  Flowable MatchNewSegment( Compound exp,
			 Compound iseg,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			Frame baseFrame = cframe ;
			Flowable result = null ;
			SegmentAtom segmentAtom = new SegmentAtom( iseg, exp ) ;
			cframe = ( ( Frame )( cframe.addBinding( new Binding( ( ( SymbolAtom )( SymbolCatalog.S ) ), ( ( Flowable )( segmentAtom ) ) ) ) ) ) ;
			while ( ! ( ( object )( exp ) == ( object )( Compound.nil ) ) )
			{
				if ( ! ( ( object )( result = ( ( Flowable )( MatchEmptyRest2( exp, cframe, env, globals ) ) ) ) == ( object )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) )
				{
					// Solutions so far would be interleaved with promise 47, which is built from
					// the current position, iseg and the unextended baseFrame.
					return ( ( Flowable )( result.interleave( new GenericPromise( this, 47, new object [] { exp, iseg, baseFrame, env, globals } ) ) ) ) ;
				}
				exp = exp.cdr ;
				segmentAtom.setEnd( ( ( Compound )( exp ) ) ) ;
			}
			return ( ( Flowable )( MatchEmptyRest2( exp, cframe, env, globals ) ) ) ;
		}		
		/// <summary>
		/// Compares exp element by element with the segment bound to S, from its start up to its
		/// end. Elements are compared with equalp, and the tail must then be empty. With S spanning
		/// (a b): exp (a b) gives the frame, while (a), (a c) and (a b c) each give the empty
		/// stream.
		/// </summary>
		public  Flowable MatchBoundSegment2( Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			Compound segmentEnd = null ;
			Compound segmentStart = null ;
			Sexp boundValue = cframe.getBinding( ( ( SymbolAtom )( SymbolCatalog.S ) ) ).firstValue() ;
			// Any other kind of value bound to S is treated as an error rather than a failed
			// match.
			if ( boundValue is SegmentAtom )
			{
				SegmentAtom segmentAtom = ( ( SegmentAtom )( boundValue ) ) ;
				segmentEnd = segmentAtom.getEnd() ;
				segmentStart = segmentAtom.getStart() ;
			}
			else
			{
				throw new System.Exception( "Matcher evaluation error #3055: Invalid binding of segment" ) ;
			}
			// Start and end are compared by reference, so the loop stops at the very cons cell
			// where the segment ended.
			while ( ! ( ( object )( segmentStart ) == ( object )( segmentEnd ) ) )
			{
				if ( !( ( object )( exp ) == ( object )( Compound.nil ) ) )
				{
					if ( !exp.car.equalp( segmentStart.car ) )
					{
						return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
					}
				}
				else
				{
					return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
				}
				segmentStart = segmentStart.cdr ;
				exp = exp.cdr ;
			}
			return ( ( Flowable )( MatchEmptyRemainder( exp, cframe, env, globals ) ) ) ;
		}		
		/// <summary>
		/// Success only when exp is exactly Compound.nil; the frame is returned unchanged.
		/// </summary>
		public  Flowable MatchEmptyRemainder( Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			if ( ( object )( exp ) == ( object )( Compound.nil ) )
			{
				return ( ( Flowable )( cframe ) ) ;
			}
			else
			{
				return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
			}
		}		
		/// <summary>
		/// Same test as MatchEmptyRemainder: nil means success with cframe, and anything else
		/// fails.
		/// </summary>
		public  Flowable MatchEmptyRest2( Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			if ( ( object )( exp ) == ( object )( Compound.nil ) )
			{
				return ( ( Flowable )( cframe ) ) ;
			}
			else
			{
				return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
			}
		}		
		/// <summary>
		/// Runs MatchChoice and passes each resulting frame, together with exp, env and globals, to
		/// continuation 46.
		/// </summary>
		public  Flowable MatchExpandedSequence( Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			Flowable result = null ;
			result = ( ( Flowable )( MatchChoice( exp, cframe, env, globals ) ) ) ;
			return ( ( Flowable )( result.flatmap( new GenericInternalFunction( this, 46, new object [] { exp, env, globals } ) ) ) ) ;
		}		
		/// <summary>
		/// Always succeeds, and binds the whole expression to DimFunctor.
		/// </summary>
		public  Flowable BindExpression( Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			cframe = ( ( Frame )( cframe.addBinding( new Binding( ( ( SymbolAtom )( SymbolCatalog.DimFunctor ) ), ( ( Flowable )( exp ) ) ) ) ) ) ;
			return ( ( Flowable )( cframe ) ) ;
		}		
		/// <summary>
		/// Solutions of the wildcard test are interleaved with a lazily built alternative, promise
		/// 45. That alternative gets the same exp and the frame as it was on entry, so both
		/// branches can supply solutions.
		/// </summary>
		public  Flowable MatchChoice( Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			Frame baseFrame = cframe ;
			Flowable result = null ;
			result = ( ( Flowable )( MatchWildcardToken( exp, cframe, env, globals ) ) ) ;
			return ( ( Flowable )( result.interleave( new GenericPromise( this, 45, new object [] { exp, baseFrame, env, globals } ) ) ) ) ;
		}		
		/// <summary>
		/// Matches the AmpDimNew symbol itself, or a typed expression whose inner expression is
		/// AmpDimNew. No bindings are added.
		/// </summary>
		public  Flowable MatchEllipsisToken( Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			if ( !( ( exp.equalp( ( ( Sexp )( SymbolCatalog.AmpDimNew ) ) ) || ( exp.typedExpressionp() && exp.getExpression().equalp( ( ( Sexp )( SymbolCatalog.AmpDimNew ) ) ) ) ) ) )
			{
				return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
			}
			else return ( ( Flowable )( cframe ) ) ;
		}		
		/// <summary>
		/// Same test as MatchEllipsisToken, but for AmpDim.
		/// </summary>
		public  Flowable MatchWildcardToken( Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			if ( !( ( exp.equalp( ( ( Sexp )( SymbolCatalog.AmpDim ) ) ) || ( exp.typedExpressionp() && exp.getExpression().equalp( ( ( Sexp )( SymbolCatalog.AmpDim ) ) ) ) ) ) )
			{
				return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
			}
			else return ( ( Flowable )( cframe ) ) ;
		}		
		/// <summary>
		/// Accepts only an Epair functor form, then binds its two arguments.
		/// </summary>
		public  Flowable MatchTwoArgumentForm( Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			if ( !( ( object )( exp = WfeHelper.wfeFunctorCheckExpression( exp, ( ( Sexp )( SymbolCatalog.Epair ) ) ) ) == null ) )
			{
				return ( ( Flowable )( BindTwoArguments( ( ( Compound )( exp ) ).cdr, cframe, env, globals ) ) ) ;
			}
			else
			{
				return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
			}
		}		
		/// <summary>
		/// For exactly two arguments, binds the first to V and the second to T. These are the names
		/// that MatchTypedPair and EvaluateMatchForm read later. Any other count fails.
		/// </summary>
		public  Flowable BindTwoArguments( Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			if ( exp.Length() == 2 )
			{
				cframe = ( ( Frame )( cframe.addBinding( new Binding( ( ( SymbolAtom )( SymbolCatalog.V ) ), ( ( Flowable )( exp.car ) ) ) ) ) ) ;
				exp = exp.cdr ;
				cframe = ( ( Frame )( cframe.addBinding( new Binding( ( ( SymbolAtom )( SymbolCatalog.T ) ), ( ( Flowable )( exp.car ) ) ) ) ) ) ;
				exp = exp.cdr ;
				return ( ( Flowable )( cframe ) ) ;
			}
			else
			{
				return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
			}
		}		
		/// <summary>
		/// Defines NewType as GetTypeCollection applied to two arguments: the string from
		/// SymbolWord, DotSeparator and V, and then T. IsType is set to TRUE. RestDims is chosen by
		/// the test below. PpinfoPutType then records a qualified name with NewType and OrigType.
		/// NewType and RestDims must be defined before the two calls that read them.
		/// forceAllSolutions is applied to each definition and to the PpinfoPutType call, whose
		/// results are discarded.
		/// </summary>
		public  Flowable EvaluateMatchForm( Environment env,
			 Globals globals )
		{
			( ( Sexp )( env.defineVariable( ( ( SymbolAtom )( SymbolCatalog.NewType ) ), ( ( Flowable )( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.GetTypeCollection ) ) ).apply( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.StringAppend ) ) ).apply( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.SymbolWord ) ) ).crossCons( ( ( Sexp )( ComAtomTable.DotSeparator ) ).crossCons( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.V ) ) ).crossCons( ( ( Flowable )( Compound.nil ) ) ) ) ), ( ( Flowable )( null ) ), globals ).crossCons( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.T ) ) ).crossCons( ( ( Flowable )( Compound.nil ) ) ) ), ( ( Flowable )( null ) ), globals ) ) ) ) ) ).forceAllSolutions() ;
			( ( Sexp )( env.defineVariable( ( ( SymbolAtom )( SymbolCatalog.IsType ) ), ( ( Flowable )( Globals.TRUE ) ) ) ) ).forceAllSolutions() ;
			// Negates IsEmptySegment applied to PrevDim and passes the result through continuation
			// 44. If that yields FALSE, RestDims becomes an empty-argument Segment call. Otherwise
			// it becomes AmpDimList applied to Modifiers, PrevDim and RestDim appended together.
			if ( ( ( object )( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.IsEmptySegment ) ) ).apply( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.PrevDim ) ) ).crossCons( ( ( Flowable )( Compound.nil ) ) ), ( ( Flowable )( null ) ), globals ).getHead() ) == ( object )( Globals.FALSE ) ? ( ( Flowable )( Globals.TRUE ) ) : ( ( Flowable )( Globals.FALSE ) ) ).flatmap( new GenericInternalFunction( this, 44, new object [] { env, globals } ) ).getHead() == ( object )( Globals.FALSE ) )
			{
				( ( Sexp )( env.defineVariable( ( ( SymbolAtom )( SymbolCatalog.RestDims ) ), ( ( Flowable )( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.Segment ) ) ).apply( ( ( Compound )( Compound.nil ) ), ( ( Flowable )( null ) ), globals ) ) ) ) ) ).forceAllSolutions() ;
			}
			else
			{
				( ( Sexp )( env.defineVariable( ( ( SymbolAtom )( SymbolCatalog.RestDims ) ), ( ( Flowable )( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.AmpDimList ) ) ).apply( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.Modifiers ) ) ).crossAppend( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.PrevDim ) ) ).crossAppend( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.RestDim ) ) ).crossAppend( ( ( Flowable )( Compound.nil ) ) ) ) ), ( ( Flowable )( null ) ), globals ) ) ) ) ) ).forceAllSolutions() ;
			}
			// The registered name is the lowercase module name, a dot, then CurrentPmeName and a
			// dot only when CorrectingSub is not FALSE, and then V.
			env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.PpinfoPutType ) ) ).apply( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.StringAppend ) ) ).apply( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.CurrentModuleNameLower ) ) ).crossCons( ( ( Sexp )( ComAtomTable.DotSeparator ) ).crossCons( ( ( object )( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.CorrectingSub ) ) ).getHead() ) == ( object )( Globals.FALSE ) ? ( ( Flowable )( ComAtomTable.EmptyString ) ) : ( ( Flowable )( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.StringAppend ) ) ).apply( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.CurrentPmeName ) ) ).crossCons( ( ( Sexp )( ComAtomTable.DotSeparator ) ).crossCons( ( ( Flowable )( Compound.nil ) ) ) ), ( ( Flowable )( null ) ), globals ) ) ) ).crossCons( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.V ) ) ).crossCons( ( ( Flowable )( Compound.nil ) ) ) ) ) ), ( ( Flowable )( null ) ), globals ).crossCons( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.NewType ) ) ).crossCons( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.OrigType ) ) ).crossCons( ( ( Flowable )( Compound.nil ) ) ) ) ), ( ( Flowable )( null ) ), globals ).forceAllSolutions() ;
			// Applies F to Prev followed by one new element, then RestDims and Rest. The new
			// element is AmpDimList over Modifiers plus a DimFunctor call. That call's arguments
			// are the IsRenames elements followed by NewType and V.
			return ( ( Flowable )( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.F ) ) ).apply( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.Prev ) ) ).crossAppend( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.AmpDimList ) ) ).apply( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.Modifiers ) ) ).crossAppend( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.DimFunctor ) ) ).apply( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.IsRenames ) ) ).crossAppend( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.NewType ) ) ).crossCons( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.V ) ) ).crossCons( ( ( Flowable )( Compound.nil ) ) ) ) ), ( ( Flowable )( null ) ), globals ).crossCons( ( ( Flowable )( Compound.nil ) ) ) ), ( ( Flowable )( null ) ), globals ).crossCons( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.RestDims ) ) ).crossAppend( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.Rest ) ) ).crossAppend( ( ( Flowable )( Compound.nil ) ) ) ) ) ), ( ( Flowable )( null ) ), globals ) ) ) ;
		}		
		/// <summary>
		/// Accepts only a constant condition; a symbolic one raises an error. FALSE is replaced by
		/// the negated IsEmptySegment test on RestDim, continued through 43. Any other value is
		/// returned as it is.
		/// </summary>
		public  Flowable ReduceTruthValue( Sexp arg,
			 Environment env,
			 Globals globals )
		{
			if ( arg.symbolicP() )
			{
				throw new UnknownErrorException( "Condition not reducible to constant" ) ;
			}
			if ( ( object )( arg ) == ( object )( Globals.FALSE ) )
			{
				return ( ( Flowable )( ( object )( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.IsEmptySegment ) ) ).apply( env.lookupVariable( ( ( SymbolAtom )( SymbolCatalog.RestDim ) ) ).crossCons( ( ( Flowable )( Compound.nil ) ) ), ( ( Flowable )( null ) ), globals ).getHead() ) == ( object )( Globals.FALSE ) ? ( ( Flowable )( Globals.TRUE ) ) : ( ( Flowable )( Globals.FALSE ) ) ).flatmap( new GenericInternalFunction( this, 43, new object [] { env, globals } ) ) ) ;
			}
			else
			{
				return ( ( Flowable )( arg ) ) ;
			}
		}		
		/// <summary>
		/// Same as ReduceTruthValue, except that FALSE is returned as FALSE with no further test.
		/// </summary>
		public  Flowable ReduceTruthValueStrict( Sexp arg,
			 Environment env,
			 Globals globals )
		{
			if ( arg.symbolicP() )
			{
				throw new UnknownErrorException( "Condition not reducible to constant" ) ;
			}
			if ( ( object )( arg ) == ( object )( Globals.FALSE ) )
			{
				return ( ( Flowable )( Globals.FALSE ) ) ;
			}
			else
			{
				return ( ( Flowable )( arg ) ) ;
			}
		}		
		/// <summary>
		/// Starts from the empty PairFrame, matches the first element as a pair pattern, and passes
		/// each solution to continuation 41 with the remaining elements. An empty list fails.
		/// </summary>
		public  Flowable MatchSequenceList( Compound exp,
			 Environment env,
			 Globals globals )
		{
			Frame cframe = PairFrame.nil ;
			if ( !( ( object )( exp ) == ( object )( Compound.nil ) ) )
			{
				return ( ( Flowable )( MatchPairPattern( exp.car, cframe, env, globals ).flatmap( new GenericInternalFunction( this, 41, new object [] { exp.cdr, env, globals } ) ) ) ) ;
			}
			else
			{
				return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
			}
		}		
		/// <summary>
		/// Requires exactly one element: (x) goes on to the checked match, while () and (x y) fail.
		/// </summary>
		public  Flowable MatchSingleElement( Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			if ( !( ( ( object )( exp ) == ( object )( Compound.nil ) ) || ! ( ( object )( exp.cdr ) == ( object )( Compound.nil ) ) ) )
			{
				return ( ( Flowable )( MatchCheckedExpression( exp.car, cframe, env, globals ) ) ) ;
			}
			else
			{
				return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
			}
		}		
		/// <summary>
		/// A null result from WfeHelper.wfeCheckExpression means failure. Otherwise the checked
		/// expression is treated as a list.
		/// </summary>
		public  Flowable MatchCheckedExpression( Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			if ( !( ( object )( exp = WfeHelper.wfeCheckExpression( exp ) ) == null ) )
			{
				return ( ( Flowable )( MatchListHead( ( ( Compound )( exp ) ), cframe, env, globals ) ) ) ;
			}
			else
			{
				return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
			}
		}		
		/// <summary>
		/// Binds the list head to F, then matches the remaining arguments. The tail is passed both
		/// as the expression and as its starting point.
		/// </summary>
		public  Flowable MatchListHead( Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals )
		{
			if ( !( ( object )( exp ) == ( object )( Compound.nil ) ) )
			{
				cframe = ( ( Frame )( cframe.addBinding( new Binding( ( ( SymbolAtom )( SymbolCatalog.F ) ), ( ( Flowable )( exp.car ) ) ) ) ) ) ;
				exp = exp.cdr ;
			}
			else
			{
				return ( ( Flowable )( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) ;
			}
			return ( ( Flowable )( MatchRemainingArguments( exp, exp, cframe, env, globals ) ) ) ;
		}	}
	
	
	
}
