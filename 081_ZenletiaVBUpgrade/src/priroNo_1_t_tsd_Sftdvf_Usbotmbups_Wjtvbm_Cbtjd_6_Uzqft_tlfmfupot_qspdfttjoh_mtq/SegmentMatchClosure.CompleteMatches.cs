/*
 * Matches a rewrite-rule skeleton against a nested list pattern and, on success, rebinds the
 * TmpSkeletons variable from the match. Each matcher takes the remaining list and a Frame of
 * bindings and returns a Flowable. KStream.theEmptyStream means no match, and a Frame returned on
 * its own stands for one successful match. ApplyRewriteRule drives a chain that checks the
 * skeleton functor and the VbKey marker, consumes leading AliasType forms, then RenamesToType
 * forms, and binds what remains to Rest. SegmentAtom objects bound under IsAlias, IsRenames and S
 * record the stretch of list consumed, and setEnd moves their ends as the loops advance.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq {
	public partial class SegmentMatchClosure: ClosureAtom {
		/// <summary>
		/// Works like MatchSegmentWithBindings, but finishes through CompleteSegmentMatch and
		/// resumes with a GenericPromise numbered 9. S is bound to a segment that starts at exp and
		/// grows by one element per pass.
		/// </summary>
		public Flowable MatchSegmentInterleave(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			var localcframe=cframe;
			Flowable lflowable = null;
		SegmentAtom seg = new SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Binding(SymbolNames.S,seg));
		while(exp != Compound.nil) {
		  if((lflowable = CompleteSegmentMatch(exp,cframe,env,globals)) != KStream.theEmptyStream)
		      return lflowable.interleave(
		    		  new GenericPromise(this /*functor id */,9 /* last interest order # */,exp,iseg,localcframe,env,globals )
		    		  );

		   exp = exp.cdr;
		  seg.setEnd(exp);
		}
		
		return CompleteSegmentMatch(exp,cframe,env,globals);
		}
		/// <summary>
		/// Checks that exp begins with exactly the elements of the segment already bound to S,
		/// compared with equalp, and then, through CompleteMatch, that nothing follows them.
		/// </summary>
		public Flowable MatchBoundSegment2(Compound exp,Frame cframe,Environment env,Globals globals) {
			Compound end = null, seg_start=null;
			Sexp seg = cframe.getBinding(SymbolNames.S).firstValue();
			if(seg is SegmentAtom) {
				var op=(SegmentAtom)seg;
				end=op.getEnd();
				seg_start=op.getStart();

			} else {
				// An S binding that is not a SegmentAtom is an evaluation error, not a failed
				// match, so this throws instead of returning the empty stream.
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}

		// Walks the segment from its start to its recorded end in step with exp. Running out of
		// exp first, or any unequal element, fails the match; with S bound to (a b), exp (a b)
		// matches while (a) or (a c) give the empty stream.
		while( seg_start != end) {
		  if(exp != Compound.nil) {
		      if(! exp.car.equalp(seg_start.car)) 
		          return KStream.theEmptyStream;
		  } else return KStream.theEmptyStream;
		  seg_start= seg_start.cdr;
		  exp = exp.cdr;
		  
		}
		return CompleteMatch(exp,cframe,env,globals);
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when the whole list has been consumed.
		/// </summary>
		public Flowable CompleteMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
			    if(exp == Compound.nil)
		        return cframe;
		    else
		        return KStream.theEmptyStream;
		}
		public Flowable CompleteSegmentMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
			    if(exp == Compound.nil)
		        return cframe;
		    else
		        return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts an AliasType form and hands its argument list on; any other form yields the
		/// empty stream.
		/// </summary>
		public Flowable MatchArgumentList(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolNames.AliasType )) != null) {
		    return MatchSingleElement(((Compound)exp).cdr,cframe,env,globals);
		} else 
		    return KStream.theEmptyStream;
		}
		public Flowable MatchSingleElement(Compound exp,Frame cframe,Environment env,Globals globals) {
			    // Requires exactly one argument: an empty list, or one with a second element,
			    // fails.
			    if(! (exp == Compound.nil || exp.cdr != Compound.nil) ) {
		    // The first alias seen binds AliasName; a later one matches only if its argument is
		    // equalp to that binding.
		    if(cframe.getValue( SymbolNames.AliasName ) !=null ) {

		        if(!cframe.getBinding( SymbolNames.AliasName ).firstValue().equalp(exp.car)) 
		            return KStream.theEmptyStream;

		        exp = exp.cdr; 
		    } else {
		        cframe = cframe.addBinding( new Binding(  SymbolNames.AliasName , exp.car ));
		        exp = exp.cdr;
		    }
		        return cframe;
		    } else
		        return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the head of the MySkeleton variable starting from an empty frame. On success it
		/// sets TmpSkeletons to the result of applying Segment's value to TmpSkeletons
		/// crossAppended with Rest. On failure it returns Compound.nil without changing the
		/// environment.
		/// </summary>
		public Flowable ApplyRewriteRule(Environment env,Globals globals) {
			Sexp exp = env.lookupVariable(SymbolNames.MySkeleton).getHead();
		Flowable lflowable=null;
		Frame cframe = PairFrame.nil;

		if((lflowable = MatchPatternHead(exp,cframe,env,globals)) != KStream.theEmptyStream) {
		    // Only the head of the stream is adjoined, so when the match yields several frames the
		    // others are not used here.
		    env = env.adjoin((Frame)lflowable.getHead());

		    return env.setVariable(SymbolNames.TmpSkeletons,
		                          env.lookupVariable( SymbolNames.Segment ).apply(
		                                  env.lookupVariable( SymbolNames.TmpSkeletons ).crossAppend(
		                                          env.lookupVariable( SymbolNames.Rest ).crossAppend(
		                                                  Compound.nil)),null,globals));      
		} else {
		    lflowable = PairFrame.nil;
		    return Compound.nil;
		}
		}
		/// <summary>
		/// Accepts only an ActiveXSkeletonType form and passes its arguments on.
		/// </summary>
		public Flowable MatchPatternHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolNames.ActiveXSkeletonType )) != null) {
		    return MatchPatternBody2(((Compound)exp).cdr,cframe,env,globals);
		} else 
		    return KStream.theEmptyStream;
		}
		public Flowable MatchPatternBody2(Compound exp,Frame cframe,Environment env,Globals globals) {
			    // The first argument must be the VbKey atom. Matching resumes after it, with the
			    // same list as both the segment start and the current position.
			    if(!(exp == Compound.nil || !exp.car.equalp( ActiveXTypeAtoms.VbKey ))) 
		        exp = exp.cdr;
		    else
		        return KStream.theEmptyStream;
		    return MatchSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Consumes leading elements while they match as alias forms, threading their bindings
		/// through localcframe.
		/// </summary>
		public Flowable MatchSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Flowable lflowable = null;
			var localcframe = cframe;
			SegmentAtom seg = new SegmentAtom(iseg,exp);
			// The IsAlias segment is added to cframe, not to localcframe. cframe is what goes on
			// to MatchRest, while element matching uses the frame without the segment.
			cframe = cframe.addBinding(new Binding(SymbolNames.IsAlias,seg));

			while(exp != Compound.nil) {
			    if((lflowable = MatchElement(exp.car,localcframe,env,globals)) != KStream.theEmptyStream) {
			        exp = exp.cdr;
			        // With one resulting frame the loop simply continues from it. With several,
			        // each frame is continued by a GenericInternalFunction given the remaining
			        // list and the original segment start, and this loop stops.
			        if(lflowable.isSingletonStream())
			            localcframe = (Frame)lflowable.getHead();
			        else
			            return lflowable.flatmap( 
			           new GenericInternalFunction(this /*functor id */,  8 /* last interest order # */,  exp,iseg,env,globals)
			            );
			    }
			    else 
			        return MatchRest(exp,cframe,env,globals);

			    // Moves the segment end to the unmatched remainder, so the segment covers exactly
			    // the consumed elements. For (a b c) where a and b match and c does not, IsAlias
			    // spans (a b) and MatchRest receives (c).
			    seg.setEnd(exp);
			}

			// Reached when every element matched, so the remainder passed on is empty.
			return MatchRest(exp,cframe,env,globals);
		}
		public Flowable MatchElement(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchLeadingElement(exp,cframe,env,globals);
		}
		public Flowable MatchRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchSegmentSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same loop as MatchSequence one stage later: records consumed RenamesToType forms under
		/// IsRenames, then binds the rest.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Flowable lflowable=null;
		Frame localcframe = cframe;
		SegmentAtom seg = new SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Binding(SymbolNames.IsRenames,seg));

		while(exp != Compound.nil) {
		  // localcframe carries S across elements, so the first RenamesToType form binds S and
		  // each later one must repeat the same argument list.
		  if((lflowable=MatchAtom(exp.car,localcframe,env,globals)) != KStream.theEmptyStream){
		    exp = exp.cdr;
		    if(lflowable.isSingletonStream())
		       localcframe =(Frame)lflowable.getHead();
		    else
		       return lflowable.flatmap(
		      new GenericInternalFunction( this /*functor id */, 7 /* last interest order # */, exp,iseg,env,globals)
		          );
		  } else 
		      return FinishSequence(exp,cframe,env,globals);

		  seg.setEnd(exp);
		}
		return FinishSequence(exp,cframe,env,globals);
		}
		public Flowable MatchAtom(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchFunctorTail2(exp,cframe,env,globals);
		}
		public Flowable FinishSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindSegmentRemainder(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Rest to a segment from the current position to the end of the list. It never
		/// fails; when exp is already empty, Rest's start equals its end.
		/// </summary>
		public Flowable BindSegmentRemainder(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			return cframe.addBinding( 
		          new Binding(SymbolNames.Rest,
		              new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable MatchFunctorTail2(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolNames.RenamesToType )) != null) {
		    return MatchSegmentTail(((Compound)exp).cdr,cframe,env,globals);
		} else 
		    return KStream.theEmptyStream;
		}
		/// <summary>
		/// Chooses by whether S is already bound: if bound, the arguments must equal that segment;
		/// if unbound, they become it.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals) {
			if(cframe.getValue(SymbolNames.S) != null) {
		    return MatchBoundSegmentTail(exp,cframe,env,globals);      
		} else {
		    return MatchSegmentWithBindings(exp,exp,cframe,env,globals);
		}
		}
		public Flowable MatchSegmentWithBindings(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame localcframe = cframe;
		Flowable lflowable = null;
		SegmentAtom seg = new SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Binding(SymbolNames.S,seg));

		// Inside the loop exp is not nil, so CompleteMatchFrame gives the empty stream on each
		// pass and the segment keeps growing. For arguments (x y) the end moves to (y), then to
		// nil, and the final call returns the frame with S spanning (x y).
		while(exp != Compound.nil) {
		  if((lflowable = CompleteMatchFrame(exp,cframe,env,globals)) != KStream.theEmptyStream)
		      return lflowable.interleave(
		    		  new GenericPromise(this /*functor id */,6 /* last interest order # */,exp,iseg,localcframe,env,globals )
		    		  );

		   exp = exp.cdr;
		  seg.setEnd(exp);
		}
		
		return CompleteMatchFrame(exp,cframe,env,globals);

		}
		/// <summary>
		/// Counterpart of MatchBoundSegment2 that finishes through CompleteBoundMatch.
		/// </summary>
		public Flowable MatchBoundSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals) {
			Compound end = null, seg_start=null;
			Sexp seg = cframe.getBinding(SymbolNames.S).firstValue();
			if(seg is SegmentAtom) {
				var op=(SegmentAtom)seg;
				end=op.getEnd();
				seg_start=op.getStart();

			} else {
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}

		while( seg_start != end) {
		  if(exp != Compound.nil) {
		      if(! exp.car.equalp(seg_start.car)) 
		          return KStream.theEmptyStream;
		  } else return KStream.theEmptyStream;
		  seg_start= seg_start.cdr;
		  exp = exp.cdr;
		  
		}
		return CompleteBoundMatch(exp,cframe,env,globals);
		}
		public Flowable CompleteBoundMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
			    if(exp == Compound.nil)
		        return cframe;
		    else
		        return KStream.theEmptyStream;
		}
		public Flowable CompleteMatchFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
			    if(exp == Compound.nil)
		        return cframe;
		    else
		        return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same checks as MatchArgumentList; this is the path MatchElement uses for each leading
		/// element.
		/// </summary>
		public Flowable MatchLeadingElement(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolNames.AliasType )) != null) {
		    return MatchLeadingFunctor(((Compound)exp).cdr,cframe,env,globals);
		} else 
		    return KStream.theEmptyStream;
		}
		public Flowable MatchLeadingFunctor(Compound exp,Frame cframe,Environment env,Globals globals) {
			    if(! (exp == Compound.nil || exp.cdr != Compound.nil) ) {
		    // A shared AliasName binding means every alias form in one sequence must carry an
		    // equalp argument.
		    if(cframe.getValue( SymbolNames.AliasName ) !=null ) {

		        if(!cframe.getBinding( SymbolNames.AliasName ).firstValue().equalp(exp.car)) 
		            return KStream.theEmptyStream;

		        exp = exp.cdr; 
		    } else {
		        cframe = cframe.addBinding( new Binding(  SymbolNames.AliasName , exp.car ));
		        exp = exp.cdr;
		    }
		        return cframe;
		    } else
		        return KStream.theEmptyStream;
		}       
		/// <summary>
		/// Same steps as ApplyRewriteRule, except the skeleton is matched through MatchRuleHead.
		/// </summary>
		public Flowable ApplyRewriteRuleOnce(Environment env,Globals globals) {
			Sexp exp = env.lookupVariable(SymbolNames.MySkeleton).getHead();
		Flowable lflowable=null;
		Frame cframe = PairFrame.nil;

		if((lflowable = MatchRuleHead(exp,cframe,env,globals)) != KStream.theEmptyStream) {
		    env = env.adjoin((Frame)lflowable.getHead());

		    return env.setVariable(SymbolNames.TmpSkeletons,
		                          env.lookupVariable( SymbolNames.Segment ).apply(
		                                  env.lookupVariable( SymbolNames.TmpSkeletons ).crossAppend(
		                                          env.lookupVariable( SymbolNames.Rest ).crossAppend(
		                                                  Compound.nil)),null,globals));      
		} else {
		    lflowable = PairFrame.nil;
		    return Compound.nil;
		}
		}
		public Flowable MatchRuleHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolNames.ActiveXSkeletonType )) != null) {
		    return MatchRuleBody(((Compound)exp).cdr,cframe,env,globals);
		} else 
		    return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same VbKey check as MatchPatternBody2, but the arguments after the marker go to
		/// MatchSegmentPrefix.
		/// </summary>
		public Flowable MatchRuleBody(Compound exp,Frame cframe,Environment env,Globals globals) {
			    if(!(exp == Compound.nil || !exp.car.equalp( ActiveXTypeAtoms.VbKey ))) 
		        exp = exp.cdr;
		    else
		        return KStream.theEmptyStream;
		    return MatchSegmentPrefix(exp,exp,cframe,env,globals);
		}
	}
}
