/*
 * Pattern matchers that test S-expressions against fixed shapes and return a stream of binding
 * frames, where KStream.theEmptyStream means no match and a bare Frame serves as a one-result
 * stream. Entry points such as MatchSegment, MatchSequence2 and MatchRest first require a given
 * functor, then walk the argument list by car and cdr, extending the frame with addBinding and
 * passing it down. When a step can give several frames, the remaining list, env and globals are
 * captured in a GenericInternalFunction or GenericPromise and the rest of the work goes through
 * flatmap or interleave. The Constructor matchers end by evaluating a guard in env adjoined with
 * the new frame and keep the frame only when the guard does not yield Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures26 {
        public partial class MatchClosure2: ClosureAtom {
                /// <summary>
                /// Succeeds only on a form whose functor is WfcObjectSymbol; its argument list (the
                /// cdr) goes to the segment loop, and any other form yields the empty stream.
                /// </summary>
                public Flowable MatchSegment( Sexp exp, Frame cframe, Environment env, Globals globals )
                {
                        if (( exp = WfeHelper.wfeFunctorCheckExpression( exp, WellKnownSymbols.WfcObjectSymbol ) ) != null)
                        {
                                return MatchSegmentRest( ((Compound) exp).cdr, cframe, env, globals );
                        }
                        return KStream.theEmptyStream;
                }
                public Flowable MatchSegmentRest( Compound exp, Frame cframe, Environment env, Globals globals )
                {
                        // The same list is passed as both the tail and the segment start, so the
                        // Attributes segment begins empty and grows as elements are consumed.
                        return MatchSegmentLoop2( exp, exp, cframe, env, globals );
                }
                /// <summary>
                /// Consumes a leading run of attribute-list elements, binds AttributesSymbol to the
                /// segment covering that run, then needs at least three more elements. Example: for
                /// (A A b c d), where both A forms carry equal argument lists, the run is the first
                /// two cells, then ActiveXFlag is b, ObjectType is c, Name is d and Rest is the
                /// empty tail.
                /// </summary>
                public Flowable MatchSegmentLoop2( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
                {
                        Flowable ires = null;
                        // Element matches are threaded through oldFrame, while cframe keeps the
                        // frame as it stood before the loop plus the Attributes binding; the
                        // leftover elements are later matched against cframe.
                        Frame oldFrame = cframe;
                        // The segment runs from iseg to the current tail, so start equal to end
                        // describes an empty run.
                        SegmentAtom ioPair = new SegmentAtom( iseg, exp );
                        cframe = cframe.addBinding( new Binding( WellKnownSymbols.AttributesSymbol, ioPair ) );
                        while ( exp != Compound.nil ) {
				// Each element is tried against the frame left by the previous one, so once the
				// first element has bound XSymbol, later elements must repeat its argument list
				// exactly; the first element that fails ends the run.
				if((ires = MatchElement2( exp.car, oldFrame, env, globals )) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
                               		// With one result the loop goes on in place with that frame;
                               		// with several, flatmap receives a function capturing the
                               		// advanced tail, segment start, env and globals, and this loop
                               		// stops.
                               		if ( ires.isSingletonStream() )
                                		oldFrame = (Frame) ires.getHead();
				       	else
						return ires.flatmap( new GenericInternalFunction( this, 156, new object[] { exp, iseg, env, globals } ) );
				}
				else
					return MatchThreeElements2( exp, cframe, env, globals );
				// Runs only after a successful element, so the segment end always sits just past
				// the last consumed element; a failing element returns before reaching here.
				ioPair.setEnd( exp );
			}
                        // Reached only when every element matched; MatchThreeElements2 then sees
                        // nil and returns the empty stream, so a match needs three elements after
                        // the run.
                        return MatchThreeElements2( exp, cframe, env, globals );
                }
                public Flowable MatchElement2( Sexp exp, Frame cframe, Environment env, Globals globals )
                {
                        return MatchSingleVariable( exp, cframe, env, globals );
                }
                /// <summary>
                /// Binds ActiveXFlagSymbol, ObjectTypeSymbol and NameSymbol to the next three
                /// elements in that order and passes what is left to BindRemainder2; with fewer
                /// than three elements it returns the empty stream and the bindings already added
                /// are dropped.
                /// </summary>
                public Flowable MatchThreeElements2( Compound exp, Frame cframe, Environment env, Globals globals )
                {
			if (exp != Compound.nil) 
			{
	                        cframe = cframe.addBinding( new Binding( WellKnownSymbols.ActiveXFlagSymbol, exp.car ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil) 
			{
	                        cframe = cframe.addBinding( new Binding( WellKnownSymbols.ObjectTypeSymbol, exp.car ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil) 
			{
	                        cframe = cframe.addBinding( new Binding( WellKnownSymbols.NameSymbol, exp.car ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
                        return BindRemainder2( exp, exp, cframe, env, globals );
                }
                public Flowable BindRemainder2( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
                {
                        // RestSymbol gets a segment from the current tail to nil, covering every
                        // element not yet matched, and the extended frame is returned as a
                        // one-result stream.
                        return cframe = cframe.addBinding( new Binding( WellKnownSymbols.RestSymbol, new SegmentAtom( exp, Compound.nil ) ) );
                }
                public Flowable MatchSingleVariable( Sexp exp, Frame cframe, Environment env, Globals globals )
                {
                        // Accepts only a form with functor AttributeListSymbol and matches its
                        // argument list as a whole.
                        if (( exp = WfeHelper.wfeFunctorCheckExpression( exp, WellKnownSymbols.AttributeListSymbol ) ) != null)
                        {
                                return MatchVariable( ((Compound) exp).cdr, cframe, env, globals );
                        }
                        return KStream.theEmptyStream;
                }
                public Flowable MatchVariable( Compound exp, Frame cframe, Environment env, Globals globals )
                {
                        // An existing XSymbol binding means an earlier element fixed the segment,
                        // so this list must equal it; otherwise the list becomes the new value of
                        // XSymbol.
                        if ( cframe.getValue( WellKnownSymbols.XSymbol ) != null )
                        {
                                return MatchBoundSegment5( exp, cframe, env, globals );
                        }
                        return MatchNewSegment2( exp, exp, cframe, env, globals );
                }
                /// <summary>
                /// Binds XSymbol to a segment starting at iseg and widens its end one cell per
                /// step. CheckListEnd succeeds only on nil, so the walk reaches the end of the list
                /// and the final call returns the frame with the bound segment covering the whole
                /// list; for (p q) the segment grows from empty to (p) to (p q).
                /// </summary>
                public Flowable MatchNewSegment2( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
                {
                        Frame oldFrame = cframe;
                        Flowable ires = null;
                        SegmentAtom ioPair = new SegmentAtom( iseg, exp );
                        cframe = cframe.addBinding( new Binding( WellKnownSymbols.XSymbol, ioPair ) );
                        while ( exp != Compound.nil ) {
				if( (ires = CheckListEnd( exp, cframe, env, globals )) != KStream.theEmptyStream )
					return ires.interleave( new GenericPromise( this, 155, new object[] { exp, iseg, oldFrame, env, globals } ) );
                                exp = exp.cdr;
                                ioPair.setEnd( exp );
                        }
                       	return CheckListEnd( exp, cframe, env, globals );
                }
                public Flowable MatchBoundSegment5( Compound exp, Frame cframe, Environment env, Globals globals )
                {
                        Compound iend = null;
                        Compound istart = null;
                        // The first value of the XSymbol binding must be a SegmentAtom; anything
                        // else throws an Exception instead of simply failing the match.
                        Sexp sop = cframe.getBinding( WellKnownSymbols.XSymbol ).firstValue();
                        if (sop is SegmentAtom) {
                                SegmentAtom segat = (SegmentAtom) sop;
                                iend = segat.getEnd();
                                istart = segat.getStart();
                        }
                        else
                        {
                                throw new Exception( "Matcher evaluation error #3055: Invalid binding of segment" );
                        }
                        // Compares the bound segment cell by cell with equalp against the current
                        // list; a mismatch or a list shorter than the segment fails. Example:
                        // segment (1 2) against (1 2) reaches FinishMatch3 with nil and succeeds,
                        // against (1 2 3) the leftover (3) fails, and against (1) the list runs
                        // out and fails.
                        while ( istart != iend ) {
				if (exp != Compound.nil)
				{
                                	if ( !exp.car.equalp( istart.car ) )
                                        	return KStream.theEmptyStream;
				}
				else
                                	return KStream.theEmptyStream;
                                istart = istart.cdr;
                                exp = exp.cdr;
                        }
                        return FinishMatch3( exp, cframe, env, globals );
                }
                public Flowable FinishMatch3( Compound exp, Frame cframe, Environment env, Globals globals )
                {
                        // Success returns the frame itself, which acts as a one-result stream; any
                        // leftover element means no match.
                        if ( exp == Compound.nil )
                                return cframe;
                        else
				return KStream.theEmptyStream;
                }
                public Flowable CheckListEnd( Compound exp, Frame cframe, Environment env, Globals globals )
                {
                        // Same test as FinishMatch3: the frame on nil, otherwise the empty stream.
                        if ( exp == Compound.nil )
                                return cframe;
                        else
				return KStream.theEmptyStream;
                }
                public Flowable MatchSequence2( Sexp exp, Frame cframe, Environment env, Globals globals )
                {
                        // Matches a WfcObjectSymbol form whose first argument is bound to
                        // ActiveXFlagSymbol and whose second must be a Constructor form passing
                        // MatchList; the arguments after the second go, with env and globals, to
                        // the flatmap function applied to each resulting frame.
                        if (( exp = WfeHelper.wfeFunctorCheckExpression( exp, WellKnownSymbols.WfcObjectSymbol ) ) != null)
                        {
                                return MatchSequenceBody( ((Compound) exp).cdr, cframe, env, globals );
                        }
                        return KStream.theEmptyStream;
                }
                public Flowable MatchSequenceBody( Compound exp, Frame cframe, Environment env, Globals globals )
                {
			// Fewer than two arguments yields the empty stream.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding( new Binding( WellKnownSymbols.ActiveXFlagSymbol, exp.car ) );
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
				return MatchList( exp.car, cframe, env, globals )
					.flatmap( new GenericInternalFunction( this, 154, new object[] { exp.cdr, env, globals } ) );
			else
				return KStream.theEmptyStream;
                }
                public Flowable MatchFirstElement( Compound exp, Frame cframe, Environment env, Globals globals )
                {
			// Binds NameSymbol to the first element and RestSymbol, through BindSegmentRest, to
			// everything after it; an empty list fails.
			if (exp != Compound.nil)
			{
                        	cframe = cframe.addBinding( new Binding( WellKnownSymbols.NameSymbol, exp.car ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
                        return BindSegmentRest( exp, exp, cframe, env, globals );
                }
                public Flowable BindSegmentRest( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
                {
                        return cframe = cframe.addBinding( new Binding( WellKnownSymbols.RestSymbol, new SegmentAtom( exp, Compound.nil ) ) );
                }
                public Flowable MatchList( Sexp exp, Frame cframe, Environment env, Globals globals )
                {
                        // Accepts a ConstructorSymbol form with exactly one argument, binds
                        // DotNetTypeSymbol to it and keeps the frame only if the guard in
                        // ApplyMatchResult holds. A form with one argument x runs the guard with
                        // DotNetTypeSymbol bound to x; a form with none or with two fails.
                        if (( exp = WfeHelper.wfeFunctorCheckExpression( exp, WellKnownSymbols.ConstructorSymbol ) ) != null)
                        {
                                return MatchSingleElement( ((Compound) exp).cdr, cframe, env, globals );
                        }
                        return KStream.theEmptyStream;
                }
                public Flowable MatchSingleElement( Compound exp, Frame cframe, Environment env, Globals globals )
                {
                        if (( exp != Compound.nil ) && ( exp.cdr == Compound.nil ))
                        {
                                return ApplyMatchResult(  BindValue(  exp.car, cframe, env, globals ),  env, globals );
                        }
                        return KStream.theEmptyStream;
                }
                public Flowable ApplyMatchResult( Flowable matchresult, Environment env, Globals globals )
                {
                        Flowable inorec = null;
                        // Runs the guard from ExpandBindings in env extended with the match frame.
                        // No guard value fails, one value keeps the original frame unless it is
                        // Globals.FALSE, and several values are passed with the frame to the
                        // flatmap function.
                        if (matchresult == KStream.theEmptyStream)
                        {
                                return KStream.theEmptyStream;
                        }
                        else
                        {
                                // matchresult is known to be non-empty here and is cast to Frame,
                                // so callers must pass either a frame or the empty stream.
                                inorec = ExpandBindings( env.adjoin( (Frame) matchresult ), globals );
                                if (inorec == KStream.theEmptyStream)
                                {
                                        inorec = KStream.theEmptyStream;
                                }
                                else
                                {
                                        if ( inorec.isSingletonStream() )
                                        {
                                                // A one-value result is the value itself, so this
                                                // reference test rejects only the Globals.FALSE
                                                // object; every other value accepts the match.
                                                if (inorec != Globals.FALSE)
                                                {
                                                        inorec = matchresult;
                                                }
                                                else
                                                {
                                                        inorec = KStream.theEmptyStream;
                                                }
                                        }
                                        else
                                        {
                                                inorec = inorec.flatmap( new GenericInternalFunction( this, 153, new object[] { matchresult } ) );
                                        }
                                }
                        }
                        return inorec;
                }
                public Flowable ExpandBindings( Environment env, Globals globals )
                {
                        // Looks up the function bound to IsVb6ContainerWithoutAddSymbol and
                        // applies it to an argument list built by crossCons from the value of
                        // OldTypeCompleteNameSymbol and nil; env already carries the match frame,
                        // so both lookups can see its bindings.
                        return env.lookupVariable( WellKnownSymbols.IsVb6ContainerWithoutAddSymbol ).apply(
                                env.lookupVariable( WellKnownSymbols.OldTypeCompleteNameSymbol ).crossCons( Compound.nil ),
				null, globals );
                }
                public Flowable BindValue( Sexp exp, Frame cframe, Environment env, Globals globals )
                {
                        // Always succeeds, returning the frame extended with DotNetTypeSymbol
                        // bound to the element.
                        cframe = cframe.addBinding( new Binding( WellKnownSymbols.DotNetTypeSymbol, exp ) );
                        return cframe;
                }
                public Flowable MatchRest( Sexp exp, Frame cframe, Environment env, Globals globals )
                {
                        // Same shape as MatchSequence2, but the second argument goes through
                        // MatchSegmentList and the remaining arguments to a different flatmap
                        // function.
                        if (( exp = WfeHelper.wfeFunctorCheckExpression( exp, WellKnownSymbols.WfcObjectSymbol ) ) != null)
                        {
                                return MatchTwoElements( ((Compound) exp).cdr, cframe, env, globals );
                        }
                        return KStream.theEmptyStream;
                }
                public Flowable MatchTwoElements( Compound exp, Frame cframe, Environment env, Globals globals )
                {
			if (exp != Compound.nil)
			{
                        	cframe = cframe.addBinding( new Binding( WellKnownSymbols.ActiveXFlagSymbol, exp.car ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
				return MatchSegmentList( exp.car, cframe, env, globals )
					.flatmap( new GenericInternalFunction( this, 152, new object[] { exp.cdr, env, globals } ) );
			else
				return KStream.theEmptyStream;
                }
                public Flowable MatchOneElement2( Compound exp, Frame cframe, Environment env, Globals globals )
                {
			// Same effect as MatchFirstElement: NameSymbol takes the first element and
			// BindSegmentTail2 binds RestSymbol to the rest; an empty list fails.
			if (exp != Compound.nil)
			{
                        	cframe = cframe.addBinding( new Binding( WellKnownSymbols.NameSymbol, exp.car ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
                        return BindSegmentTail2( exp, exp, cframe, env, globals );
                }
                public Flowable BindSegmentTail2( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
                {
                        return cframe = cframe.addBinding( new Binding( WellKnownSymbols.RestSymbol, new SegmentAtom( exp, Compound.nil ) ) );
                }
                public Flowable MatchSegmentList( Sexp exp, Frame cframe, Environment env, Globals globals )
                {
                        // Like MatchList, except the single argument is bound by BindSegmentValue
                        // and the guard comes from EvaluateEmptySegment.
                        if (( exp = WfeHelper.wfeFunctorCheckExpression( exp, WellKnownSymbols.ConstructorSymbol ) ) != null)
                        {
                                return MatchSingleCompound( ((Compound) exp).cdr, cframe, env, globals );
                        }
                        return KStream.theEmptyStream;
                }
                public Flowable MatchSingleCompound( Compound exp, Frame cframe, Environment env, Globals globals )
                {
                        if (( exp != Compound.nil ) && ( exp.cdr == Compound.nil ))
                        {
                                return ApplyMatchResults(  BindSegmentValue(  exp.car, cframe, env, globals ),  env, globals );
                        }
                        return KStream.theEmptyStream;
                }
                public Flowable ApplyMatchResults( Flowable matchresult, Environment env, Globals globals )
                {
                        Flowable inorec = null;
                        // Follows the same three-way rule as ApplyMatchResult: no guard value
                        // fails, one value keeps the frame unless it is Globals.FALSE, and several
                        // values go to flatmap together with the frame.
                        if (matchresult == KStream.theEmptyStream)
                        {
                                return KStream.theEmptyStream;
                        }
                        else
                        {
                                inorec = EvaluateEmptySegment( env.adjoin( (Frame) matchresult ), globals );
                                if (inorec == KStream.theEmptyStream)
                                {
                                        inorec = KStream.theEmptyStream;
                                }
                                else
                                {
                                        if ( inorec.isSingletonStream() )
                                        {
                                                if (inorec != Globals.FALSE)
                                                {
                                                        inorec = matchresult;
                                                }
                                                else
                                                {
                                                        inorec = KStream.theEmptyStream;
                                                }
                                        }
                                        else
                                        {
                                                inorec = inorec.flatmap( new GenericInternalFunction( this, 151, new object[] { matchresult } ) );
                                        }
                                }
                        }
                        return inorec;
                }
        }
}
