/*
 * Implements part of a compiled pattern matcher plus one rule body on the partial RuleClosure3
 * class. Each matcher takes an expression and a binding frame and returns either an extended Frame
 * as the single solution or KStream.theEmptyStream for no match. Functor checks strip an expected
 * head and pass the argument list to the next matcher in the chain. Segment matching binds a
 * SegmentAtom whose end is advanced in place, or compares against a segment already bound in the
 * frame. z183075 evaluates a rule body through environment lookups: it defines m83076, reassigns
 * m82608, then builds the result from flags.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq {
	public partial class RuleClosure3 : ClosureAtom {		public Flowable z183115 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// No failure path: any exp is bound to z183065, and the extended frame is returned as
			// the only solution.
			cframe = ((Frame)cframe.addBinding(new Binding(SymbolCatalog.z183065,(Flowable)exp)))
  ;
			return cframe;}		public Flowable z183111 ( Sexp exp, Frame cframe, Environment env, Globals globals ) 
		{
			// A null result from the functor check means exp lacks the z182415 head and the match
			// fails. Otherwise exp is reassigned to the checked compound, whose cdr is the
			// argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, (Sexp)SymbolCatalog.z182415 )) != null)
			{
				return ( Flowable )(m83110 ( ((Compound)exp).cdr,cframe,env,globals ))   ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}		}
		public Flowable m83110 ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			// Exactly one argument is accepted. For example, (x) passes and binds x, while () or
			// (x y) yield the empty stream.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream   ;
			}
			cframe = (Frame)(cframe.addBinding(new Binding(SymbolCatalog.z183109, (Flowable)exp.car)));
			return cframe;
		}		public Flowable z183107 ( Sexp exp, Frame cframe, Environment env, Globals globals ) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, (Sexp)SymbolCatalog.m82350 )) != null)
			{
				return ( Flowable )(m83106 ( ((Compound)exp).cdr,cframe,env,globals ))   ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}		}
		public Flowable m83106 ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			// If the segment variable m82346 is already bound, as by an earlier occurrence in the
			// pattern, the input must repeat that segment. Otherwise a fresh segment is enumerated
			// starting at exp.
			if (cframe.getValue ( SymbolCatalog.m82346 ) != null )
			{
				return ( Flowable )(m83094 ( exp,cframe,env,globals ))   ;
			}
			else
			{
				return z183095 (exp, exp, cframe,env,globals) ;
			}		}
		public Flowable z183095 ( Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals ) 
		{
			// The unextended frame is kept so that deferred alternatives start without this
			// attempt's segment binding.
			Frame cframesave  = cframe;
			Flowable res;
			// Start and end are both set from the call's arguments; when reached from m83106 they
			// are the same list, so the segment begins empty.
			SegmentAtom theseg  = new SegmentAtom ( iseg,exp );
			// The frame holds a reference to theseg. Later setEnd calls change the bound segment
			// in place, without rebinding.
			cframe = (Frame)(cframe.addBinding(new Binding(SymbolCatalog.m82346, (Flowable)theseg)));
			while (exp != Compound.nil)
			{
				// m83096 checks whatever lies after the segment's current end.
				if ((res = m83096 ( exp,cframe,env,globals )) != KStream.theEmptyStream )
				{
					// On a hit, the result is interleaved with a deferred call, selected by index
					// 3 through DelayedCallInterface. It carries the current position, the start
					// and the saved frame, so other segment lengths are produced lazily.
					return res.interleave(new GenericPromise((DelayedCallInterface)this, 3, exp, iseg, cframesave, env, globals));
				}
				exp = exp.cdr ;
				// Grows the segment by one element so that it ends at the new exp.
				theseg.setEnd ( exp );
			}
			// m83096 succeeds only on nil, so inside the loop it always fails and exp reaches nil.
			// For iseg (a b c), the end moves to (b c), (c), then nil, and this call returns the
			// frame with the segment spanning a b c.
			return  ( Flowable )m83096 ( exp,cframe,env,globals   );
		}
		public Flowable m83094 ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			Compound segred ;
			Compound segbase ;
			// Relies on the binding existing; m83106 only calls here after getValue for m82346
			// returned non-null.
			Sexp boundSegment  = cframe.getBinding ( SymbolCatalog.m82346 ).firstValue (   );
			if (boundSegment is SegmentAtom )
			{
				SegmentAtom val  = (SegmentAtom)boundSegment;
				segred = val.getEnd ();
				segbase = val.getStart ();
			}else{
				throw new Exception ( "Matcher evaluation error #3055: Invalid binding of segment" );
			}
			// Cells are compared by reference, walking from start until the end cell is reached.
			// For a segment covering a b, exp (a b) matches; (a x) fails at x, and (a) runs out
			// and fails.
			while (segbase != segred )
			{
				if (exp != Compound.nil )
				{
					if (!(exp.car.equalp ( segbase.car ))) 
					{
						return KStream.theEmptyStream  ;
					}
				}
				else
				{
					return KStream.theEmptyStream  ;
				}
				segbase = (Compound)segbase.cdr;
				exp = (Compound)exp.cdr;
			}
			// Once the segment is consumed, nothing may remain in exp.
			return  ( Flowable )(z183105 ( exp,cframe,env,globals ))   ;
		}
		public Flowable z183105 ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			// Succeeds only when exp is exhausted, returning the frame as the single solution.
			if (exp == Compound.nil)
			{
				return  (Frame)cframe   ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}		}
		public Flowable m83096 ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			// Same test as z183105; here it serves as the check after the segment in z183095.
			if (exp == Compound.nil)
			{
				return  (Frame)cframe   ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}		}
		public Flowable z183075 ( Environment env, Globals globals ) 
		{
			((Sexp)env.defineVariable ( SymbolCatalog.m83076, MUtils.the_sexecuting ( SymbolCatalog.z183077,env.lookupVariable ( SymbolCatalog.m82530 ) ).apply   ( env.lookupVariable ( SymbolCatalog.z182415 ).apply   ( env.lookupVariable ( SymbolCatalog.z183065 ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals ) ) ).forceAllSolutions   (   );
			// The new m82608 is computed from its own previous value, which is read twice among
			// the arguments. Later reads in the result branches see the updated value.
			env.setVariable ( SymbolCatalog.m82608,  MUtils.the_sexecuting ( SymbolCatalog.z182823,env.lookupVariable ( SymbolCatalog.z182455 ) ).apply   ( env.lookupVariable ( SymbolCatalog.m82378 ).apply   ( env.lookupVariable ( SymbolCatalog.z182379 ).crossCons   ( ((Sexp)KnownSymbols.DotSeparator).crossCons   ( env.lookupVariable ( SymbolCatalog.z182883 ).crossCons   ( ((Sexp)KnownSymbols.DotSeparator).crossCons   ( env.lookupVariable ( SymbolCatalog.m82608 ).crossCons   ( ((Flowable)Compound.nil) ) ) ) ) ),(Flowable)null,globals ).crossCons   ( env.lookupVariable ( SymbolCatalog.m82608 ).crossCons   (  MUtils.the_sexecuting ( SymbolCatalog.z182607,env.lookupVariable ( SymbolCatalog.z182455 ) ).crossCons   ( ((Flowable)Compound.nil) ) ) ),(Flowable)null,globals )).forceAllSolutions   (   );
			Flowable notMinusOne;
			// notMinusOne is the negation of z182381 applied to m83076 and MinusOneValue: a
			// non-false result gives FALSE.
			if ( env.lookupVariable ( SymbolCatalog.z182381 ).apply   ( env.lookupVariable ( SymbolCatalog.m83076 ).crossCons   ( ((Sexp)KnownSymbols.MinusOneValue).crossCons   ( ((Flowable)Compound.nil) ) ),(Flowable)null,globals ).getHead (   ) != Globals.FALSE )
			{
				Flowable falseValue  = Globals.FALSE;
				notMinusOne = falseValue;
			}
			else
			{
				notMinusOne = Globals.TRUE;
			}
			Flowable z;
			// The conditional short-circuits. When notMinusOne is FALSE, the second z182381 call
			// is not evaluated, so both tests must be non-false to take the first branch.
			if ((notMinusOne.getHead () == Globals.FALSE ? Globals.FALSE : env.lookupVariable ( SymbolCatalog.z182381 ).apply   ( env.lookupVariable ( SymbolCatalog.m82388 ).apply   ( env.lookupVariable ( SymbolCatalog.m82378 ).apply   ( env.lookupVariable ( SymbolCatalog.m83076 ).crossCons   ( ((Sexp)KnownSymbols.DotSeparator).crossCons   ( env.lookupVariable ( SymbolCatalog.z183065 ).crossCons   ( ((Flowable)Compound.nil) ) ) ),(Flowable)null,globals ).crossCons   ( env.lookupVariable ( SymbolCatalog.m83090 ).crossCons   ( ((Flowable)Compound.nil) ) ),(Flowable)null,globals ).crossCons   ( ((Sexp)Globals.TRUE).crossCons   ( ((Flowable)Compound.nil) ) ),(Flowable)null,globals )).getHead (   ) != Globals.FALSE )
			{
				// z183081 chooses between building a call expression from m82608 and applying
				// m82466 to the cached (nil nil) list.
				if ( env.lookupVariable ( SymbolCatalog.z183081 ).getHead (   ) != Globals.FALSE )
				{
					// Each CompoundSlot list is created on first use and then reused from its
					// static KnownSymbols field. z183089 picks the CloneMethodName list or the
					// CreateInstanceName list as the inner argument.
					z = ( env.lookupVariable ( SymbolCatalog.m82466 ).apply   ( env.lookupVariable ( SymbolCatalog.z183079 ).apply   ( env.lookupVariable ( SymbolCatalog.m82282 ).apply   ( env.lookupVariable ( SymbolCatalog.z182279 ).apply   ( env.lookupVariable ( SymbolCatalog.m82378 ).apply   ( env.lookupVariable ( SymbolCatalog.m82608 ).crossCons   ( ((Sexp)KnownSymbols.CreateInstanceSuffix).crossCons   ( ((Flowable)Compound.nil) ) ),(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals ).crossCons   ( env.lookupVariable ( SymbolCatalog.m82322 ).apply   ( env.lookupVariable ( SymbolCatalog.m82944 ).apply   ( env.lookupVariable ( SymbolCatalog.z182279 ).apply   ( ((Compound)KnownSymbols.CompoundSlot23 == null?KnownSymbols.CompoundSlot23 = new Compound((Sexp)KnownSymbols.ResultName,(Compound)Compound.nil):KnownSymbols.CompoundSlot23) ,(Flowable)null,globals ).crossCons   ( env.lookupVariable ( SymbolCatalog.z182279 ).apply   ( env.lookupVariable ( SymbolCatalog.m82608 ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ) ),(Flowable)null,globals ).crossCons   ( ((Flowable)( env.lookupVariable ( SymbolCatalog.z183089 ).getHead (   ) != Globals.FALSE ?  env.lookupVariable ( SymbolCatalog.m82282 ).apply   ( env.lookupVariable ( SymbolCatalog.m82944 ).apply   ( env.lookupVariable ( SymbolCatalog.z182279 ).apply   ( env.lookupVariable ( SymbolCatalog.m82608 ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals ).crossCons   ( env.lookupVariable ( SymbolCatalog.z182279 ).apply   ( ((Compound)KnownSymbols.CompoundSlot21 == null?KnownSymbols.CompoundSlot21 = new Compound((Sexp)KnownSymbols.CloneMethodName,(Compound)Compound.nil):KnownSymbols.CompoundSlot21) ,(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ) ),(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals ): env.lookupVariable ( SymbolCatalog.m82282 ).apply   ( env.lookupVariable ( SymbolCatalog.m82944 ).apply   ( env.lookupVariable ( SymbolCatalog.z182279 ).apply   ( env.lookupVariable ( SymbolCatalog.m82608 ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals ).crossCons   ( env.lookupVariable ( SymbolCatalog.z182279 ).apply   ( ((Compound)KnownSymbols.CompoundSlot22 == null?KnownSymbols.CompoundSlot22 = new Compound((Sexp)KnownSymbols.CreateInstanceName,(Compound)Compound.nil):KnownSymbols.CompoundSlot22) ,(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ) ),(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals )) ).crossCons   ( ((Flowable)Compound.nil) ) ),(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ) ),(Flowable)null,globals ) )  ;
				}
				else
				{
					// Shares the lazily cached (nil nil) list in CompoundSlot24 with the else
					// branch below.
					z = ( env.lookupVariable ( SymbolCatalog.m82466 ).apply   ( ((Compound)KnownSymbols.CompoundSlot24 == null?KnownSymbols.CompoundSlot24 = new Compound((Sexp)Compound.nil,new Compound((Sexp)Compound.nil,(Compound)Compound.nil)):KnownSymbols.CompoundSlot24) ,(Flowable)null,globals ) )  ;
				}
			}
			else
			{
				if ( env.lookupVariable ( SymbolCatalog.z183081 ).getHead (   ) != Globals.FALSE )
				{
					// This variant wraps z182415 applied to z183065 in m83080 and m82774, and
					// passes z182789 applied to an empty list as the last argument.
					z = ( env.lookupVariable ( SymbolCatalog.m82466 ).apply   ( env.lookupVariable ( SymbolCatalog.z183079 ).apply   ( env.lookupVariable ( SymbolCatalog.m82322 ).apply   ( env.lookupVariable ( SymbolCatalog.z182279 ).apply   ( env.lookupVariable ( SymbolCatalog.m82608 ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals ).crossCons   ( env.lookupVariable ( SymbolCatalog.m82774 ).apply   ( env.lookupVariable ( SymbolCatalog.m83080 ).apply   ( env.lookupVariable ( SymbolCatalog.z182415 ).apply   ( env.lookupVariable ( SymbolCatalog.z183065 ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ) ),(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ),(Flowable)null,globals ).crossCons   ( env.lookupVariable ( SymbolCatalog.z182789 ).apply   ( ((Compound)Compound.nil) ,(Flowable)null,globals ).crossCons   ( ((Flowable)Compound.nil) ) ),(Flowable)null,globals ) )  ;
				}
				else
				{
					z = ( env.lookupVariable ( SymbolCatalog.m82466 ).apply   ( ((Compound)KnownSymbols.CompoundSlot24 == null?KnownSymbols.CompoundSlot24 = new Compound((Sexp)Compound.nil,new Compound((Sexp)Compound.nil,(Compound)Compound.nil)):KnownSymbols.CompoundSlot24) ,(Flowable)null,globals ) )  ;
				}
			}
			// z is assigned on each of the four paths before this return.
			return z;		}
		public Flowable m83074 ( Sexp exp, Frame cframe, Environment env, Globals globals ) 
		{
			// Matches the ParseKey functor; z183073 then requires exactly one argument, which
			// z183071 checks for the m83072 head.
			if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, (Sexp)SymbolCatalog.ParseKey )) != null)
			{
				return ( Flowable )(z183073 ( ((Compound)exp).cdr,cframe,env,globals ))   ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}		}
		public Flowable z183073 ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			// Same single-argument rule as m83110: an empty or longer argument list fails.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream   ;
			}
			return  ( Flowable )(z183071 ( exp.car,cframe,env,globals ))   ;
		}
		public Flowable z183071 ( Sexp exp, Frame cframe, Environment env, Globals globals ) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression ( exp, (Sexp)SymbolCatalog.m83072 )) != null)
			{
				return ( Flowable )(m83070 ( ((Compound)exp).cdr,cframe,env,globals ))   ;
			}
			else
			{
				return KStream.theEmptyStream ;
			}		}
		public Flowable m83070 ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			// The argument list is passed as both the remaining list and the segment start, the
			// same convention m83106 uses when calling z183095.
			return z183069 (exp, exp, cframe,env,globals) ;
		}	}
	 }
