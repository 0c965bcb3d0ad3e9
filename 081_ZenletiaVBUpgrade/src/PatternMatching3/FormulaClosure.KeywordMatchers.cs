/*
 * Pattern-matching steps for FormulaClosure that check an S-expression against a fixed shape,
 * record pieces of it as bindings in a Frame, and build a result from those bindings. Each matcher
 * takes the frame built so far and returns either a Flowable of extended frames or
 * KStream.theEmptyStream on failure; a lone success is returned as the frame itself. Steps are
 * chained by flatmap over GenericInternalFunction continuations that carry the remaining list, env
 * and globals. Segment matchers try successively longer SegmentAtom spans, and GenericPromise
 * offers later choices lazily. ResolveMatch tests a frame through TestCondition, and ApplyTemplate
 * reads Type, Name, Props1 and Props2 back from the environment, so those must be bound first.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Object = System.Object;

namespace Zenletia.VBUpgrade.PatternMatching3
{
    public partial class FormulaClosure : ClosureAtom
    {
		/// <summary>
		/// Succeeds only for a list of exactly one element that AMHelper.isType accepts as
		/// ParserSymbols.TrueDbGridLibrary, returning the frame unchanged; an empty list, a longer
		/// list or a rejected type all give the empty stream.
		/// </summary>
		public Flowable MatchSingleType( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			
		if ( exp != Compound.nil 
					&& exp.cdr == Compound.nil ) {
					
				if ( AMHelper.isType( ParserSymbols.TrueDbGridLibrary, exp.car, env, globals ) ) {
					return cframe;
				} else {
					
					return KStream.theEmptyStream;
				} // if
			} else {
				
				return KStream.theEmptyStream;
			} // if
		}

		public Flowable ApplyTemplate( Environment env, Globals globals )
		{
			
				// Calls the value of VbObjectMarker with one argument list: Type and Name are
				// consed on the front, while Props1 and Props2 are appended, so Props1 = (a b) and
				// Props2 = (c) give (Type Name a b c).
				return env.lookupVariable(ParserSymbols.VbObjectMarker).apply( env.lookupVariable(ParserSymbols.Type).crossCons( env.lookupVariable(ParserSymbols.Name).crossCons( env.lookupVariable(ParserSymbols.Props1).crossAppend( env.lookupVariable(ParserSymbols.Props2).crossAppend( ((Flowable) (Compound.nil)) ) ) ) ), ((Flowable) null), globals ) ;
		}

		public Flowable MatchSequence( Compound exp, Environment env, Globals globals )
		{
			
				// Starts from the empty PairFrame, so no earlier bindings leak in; the head goes
				// through MatchEntry, and each resulting frame feeds two continuations in turn,
				// the second of which gets the tail. An empty list fails.
				Frame cframe = PairFrame.nil;
				if ( exp != Compound.nil ) {
					
					return MatchEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new Object[] {env, globals})).flatmap(new GenericInternalFunction(this, 15, new Object[] {exp.cdr, env, globals})) ;
				} else {
					
					return KStream.theEmptyStream;
				} // if
		}

		public Flowable BindFirstElement2( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			
				if ( exp != Compound.nil ) {
				
					// Name is bound to the head; the tail is both the current position and the
					// start of the Props1 segment.
					cframe = cframe.addBinding(new Binding( ParserSymbols.Name, exp.car )) ;
					
				} else {
					
					return KStream.theEmptyStream;
				} // fi;
				
			return MatchSegmentTail(exp.cdr, exp.cdr, cframe, env, globals);
		}

		public Flowable MatchSegmentTail( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			
				// Holds the frame without Props1 so the promise can restart the segment search
				// from the same start.
				Frame frameCopy = cframe;
				Flowable estrm = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp) ;
				
	                cframe = cframe.addBinding(new Binding(ParserSymbols.Props1, seg)) ;
	 			
				while(exp != Compound.nil) {
					
					// Example with (a b c): a is tried with Props1 empty; if that fails, Props1
					// becomes (a) and b is tried, and so on. The first non-empty result returns at
					// once, interleaved with a promise that looks for further splits lazily.
					if ( (estrm = MatchRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
						return estrm.interleave(new GenericPromise(this, 14, new Object[] {exp, iseg, frameCopy, env, globals})) ;
						
					seg.setEnd(exp = exp.cdr) ;
					
			} // while
			
					// Reached only when exp is nil, where MatchRest returns the empty stream.
					return MatchRest(exp, cframe, env, globals);
		}

		public Flowable MatchRest( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			
				if ( exp != Compound.nil ) {
					
					// The head must pass MatchElement, and each frame it yields goes with the tail
					// to the next continuation; an empty list fails.
					return MatchElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new Object[] {exp.cdr, env, globals})) ;
				} else {
					
					return KStream.theEmptyStream;
				} // if
		}

		public Flowable MatchBody( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return BindBodySegment(exp, exp, cframe, env, globals);
		} 

		public Flowable BindBodySegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			
				// Binds Props2 to the span from exp to the end of the list and always succeeds.
				return cframe = cframe.addBinding(new Binding(ParserSymbols.Props2, new SegmentAtom(exp, Compound.nil))) ;
		}
		
		public Flowable MatchElement( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			
				Flowable matchresult = null;
				
					matchresult = CheckFunctor(exp, cframe, env, globals) ;
					
				// The element must pass CheckFunctor first; each frame is then handed, with the
				// element itself, to the next continuation.
				return matchresult.flatmap(new GenericInternalFunction(this, 12, new Object[] {exp, env, globals})) ;
		}

		public Flowable BindSingleElement( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// Binds Prop to the whole element and always succeeds.
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Prop, exp)) ;
		}

		public Flowable MatchTopLevel( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// PassThrough adds nothing, so the condition is tested against the incoming frame as
			// it is.
			return ResolveMatch( PassThrough(exp, cframe, env, globals), env, globals);
		} // method MatchTopLevel

		public Flowable ResolveMatch( Flowable matchresult, Environment env, Globals globals )
		{
			
				Flowable estrm ;
				if ( matchresult == KStream.theEmptyStream ) {
					return KStream.theEmptyStream;
				} // if
				
				estrm=null;
				// matchresult is cast to Frame here, so it must be a single frame, as PassThrough
				// produces; env.adjoin exposes its bindings to the condition.
				estrm = TestCondition(env.adjoin( ((Frame)(matchresult)) ), globals);
				
					if( estrm == KStream.theEmptyStream ){
							estrm=KStream.theEmptyStream;
						}else{
							
						// A single value decides the match: anything but Globals.FALSE keeps the
						// original frame, and FALSE drops it. A multi-value result is mapped
						// through a continuation that carries the frame.
						if( estrm.isSingletonStream() ){
								
								if( estrm != Globals.FALSE ){
										
										estrm =	matchresult;
									}else{
											
											estrm=KStream.theEmptyStream;
										}
							}else{
								
						estrm = estrm.flatmap(new GenericInternalFunction(this, 10, new Object[] {matchresult})) ;
									}
						}
				return estrm;
		}

		public Flowable TestCondition( Environment env, Globals globals )
		{
			
			// The test is inverted: it yields FALSE when SegmentIncludes returns anything but
			// FALSE for the StringKeyword result of PropNameText and the value of
			// TruedbgridColumnPropertiesToDisplaycolumn, and TRUE otherwise.
			if ( env.lookupVariable(ParserSymbols.SegmentIncludes).apply( env.lookupVariable(ParserSymbols.StringKeyword).apply( env.lookupVariable(ParserSymbols.PropNameText).crossAppend( ((Flowable) (Compound.nil)) ), ((Flowable) null), globals ).crossCons( env.lookupVariable(ParserSymbols.TruedbgridColumnPropertiesToDisplaycolumn).crossCons( ((Flowable) (Compound.nil)) ) ), ((Flowable) null), globals ).getHead() !=Globals.FALSE) {
				
				Flowable b = Globals.FALSE;
				return b;
			} // if
			return Globals.TRUE;
		}

		public Flowable PassThrough( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			
			return cframe;
		}

		public Flowable CheckFunctor( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			
				// A non-null result is treated as a Compound whose cdr holds the arguments; null
				// fails the match.
				if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null ) {
				
					return MatchArguments(((Compound)(exp)).cdr, cframe, env, globals);
				} else {
					
					return KStream.theEmptyStream;
				} // if
		}

		public Flowable MatchArguments( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			
				if ( exp != Compound.nil ) {
					
					// The first argument must pass MatchString2, and the rest go to the next
					// continuation; a call with no arguments fails.
					return MatchString2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new Object[] {exp.cdr, env, globals})) ;
				} else {
					
					return KStream.theEmptyStream;
				} // if
		}

		public Flowable MatchArgumentStart( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return BindArgumentSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindArgumentSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			// Binds PropInfoEntry to the span from exp to the end of the list and always succeeds.
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropInfoEntry, new SegmentAtom(exp, Compound.nil))) ;
		}

		public Flowable MatchString2( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			
				// Only a StringAtom is accepted, and its characters are matched as a list; any
				// other atom fails.
				if ( exp is StringAtom ) {
					
					return MatchKeywordSequence(((StringAtom)(exp)).toCharList(), cframe, env, globals);
				} else {
					
					return KStream.theEmptyStream;
				} // if
		}

		public Flowable MatchKeywordSequence( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			
				// Each of the eight checks consumes one character that must equalp the given
				// SexpressionAtomTable constant, in this fixed order. Running out of characters or
				// any mismatch fails, and whatever follows CharOpenParen starts the Index segment.
				if ( exp == Compound.nil || (!(exp.car.equalp(SexpressionAtomTable.CharC2)))) {
					
					return KStream.theEmptyStream;
				} else {
				
					exp = exp.cdr;
				} // if
				if ( exp == Compound.nil || (!(exp.car.equalp(SexpressionAtomTable.CharO)))) {
					
					return KStream.theEmptyStream;
				} else {
				
					exp = exp.cdr;
				} // if
				if ( exp == Compound.nil || (!(exp.car.equalp(SexpressionAtomTable.CharL2)))) {
					
					return KStream.theEmptyStream;
				} else {
				
					exp = exp.cdr;
				} // if
				if ( exp == Compound.nil || (!(exp.car.equalp(SexpressionAtomTable.CharU)))) {
					
					return KStream.theEmptyStream;
				} else {
				
					exp = exp.cdr;
				} // if
				if ( exp == Compound.nil || (!(exp.car.equalp(SexpressionAtomTable.CharM)))) {
					
					return KStream.theEmptyStream;
				} else {
				
					exp = exp.cdr;
				} // if
				if ( exp == Compound.nil || (!(exp.car.equalp(SexpressionAtomTable.CharN2)))) {
					
					return KStream.theEmptyStream;
				} else {
				
					exp = exp.cdr;
				} // if
				if ( exp == Compound.nil || (!(exp.car.equalp(SexpressionAtomTable.CharS2)))) {
					
					return KStream.theEmptyStream;
				} else {
				
					exp = exp.cdr;
				} // if
				if ( exp == Compound.nil || (!(exp.car.equalp(SexpressionAtomTable.CharOpenParen)))) {
					
					return KStream.theEmptyStream;
				} else {
				
					exp = exp.cdr;
				} // if
				return MatchKeywordSegment(exp, exp, cframe, env, globals);
		}

		public Flowable MatchKeywordSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			
				Flowable estrm = null;
				Frame frameCopy = cframe;
				SegmentAtom seg = new SegmentAtom(iseg, exp) ;
				
	                // Index starts empty at iseg and grows to cover the characters the loop
	                // consumes.
	                cframe = cframe.addBinding(new Binding ( ParserSymbols.Index, seg )) ;
				
				while(exp != Compound.nil) {
					
					// Characters other than CharCloseParen are consumed, and Index is extended
					// past each one. The first CharCloseParen hands control to MatchAfterKeyword.
					// Example: (x y ) z) binds Index to (x y) and PropNameText to (z). With no
					// CharCloseParen, MatchAfterKeyword gets nil and fails.
					if ( (estrm = MatchOptionalElement(exp.car, frameCopy, env, globals)) != KStream.theEmptyStream ) {
						
						exp = exp.cdr;
						if ( estrm.isSingletonStream() ) {
							
							// A single result replaces frameCopy for the next character test;
							// MatchAfterKeyword still receives cframe.
							frameCopy = ((Frame)(estrm.getHead()));
						} else {
							
							return estrm.flatmap(new GenericInternalFunction(this, 8, new Object[] {exp, iseg, env, globals}));
						} // fi
					} else {
						
						return MatchAfterKeyword(exp, cframe, env, globals);
					} // if
				seg.setEnd(exp) ;
					
			} // while
			
				return MatchAfterKeyword(exp, cframe, env, globals);
		}

		public Flowable MatchOptionalElement( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// The inverse of MatchKeyword: fails on CharCloseParen and passes the frame for any
			// other element.
			if (MatchKeyword(exp, cframe, env, globals) != KStream.theEmptyStream)
						{;
				
						return KStream.theEmptyStream;
			} // if
			return cframe;
		}

		public Flowable MatchAfterKeyword( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			
				// Requires CharCloseParen at the current position, skips it, and binds everything
				// after it as PropNameText.
				if ( exp == Compound.nil || (! exp.car.equalp(SexpressionAtomTable.CharCloseParen ))) {
					
					return KStream.theEmptyStream;
				} else {
				
					exp = exp.cdr;
				} // if
				return BindKeywordSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindKeywordSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			
	                return cframe = cframe.addBinding(new Binding(ParserSymbols.PropNameText, new SegmentAtom(exp, Compound.nil))) ;
		}
		
		public Flowable MatchKeyword( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			
				if ( !exp.equalp(SexpressionAtomTable.CharCloseParen)) {
					
					return KStream.theEmptyStream;
				} // if
				return cframe;
		}

		public Flowable MatchExecuting( Environment env, Globals globals )
		{
			
				// The callable that MUtils.the_sexecuting builds from IsFeatureOn and the value of
				// SwitchableFeatureManager is applied to a one-element list holding
				// SwFeatureTrueDbGridLib; each result goes to a continuation with env and globals.
				return MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply( env.lookupVariable(ParserSymbols.SwFeatureTrueDbGridLib).crossCons( ((Flowable) (Compound.nil)) ), ((Flowable) null), globals ).flatmap(new GenericInternalFunction(this, 5, new Object[] {env, globals})) ;
		}

		public Flowable MatchEntry( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			
			// Delegates unchanged to MatchEntryPattern.
			return MatchEntryPattern(exp, cframe, env, globals);
		}
	}
}
