/*
 * Implements a closure for a pattern-rewriting runtime. For closureid 1, apply calls one bound
 * function on a two-element argument list; for closureid 0, it matches the first argument against
 * a fixed nested list pattern and rebuilds a new call from the bindings. Matching runs through a
 * chain of small methods, each taking a frame and returning a frame, a stream of frames, or the
 * shared empty stream to signal failure. Where a step can yield several frames, the rest of the
 * work is parked with a numeric label and a state array, and the stream's flatmap or interleave
 * later calls back into call, which sends the label to the next method. Successful frames are
 * adjoined to the closure environment and read back by symbol in ApplyToPair and
 * BuildPatternApplication.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Bootstrap2
{
 #region searchplan
 /// <summary>
 /// The closure also serves as the DelayedCallInterface target that parked match steps call back
 /// into, so one instance carries both apply and every continuation.
 /// </summary>
 [System.Serializable]
 public class PatternClosure : ClosureAtom
  {
    /// <summary>
    /// Selects the branch taken by apply; its switch handles only the values 0 and 1.
    /// </summary>
    public int closureid = 0;
    public PatternClosure (int cid, Environment env, Globals globals) : base(env)
  {
  this.closureid=cid;
  }
    /// <summary>
    /// Resumes a parked step: label picks the continuation chosen by the method that parked it, and
    /// state holds that method's saved values in the order it stored them. Labels 0 to 6 take arg
    /// (or, for label 0, a saved frame) as the frame to extend, while label 7 takes arg's head.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
    Flowable ___result =null;
    	switch (label)
    	{
    case 7:
    // Label 7 serves apply when exp is z1255121: each matching frame is adjoined to the closure
    // environment and a rebuilt call is made from it.
    InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead ());
    ___result=BuildPatternApplication(InternalFunction.addjoinresult, (Globals)state[0]);
    break; 
    case 6: // Compound
    ___result=MatchLastElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
    break; 
    case 5: // Compound
    ___result=MatchSegmentItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
    break; 
    case 4: // Compound
    ___result=MatchSixElements((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
    break; 
    case 3: // Compound
    ___result=MatchKeywordHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
    break; 
    case 2: // Sexp
    ___result=BindValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
    break; 
    case 1: // Sexp
    ___result=BindLeading((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
    break; 
    case 0: // Compound
    // Label 0 retries segment matching with the end one element further: the saved position's cdr
    // becomes the new start of the remainder, and the frame saved before the segment binding is
    // reused.
    ___result=MatchSegmentPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
    break;     }
    return ___result;
    }
    /// <summary>
    /// The copy keeps closureid, so its apply takes the same branch, but it is bound to the
    /// supplied environment.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
    return new PatternClosure(closureid, env, null);
		}
    /// <summary>
    /// Both branches leave matched as the shared empty stream on failure, and the code after the
    /// switch turns that failure into a result chosen by exp.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
	Flowable ___result=null, matched=null; bool bflag;
    switch (closureid)
      {
        case 1:
         matched=BindTwoArguments (args, env, globals);
			bflag=(matched!=KStream.theEmptyStream);
		      if ( bflag )
		                	___result= ApplyToPair (env.adjoin((Frame)matched.getHead()), globals);
             break;
        case 0:
         matched=MatchSequence (args, env, globals);
			bflag=(matched!=KStream.theEmptyStream);
		      if ( bflag )
		      	{
	// With a match, exp decides how many results are built: for z1255121 every frame is rebuilt
	// lazily through flatmap label 7, otherwise only the first frame's bindings are used.
	bflag=(exp==MatchSymbols.z1255121);
		      if ( !bflag )
		                	___result= BuildPatternApplication (env.adjoin((Frame)matched.getHead()), globals);
				                else
				{
		                	Flowable source=matched;
		 PatternClosure target=this;
                    object[] state=new object[1]{globals};
                    int label=7;
                     ___result=(Flowable) source.flatmap(new GenericInternalFunction((DelayedCallInterface) target,label,state));
				}
				  }
				  break;
    }

			// Failure fallback: with exp equal to z1255121 the result is the empty stream, a
			// symbol exp is returned unchanged, and any other exp raises OutOfTheLanguageException
			// carrying it.
			bflag=(matched!=KStream.theEmptyStream);
		      if ( !bflag )
	{
	bflag=(exp!=MatchSymbols.z1255121);
		      if ( !bflag )
		                	___result = KStream.theEmptyStream;
	else
	{
	bflag=exp is SymbolAtom;
		      if ( bflag )
		                	___result = exp;
	else
		                	throw new OutOfTheLanguageException (exp);
			}			}
			return ___result;
         }
        /// <summary>
        /// Succeeds only for exactly two arguments; for example, (x y) gives a fresh frame binding
        /// m255304 to x and z1255179 to y, and that frame is returned as the single result. Any
        /// other length yields the empty stream.
        /// </summary>
        public Flowable BindTwoArguments (Compound exp, Environment env, Globals globals)
    {
	   Frame cframe=PairFrame.nil;
	     if (exp.Length ()==2)
	     {
	cframe=cframe.addBinding(new Binding(MatchSymbols.m255304,(Flowable)exp.car));
	exp=exp.cdr;
	cframe=cframe.addBinding(new Binding(MatchSymbols.z1255179,(Flowable)exp.car));
	exp=exp.cdr;
	 return cframe;
	 }
    	        else
    	 return KStream.theEmptyStream;
    	 }
        public Flowable ApplyToPair (Environment env, Globals globals)
    {
	// Applies the function bound to m255300 to the two-element list built from the values of
	// m255304 and z1255179.
	return env.lookupVariable (MatchSymbols.m255300).apply (env.lookupVariable (MatchSymbols.m255304).crossCons (env.lookupVariable (MatchSymbols.z1255179).crossCons (Compound.nil)), null, globals);
	 }
        /// <summary>
        /// The first argument must fit the nested pattern that starts at MatchFunctorBody, and each
        /// resulting frame is handed through label 6 to MatchLastElement with the remaining
        /// arguments. An empty argument list fails at once.
        /// </summary>
        public Flowable MatchSequence (Compound exp, Environment env, Globals globals)
    {
	   Frame cframe=PairFrame.nil;
	if (exp!=Compound.nil)
		      {
		      	Flowable matched=MatchFunctorBody (exp.car, cframe, env, globals);
		                	Flowable source=matched;
		 PatternClosure target=this;
                    object[] state=new object[3]{exp.cdr, env, globals};
                    int label=6;
                     return (Flowable) source.flatmap(new GenericInternalFunction((DelayedCallInterface) target,label,state));
		      }
        else
        	return KStream.theEmptyStream;
    }
    
        public Flowable MatchLastElement (Compound exp, Frame cframe, Environment env, Globals globals)
    {
		      	// Requires exactly one remaining argument: the rest (y) binds z1255179 to y, while
		      	// () or (y z) fail.
		      	bool bflag=(exp==Compound.nil||(exp.cdr!=Compound.nil));
		      if ( !bflag )
		      {
	cframe=cframe.addBinding(new Binding(MatchSymbols.z1255179,(Flowable)exp.car));
	return cframe;
			}
		                else
		                	return  KStream.theEmptyStream;
			 }
        public Flowable MatchFunctorBody (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
			     // A non-null result is used as a compound whose cdr, the part after the functor,
			     // is matched next; null means the head did not fit.
			     if ((exp=WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MatchSymbols.m255308))!=null)
    	                    return MatchSegmentStart (((Compound)exp).cdr, cframe, env, globals);
    	 else
    	 return KStream.theEmptyStream;
    	 }
        public Flowable MatchSegmentStart (Compound exp, Frame cframe, Environment env, Globals globals)
    {
	return MatchSegmentItems (exp, exp, cframe, env, globals);
	 }
        /// <summary>
        /// Matches a leading run of elements that each pass MatchAny and binds that run to z1255309
        /// as a SegmentAtom from iseg up to the first element that fails, which then goes to
        /// MatchItemAndRest. For example, with (e1 e2 x ...) where e1 and e2 match and x does not,
        /// the segment covers e1 e2 and matching continues at x.
        /// </summary>
        public Flowable MatchSegmentItems (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
    	  Flowable ___result=null;
		  // save is the frame each element match starts from; after a single-result match it
		  // becomes that result, so later elements see bindings such as z1255099 made by earlier
		  // ones.
		  Frame save=cframe;
		  SegmentAtom segment=new SegmentAtom(iseg, exp);
	// The frame binds the SegmentAtom object itself, so the setEnd calls below change what this
	// binding covers.
	cframe=cframe.addBinding(new Binding(MatchSymbols.z1255309,(Flowable)segment));
	while (exp!=Compound.nil)
	{
	if ((___result=MatchAny (exp.car, save, env, globals))==KStream.theEmptyStream)
		                	return MatchItemAndRest (exp, cframe, env, globals);
	exp=exp.cdr;
	// Several frames cannot be followed in one loop, so the run is resumed per frame through label
	// 5, which starts a fresh segment from iseg to the current position.
	if (___result.isSingletonStream())
		save=(Frame)___result.getHead();
	else
	{
		Flowable source=___result;
		 PatternClosure target=this;
                    object[] state=new object[4]{exp, iseg, env, globals};
                    int label=5;
                     return (Flowable) source.flatmap(new GenericInternalFunction((DelayedCallInterface) target,label,state));
	}
	// Moves the segment's end past the element just matched.
	segment.setEnd(exp);
                  	      }
		  // Reached only when every element matched; the segment then spans the whole list and
		  // MatchItemAndRest gets the empty list, which fails.
		  return MatchItemAndRest (exp, cframe, env, globals);
	 }
	 
        public Flowable MatchAny (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
                      return MatchPatternEntry (exp, cframe, env, globals);
        
        }
        /// <summary>
        /// Binds m255310 to the element after the segment, then requires the following element to
        /// pass MatchLeadingItem before label 4 continues with MatchSixElements on the rest. Fewer
        /// than two elements fails.
        /// </summary>
        public Flowable MatchItemAndRest (Compound exp, Frame cframe, Environment env, Globals globals)
    {
	bool bflag=(exp!=Compound.nil);
		      if ( bflag )
		      {
	cframe=cframe.addBinding(new Binding(MatchSymbols.m255310,(Flowable)exp.car));
	exp=exp.cdr;
			}
		                else
		                	return   KStream.theEmptyStream;
	bflag=(exp!=Compound.nil);
		      if ( bflag )
		      {
		      	Flowable matched=MatchLeadingItem (exp.car, cframe, env, globals);
		                	Flowable source=matched;
		 PatternClosure target=this;
                    object[] state=new object[3]{exp.cdr, env, globals};
                    int label=4;
                     return (Flowable) source.flatmap(new GenericInternalFunction((DelayedCallInterface) target,label,state));
		      }
        else
        	return KStream.theEmptyStream;
    }
        /// <summary>
        /// Binds the next six elements in order to m255220, m255312, z1255313, m255314, m255176 and
        /// z1255315, failing as soon as the list runs out. A seventh element must pass
        /// MatchRestSegment, and what follows it goes to MatchKeywordHead through label 3.
        /// </summary>
        public Flowable MatchSixElements (Compound exp, Frame cframe, Environment env, Globals globals)
    {
	bool bflag=(exp!=Compound.nil);
		      if ( bflag )
		      {
	cframe=cframe.addBinding(new Binding(MatchSymbols.m255220,(Flowable)exp.car));
	exp=exp.cdr;
			}
		                else
		                	return   KStream.theEmptyStream;
	bflag=(exp!=Compound.nil);
		      if ( bflag )
		      {
	cframe=cframe.addBinding(new Binding(MatchSymbols.m255312,(Flowable)exp.car));
	exp=exp.cdr;
			}
		                else
		                	return   KStream.theEmptyStream;
	bflag=(exp!=Compound.nil);
		      if ( bflag )
		      {
	cframe=cframe.addBinding(new Binding(MatchSymbols.z1255313,(Flowable)exp.car));
	exp=exp.cdr;
			}
		                else
		                	return   KStream.theEmptyStream;
	bflag=(exp!=Compound.nil);
		      if ( bflag )
		      {
	cframe=cframe.addBinding(new Binding(MatchSymbols.m255314,(Flowable)exp.car));
	exp=exp.cdr;
			}
		                else
		                	return   KStream.theEmptyStream;
	bflag=(exp!=Compound.nil);
		      if ( bflag )
		      {
	cframe=cframe.addBinding(new Binding(MatchSymbols.m255176,(Flowable)exp.car));
	exp=exp.cdr;
			}
		                else
		                	return   KStream.theEmptyStream;
	bflag=(exp!=Compound.nil);
		      if ( bflag )
		      {
	cframe=cframe.addBinding(new Binding(MatchSymbols.z1255315,(Flowable)exp.car));
	exp=exp.cdr;
			}
		                else
		                	return   KStream.theEmptyStream;
	bflag=(exp!=Compound.nil);
		      if ( bflag )
		      {
		      	Flowable matched=MatchRestSegment (exp.car, cframe, env, globals);
		                	Flowable source=matched;
		 PatternClosure target=this;
                    object[] state=new object[3]{exp.cdr, env, globals};
                    int label=3;
                     return (Flowable) source.flatmap(new GenericInternalFunction((DelayedCallInterface) target,label,state));
		      }
        else
        	return KStream.theEmptyStream;
    }
        /// <summary>
        /// The remainder must be exactly one element equal to keyword z1255357; that element is
        /// bound to z1255317.
        /// </summary>
        public Flowable MatchKeywordHead (Compound exp, Frame cframe, Environment env, Globals globals)
    {
	bool bflag=(exp==Compound.nil||(exp.cdr!=Compound.nil)) ;
		      if ( !bflag )
		      {
	bflag=!exp.car.equalp((Sexp)MatchKeywords.z1255357);
		      if ( bflag )
		                	return  KStream.theEmptyStream;
		      }
		                else
		                	return   KStream.theEmptyStream;
	cframe=cframe.addBinding(new Binding(MatchSymbols.z1255317,(Flowable)exp.car));
	 return cframe;
	 }
        /// <summary>
        /// Checks the element with MatchTagged, and for each frame label 2 binds the whole element,
        /// not just its tail, to m255316.
        /// </summary>
        public Flowable MatchRestSegment (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
	Flowable matched=MatchTagged (exp, cframe, env, globals);
		                	Flowable source=matched;
		 PatternClosure target=this;
                    object[] state=new object[3]{exp, env, globals};
                    int label=2;
                     return (Flowable) source.flatmap(new GenericInternalFunction((DelayedCallInterface) target,label,state));
		 }
        public Flowable BindValue (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
		cframe=cframe.addBinding(new Binding(MatchSymbols.m255316,(Flowable)exp));
	 return cframe;
	 }
        public Flowable MatchTagged (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
			     if ((exp=WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MatchSymbols.z1255203))!=null)
    	                    return MatchEndKeyword (((Compound)exp).cdr, cframe, env, globals);
    	 else
    	 return KStream.theEmptyStream;
    	 }
        /// <summary>
        /// The tail of the tagged element must be exactly the single keyword z1255349; nothing is
        /// bound.
        /// </summary>
        public Flowable MatchEndKeyword (Compound exp, Frame cframe, Environment env, Globals globals)
    {
	bool bflag=(exp==Compound.nil||(exp.cdr!=Compound.nil)||!exp.car.equalp((Sexp)MatchKeywords.z1255349));
		      if ( !bflag )
		      {
	return cframe;
			}
		                else
		                	return   KStream.theEmptyStream;
	 }
        /// <summary>
        /// Checks the element with MatchPrefixed, and label 1 then binds the whole element to
        /// z1255311.
        /// </summary>
        public Flowable MatchLeadingItem (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
	Flowable matched=MatchPrefixed (exp, cframe, env, globals);
		                	Flowable source=matched;
		 PatternClosure target=this;
                    object[] state=new object[3]{exp, env, globals};
                    int label=1;
                     return (Flowable) source.flatmap(new GenericInternalFunction((DelayedCallInterface) target,label,state));
		 }
        public Flowable BindLeading (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
		cframe=cframe.addBinding(new Binding(MatchSymbols.z1255311,(Flowable)exp));
	 return cframe;
	 }
        public Flowable MatchPrefixed (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
			     if ((exp=WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MatchSymbols.z1255343))!=null)
    	                    return MatchEndTag (((Compound)exp).cdr, cframe, env, globals);
    	 else
    	 return KStream.theEmptyStream;
    	 }
        /// <summary>
        /// The tail after the functor must be exactly the single keyword m255340; nothing is bound.
        /// </summary>
        public Flowable MatchEndTag (Compound exp, Frame cframe, Environment env, Globals globals)
    {
	bool bflag=(exp==Compound.nil||(exp.cdr!=Compound.nil)||!exp.car.equalp((Sexp)MatchKeywords.m255340));
		      if ( !bflag )
		      {
	return cframe;
			}
		                else
		                	return   KStream.theEmptyStream;
	 }
        /// <summary>
        /// Each segment element must be a compound headed by m255338, and its tail is matched by
        /// MatchAfterBinding.
        /// </summary>
        public Flowable MatchPatternEntry (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
			     if ((exp=WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)MatchSymbols.m255338))!=null)
    	                    return MatchAfterBinding (((Compound)exp).cdr, cframe, env, globals);
    	 else
    	 return KStream.theEmptyStream;
    	 }
        public Flowable MatchAfterBinding (Compound exp, Frame cframe, Environment env, Globals globals)
    {
	// The first element binds z1255099 to its tail, and later elements, whose frame already holds
	// that binding, must repeat it exactly. For example, once a tail (a b) is bound, a later tail
	// (a b) matches while (a c) fails.
	bool bflag=(cframe.getValue (MatchSymbols.z1255099)!=null);
		      if ( bflag)
	return MatchSegmentLiteral (exp, cframe, env, globals);
	else
	return MatchSegmentPrefix (exp, exp, cframe, env, globals);
	 }
        /// <summary>
        /// Binds z1255099 to a SegmentAtom that starts at iseg and extends its end by one element
        /// per pass; a pass succeeds only when nothing remains after the segment. For example, with
        /// the tail (a b) the end moves to (b) and then to nil, and the returned frame binds
        /// z1255099 to (a b).
        /// </summary>
        public Flowable MatchSegmentPrefix (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
    	  Flowable ___result=null;
		  Frame save=cframe;
		  SegmentAtom segment=new SegmentAtom(iseg, exp);
	cframe=cframe.addBinding(new Binding(MatchSymbols.z1255099,(Flowable)segment));
	while (exp!=Compound.nil)
	{
	if ((___result=MatchEmptyRemainder (exp, cframe, env, globals))!=KStream.theEmptyStream)
		{
		Flowable source=___result;
		 PatternClosure target=this;
                    object[] state=new object[5]{exp, iseg, save, env, globals};
                    int label=0;
                     // A successful pass is interleaved with a promise (label 0) that retries with
                     // the segment one element longer, starting again from save.
                     return (Flowable) source.interleave(new GenericPromise((DelayedCallInterface) target,label,state));
       }
	exp=exp.cdr;
	segment.setEnd(exp);
	}
		                	// Once the end reaches nil the remainder is empty, so this returns the
		                	// frame holding the full segment.
		                	return MatchEmptyRemainder (exp, cframe, env, globals);
	 }
        /// <summary>
        /// Walks the bound segment from its start to its end, comparing each element by equalp with
        /// the next element of exp, then requires exp to be used up. A binding that is not a
        /// SegmentAtom raises error 3055.
        /// </summary>
        public Flowable MatchSegmentLiteral (Compound exp, Frame cframe, Environment env, Globals globals)
    {
    	  Compound e=null, s=null;
				SegmentAtom bindingseg=null;
			Sexp x=cframe.getBinding (MatchSymbols.z1255099).firstValue();
		          	       if (x is SegmentAtom)
		          	       {
		          	       bindingseg=(SegmentAtom)x;
				e=bindingseg.getEnd();
				s=bindingseg.getStart();
				}
					       	       else
					       	       	throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
		
		// The segment's end is a cell of the same list as its start, so stepping s by cdr reaches
		// it by reference.
		while (s!=e)
		{
		      if (exp==Compound.nil || !exp.car.equalp(s.car))
		                	return  KStream.theEmptyStream;
		      s=s.cdr;
		      exp=exp.cdr;
		}
		return MatchAtEnd (exp, cframe, env, globals);
	 }
        public Flowable MatchAtEnd (Compound exp, Frame cframe, Environment env, Globals globals)
    {
				bool bflag=(exp==Compound.nil);
		      if ( bflag)
		      
		         return cframe;
		      else return KStream.theEmptyStream;
	 }
        public Flowable MatchEmptyRemainder (Compound exp, Frame cframe, Environment env, Globals globals)
    {
				bool bflag=(exp==Compound.nil);
		      if ( bflag)
		      
		         return cframe;
		      else return KStream.theEmptyStream;
	 }
        /// <summary>
        /// Applies the function bound to m255308 to the z1255309 segment appended with m255310,
        /// z1255311, m255220, m255312, z1255313 and m255314. These are followed by the result of
        /// applying m255174 to (z1255179 m255176), then by z1255315, m255316 and z1255317. The
        /// fifth of the six plain elements is thus replaced by its combination with apply's second
        /// argument.
        /// </summary>
        public Flowable BuildPatternApplication (Environment env, Globals globals)
    {
	return env.lookupVariable (MatchSymbols.m255308).apply (env.lookupVariable (MatchSymbols.z1255309).crossAppend (env.lookupVariable (MatchSymbols.m255310).crossCons (env.lookupVariable (MatchSymbols.z1255311).crossCons (env.lookupVariable (MatchSymbols.m255220).crossCons (env.lookupVariable (MatchSymbols.m255312).crossCons (env.lookupVariable (MatchSymbols.z1255313).crossCons (env.lookupVariable (MatchSymbols.m255314).crossCons (env.lookupVariable (MatchSymbols.m255174).apply (env.lookupVariable (MatchSymbols.z1255179).crossCons (env.lookupVariable (MatchSymbols.m255176).crossCons (Compound.nil)), null, globals).crossCons (env.lookupVariable (MatchSymbols.z1255315).crossCons (env.lookupVariable (MatchSymbols.m255316).crossCons (env.lookupVariable (MatchSymbols.z1255317).crossCons (Compound.nil))))))))))), null, globals);
	 }
	 #endregion
	 }
	 }
