/*
 * Matches parsed s-expressions against fixed shapes, binds their parts into a frame on a match,
 * and then rewrites matched forms into new calls. Each matcher checks a head symbol with
 * WfeHelper.wfeFunctorCheckExpression, drops that head and hands the argument list to a binder.
 * Any mismatch returns KStream.theEmptyStream, and a success returns the extended frame itself as
 * the result stream. Multi-argument lists are walked by flatmap: the first element is matched now,
 * and a GenericInternalFunction carrying this closure, a continuation number and the rest of the
 * list, env and globals resumes the match on each frame produced. The two Apply...Core methods
 * read the bound Expression, run such a match, adjoin the first resulting frame to the environment
 * and build the replacement from the values bound there.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq
{
	public partial class ExpressionClosure : ClosureAtom
	{
		
		/// <summary>
		/// Accepts only an Equals-headed form and passes its argument list to EvaluateThenFlatmap
		/// with the frame unchanged.
		/// </summary>
		public Flowable EvaluateOperatorArgs ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			// The check's result replaces exp, so the cast below works on the form the check
			// returned, not on the caller's original value.
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , Symbols.EqualsRef ) ) != null )
			{
				return EvaluateThenFlatmap ( (( Compound )( object ) exp).cdr, cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument with EvaluateSecondOperand and defers the rest: flatmap runs
		/// continuation 9 of this closure on each frame that first match yields. An empty list
		/// gives no match, so an Equals form with no arguments fails.
		/// </summary>
		public Flowable EvaluateThenFlatmap ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp != Compound.nil )
			{
				Flowable stack_3 = EvaluateSecondOperand ( exp.car , cframe , env , globals );
				ExpressionClosure stack_4 = this;
				// The number selects which continuation of this closure runs, and the array
				// carries the remaining list, env and globals to that call.
				int stack_5 = 9;
				object[] stack_6 = new object [ 3 ];
				stack_6 [ 0 ] = exp.cdr;
				stack_6 [ 1 ] = env;
				stack_6 [ 2 ] = globals;
				return stack_3.flatmap((InternalFunction) new GenericInternalFunction ( (DelayedCallInterface) stack_4 , stack_5 , stack_6 ) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Succeeds only on a one-element list and binds Value to that element. For (x) the frame
		/// gains Value→x, while () or (x y) give the empty stream.
		/// </summary>
		public Flowable BindSingleArgument ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp == Compound.nil || exp.cdr != Compound.nil )
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding( new Binding ( Symbols.Value , exp.car ) ) ;
				return cframe;
			}
		}
		
		/// <summary>
		/// Requires a Dot-headed form and passes its arguments to BindTwoArguments.
		/// </summary>
		public Flowable EvaluateSecondOperand ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , Symbols.DotRef ) ) != null )
			{
				return BindTwoArguments ( (( Compound )( object ) exp).cdr, cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches exactly two arguments: the first is bound to Ref, and the second must itself be
		/// an Id form. For (r x), Ref→r and x goes to EvaluateUnaryForm. (r) fails the second test
		/// because the rest is nil, and (r x y) fails it because the rest has more than one
		/// element.
		/// </summary>
		public Flowable BindTwoArguments ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			bool stack_0 = exp == Compound.nil;
			if ( !stack_0 )
			{
				// Binding before the second length test does no harm: on failure this extended
				// frame is dropped along with the empty stream.
				cframe = cframe.addBinding( new Binding ( Symbols.Ref , exp.car ) ) ;
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			stack_0 = exp == Compound.nil || exp.cdr != Compound.nil;
			if ( !stack_0 )
			{
				return EvaluateUnaryForm ( exp.car , cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires an Id-headed form, and MatchSingleSymbol then checks its argument list.
		/// </summary>
		public Flowable EvaluateUnaryForm ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , Symbols.IdRef ) ) != null )
			{
				return MatchSingleSymbol ( (( Compound )( object ) exp).cdr, cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Adds no binding. The frame passes through unchanged only when the list holds exactly one
		/// element that is equalp to OfficeSymbolTable.DefaultName.
		/// </summary>
		public Flowable MatchSingleSymbol ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp ( OfficeSymbolTable.DefaultName ) )
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		
		/// <summary>
		/// Starts from an empty PairFrame rather than a caller's frame, so the result holds only
		/// the Expression binding, the variable ApplyDefinitionCore reads back. Lists of any length
		/// other than one give the empty stream.
		/// </summary>
		public Flowable BindSingleNamedFrame ( Compound exp , Environment env , Globals globals )
		{
			Frame stack_0 = PairFrame.nil;
			if ( exp == Compound.nil || exp.cdr != Compound.nil )
			{
				return KStream.theEmptyStream;
			}
			else
			{
				stack_0 = stack_0.addBinding( new Binding ( Symbols.Expression , exp.car ) ) ;
				return stack_0;
			}
		}
		
		public Flowable ApplyDefinition ( Environment env , Globals globals )
		{
			return ApplyDefinitionCore ( env , globals );
		}
		
		/// <summary>
		/// Takes the head of the value bound to Expression and matches it as a Call form. On a
		/// match only the first frame in the result stream is adjoined to env. Without a match the
		/// result is Compound.nil, not the empty stream.
		/// </summary>
		public Flowable ApplyDefinitionCore ( Environment env , Globals globals )
		{
			Sexp stack_0 = env.lookupVariable ( Symbols.Expression ) .getHead ( );
			Flowable newexp = null ;
			Frame result = PairFrame.nil;
			if ( ( newexp = EvaluateBindingList ( stack_0 , result , env , globals ) ) != KStream.theEmptyStream )
			{
				env = env.adjoin( (Frame)( object )newexp.getHead ( ) );
				Flowable stack_1 = env.lookupVariable ( Symbols.Cast );
				// Builds the Valinarray call on a two-element list: ArrowRes applied to the
				// Worksheet value, then ArrowRes applied to the Idx value, with each argument list
				// ended by Compound.nil.
				Flowable stack_2 = env.lookupVariable ( Symbols.Valinarray ).apply( env.lookupVariable ( Symbols.ArrowRes ).apply( env.lookupVariable ( Symbols.Worksheet ).crossCons( Compound.nil ) , null , globals ).crossCons( env.lookupVariable ( Symbols.ArrowRes ).apply( env.lookupVariable ( Symbols.Idx ).crossCons( Compound.nil ) , null , globals ).crossCons( Compound.nil ) ) , null , globals );
				Flowable stack_3 = env.lookupVariable ( Symbols.Constructor );
                Compound ifn;
                // The one-element Compound holding InteropExcelWorksheetName is built on first use
                // and stored in CompoundCache33, so later calls reuse that same instance.
                if ((ifn = OfficeSymbolTable.CompoundCache33) == null) OfficeSymbolTable.CompoundCache33 = ifn = new Compound(OfficeSymbolTable.InteropExcelWorksheetName, Compound.nil);
                Flowable constructed = stack_3.apply(ifn, null, globals);
				// Cast receives a two-element list: the Valinarray result followed by the
				// Constructor result.
				return stack_1.apply(stack_2.crossCons(constructed.crossCons(Compound.nil)), null , globals );
			}
			else
			{
				newexp = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Requires a Call-headed form and walks its arguments with EvaluateBindingsFlatmap.
		/// </summary>
		public Flowable EvaluateBindingList ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , Symbols.CallRef ) ) != null )
			{
				return EvaluateBindingsFlatmap ( (( Compound )( object ) exp).cdr, cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Uses the same deferral as EvaluateThenFlatmap, but the first argument is matched with
		/// EvaluateTwoArgForm and continuation 8 handles the rest.
		/// </summary>
		public Flowable EvaluateBindingsFlatmap ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp != Compound.nil )
			{
				Flowable stack_3 = EvaluateTwoArgForm ( exp.car , cframe , env , globals );
				ExpressionClosure stack_4 = this;
				int stack_5 = 8;
				object[] stack_6 = new object [ 3 ];
				stack_6 [ 0 ] = exp.cdr;
				stack_6 [ 1 ] = env;
				stack_6 [ 2 ] = globals;
				return stack_3.flatmap((InternalFunction) new GenericInternalFunction ( (DelayedCallInterface) stack_4 , stack_5 , stack_6 ) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Matches the first element with EvaluateOperatorForm and resumes through continuation 7.
		/// An empty list fails.
		/// </summary>
		public Flowable EvaluateDeclarationList ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp != Compound.nil )
			{
				Flowable stack_3 = EvaluateOperatorForm ( exp.car , cframe , env , globals );
				ExpressionClosure stack_4 = this;
				int stack_5 = 7;
				object[] stack_6 = new object [ 3 ];
				stack_6 [ 0 ] = exp.cdr;
				stack_6 [ 1 ] = env;
				stack_6 [ 2 ] = globals;
				return stack_3.flatmap((InternalFunction) new GenericInternalFunction ( (DelayedCallInterface) stack_4 , stack_5 , stack_6 ) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindWholeSegment ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			return BindSegmentAtom ( exp , exp , cframe , env , globals );
		}
		
		/// <summary>
		/// Binds Stat to a SegmentAtom built from exp and Compound.nil. There is no length check,
		/// so an empty list also succeeds.
		/// </summary>
		public Flowable BindSegmentAtom ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			return cframe = cframe.addBinding( new Binding ( Symbols.Stat , new SegmentAtom ( exp , Compound.nil ) ) ) ;
		}
		
		/// <summary>
		/// Requires a ParamList-headed form and lets BindFirstOperand bind its single argument.
		/// </summary>
		public Flowable EvaluateOperatorForm ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , Symbols.ParamListRef ) ) != null )
			{
				return BindFirstOperand ( (( Compound )( object ) exp).cdr, cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Idx to the sole element, and lists of any other length fail. Idx is one of the
		/// values ApplyDefinitionCore passes through ArrowRes.
		/// </summary>
		public Flowable BindFirstOperand ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp == Compound.nil || exp.cdr != Compound.nil )
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding( new Binding ( Symbols.Idx , exp.car ) ) ;
				return cframe;
			}
		}
		
		/// <summary>
		/// Requires a Dot-headed form and binds its arguments with BindPairOfArguments.
		/// </summary>
		public Flowable EvaluateTwoArgForm ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , Symbols.DotRef ) ) != null )
			{
				return BindPairOfArguments ( (( Compound )( object ) exp).cdr, cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two elements, checked with Length rather than nil tests. For (w i),
		/// Worksheet→w and Item→i, while one or three elements give the empty stream.
		/// </summary>
		public Flowable BindPairOfArguments ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp.Length ( ) == 2 )
			{
				cframe = cframe.addBinding( new Binding ( Symbols.Worksheet , exp.car ) ) ;
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding ( Symbols.Item , exp.car ) ) ;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Does the same as BindSingleNamedFrame: it returns a fresh frame with only Expression
		/// bound to the sole element.
		/// </summary>
		public Flowable BindNameToFrame ( Compound exp , Environment env , Globals globals )
		{
			Frame stack_0 = PairFrame.nil;
			if ( exp == Compound.nil || exp.cdr != Compound.nil )
			{
				return KStream.theEmptyStream;
			}
			else
			{
				stack_0 = stack_0.addBinding( new Binding ( Symbols.Expression , exp.car ) ) ;
				return stack_0;
			}
		}
		
		public Flowable ApplyLookupDefinition ( Environment env , Globals globals )
		{
			return ApplyLookupDefinitionCore ( env , globals );
		}
		
		/// <summary>
		/// Follows the same steps as ApplyDefinitionCore, but matches with EvaluateNestedBindings
		/// and builds the replacement from Worksheet and Params.
		/// </summary>
		public Flowable ApplyLookupDefinitionCore ( Environment env , Globals globals )
		{
			Sexp stack_0 = env.lookupVariable ( Symbols.Expression ) .getHead ( );
			Flowable newexp = null ;
			Frame result = PairFrame.nil;
			if ( ( newexp = EvaluateNestedBindings ( stack_0 , result , env , globals ) ) != KStream.theEmptyStream )
			{
				env = env.adjoin( (Frame)( object )newexp.getHead ( ) );
				Flowable stack_1 = env.lookupVariable ( Symbols.Cast );
				// The ArrowRes result for Params is joined with crossAppend, whereas the matching
				// item in ApplyDefinitionCore uses crossCons.
				Flowable stack_2 = env.lookupVariable ( Symbols.Valinarray ).apply( env.lookupVariable ( Symbols.ArrowRes ).apply( env.lookupVariable ( Symbols.Worksheet ).crossCons( Compound.nil ) , null , globals ).crossCons( env.lookupVariable ( Symbols.ArrowRes ).apply( env.lookupVariable ( Symbols.Params ).crossCons( Compound.nil ) , null , globals ).crossAppend( Compound.nil ) ) , null , globals );
				Flowable stack_3 = env.lookupVariable ( Symbols.Constructor );
                Compound ifn;
                // This cache is built lazily in CompoundCache31 and holds InteropExcelRangeName
                // instead of the worksheet name.
                if ((ifn = OfficeSymbolTable.CompoundCache31) == null) OfficeSymbolTable.CompoundCache31 = ifn = new Compound(OfficeSymbolTable.InteropExcelRangeName, Compound.nil);
                Flowable constructed = stack_3.apply(ifn, null, globals);
				return stack_1.apply(stack_2.crossCons(constructed.crossCons(Compound.nil)), null , globals );
			}
			else
			{
				newexp = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Requires a Call-headed form and walks its arguments with EvaluateNestedFlatmap.
		/// </summary>
		public Flowable EvaluateNestedBindings ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , Symbols.CallRef ) ) != null )
			{
				return EvaluateNestedFlatmap ( (( Compound )( object ) exp).cdr, cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument with MatchWithFunctor and resumes through continuation 6 with
		/// the rest of the list.
		/// </summary>
		public Flowable EvaluateNestedFlatmap ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp != Compound.nil )
			{
				Flowable stack_3 = MatchWithFunctor ( exp.car , cframe , env , globals );
				ExpressionClosure stack_4 = this;
				int stack_5 = 6;
				object[] stack_6 = new object [ 3 ];
				stack_6 [ 0 ] = exp.cdr;
				stack_6 [ 1 ] = env;
				stack_6 [ 2 ] = globals;
				return stack_3.flatmap((InternalFunction) new GenericInternalFunction ( (DelayedCallInterface) stack_4 , stack_5 , stack_6 ) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first element with EvaluateSequenceTail and resumes through continuation 5.
		/// An empty list fails.
		/// </summary>
		public Flowable EvaluateSequenceFlatmap ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if ( exp != Compound.nil )
			{
				Flowable stack_3 = EvaluateSequenceTail ( exp.car , cframe , env , globals );
				ExpressionClosure stack_4 = this;
				int stack_5 = 5;
				object[] stack_6 = new object [ 3 ];
				stack_6 [ 0 ] = exp.cdr;
				stack_6 [ 1 ] = env;
				stack_6 [ 2 ] = globals;
				return stack_3.flatmap((InternalFunction) new GenericInternalFunction ( (DelayedCallInterface) stack_4 , stack_5 , stack_6 ) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSequenceSegment ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			return BindSegmentFrame ( exp , exp , cframe , env , globals );
		}
		
		/// <summary>
		/// Like BindSegmentAtom, it binds Stat to a SegmentAtom over exp and never fails, even on
		/// an empty list.
		/// </summary>
		public Flowable BindSegmentFrame ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			return cframe = cframe.addBinding( new Binding ( Symbols.Stat , new SegmentAtom ( exp , Compound.nil ) ) ) ;
		}
		
		/// <summary>
		/// Requires a ParamList-headed form and hands its whole argument list to
		/// EvaluateSequenceBody.
		/// </summary>
		public Flowable EvaluateSequenceTail ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , Symbols.ParamListRef ) ) != null )
			{
				return EvaluateSequenceBody ( (( Compound )( object ) exp).cdr, cframe , env , globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateSequenceBody ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			// Passes the same list to BindSegment as both the list and the segment.
			return BindSegment ( exp , exp , cframe , env , globals );
		}
	}
}
