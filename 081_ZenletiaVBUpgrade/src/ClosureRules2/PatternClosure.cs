/*
 * Implements two pattern-matching procedures, chosen by closureid. Id 1 takes exactly one segment
 * argument and searches its list lazily, one position at a time, for an element whose nested forms
 * fit a fixed shape. A match yields TRUE, or under CallXOperatorSymbol a stream with one TRUE per
 * match. Id 0 takes exactly one argument of any kind and yields FALSE. Matching runs as a chain of
 * methods that each check one level and return the frame or the empty stream. Deferred steps
 * resume through call, keyed by the label numbers given to GenericInternalFunction and
 * GenericPromise.
 */
using System ;
using System . Collections ;
using System . Collections . Generic ;
using System . IO ;
using System . Reflection ;
using System . Xml ;
using Zenletia . Kablok.Runtime ;
using Zenletia . Kablok.Runtime . evaluator . streams ;
using Zenletia . Kablok.Runtime . parser . sexpressions . atoms ;
using Zenletia . Kablok.Runtime . utils ;
using Handle = System.Int32 ;
namespace Zenletia . VBUpgrade . ClosureRules2
{
	[ System . Serializable ] public class  PatternClosure : ClosureAtom
	{//class
		/// <summary>
		/// Chooses the procedure that apply runs: 1 for the segment search, 0 for the
		/// single-argument FALSE. getcopy carries the value into copies.
		/// </summary>
		public int closureid = 0 ;
		//constructor
		public PatternClosure ( int cid , Kablok.Runtime . evaluator . environments . Environment env , Kablok.Runtime . evaluator . Globals globals ) : base ( env )
		{
			// Only the environment reaches the base class; globals is not stored.
			closureid = cid ;
		}
		//method 'apply'
		public override Flowable apply ( Kablok.Runtime . parser . sexpressions . compounds . Compound args , Flowable exp , Kablok.Runtime . evaluator . Globals globals )
		{
			Flowable _procres = null ;
			// Holds the match result, which is the empty stream when matching fails. For a
			// closureid other than 0 or 1 it stays null, so neither the branches below nor the
			// fallback run and null is returned.
			Flowable body = null ;
			switch ( closureid )
			{
				case 1 :
				{ 
					// Example: one segment argument whose list holds a matching element gives a
					// non-empty stream of frames. Two arguments, or one that is not a segment,
					// give the empty stream.
					body = this.EvaluateSingle ( args , env , globals ) ;
					if ( body != KStream.theEmptyStream )
					{
						if ( exp != SymbolRegistry.CallXOperatorSymbol)
						{ 
							// Outside a CallXOperatorSymbol call only the first solution is used.
							// ReturnTrue ignores the adjoined environment and returns TRUE.
							_procres = this.ReturnTrue ( env.adjoin ( ( Kablok . Runtime . evaluator . environments . Frame ) body . getHead ( ) ) , globals ) ;
						}
						else
						{ 
							// Under CallXOperatorSymbol every match is kept: call label 4 turns
							// each frame into TRUE lazily, one TRUE per matching position.
							_procres = body.flatmap( new Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{globals}) );
						}
					}
					break ;
				}
				
				case 0 :
				{ 
					// Id 0 checks only the argument count. A single argument gives an empty frame
					// and then FALSE; any other count falls to the failure handling below.
					body = this.ReturnEmptyFrame ( args , env , globals ) ;
					if ( body != KStream.theEmptyStream )
					{
						_procres = this.ReturnFalse ( env.adjoin ( ( Kablok . Runtime . evaluator . environments . Frame ) body . getHead ( ) ) , globals ) ;
					}
					break ;
				}
				
			}
			// Failure handling shared by both ids. Under CallXOperatorSymbol a failed match is an
			// empty stream; otherwise a symbol passed as exp is returned as it is, and any other
			// exp raises OutOfTheLanguageException.
			if ( body == KStream.theEmptyStream )
			{
				if ( exp == SymbolRegistry.CallXOperatorSymbol)
				{
					_procres = KStream.theEmptyStream ;
				}
				else
				{
					if ( exp is SymbolAtom)
					{
						_procres = exp ;
					}
					else
					{
						 throw new Kablok . Runtime . exceptions . OutOfTheLanguageException ( exp ) ;
					}
				}
			}
			return _procres ;
		}
		//method 'getcopy'
		public override ClosureAtom getcopy ( Kablok.Runtime . evaluator . environments . Environment env )
		{//method
			// The copy keeps closureid but is built on the given environment. The null globals
			// does no harm because the constructor never reads it.
			return new PatternClosure ( closureid , env , null ) ;
		}
		//method 'call'
		public override Flowable call ( int label , object[] state , Kablok . Runtime . parser . sexpressions . Sexp arg )
		{//method
			Flowable result = null ;
			// Resumes deferred steps, and each label matches the number used where the step was
			// built: 4 from apply, 3 from ExpandSegments, 2 from FlatMapRest, 1 from
			// ExpandSecondArg, 0 from ExpandFirstArg. For labels 0 to 2, arg is the frame from the
			// previous step and state holds the remaining list, the environment and globals.
			switch ( label )
			{
				case 4 :
				{ 
					// The adjoined environment goes into the static InternalFunction.addjoinresult
					// and is passed on at once, so a later write to that static does not affect
					// this call.
					InternalFunction.addjoinresult = env.adjoin( (Kablok . Runtime . evaluator . environments . Frame ) arg.getHead() ) ;
					result = ReturnTrue ( InternalFunction.addjoinresult , (Kablok . Runtime . evaluator . Globals ) state [ 0 ] ) ;
					break ;
				}
				
				case 3 :
				{
					// Continues the search one element after the last match. It restarts from the
					// frame saved before the ScratchSlot0Symbol binding, so every later match gets
					// its own prefix segment.
					result = this.ExpandSegments ( ((Kablok . Runtime . parser . sexpressions . compounds . Compound)state[0]) . cdr , ( Kablok . Runtime . parser . sexpressions . compounds . Compound ) state [ 1 ] , ( Kablok . Runtime . evaluator . environments . Frame ) state [ 2 ] , ( Kablok . Runtime . evaluator . environments . Environment ) state [ 3 ] , ( Kablok . Runtime . evaluator . Globals ) state [ 4 ] ) ;
					break ;
				}
				
				case 2 :
				{
					result = this.BindSegmentAll ( ( Kablok . Runtime . parser . sexpressions . compounds . Compound ) state [ 0 ] , ( Kablok . Runtime . evaluator . environments . Frame ) arg , ( Kablok . Runtime . evaluator . environments . Environment ) state [ 1 ] , ( Kablok . Runtime . evaluator . Globals ) state [ 2 ] ) ;
					break ;
				}
				
				case 1 :
				{
					result = this.BindSegment ( ( Kablok . Runtime . parser . sexpressions . compounds . Compound ) state [ 0 ] , ( Kablok . Runtime . evaluator . environments . Frame ) arg , ( Kablok . Runtime . evaluator . environments . Environment ) state [ 1 ] , ( Kablok . Runtime . evaluator . Globals ) state [ 2 ] ) ;
					break ;
				}
				
				case 0 :
				{
					result = this.EvaluateSingleFromHead ( ( Kablok . Runtime . parser . sexpressions . compounds . Compound ) state [ 0 ] , ( Kablok . Runtime . evaluator . environments . Frame ) arg , ( Kablok . Runtime . evaluator . environments . Environment ) state [ 1 ] , ( Kablok . Runtime . evaluator . Globals ) state [ 2 ] ) ;
					break ;
				}
				
			}
			return result ;
		}
		/// <summary>
		/// Requires exactly one argument. The search starts from the empty frame PairFrame.nil, so
		/// every binding in a result comes from the match itself.
		/// </summary>
		public Flowable EvaluateSingle ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			Kablok . Runtime . evaluator . environments . Frame result = Kablok . Runtime . evaluator . environments . PairFrame . nil ;
			if ( exp != Kablok . Runtime.parser.sexpressions.compounds.Compound .nil && exp . cdr == Kablok . Runtime.parser.sexpressions.compounds.Compound .nil)
			{
				return EvaluateSegmentAtom ( exp . car , result , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		/// <summary>
		/// Only a SegmentAtom is searched, using the element list from segmentValue. Any other
		/// value fails with the empty stream.
		/// </summary>
		public Flowable EvaluateSegmentAtom ( Kablok . Runtime . parser . sexpressions . Sexp exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			if ( exp is SegmentAtom)
			{
				return EvaluateSegmentList ( ( ( SegmentAtom ) exp ) . segmentValue ( ) , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		public Flowable EvaluateSegmentList ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			return ExpandSegments ( exp , exp , cframe , env , globals ) ;
		}
		/// <summary>
		/// Tries each position of exp in turn and returns at the first element that matches,
		/// interleaving its solutions with a promise that resumes after it. Example: for (a b c)
		/// where only b matches, a fails and setEnd widens the prefix to (a). Then b matches, with
		/// ScratchSlot0Symbol holding (a) and ScratchSlot1Symbol holding (c), and the promise later
		/// searches (c) alone.
		/// </summary>
		public Flowable ExpandSegments ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . parser . sexpressions . compounds . Compound iseg , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			Kablok . Runtime . evaluator . environments . Frame tst = cframe ;
			Flowable fld = null ;
			SegmentAtom sseg = new SegmentAtom ( ( Kablok . Runtime . parser . sexpressions . Sexp ) iseg , exp ) ;
			// The prefix segment is bound once and widened in place by setEnd, so the binding
			// always covers the elements skipped so far. A resumed search makes a fresh
			// SegmentAtom, leaving frames already returned untouched.
			cframe = cframe . addBinding ( new Kablok . Runtime . evaluator . environments . Binding ( SymbolRegistry . ScratchSlot0Symbol , sseg ) ) ;
			while ( exp != Kablok . Runtime.parser.sexpressions.compounds.Compound .nil)
			{
				if ( ( fld = FlatMapRest ( exp , cframe , env , globals ) ) != KStream.theEmptyStream )
				{
					return fld.interleave(new Kablok.Runtime.utils.GenericPromise( this, 3 , new object[]{exp, iseg, tst, env, globals} ) ) ;
				}
				exp = exp . cdr;
				sseg . setEnd ( exp ) ;
			}
			// Reached only when no position matched. With exp now nil, FlatMapRest gives the empty
			// stream.
			return FlatMapRest ( exp , cframe , env , globals ) ;
		}
		public Flowable FlatMapRest ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			if ( exp != Kablok . Runtime.parser.sexpressions.compounds.Compound .nil)
			{
				// Matches the current element, then label 2 binds everything after it as a rest
				// segment in each resulting frame.
				return MatchFunctorThenRest ( exp . car , cframe , env , globals ) . flatmap( new Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp.cdr, env, globals}) );
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		public Flowable BindSegmentAll ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			return BindRestSegment ( exp , exp , cframe , env , globals ) ;
		}
		public Flowable BindRestSegment ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . parser . sexpressions . compounds . Compound iseg , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			// Binds ScratchSlot1Symbol to the segment from exp to the end of the list. The
			// extended frame itself is returned as the single solution.
			return cframe . addBinding ( new Kablok . Runtime . evaluator . environments . Binding ( SymbolRegistry . ScratchSlot1Symbol , new SegmentAtom ( exp , Kablok . Runtime.parser.sexpressions.compounds.Compound .nil) ) ) ;
		}
		public Flowable MatchFunctorThenRest ( Kablok . Runtime . parser . sexpressions . Sexp exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			// wfeFunctorCheckExpression gives null unless exp is a form headed by
			// RubyObjectSymbol. The cdr of its result is that form's argument list.
			if ( ( exp = Kablok . Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.RubyObjectSymbol) ) != null)
			{
				return ExpandSecondArg ( ( ( Kablok . Runtime . parser . sexpressions . compounds . Compound ) exp ) . cdr , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		public Flowable ExpandSecondArg ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			if ( exp != Kablok . Runtime.parser.sexpressions.compounds.Compound .nil)
			{
				// The first argument must match the TypeTypeSymbol form. Label 1 then binds the
				// arguments after it, as a segment, under ControlArrayInfoRestSymbol.
				return MatchSecondFunctor ( exp . car , cframe , env , globals ) . flatmap( new Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp.cdr, env, globals}) );
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		public Flowable BindSegment ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			return BindSegmentValue ( exp , exp , cframe , env , globals ) ;
		}
		public Flowable BindSegmentValue ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . parser . sexpressions . compounds . Compound iseg , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			return cframe = cframe . addBinding ( new Kablok . Runtime . evaluator . environments . Binding ( SymbolRegistry . ControlArrayInfoRestSymbol , new SegmentAtom ( exp , Kablok . Runtime.parser.sexpressions.compounds.Compound .nil) ) ) ;
		}
		public Flowable MatchSecondFunctor ( Kablok . Runtime . parser . sexpressions . Sexp exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			if ( ( exp = Kablok . Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.TypeTypeSymbol) ) != null)
			{
				return ExpectSingleAfterKeyword ( ( ( Kablok . Runtime . parser . sexpressions . compounds . Compound ) exp ) . cdr , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		public Flowable ExpectSingleAfterKeyword ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			// The list must start with a value equal to CachedConstants.m256812 and then hold
			// exactly one more element, a TypeDotSymbol form. Any other length or leading value
			// fails.
			if ( !( exp == Kablok . Runtime.parser.sexpressions.compounds.Compound .nil || !exp . car . equalp ( CachedConstants . m256812 ) ) )
			{
				exp = exp . cdr;
			}
			else
			{
				return KStream.theEmptyStream ;
			}
			
			if ( !( exp == Kablok . Runtime.parser.sexpressions.compounds.Compound .nil || exp . cdr != Kablok . Runtime.parser.sexpressions.compounds.Compound .nil) )
			{
				return MatchThirdFunctor ( exp . car , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		public Flowable MatchThirdFunctor ( Kablok . Runtime . parser . sexpressions . Sexp exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			if ( ( exp = Kablok . Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.TypeDotSymbol) ) != null)
			{
				return ExpandFirstArg ( ( ( Kablok . Runtime . parser . sexpressions . compounds . Compound ) exp ) . cdr , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		public Flowable ExpandFirstArg ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			if ( exp != Kablok . Runtime.parser.sexpressions.compounds.Compound .nil)
			{
				// The first argument of the TypeDotSymbol form must be an IdTypeSymbol form whose
				// single argument is m256804. Label 0 then requires the remaining arguments to be
				// exactly one IdTypeSymbol form whose single argument is m256552.
				return MatchFifthFunctor ( exp . car , cframe , env , globals ) . flatmap( new Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr, env, globals}) );
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		public Flowable EvaluateSingleFromHead ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			// Exactly one element is allowed; zero, or two or more, give the empty stream.
			if ( !( exp == Kablok . Runtime.parser.sexpressions.compounds.Compound .nil || exp . cdr != Kablok . Runtime.parser.sexpressions.compounds.Compound .nil) )
			{
				return MatchFourthFunctor ( exp . car , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		public Flowable MatchFourthFunctor ( Kablok . Runtime . parser . sexpressions . Sexp exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			if ( ( exp = Kablok . Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.IdTypeSymbol) ) != null)
			{
				return MatchEmptyKeyword ( ( ( Kablok . Runtime . parser . sexpressions . compounds . Compound ) exp ) . cdr , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		public Flowable MatchEmptyKeyword ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			// Succeeds only for a one-element list equal to CachedConstants.m256552, and returns
			// the frame unchanged with no new binding.
			if ( !( exp == Kablok . Runtime.parser.sexpressions.compounds.Compound .nil || exp . cdr != Kablok . Runtime.parser.sexpressions.compounds.Compound .nil || !exp . car . equalp ( CachedConstants . m256552 ) ) )
			{
				return cframe ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		public Flowable MatchFifthFunctor ( Kablok . Runtime . parser . sexpressions . Sexp exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			if ( ( exp = Kablok . Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.IdTypeSymbol) ) != null)
			{
				return MatchKeywordArgument ( ( ( Kablok . Runtime . parser . sexpressions . compounds . Compound ) exp ) . cdr , cframe , env , globals ) ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		public Flowable MatchKeywordArgument ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . evaluator . environments . Frame cframe , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			// Like MatchEmptyKeyword, but the single element must equal CachedConstants.m256804.
			if ( !( exp == Kablok . Runtime.parser.sexpressions.compounds.Compound .nil || exp . cdr != Kablok . Runtime.parser.sexpressions.compounds.Compound .nil || !exp . car . equalp ( CachedConstants . m256804 ) ) )
			{
				return cframe ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		/// <summary>
		/// Ignores both env and globals; the result is always the constant TRUE.
		/// </summary>
		public Flowable ReturnTrue ( Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			return Kablok . Runtime.evaluator.Globals .TRUE;
		}
		/// <summary>
		/// Counts arguments only: exactly one gives PairFrame.nil as a single solution, and any
		/// other count gives the empty stream.
		/// </summary>
		public Flowable ReturnEmptyFrame ( Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			Kablok . Runtime . evaluator . environments . Frame result = Kablok . Runtime . evaluator . environments . PairFrame . nil ;
			if ( exp == Kablok . Runtime.parser.sexpressions.compounds.Compound .nil || exp . cdr != Kablok . Runtime.parser.sexpressions.compounds.Compound .nil)
			{
				return KStream.theEmptyStream ;
			}
			else
			{
				return result ;
			}
		}
		/// <summary>
		/// Constant FALSE, whatever env holds.
		/// </summary>
		public Flowable ReturnFalse ( Kablok . Runtime . evaluator . environments . Environment env , Kablok . Runtime . evaluator . Globals globals )
		{
			return Kablok . Runtime.evaluator.Globals .FALSE;
		}
	}
}
