using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{
  /// <summary>
  /// Matches a Switch form whose second argument is a segment of cases. Every case must pass the
  /// RBlockFinalizerRecursive type check, and at least one case must be an Else form.
  /// </summary>
  [Serializable()]
  public class SegmentPatternProperty : Property
  {

    public Flowable MatchFromEnvironment( Environment env,  Globals globals)
    {
      return MatchAsBoolean( env,  globals);
    }




    public  Flowable MatchExpression( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
    {
      return MatchList( exp,  cframe,  env,  globals);
    }








    public  Flowable MatchAsBoolean( Environment env,  Globals globals)
    {
      Sexp parsingRules = 
      env.lookupVariable(RuleSymbols.Cases).getHead();
      Flowable sequenceResult = null;
      Frame eframe = PairFrame.nil;
      // Any non-empty stream counts as a match, so only the empty stream yields FALSE.
      if ( (sequenceResult = this.MatchSegment(parsingRules, eframe, env, globals)) != KStream.theEmptyStream)
      {
        return Globals.TRUE;
      }
      else
      {
        sequenceResult = PairFrame.nil;
        return Globals.FALSE;
      }
    }




    public  Flowable MatchSegment( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
    {
      if (exp is SegmentAtom)
      {
        return MatchCompound(((SegmentAtom)exp).segmentValue(),  cframe,  env,  globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }




    public  Flowable MatchCompound( Compound exp,  Frame cframe,  Environment env,  Globals globals)
    {
      return MatchCompoundTail( exp,  exp,  cframe,  env,  globals);
    }




    /// <summary>
    /// Tries every start position from exp onward. S1 is bound to the segment from iseg up to the
    /// current start.
    /// </summary>
    public  Flowable MatchCompoundTail( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
    {
      Frame saveframe = cframe;
      Flowable success = null;
      SegmentAtom patternSegment = new SegmentAtom(iseg, exp);
      // The same patternSegment stays in the frame and is moved by setEnd, so S1 always ends where
      // the current attempt begins.
      cframe = cframe.addBinding(new Binding(RuleSymbols.S1, patternSegment));
      while (exp != Compound.nil)
      { 
        if ( (success = this.MatchSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          Flowable matches = success;
          // Later start positions are only computed when the stream is pulled. They resume from
          // saveframe, so they do not inherit this S1 binding.
          GenericPromise nextMatches = new GenericPromise(this, 2, new object[] { exp, iseg, saveframe, env, globals } );
          return matches.interleave(nextMatches);
        }
        exp = exp.cdr;
        patternSegment.setEnd(exp);
      }
      // Here exp is nil, so MatchSequence always returns the empty stream.
      return this.MatchSequence(exp, cframe, env, globals);
    }




    public  Flowable MatchSequence( Compound exp,  Frame cframe,  Environment env,  Globals globals)
    {
      if (exp != Compound.nil)
      {
        Flowable headMatches = 
        this.MatchFunctorCall(exp.car, cframe, env, globals);
        // Label 1 binds everything after the matched Else form as S2.
        GenericInternalFunction restMatcher = new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals } );
        return headMatches.flatmap(restMatcher);

      }
      else
      {
        return KStream.theEmptyStream;
      }
    }




    public  Flowable BindWholeSegment( Compound exp,  Frame cframe,  Environment env,  Globals globals)
    {
      return BindWholeSegmentFrame( exp,  exp,  cframe,  env,  globals);
    }






    public  Flowable BindWholeSegmentFrame( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
    {
      return cframe = 
      cframe.addBinding(new Binding(RuleSymbols.S2,
      new SegmentAtom(exp, Compound.nil)));
    }




    public  Flowable MatchFunctorCall( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Else)) != null)
      {
        return MatchFunctorArgs(((Compound)exp).cdr,  cframe,  env,  globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }




    public  Flowable MatchFunctorArgs( Compound exp,  Frame cframe,  Environment env,  Globals globals)
    {
      return BindFunctorArgs( exp,  exp,  cframe,  env,  globals);
    }




    public  Flowable BindFunctorArgs( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
    {
      return cframe = 
      cframe.addBinding(new Binding(RuleSymbols.ElseContents,
      new SegmentAtom(exp, Compound.nil)));
    }




    public  Flowable MatchList( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Switch)) != null)
      {
        return MatchPairTail(((Compound)exp).cdr,  cframe,  env,  globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }




    /// <summary>
    /// Needs exactly two arguments after the functor, e.g. (Switch x seg). (Switch x) or (Switch x
    /// a b) yields the empty stream.
    /// </summary>
    public  Flowable MatchPairTail( Compound exp,  Frame cframe,  Environment env,  Globals globals)
    {
      if (exp != Compound.nil)
      {
        cframe =  
        cframe.addBinding(new Binding(RuleSymbols.Expression, exp.car));
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      if (exp != Compound.nil && exp.cdr == Compound.nil)
      {
        return this.MatchSingleSegment(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }




    public  Flowable MatchSingleSegment( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
    {
      if (exp is SegmentAtom)
      {
        return MatchSegmentValue(((SegmentAtom)exp).segmentValue(),  cframe,  env,  globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }




    public  Flowable MatchSegmentValue( Compound exp,  Frame cframe,  Environment env,  Globals globals)
    {
      return MatchSegmentSequence( exp,  exp,  cframe,  env,  globals);
    }




    /// <summary>
    /// Cases is bound to the prefix already checked. One failing element makes the whole match
    /// fail, because MatchEndOfList rejects a non-nil rest.
    /// </summary>
    public  Flowable MatchSegmentSequence( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
    {
      Flowable sequenceResult = null;
      Frame saveFrame = cframe;
      SegmentAtom patternSegment = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(RuleSymbols.Cases, patternSegment));
       while (exp != Compound.nil)
      {
        if ( (sequenceResult = this.MatchTypeCheck(exp.car, saveFrame, env, globals)) != KStream.theEmptyStream)
        {
          exp = exp.cdr;
          // A single result keeps the loop iterative. Several results fall back to label 0, which
          // re-enters this method once per frame.
          if (sequenceResult.isSingletonStream())
          {
            saveFrame = (Frame) sequenceResult.getHead();
          }
          else
          {
            Flowable matches = sequenceResult;
            GenericInternalFunction restMatcher = new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals } );
            return matches.flatmap(restMatcher);

          }
        }
        else
        {
          return this.MatchEndOfList(exp, cframe, env, globals);
        }
        patternSegment.setEnd(exp);
      }
      return this.MatchEndOfList(exp, cframe, env, globals);
    }




    public  Flowable MatchTypeCheck( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
    {
      // The type is the one this property registers for itself in the constructor, so each case is
      // checked by the same matcher recursively.
      if ( !AMHelper.isType(RuleSymbols.RBlockFinalizerRecursive, exp, env, globals))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }




    public  Flowable MatchEndOfList( Compound exp,  Frame cframe,  Environment env,  Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Continuation dispatch. The label picks the step, state holds the captured arguments, and arg
    /// is the frame or value produced by the previous stream.
    /// </summary>
    public override Flowable call( int label, object[] state, Sexp arg)
    {
      Flowable sequenceResult = null;
		switch(label)
		{
		// Label 4 keeps the matched frame only when evaluating the check in env extended by that
		// frame does not give FALSE.
		case 4:
		{
		  Flowable checkResult = 
		  MatchFromEnvironment(((Environment)state[0]).adjoin(((Frame)arg)),  (Globals)state[1]);
		  if ( (checkResult) == KStream.theEmptyStream)
		  {
			sequenceResult = KStream.theEmptyStream;
		  }
		  else
		  {
			if ( (checkResult).isSingletonStream())
			{
			  if ((checkResult) != Globals.FALSE)
			  {
				return arg;
			  }
			  else
			  {
				sequenceResult = KStream.theEmptyStream;
			  }
			}
			else
			{
			  Flowable pending = sequenceResult;
			  GenericInternalFunction checkFilter = new GenericInternalFunction(this, 3, new object[] { checkResult } );
			  return pending.flatmap(checkFilter);
			}
		  }
		  return sequenceResult;
		}
		case 3:
		{
		if (arg != Globals.FALSE)
		{
		  return (Flowable)state[0];
		}
		else
		{
		  return KStream.theEmptyStream;
		}
		}
		case 2:
	  return 
				MatchCompoundTail(((Compound)state[0]).cdr,  (Compound)state[1],  
				(Frame)state[2],  (Environment)state[3],  (Globals)state[4]);
		case 1:
	  return 
				BindWholeSegment((Compound)state[0],  (Frame)arg,  (Environment)state[1],  (Globals)state[2]);
		case 0:
	  return 
				MatchSegmentSequence((Compound)state[0],  (Compound)state[1],  
				(Frame)arg,  (Environment)state[2],  (Globals)state[3]);
		default:
			return null;

		}
    }

    public SegmentPatternProperty( Environment e,  Globals g)
    {
      this.env = e;
      this.globals = g;
      this.type = RuleSymbols.RBlockFinalizerRecursive;
      // Defining itself in env is what lets MatchTypeCheck find this matcher by its type symbol.
      this.env.defineVariable(RuleSymbols.RBlockFinalizerRecursive, this);
    }

    /// <summary>
    /// Every structural match of exp is passed through the label 4 filter, so only frames that pass
    /// the Else check are returned.
    /// </summary>
    public override Flowable smatch( Sexp exp,  Environment env,  Globals globals)
    {
      Flowable sequenceResult = null;
      Frame eframe = PairFrame.nil;
      Flowable matches = MatchExpression(exp, eframe, env, globals);
      GenericInternalFunction resultFilter = new GenericInternalFunction(this, 4, new object[] { env, globals } );
      sequenceResult = matches.flatmap(resultFilter);
      return sequenceResult;
    }
  }
}
