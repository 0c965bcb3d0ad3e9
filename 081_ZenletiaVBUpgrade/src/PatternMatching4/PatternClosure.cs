/*
 * Rewrites argument lists by pattern matching: apply picks one of four rules by closureid, matches
 * the arguments into a Frame of bindings, then evaluates that rule's body in the closure
 * environment adjoined with the frame. Match results are Flowable streams in which
 * KStream.theEmptyStream means failure. Multi-step matches continue by flatmapping
 * GenericInternalFunction or GenericPromise objects, which come back through call with a numeric
 * label and a saved state array. For closureid 2 the nested PatternMatchFunc checks a SeqDirective
 * expression and binds the names that ExpandTemplate reads to rebuild it with a matched run moved
 * ahead of S2.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.PatternMatching4
{
/// <summary>
/// Closure whose behaviour is chosen by closureid in apply. The match methods build binding frames
/// from the argument list, and the body methods look the bound names up again in an environment
/// adjoined with such a frame. Several rules resume through call, so each label number passed to a
/// GenericInternalFunction here must stay in step with the matching case in call.
/// </summary>
[Serializable]
public class PatternClosure : ClosureAtom
{
	
	
	 /// <summary>
	 /// Matches an argument list of exactly one element and binds it to Methodx in a fresh frame
	 /// starting from PairFrame.nil. The frame itself is returned as the success value. Any other
	 /// length, including an empty list, returns KStream.theEmptyStream, which apply treats as no
	 /// match.
	 /// </summary>
	 public Flowable BindSingleArgument ( Compound exp, Environment env, Globals globals )
    {
          Frame aframe = PairFrame.nil;
          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
            {  
                aframe = aframe.addBinding((new Binding( SymbolCatalog.Methodx, ((Flowable) exp.car))));
                return aframe; 
            }
           else
               return (KStream.theEmptyStream);
    }
	
	 /// <summary>
	 /// Body for closureid 3. ExtractFplist is applied to the one-element list (Methodx), and the
	 /// result is defined as Fplists in env. Whatever defineVariable returns is then forced with
	 /// forceAllSolutions, so the reorder step below runs only after that forcing. It returns
	 /// ReorderFplistLines applied to the two-element list (Fplists Methodx).
	 /// </summary>
	 public Flowable CollectAllSolutions ( Environment env, Globals globals )
    {
          ((Sexp) env.defineVariable(SymbolCatalog.Fplists, env.lookupVariable(SymbolCatalog.ExtractFplist).apply(env.lookupVariable(SymbolCatalog.Methodx).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();

          // Fplists is read back from env here, so this line depends on the defineVariable call
          // above having run in the same environment first.
          return env.lookupVariable(SymbolCatalog.ReorderFplistLines).apply(env.lookupVariable(SymbolCatalog.Fplists).crossCons((env.lookupVariable(SymbolCatalog.Methodx)).crossCons((Flowable)Compound.nil)),null, globals);
    }
	
	 /// <summary>
	 /// First stage of closureid 2. The first argument must be a SegmentAtom with at least one
	 /// element, which yields a frame binding X and Rest. That frame is handed through flatmap and
	 /// call label 2 to MatchSchemeArguments along with the arguments after the first. An empty
	 /// argument list fails at once.
	 /// </summary>
	 public Flowable MatchArgumentList ( Compound exp, Environment env, Globals globals )
    {
          Frame aframe = PairFrame.nil;
          if(  !(exp == Compound.nil)  )
            {  
                Flowable bindings = MatchSegmentArgument(exp.car, aframe, env, globals);
                PatternClosure ufunction = this;
                // Label 2 selects the MatchSchemeArguments case in call. The state array holds the
                // arguments after the first, then the environment, then the globals, which is the
                // order call casts them back in.
                int label = 2;
                Object[] state = new Object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return bindings.flatmap(new GenericInternalFunction(ufunction, label, state)); 
            }
           else
               return (KStream.theEmptyStream);
    }
	 /// <summary>
	 /// Second stage of closureid 2, reached from call label 2 with cframe holding X and Rest.
	 /// Exactly one expression must remain. MatchSchArgs matches it starting from cframe, using a
	 /// matcher list that holds one PatternMatchFunc for env. Each match is then flatmapped through
	 /// a SchMatcherInternalFunction given Sch, a new matcher list of the same kind, the same
	 /// expression and env. Zero or several remaining arguments return the empty stream.
	 /// </summary>
	 public Flowable MatchSchemeArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
    {
          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
            {return ((MatchSchArgs) new MatchSchArgs()).apply( new SchMatcherFuncList(new PatternClosure.PatternMatchFunc (env), null), exp.car, cframe, env, globals ).flatmap( new SchMatcherInternalFunction( SymbolCatalog.Sch, new SchMatcherFuncList(new PatternClosure.PatternMatchFunc (env), null), exp.car, env ) ); }
           else
               return (KStream.theEmptyStream);
    }
	 /// <summary>
	 /// Goes further only when exp is a SegmentAtom, whose elements are then matched as a list. Any
	 /// other Sexp returns the empty stream.
	 /// </summary>
	 public Flowable MatchSegmentArgument ( Sexp exp, Frame cframe, Environment env, Globals globals )
    {
          if(  exp is SegmentAtom  )
            {return MatchSegmentList( ((SegmentAtom) exp).segmentValue(), cframe, env, globals ); }
           else
               return (KStream.theEmptyStream);
    }
	 /// <summary>
	 /// Splits a non-empty segment list into its first element, bound to X, and the remainder,
	 /// bound to Rest by BindSegmentFrame. For (a b c) the frame gets X = a and Rest = a segment
	 /// over (b c). For (a) Rest is an empty segment. An empty list fails.
	 /// </summary>
	 public Flowable MatchSegmentList ( Compound exp, Frame cframe, Environment env, Globals globals )
    {
          if(  !(exp == Compound.nil)  )
            { 
                cframe = cframe.addBinding((new Binding( SymbolCatalog.X, ((Flowable) exp.car))));
                // exp moves past the element just bound, so the remainder handed on below starts
                // at the second element.
                exp = exp.cdr;
            }
           else
               return (KStream.theEmptyStream);

          return BindSegmentFrame(exp, exp, cframe, env, globals);
    }
	 /// <summary>
	 /// Binds Rest to a SegmentAtom built from exp and Compound.nil, which covers exp through the
	 /// end of the list. The extended frame is returned as the success value.
	 /// </summary>
	 public Flowable BindSegmentFrame ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
    {
          return cframe.addBinding((new Binding( SymbolCatalog.Rest, ((Flowable) new SegmentAtom(exp, Compound.nil)))));
    }
	
	 /// <summary>
	 /// Body for closureid 2. It reads the bindings left by the match: Rest, Sch, S1, Commentname,
	 /// Addcolumnlines, S2, Stat and S3. The result is ReorderFplistLines applied to (Rest C). Here
	 /// C is CaretSymbol applied to (Sch Q), and Q is SeqDirective applied to the rebuilt element
	 /// list. Three comment lines are made through CommentLineDirective: two with SpaceSeparator as
	 /// their argument and one with the Commentname value.
	 /// </summary>
	 public Flowable ExpandTemplate ( Environment env, Globals globals )
    {

        Flowable reorder = env.lookupVariable(SymbolCatalog.ReorderFplistLines);
		Flowable rest = env.lookupVariable(SymbolCatalog.Rest);
		Flowable caret = env.lookupVariable(SymbolCatalog.CaretSymbol);
		Flowable sch = env.lookupVariable(SymbolCatalog.Sch);
		Flowable seq = env.lookupVariable(SymbolCatalog.SeqDirective);
		Flowable s1 = env.lookupVariable(SymbolCatalog.S1);
		Flowable commentLine = env.lookupVariable(SymbolCatalog.CommentLineDirective);
		// The one-element argument list (SpaceSeparator) is built only while
		// SexpressionConstants.CompoundHolder07 is null. After that it is kept there, so later
		// calls and the second use below share the same Compound.
		Compound spaceArgs = SexpressionConstants.CompoundHolder07;
		if( spaceArgs == null )
		  {
		    spaceArgs = new Compound(((Sexp) SexpressionConstants.SpaceSeparator), (Compound) Compound.nil);
		    SexpressionConstants.CompoundHolder07 = spaceArgs;
		  }
		// Comment line built from the separator alone. It is placed directly after the S1 elements
		// in the rebuilt list.
		Flowable spaceComment = commentLine.apply(spaceArgs, null, globals);
		// Comment line built from the Commentname value that PatternMatchFunc bound from the
		// matched input.
		Flowable nameComment = env.lookupVariable(SymbolCatalog.CommentLineDirective).apply(env.lookupVariable(SymbolCatalog.Commentname).crossCons((Flowable) Compound.nil), null, globals);
		Flowable trailingCommentLine = env.lookupVariable(SymbolCatalog.CommentLineDirective);
		// Reads the cached list again. Because the block above has already filled
		// CompoundHolder07, the build below runs only if the field is null at this point.
		Compound trailingArgs = SexpressionConstants.CompoundHolder07;
		if( trailingArgs == null )
		  {
		    trailingArgs = new Compound(((Sexp) SexpressionConstants.SpaceSeparator), (Compound) Compound.nil);
		    SexpressionConstants.CompoundHolder07 = trailingArgs;
		  }

		// The Seq argument list is S1, then the three comment lines, then Addcolumnlines, S2, Stat
		// and S3, in that order. In the matched input the run bound to Addcolumnlines comes after
		// S2, so the rewrite moves it ahead. Example: input a, space, name, space, b, c1, c2, s, d
		// with S1 = (a), S2 = (b), Addcolumnlines = (c1 c2), Stat = s and S3 = (d) gives a, space,
		// name, space, c1, c2, b, s, d.
		return reorder.apply(rest.crossCons(caret.apply(sch.crossCons(seq.apply(s1.crossAppend(spaceComment.crossCons(nameComment.crossCons(trailingCommentLine.apply(trailingArgs, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Addcolumnlines).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(env.lookupVariable(SymbolCatalog.Stat).crossCons(env.lookupVariable(SymbolCatalog.S3).crossAppend((Flowable) Compound.nil)))))))), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
	}
	
	 /// <summary>
	 /// First stage of closureid 1. It makes the same split as MatchArgumentList, with X for the
	 /// first segment element and Rest for the remainder. It then continues through call label 0
	 /// into BindFirstArgument instead of the scheme matcher.
	 /// </summary>
	 public Flowable MatchAllArguments ( Compound exp, Environment env, Globals globals )
    {
          Frame aframe = PairFrame.nil;
          if(  !(exp == Compound.nil)  )
            {  
                Flowable bindings = MatchSegmentItem(exp.car, aframe, env, globals);
                PatternClosure ufunction = this;
                int label = 0;
                Object[] state = new Object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return bindings.flatmap(new GenericInternalFunction(ufunction, label, state)); 
            }
           else
               return (KStream.theEmptyStream);
    }
	 /// <summary>
	 /// Second stage of closureid 1. Exactly one argument must remain after the first, and it is
	 /// bound to Code in the frame from the first stage. Zero or several remaining arguments fail
	 /// with the empty stream.
	 /// </summary>
	 public Flowable BindFirstArgument ( Compound exp, Frame cframe, Environment env, Globals globals )
    {
          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
            { 
                cframe = cframe.addBinding((new Binding( SymbolCatalog.Code, ((Flowable) exp.car))));

          return cframe; 
            }
           else
               return (KStream.theEmptyStream);
    }
	 /// <summary>
	 /// Same test as MatchSegmentArgument: only a SegmentAtom argument is matched further, through
	 /// MatchSegmentItems.
	 /// </summary>
	 public Flowable MatchSegmentItem ( Sexp exp, Frame cframe, Environment env, Globals globals )
    {
          if(  exp is SegmentAtom  )
            {return MatchSegmentItems( ((SegmentAtom) exp).segmentValue(), cframe, env, globals ); }
           else
               return (KStream.theEmptyStream);
    }
	 /// <summary>
	 /// Binds X to the first element of the segment and hands the remainder to
	 /// BindRemainingSegment. An empty segment fails, so the first argument of closureid 1 needs at
	 /// least one element.
	 /// </summary>
	 public Flowable MatchSegmentItems ( Compound exp, Frame cframe, Environment env, Globals globals )
    {
          if(  !(exp == Compound.nil)  )
            { 
                cframe = cframe.addBinding((new Binding( SymbolCatalog.X, ((Flowable) exp.car))));
                exp = exp.cdr;
            }
           else
               return (KStream.theEmptyStream);

          return BindRemainingSegment(exp, exp, cframe, env, globals);
    }
	 /// <summary>
	 /// Binds Rest to a SegmentAtom running from exp to Compound.nil, which covers the elements
	 /// left after X and may be empty.
	 /// </summary>
	 public Flowable BindRemainingSegment ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
    {
          return cframe.addBinding((new Binding( SymbolCatalog.Rest, ((Flowable) new SegmentAtom(exp, Compound.nil)))));
    }
	 /// <summary>
	 /// Body for closureid 1. It calls ReorderFplistLines with the list (Rest Code), both read from
	 /// the environment adjoined with the match frame.
	 /// </summary>
	 public Flowable ApplyTailCollect ( Environment env, Globals globals )
    {
          return env.lookupVariable(SymbolCatalog.ReorderFplistLines).apply( env.lookupVariable(SymbolCatalog.Rest).crossCons(env.lookupVariable(SymbolCatalog.Code).crossCons((Flowable) Compound.nil)), null, globals);
    }
	 /// <summary>
	 /// Match for closureid 0. It accepts exactly two arguments whose first is an empty
	 /// SegmentAtom, and it binds Code to the second. For (&lt;empty segment&gt; e) the frame gets
	 /// Code = e. A non-empty segment, a non-segment first argument or any other length returns the
	 /// empty stream.
	 /// </summary>
	 public Flowable SplitTwoArguments ( Compound exp, Environment env, Globals globals )
    {
          Frame aframe = PairFrame.nil;
          if(  exp.Length()== 2  )
            {
          // The negated test sends every first argument that is not an empty SegmentAtom to the
          // failure branch.
          if(  !(exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty())  )
            { 
                        return (KStream.theEmptyStream);
                      }
                    else
                      { 
                // Steps over the empty segment so exp.car is the second argument. The following
                // cdr leaves exp at the end of the two-element list.
                exp = exp.cdr;
                aframe = aframe.addBinding((new Binding( SymbolCatalog.Code, ((Flowable) exp.car))));
                exp = exp.cdr;
                return aframe; 
                      }
            }
           else
               return (KStream.theEmptyStream);
    }
	 /// <summary>
	 /// Body for closureid 0. The result is the value bound to Code, which is the second argument
	 /// of the matched list.
	 /// </summary>
	 public Flowable ReturnBoundValue ( Environment env, Globals globals )
    {
          return env.lookupVariable(SymbolCatalog.Code);
    }

   /// <summary>
   /// Continuation entry for the flatmap calls this closure makes. arg is one frame produced by the
   /// previous match step, and label picks the next step. Labels 0 and 2 continue a match with that
   /// frame. Labels 1 and 3 run a rule body for one frame when apply was reached with
   /// Callxoperator.
   /// </summary>
   public override Flowable call(int label, Object[] state, Sexp arg) {
   	   Flowable aux = null;


       switch (label) {
        case 3:
          // The adjoin uses this closure's own env, the one given to the constructor, with the
          // head of arg as the new frame. The result is stored in InternalFunction.addjoinresult
          // and evaluated by ExpandTemplate. Here state[0] holds only the Globals, as set up in
          // apply.
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          aux = this.ExpandTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
          	break;
        case 2:
          // state was filled by MatchArgumentList: remaining arguments, environment, globals. arg
          // is a frame that already holds X and Rest.
          aux = this.MatchSchemeArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          	break;
        case 1:
          // Same pattern as label 3, but for closureid 1: ApplyTailCollect runs once for each
          // frame.
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          aux = this.ApplyTailCollect(InternalFunction.addjoinresult, (Globals) state[0]);
          	break;
        case 0:
          // state was filled by MatchAllArguments. The frame in arg gains a Code binding only if
          // exactly one argument remains.
          aux = this.BindFirstArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          	break;
       }
       
       return aux;
     }


  /// <summary>
  /// Rule number that apply switches on. The cases handled are 0 to 3.
  /// </summary>
  public int closureid = 0;
  /// <summary>
  /// Stores the rule number and hands env to ClosureAtom. Only env is passed on to the base class.
  /// </summary>
  public PatternClosure(int cid, Environment env, Globals globals) : base(env)
  {
    this.closureid = cid;
   }


  /// <summary>
  /// Runs the rule chosen by closureid on args. For closureid 1 and 2, the body runs in the first
  /// frame of bindings only, unless exp is the same object as SymbolCatalog.Callxoperator. In that
  /// case every frame goes through call and the results are flatmapped together. closureid 0 and 3
  /// use only the first frame. When the match returns the empty stream, the fallback after the
  /// switch decides the result.
  /// </summary>
  public override Flowable apply(Compound args, Flowable exp, Globals globals)
  {
    Flowable bindings = null, aux = null;

	
		switch (closureid) {
		case 3:
		  // Exactly one argument binds Methodx, and CollectAllSolutions then runs in env adjoined
		  // with that frame.
		  bindings = this.BindSingleArgument((Compound) args, env, globals);
		  if (!(bindings == KStream.theEmptyStream))
		    aux = this.CollectAllSolutions((env.adjoin((Frame)bindings.getHead())), globals);
		  break;
		case 2:
		  // bindings can hold several frames because MatchSchemeArguments flatmaps over the scheme
		  // matcher's results. The check below only tells an empty result from a non-empty one.
		  bindings = this.MatchArgumentList((Compound) args, env, globals);
		  // Identity comparison with Callxoperator chooses between evaluating the head frame
		  // directly and mapping label 3 over every frame.
		  if (!(bindings == KStream.theEmptyStream))
		    if (!((object) exp == (object) SymbolCatalog.Callxoperator))
		      aux = this.ExpandTemplate((env.adjoin((Frame)bindings.getHead())), globals);
		    else
			    aux = bindings.flatmap(new GenericInternalFunction(this, 3, new Object[]{globals}));
		  break;
		case 1:
		  bindings = this.MatchAllArguments((Compound) args, env, globals);
		  // Same choice as for closureid 2, with label 1 as the per-frame continuation.
		  if (!(bindings == KStream.theEmptyStream))
		    if (!((object) exp == (object) SymbolCatalog.Callxoperator))
		      aux = this.ApplyTailCollect((env.adjoin((Frame)bindings.getHead())), globals);
		    else
		      aux = bindings.flatmap(new GenericInternalFunction(this, 1, (new Object[]{globals})));
		  break;
		case 0:
		  // SplitTwoArguments returns either a single frame or the empty stream, so taking the
		  // head covers its only solution.
		  bindings = this.SplitTwoArguments((Compound) args, env, globals);
		  if (!(bindings == KStream.theEmptyStream))
		    aux = this.ReturnBoundValue((env.adjoin((Frame)bindings.getHead())), globals);
		  break;
		}
    
    // Failure handling, driven by exp. With Callxoperator the result is the empty stream, so the
    // caller sees no solutions. Any other SymbolAtom is returned unchanged, and any other value
    // raises OutOfTheLanguageException carrying exp. This runs only when the match itself failed,
    // not when a body returned an empty result.
    if (bindings == KStream.theEmptyStream)
      if ((object) exp == (object) SymbolCatalog.Callxoperator)
        aux = KStream.theEmptyStream;
      else if (exp is SymbolAtom)
        aux = exp;
      else throw new OutOfTheLanguageException(exp);

    return aux;
  }

  /// <summary>
  /// Makes a closure with the same rule number over a different environment. globals is passed as
  /// null, which the constructor does not keep.
  /// </summary>
  public override ClosureAtom getcopy(Environment env) {
        return new PatternClosure(this.closureid, env, null);
  }

            /// <summary>
            /// Matcher handed to MatchSchArgs by MatchSchemeArguments, with match() as its entry
            /// point. Each small method checks one level of the expected expression shape. It
            /// returns the frame, returns the empty stream, or flatmaps the next check over its
            /// result through call with a label. The labels 0 to 25 used here must match the cases
            /// in this class's call method.
            /// </summary>
            [Serializable]
          public class PatternMatchFunc : SchMatcherFunc
        {
            private Environment env = null;
            public PatternMatchFunc(Environment  e): base() {
                this.env= e;
            }

                
                    /// <summary>
                    /// Accepts an expression only when WfeHelper.wfeFunctorCheckExpression returns
                    /// non-null for it with SeqDirective. It then matches the cdr of the returned
                    /// Compound, the argument list, as the sequence pattern. Other expressions
                    /// fail.
                    /// </summary>
                    public Flowable MatchFunctorExpression ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqDirective) ) != null   )
                            {return MatchFunctorBody( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    
                    /// <summary>
                    /// Starts the segment search with the segment start and the current position
                    /// both at the head of the list, so S1 begins empty.
                    /// </summary>
                    public Flowable MatchFunctorBody ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {return MatchSegmentSequence( exp, exp, cframe, env, globals ); }
                    
                    /// <summary>
                    /// Finds the prefix S1. S1 is bound to a SegmentAtom from iseg up to exp, and
                    /// each later position is tested with MatchFirstSegmentElement. At the first
                    /// position where the remainder matches, its solutions are interleaved with a
                    /// deferred GenericPromise for label 25. That promise restarts the search one
                    /// element further on, so longer choices of S1 are also produced, lazily.
                    /// Example: for (p q r), S1 is first empty and matching starts at p. If that
                    /// fails, S1 covers (p) and matching starts at q.
                    /// </summary>
                    public Flowable MatchSegmentSequence ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
                    {
                          // The frame from before the S1 binding is saved, so a restarted search
                          // binds S1 afresh from the same starting frame.
                          Frame tmpframe = cframe;
                          Flowable rest = null;
                          // This SegmentAtom object stays bound in cframe while setEnd moves its
                          // end below. The S1 binding therefore grows with the loop instead of
                          // being rebound.
                          SegmentAtom isegatom = (SegmentAtom) new SegmentAtom(iseg, exp);
                          cframe = cframe.addBinding((new Binding( SymbolCatalog.S1, ((Flowable) isegatom ))));
                          while(  !(exp == Compound.nil)  )
                            {if(  !(( rest = MatchFirstSegmentElement(exp, cframe, env, globals )) == KStream.theEmptyStream)  )
                                {return rest.interleave((Forzable) new GenericPromise(this, 25, new Object[]{exp, iseg, tmpframe, env, globals})); }

                          exp = exp.cdr;
                          isegatom.setEnd( exp );
                            }

                          // Reached only when exp is Compound.nil. MatchFirstSegmentElement then
                          // returns the empty stream, so running off the end fails.
                          return MatchFirstSegmentElement(exp, cframe, env, globals);
                    }
                    /// <summary>
                    /// The element right after S1 must be a CommentLineDirective expression whose
                    /// single argument is equalp to SpaceSeparator. On success, label 24 continues
                    /// with the elements after it.
                    /// </summary>
                    public Flowable MatchFirstSegmentElement ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckSegmentEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Second required element: a CommentLineDirective with one argument. That
                    /// argument is bound to Commentname and must equal StringAppend applied to
                    /// SpaceSeparator and X, as tested through AdjoinSegmentResult. Label 23 then
                    /// continues with the rest.
                    /// </summary>
                    public Flowable MatchSegmentElements ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckSegmentArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Third required element: another CommentLineDirective whose only argument
                    /// equals SpaceSeparator. Label 22 then starts the S2 search over the remaining
                    /// elements.
                    /// </summary>
                    public Flowable MatchElementSequence ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckSegmentBinding(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// S2 starts empty at the current position, just as S1 does in
                    /// MatchFunctorBody.
                    /// </summary>
                    public Flowable MatchSequenceEntry ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {return MatchSequenceLoop( exp, exp, cframe, env, globals ); }
                    /// <summary>
                    /// Same lazy segment search as MatchSegmentSequence, but it binds S2 and tests
                    /// each position with MatchNextSequenceElement. Label 21 restarts it one
                    /// element further on.
                    /// </summary>
                    public Flowable MatchSequenceLoop ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
                    {
                          Frame tmpframe = cframe;
                          Flowable rest = null;
                          SegmentAtom isegatom = (SegmentAtom) new SegmentAtom(iseg, exp);
                          cframe = cframe.addBinding((new Binding( SymbolCatalog.S2, ((Flowable) isegatom ))));
                          while(  !(exp == Compound.nil)  )
                            {if(  !(( rest = MatchNextSequenceElement(exp, cframe, env, globals )) == KStream.theEmptyStream)  )
                                {return rest.interleave((Forzable) new GenericPromise(this, 21, new Object[]{exp, iseg, tmpframe, env, globals})); }

                          exp = exp.cdr;
                          isegatom.setEnd( exp );
                            }

                          return MatchNextSequenceElement(exp, cframe, env, globals);
                    }
                    /// <summary>
                    /// The element after S2 must match the call shape checked from
                    /// CheckAtomFunctor, which also binds N. Label 20 receives both the elements
                    /// after it and exp itself, so the run bound to Addcolumnlines starts at this
                    /// matched element.
                    /// </summary>
                    public Flowable MatchNextSequenceElement ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return MatchPatternEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new Object[]{exp.cdr, exp, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Collects the run of elements that each match the CheckFirstFunctor call
                    /// shape with the same N, binds the run to Addcolumnlines, and then matches the
                    /// element after the run with MatchTailPattern. A step with one solution puts
                    /// its frame into tmpframe and moves on. A step with several solutions flatmaps
                    /// through label 19, which calls this method again on the elements after the
                    /// accepted one. When a step fails, the tail match takes over from cframe.
                    /// </summary>
                    public Flowable MatchRepeatedPattern ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
                    {
                          Flowable rres = null;
                          Frame tmpframe = cframe;
                          SegmentAtom isegatom = (SegmentAtom) new SegmentAtom(iseg, exp);
                          // As with S1 and S2, the bound SegmentAtom is extended in place by
                          // setEnd. It starts out covering iseg up to exp, which on entry from
                          // label 20 is the element matched before the run.
                          cframe = cframe.addBinding((new Binding( SymbolCatalog.Addcolumnlines, ((Flowable) isegatom ))));
                          while(  !(exp == Compound.nil)  )
                            {if(  !(( rres = MatchPatternStep(exp.car, tmpframe, env, globals )) == KStream.theEmptyStream)  )
                                { exp = exp.cdr;
                          // A single solution needs no branching, so its frame feeds the next step
                          // directly. The step checks run against tmpframe, while cframe, which
                          // holds Addcolumnlines, is what the tail match receives.
                          if(  rres.isSingletonStream()  )
                            {tmpframe = (Frame) rres.getHead();}
                          else
                            {return rres.flatmap(new GenericInternalFunction(this, 19, new Object[]{exp, iseg, env, globals})); }
                            }
                           else
                             {return MatchTailPattern(exp, cframe, env, globals); }

           // Moves the end of the Addcolumnlines segment past the element just accepted.
           isegatom.setEnd( exp );
                            }

                          // Reached when every element left matched the step shape. exp is then
                          // Compound.nil and MatchTailPattern fails, so the input needs an element
                          // after the run.
                          return MatchTailPattern(exp, cframe, env, globals);
                    }
                    public Flowable MatchPatternStep ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {return CheckFirstFunctor(exp, cframe, env, globals); }
                    public Flowable MatchPatternEntry ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {return CheckAtomFunctor(exp, cframe, env, globals); }
                    /// <summary>
                    /// Binds Stat to the first element after the run and S3 to everything after
                    /// Stat. Stat is accepted only if the call shape checked by CheckTailFunctor
                    /// does not match it: a non-empty result there turns into failure. An empty
                    /// list also fails.
                    /// </summary>
                    public Flowable MatchTailPattern ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            { 
                cframe = cframe.addBinding((new Binding( SymbolCatalog.Stat, ((Flowable) exp.car))));
                                  if(  !(CheckTailFunctor(exp.car, cframe, env, globals) == KStream.theEmptyStream)  )
                                    {return KStream.theEmptyStream; }

                exp = exp.cdr;
                          }
                           else
                               return (KStream.theEmptyStream);

          return BindTailSegment(exp, exp, cframe, env, globals);
                    }
                    /// <summary>
                    /// Binds S3 to a segment from exp to the end of the list, which may be empty.
                    /// </summary>
                    public Flowable BindTailSegment ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
                    {
                          return cframe.addBinding((new Binding( SymbolCatalog.S3, ((Flowable) new SegmentAtom(exp, Compound.nil)))));
                    }
                    /// <summary>
                    /// Starts the negative test used by MatchTailPattern. Its chain repeats the
                    /// call shape checked from CheckFirstFunctor: CallDirective, three nested
                    /// DotDirective levels ending in ThisDirective, IdDirective entries, then
                    /// ParamDirective, NewDirective and UserTypeDirective. The difference is that N
                    /// is handled by BindMatchValue, which also accepts an unbound N.
                    /// </summary>
                    public Flowable CheckTailFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallDirective) ) != null   )
                            {return MatchTailArguments( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the CallDirective: first the outer DotDirective chain, then,
                    /// through label 18, exactly one remaining argument of ParamDirective form.
                    /// </summary>
                    public Flowable MatchTailArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return MatchBinaryArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Exactly one argument must remain, and it must be a ParamDirective expression
                    /// wrapping a NewDirective expression.
                    /// </summary>
                    public Flowable MatchUnaryFunctor ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckUnaryFunctor(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckUnaryFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamDirective) ) != null   )
                            {return MatchUnaryArguments( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchUnaryArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckFunctorLiteral(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckFunctorLiteral ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewDirective) ) != null   )
                            {return MatchFunctorTail( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the NewDirective: a UserTypeDirective naming
                    /// C1DataColumnTypeName, then, through label 17, exactly one ParamDirective
                    /// with no arguments.
                    /// </summary>
                    public Flowable MatchFunctorTail ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckSegmentFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSingleArgument ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckSingleFunctor(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckSingleFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamDirective) ) != null   )
                            {return MatchEndOfArguments( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Accepts only an empty argument list, which is what makes the inner
                    /// ParamDirective take no arguments.
                    /// </summary>
                    public Flowable MatchEndOfArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  exp == Compound.nil  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckSegmentFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.UserTypeDirective) ) != null   )
                            {return MatchEmptyArguments( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Literal test: exactly one argument, equalp to
                    /// SexpressionConstants.C1DataColumnTypeName.
                    /// </summary>
                    public Flowable MatchEmptyArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil) && (exp.car).equalp (SexpressionConstants.C1DataColumnTypeName)  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchBinaryArgument ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotDirective) ) != null   )
                            {return MatchBinaryArguments( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the outer DotDirective: the middle DotDirective, then, through
                    /// label 16, exactly one IdDirective naming AddMethodName.
                    /// </summary>
                    public Flowable MatchBinaryArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckPairFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchPairArgument ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return MatchPairFunctor(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchPairFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective) ) != null   )
                            {return MatchPairLiteral( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchPairLiteral ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil) && (exp.car).equalp (SexpressionConstants.AddMethodName)  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckPairFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotDirective) ) != null   )
                            {return MatchPairTail( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the middle DotDirective: the innermost DotDirective, then,
                    /// through label 15, one IdDirective naming ColumnsKey.
                    /// </summary>
                    public Flowable MatchPairTail ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckOptionalArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchOptionalArgument ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckOptionalFunctor(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckOptionalFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective) ) != null   )
                            {return MatchOptionalLiteral( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchOptionalLiteral ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil) && (exp.car).equalp (SexpressionConstants.ColumnsKey)  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckOptionalArgument ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotDirective) ) != null   )
                            {return MatchOptionalTail( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the innermost DotDirective: a ThisDirective with no arguments,
                    /// then, through label 14, one IdDirective whose single argument is checked
                    /// against N.
                    /// </summary>
                    public Flowable MatchOptionalTail ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckBindFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchRepeatArgument ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckRepeatFunctor(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckRepeatFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective) ) != null   )
                            {return MatchRepeatTail( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// The IdDirective's single argument goes through BindMatchValue first, and
                    /// then through the EqualQuery test in AdjoinMatchResult.
                    /// </summary>
                    public Flowable MatchRepeatTail ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return AdjoinMatchResult(BindMatchValue(exp.car, cframe, env, globals), env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Tests a frame from BindMatchValue by calling EqualQuery in env adjoined with
                    /// that frame, comparing N with X. An empty frame result or empty query result
                    /// is a failure. A single result keeps the frame unless the result is
                    /// Globals.FALSE itself. A result with several values is flatmapped through
                    /// label 13, which keeps the frame for each value that is not FALSE.
                    /// AdjoinSymbolResult, AdjoinSequenceResult and AdjoinSegmentResult follow the
                    /// same steps with labels 7, 1 and 0.
                    /// </summary>
                    public Flowable AdjoinMatchResult ( Flowable matchresult, Environment env, Globals globals )
                    {
                          Flowable applyresult;
                          if(  matchresult == KStream.theEmptyStream  )
                            {return (KStream.theEmptyStream); }

               applyresult = null;
               applyresult = ExtendMatchEnv(env.adjoin((Frame)matchresult), globals);
                          if(  applyresult == KStream.theEmptyStream  )
                            {applyresult = KStream.theEmptyStream;}
                          else if(  applyresult.isSingletonStream()  )
                            {if(  !((object) applyresult == (object) Globals.FALSE)  )
                                {applyresult = matchresult; }
                           else
                                 {applyresult = KStream.theEmptyStream; }
                            }
                          else
                            {applyresult = applyresult.flatmap(new GenericInternalFunction(this , 13, new Object[]{matchresult})); }


              return applyresult;
                    }
                    /// <summary>
                    /// Applies EqualQuery to the list (N X). Both values are looked up in the
                    /// environment adjoined with the frame under test.
                    /// </summary>
                    public Flowable ExtendMatchEnv ( Environment env, Globals globals )
                    {
                          return env.lookupVariable(SymbolCatalog.EqualQuery).apply( env.lookupVariable(SymbolCatalog.N).crossCons(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable) Compound.nil)), null, globals);
                    }
                    /// <summary>
                    /// When N has no value in cframe, it is bound to exp. Otherwise exp must be
                    /// equalp to the value already bound, or the step fails. For N already bound to
                    /// k, exp = k returns cframe unchanged and any other exp returns the empty
                    /// stream.
                    /// </summary>
                    public Flowable BindMatchValue ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                           if( (object) cframe.getValue(SymbolCatalog.N) == null )
                      {
                cframe = cframe.addBinding((new Binding( SymbolCatalog.N, ((Flowable) exp ))));
                      }
                           else if( !cframe.getBinding(SymbolCatalog.N).firstValue().equalp(exp) )
                      {
                return KStream.theEmptyStream;
                      }
                    
          return cframe;
                    }
                    public Flowable CheckBindFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ThisDirective) ) != null   )
                            {return MatchBindEnd( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchBindEnd ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  exp == Compound.nil  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Step pattern for the run bound to Addcolumnlines: a CallDirective expression
                    /// whose arguments are checked from MatchFirstArguments. Its shape matches the
                    /// one checked from CheckAtomFunctor, but here N must already be bound and
                    /// equal, through BindSymbolValue.
                    /// </summary>
                    public Flowable CheckFirstFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallDirective) ) != null   )
                            {return MatchFirstArguments( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the CallDirective: the outer DotDirective chain first, then,
                    /// through label 12, exactly one ParamDirective argument.
                    /// </summary>
                    public Flowable MatchFirstArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckCountFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchListArgument ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckListFunctor(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckListFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamDirective) ) != null   )
                            {return MatchListTail( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchListTail ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckListLiteral(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckListLiteral ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewDirective) ) != null   )
                            {return MatchListArguments( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the NewDirective: a UserTypeDirective naming
                    /// C1DataColumnTypeName, then, through label 11, one ParamDirective with no
                    /// arguments.
                    /// </summary>
                    public Flowable MatchListArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckListEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchListEntry ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckListEntryFunctor(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckListEntryFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamDirective) ) != null   )
                            {return MatchListEnd( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchListEnd ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  exp == Compound.nil  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckListEntry ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.UserTypeDirective) ) != null   )
                            {return MatchListLiteral( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchListLiteral ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil) && (exp.car).equalp (SexpressionConstants.C1DataColumnTypeName)  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckCountFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotDirective) ) != null   )
                            {return MatchCountArguments( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the outer DotDirective: the middle DotDirective, then, through
                    /// label 10, one IdDirective naming AddMethodName.
                    /// </summary>
                    public Flowable MatchCountArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckCountArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchCountEntry ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckCountEntry(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckCountEntry ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective) ) != null   )
                            {return MatchCountLiteral( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchCountLiteral ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil) && (exp.car).equalp (SexpressionConstants.AddMethodName)  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckCountArgument ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotDirective) ) != null   )
                            {return MatchCountTail( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the middle DotDirective: the innermost DotDirective, then,
                    /// through label 9, one IdDirective naming ColumnsKey.
                    /// </summary>
                    public Flowable MatchCountTail ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckSymbolFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchColumnsEntry ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckColumnsEntry(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckColumnsEntry ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective) ) != null   )
                            {return MatchColumnsLiteral( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchColumnsLiteral ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil) && (exp.car).equalp (SexpressionConstants.ColumnsKey)  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckSymbolFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotDirective) ) != null   )
                            {return MatchSymbolArguments( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the innermost DotDirective: a ThisDirective with no arguments,
                    /// then, through label 8, one IdDirective holding the N value.
                    /// </summary>
                    public Flowable MatchSymbolArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckSymbolArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSymbolEntry ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckSymbolEntry(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckSymbolEntry ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective) ) != null   )
                            {return MatchSymbolEntryTail( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSymbolEntryTail ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return AdjoinSymbolResult(BindSymbolValue(exp.car, cframe, env, globals), env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Same EqualQuery filter as AdjoinMatchResult, using label 7 when the query
                    /// gives several results.
                    /// </summary>
                    public Flowable AdjoinSymbolResult ( Flowable matchresult, Environment env, Globals globals )
                    {
                          Flowable applyresult;
                          if(  matchresult == KStream.theEmptyStream  )
                            {return (KStream.theEmptyStream); }

               applyresult = null;
               applyresult = ExtendSymbolEnv(env.adjoin((Frame)matchresult), globals);
                          if(  applyresult == KStream.theEmptyStream  )
                            {applyresult = KStream.theEmptyStream;}
                          else if(  applyresult.isSingletonStream()  )
                            {if(  !((object) applyresult == (object) Globals.FALSE)  )
                                {applyresult = matchresult; }
                           else
                                 {applyresult = KStream.theEmptyStream; }
                            }
                          else
                            {applyresult = applyresult.flatmap(new GenericInternalFunction(this , 7, new Object[]{matchresult})); }


              return applyresult;
                    }
                    public Flowable ExtendSymbolEnv ( Environment env, Globals globals )
                    {
                          return env.lookupVariable(SymbolCatalog.EqualQuery).apply( env.lookupVariable(SymbolCatalog.N).crossCons(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable) Compound.nil)), null, globals);
                    }
                    /// <summary>
                    /// Unlike BindMatchValue, this never binds N. It reads the existing N binding
                    /// and fails unless exp is equalp to its first value, so this chain depends on
                    /// N having been bound by the element matched just before the run.
                    /// </summary>
                    public Flowable BindSymbolValue ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                           if(  !cframe.getBinding(SymbolCatalog.N).firstValue().equalp(exp)  )
                      {
                return KStream.theEmptyStream;
                      }
                    return cframe;
                    }
                    public Flowable CheckSymbolArgument ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ThisDirective) ) != null   )
                            {return MatchSymbolEnd( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSymbolEnd ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  exp == Compound.nil  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Pattern for the element right after S2, the first one of the run. The shape
                    /// is the same as the step pattern, but N is bound here through
                    /// BindSequenceValue rather than compared.
                    /// </summary>
                    public Flowable CheckAtomFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallDirective) ) != null   )
                            {return MatchAtomArguments( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the CallDirective: the outer DotDirective chain, then, through
                    /// label 6, exactly one ParamDirective argument.
                    /// </summary>
                    public Flowable MatchAtomArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckAtomArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSingleAtom ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckSingleAtom(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckSingleAtom ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamDirective) ) != null   )
                            {return MatchSingleAtomTail( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSingleAtomTail ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckAtomTail(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckAtomTail ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewDirective) ) != null   )
                            {return MatchAtomEnd( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the NewDirective: a UserTypeDirective naming
                    /// C1DataColumnTypeName, then, through label 5, one ParamDirective with no
                    /// arguments.
                    /// </summary>
                    public Flowable MatchAtomEnd ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckNilFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchNilArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckNilTail(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckNilTail ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamDirective) ) != null   )
                            {return MatchNilLiteral( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchNilLiteral ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  exp == Compound.nil  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckNilFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.UserTypeDirective) ) != null   )
                            {return MatchNilEnd( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchNilEnd ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil) && (exp.car).equalp (SexpressionConstants.C1DataColumnTypeName)  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckAtomArgument ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotDirective) ) != null   )
                            {return MatchAtomTail( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the outer DotDirective: the middle DotDirective, then, through
                    /// label 4, one IdDirective naming AddMethodName.
                    /// </summary>
                    public Flowable MatchAtomTail ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckSequenceArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSequenceLiteralTail ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckSequenceFunctor(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckSequenceFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective) ) != null   )
                            {return MatchSequenceTail( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSequenceTail ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil) && (exp.car).equalp (SexpressionConstants.AddMethodName)  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckSequenceArgument ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotDirective) ) != null   )
                            {return MatchSequenceArguments( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the middle DotDirective: the innermost DotDirective, then,
                    /// through label 3, one IdDirective naming ColumnsKey.
                    /// </summary>
                    public Flowable MatchSequenceArguments ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckSequenceEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSequenceArgs ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckSequenceLiteral(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckSequenceLiteral ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective) ) != null   )
                            {return MatchSequenceLiteral( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSequenceLiteral ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil) && (exp.car).equalp (SexpressionConstants.ColumnsKey)  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckSequenceEntry ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotDirective) ) != null   )
                            {return MatchSequenceEntryTail( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Arguments of the innermost DotDirective: a ThisDirective with no arguments,
                    /// then, through label 2, one IdDirective whose argument becomes N.
                    /// </summary>
                    public Flowable MatchSequenceEntryTail ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil)  )
                            {return CheckSequenceBinding(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals})); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSequenceHead ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return CheckSequenceHead(exp.car, cframe, env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckSequenceHead ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective) ) != null   )
                            {return MatchSequenceEnd( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSequenceEnd ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return AdjoinSequenceResult(BindSequenceValue(exp.car, cframe, env, globals), env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Same EqualQuery filter as AdjoinMatchResult, using label 1 when the query
                    /// gives several results.
                    /// </summary>
                    public Flowable AdjoinSequenceResult ( Flowable matchresult, Environment env, Globals globals )
                    {
                          Flowable applyresult;
                          if(  matchresult == KStream.theEmptyStream  )
                            {return (KStream.theEmptyStream); }

               applyresult = null;
               applyresult = ExtendSequenceEnv(env.adjoin((Frame)matchresult), globals);
                          if(  applyresult == KStream.theEmptyStream  )
                            {applyresult = KStream.theEmptyStream;}
                          else if(  applyresult.isSingletonStream()  )
                            {if(  !((object) applyresult == (object) Globals.FALSE)  )
                                {applyresult = matchresult; }
                           else
                                 {applyresult = KStream.theEmptyStream; }
                            }
                          else
                            {applyresult = applyresult.flatmap(new GenericInternalFunction(this , 1, new Object[]{matchresult})); }


              return applyresult;
                    }
                    /// <summary>
                    /// N has just been bound to the IdDirective argument, and it is compared with X
                    /// through EqualQuery. The first element of the run is therefore tied to X as
                    /// well.
                    /// </summary>
                    public Flowable ExtendSequenceEnv ( Environment env, Globals globals )
                    {
                          return env.lookupVariable(SymbolCatalog.EqualQuery).apply( env.lookupVariable(SymbolCatalog.N).crossCons(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable) Compound.nil)), null, globals);
                    }
                    /// <summary>
                    /// Adds N = exp without checking for an earlier binding.
                    /// </summary>
                    public Flowable BindSequenceValue ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          cframe = cframe.addBinding((new Binding( SymbolCatalog.N, ((Flowable) exp ))));
          return cframe;
                    }
                    public Flowable CheckSequenceBinding ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ThisDirective) ) != null   )
                            {return MatchSequenceBinding( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSequenceBinding ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  exp == Compound.nil  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckSegmentBinding ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CommentLineDirective) ) != null   )
                            {return MatchSegmentBinding( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSegmentBinding ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil) && (exp.car).equalp (SexpressionConstants.SpaceSeparator)  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable CheckSegmentArgument ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CommentLineDirective) ) != null   )
                            {return MatchSegmentTail( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSegmentTail ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil)  )
                            {return AdjoinSegmentResult(BindSegmentValue(exp.car, cframe, env, globals), env, globals); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    /// <summary>
                    /// Same EqualQuery filter as AdjoinMatchResult, but over the Commentname
                    /// comparison and using label 0 when the query gives several results.
                    /// </summary>
                    public Flowable AdjoinSegmentResult ( Flowable matchresult, Environment env, Globals globals )
                    {
                          Flowable applyresult;
                          if(  matchresult == KStream.theEmptyStream  )
                            {return (KStream.theEmptyStream); }

               applyresult = null;
               applyresult = ExtendSegmentEnv(env.adjoin((Frame)matchresult), globals);
                          if(  applyresult == KStream.theEmptyStream  )
                            {applyresult = KStream.theEmptyStream;}
                          else if(  applyresult.isSingletonStream()  )
                            {if(  !((object) applyresult == (object) Globals.FALSE)  )
                                {applyresult = matchresult; }
                           else
                                 {applyresult = KStream.theEmptyStream; }
                            }
                          else
                            {applyresult = applyresult.flatmap(new GenericInternalFunction(this , 0, new Object[]{matchresult})); }


              return applyresult;
                    }
                    /// <summary>
                    /// Compares the Commentname value with StringAppend applied to the list
                    /// (SpaceSeparator X). The name in the second comment line must therefore equal
                    /// that appended string.
                    /// </summary>
                    public Flowable ExtendSegmentEnv ( Environment env, Globals globals )
                    {
                          return env.lookupVariable(SymbolCatalog.EqualQuery).apply( env.lookupVariable(SymbolCatalog.Commentname).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp) SexpressionConstants.SpaceSeparator).crossCons(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
                    }
                    public Flowable BindSegmentValue ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          cframe = cframe.addBinding((new Binding( SymbolCatalog.Commentname, ((Flowable) exp ))));
          return cframe;
                    }
                    public Flowable CheckSegmentEntry ( Sexp exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  ( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CommentLineDirective) ) != null   )
                            {return MatchSegmentEnd( ((Compound)exp).cdr, cframe, env, globals ); }
                          else
                              return (KStream.theEmptyStream);
                    }
                    public Flowable MatchSegmentEnd ( Compound exp, Frame cframe, Environment env, Globals globals )
                    {
                          if(  !(exp == Compound.nil) && (exp.cdr == Compound.nil) && (exp.car).equalp (SexpressionConstants.SpaceSeparator)  )
                            {return cframe; }
                          else
                              return (KStream.theEmptyStream);
                    }

          /// <summary>
          /// Continuation dispatch for this matcher. Labels 0, 1, 7 and 13 finish an EqualQuery
          /// filter: arg is one query result, and the frame saved in state[0] is returned unless
          /// arg is Globals.FALSE. Labels 21 and 25 are the deferred restarts of the S2 and S1
          /// searches. Labels 19 and 20 continue the Addcolumnlines run. The other labels resume a
          /// shape check with arg as the frame.
          /// </summary>
          public override Flowable call(int label, Object[] state, Sexp arg) {
               Flowable aux = null;


               switch (label) {
               // Restarts the S1 search at the element after the saved position, keeping the
               // original segment start, so S1 is one element longer. state holds position,
               // segment start, saved frame, environment and globals.
               case 25:
                 aux = this.MatchSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) (((Object[]) state)[3]), (Globals) state[4]);
                 break;
               case 24:
                 aux = this.MatchSegmentElements((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 23:
                 aux = this.MatchElementSequence((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 22:
                 aux = this.MatchSequenceEntry((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               // Same restart as label 25, but for the S2 search in MatchSequenceLoop.
               case 21:
                 aux = this.MatchSequenceLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) (((Object[]) state)[3]), (Globals) state[4]);
                 break;
               // state[0] is the list after the matched element and state[1] the list starting at
               // it, so the run segment begins with that element.
               case 20:
                 aux = this.MatchRepeatedPattern((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) (((Object[]) state)[2]), (Globals) state[3]);
                 break;
               // state[0] is already past the accepted element, so each frame of a multi-solution
               // step continues the run from there.
               case 19:
                 aux = this.MatchRepeatedPattern((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) (((Object[]) state)[2]), (Globals) state[3]);
                 break;
               case 18:
                 aux = this.MatchUnaryFunctor((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 17:
                 aux = this.MatchSingleArgument((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 16:
                 aux = this.MatchPairArgument((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 15:
                 aux = this.MatchOptionalArgument((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 14:
                 aux = this.MatchRepeatArgument((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               // For a FALSE query result the saved frame is dropped by returning the empty stream
               // at once. Otherwise the break path returns it.
               case 13:
                 if (!((object) arg == (object) Globals.FALSE))
                   aux = (Flowable) state[0];
                 else
                   return (KStream.theEmptyStream);
                 break;
               case 12:
                 aux = this.MatchListArgument((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 11:
                 aux = this.MatchListEntry((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 10:
                 aux = this.MatchCountEntry((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 9:
                 aux = this.MatchColumnsEntry((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 8:
                 aux = this.MatchSymbolEntry((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 7:
                 if (!((object) arg == (object) Globals.FALSE))
                   aux = (Flowable) state[0];
                 else
                   return (KStream.theEmptyStream);
                 break;
               case 6:
                 aux = this.MatchSingleAtom((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 5:
                 aux = this.MatchNilArguments((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 4:
                 aux = this.MatchSequenceLiteralTail((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 3:
                 aux = this.MatchSequenceArgs((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 2:
                 aux = this.MatchSequenceHead((Compound) state[0], (Frame) arg, (Environment) (((Object[]) state)[1]), (Globals) state[2]);
                 break;
               case 1:
                 if (!((object) arg == (object) Globals.FALSE))
                   aux = (Flowable) state[0];
                 else
                   return (KStream.theEmptyStream);
                 break;
               case 0:
                 if (!((object) arg == (object) Globals.FALSE))
                   aux = (Flowable) state[0];
                 else
                   return (KStream.theEmptyStream);
                 break;
               }
               return aux;
             }

          /// <summary>
          /// Entry point used by the scheme matcher. A match through this object starts with the
          /// SeqDirective check in MatchFunctorExpression.
          /// </summary>
          public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
          	return  MatchFunctorExpression(exp, cframe, env, globals);
          }        }
  }
}
