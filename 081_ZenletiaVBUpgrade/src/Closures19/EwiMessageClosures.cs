/*
 * Implements four built-in closures chosen by closureid. Each pairs an argument-matching step,
 * which builds a binding frame, with a body evaluated in the closure environment extended by that
 * frame. Matching signals failure by returning KStream.theEmptyStream, which apply turns into an
 * empty stream under CallxOperator, the call expression itself when it is a symbol, or an
 * OutOfTheLanguageException otherwise. Closure 3 scans a template string's characters for a
 * PercentChar, Digit1Char pair, yields one frame per occurrence lazily, and splices its single
 * parameter in. The call method resumes these staged steps by label, with each object[] state laid
 * out by the site that created it.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures19
{
	/// <summary>
	/// Holds only closureid and the inherited environment: closureid 3 replaces a template
	/// placeholder, 2 returns its one argument, 1 builds a message for a number, and 0 resolves an
	/// id.
	/// </summary>
	[System.Serializable()]
	public class EwiMessageClosures:ClosureAtom
	{
		/// <summary>
		/// Expects a template string followed by exactly one parameter; empty args give the empty
		/// stream. Each frame from the template match goes through call label 2, which binds Param1
		/// from the remaining args, so a template with several placeholder occurrences can yield
		/// several frames.
		/// </summary>
		public Flowable MatchReplaceArgs( Compound exp,
		  Environment env,
		  Globals globals)
		{
		  Frame cframe = PairFrame.nil;
		  if  (!(exp == Compound.nil))
		  {
		      Flowable iframe = MatchTemplateString(exp.car, cframe, env, globals);
		      return iframe.flatmap (
		          new GenericInternalFunction(
		          this,
		          2,
		          new object[]{exp.cdr,
		                     env,
		                     globals}) 
		      );
		  }
		  return KStream.theEmptyStream;
		}

		public Flowable MatchParamArg ( Compound exp,
		    Frame cframe,
		    Environment env,
		    Globals globals)
		{
		  // Succeeds only when exactly one element remains: nil fails, and a non-nil cdr means
		  // extra arguments.
		  if  (!(exp == Compound.nil || exp.cdr != Compound.nil))
		  {
		      cframe = cframe.addBinding(new Binding (Symbols.Param1, 
		           (Flowable)exp.car));
		      // The extended frame is the success value; apply reads it back through getHead and
		      // casts it to Frame.
		      return cframe;
		  }
		  return KStream.theEmptyStream;
		}

		public Flowable MatchTemplateString (Sexp exp,
		    Frame cframe,
		    Environment env,
		    Globals globals)
		{
		  // A template that is not a StringAtom yields the empty stream, so the replace closure
		  // does not match.
		  if  (exp is StringAtom)
		  {
		      return MatchTemplateChars(((StringAtom)exp).toCharList(), cframe, env, globals);
		  }
		  return KStream.theEmptyStream;
		}

		public Flowable MatchTemplateChars ( Compound exp,
		    Frame cframe,
		    Environment env,
		    Globals globals)
		{
		  return MatchPrefixSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// exp is the scan position and iseg the template start; Slot0 is bound to a SegmentAtom
		/// from iseg to exp that grows as the scan advances. At the first position where a
		/// placeholder matches, that frame is interleaved with a label 1 promise that restarts
		/// scanning one character later, so later occurrences are produced only on demand. Example:
		/// for characters a, b, the placeholder pair, c, the first match binds Slot0 to a b and
		/// Slot1 to c.
		/// </summary>
		public Flowable MatchPrefixSegment ( Compound exp,
		    Compound iseg,
		    Frame cframe,
		    Environment env,
		    Globals globals)
		{
		    // Keeps the frame from before Slot0 is added, so a resumed scan binds its own fresh
		    // SegmentAtom instead of stacking a second Slot0.
		    Frame iframe = cframe;
		    Flowable result = null;
		    SegmentAtom segatom = new SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Binding (Symbols.Slot0, (Flowable)segatom));
		    while (exp != Compound.nil)
		    {
		      result = MatchPlaceholder(exp, cframe, env, globals);
		      if  (result != KStream.theEmptyStream)
		      {
		          return 
		              result.interleave(
		                 new GenericPromise(
		                     this,
		                     1,
		                     new object[]{exp,
		                                 iseg,
		                                 iframe,
		                                 env,
		                                 globals})
		               );
		      }
		      else
		      {
		        exp = exp.cdr;
		        // Moving the end mutates the SegmentAtom already bound in cframe, so Slot0 needs
		        // no rebinding.
		        segatom.setEnd(exp);
		      }
		    }
		    // exp is nil here, so this returns the empty stream: a template with no placeholder
		    // yields no frames.
		    return MatchPlaceholder(exp, cframe, env, globals);
		}

		  public Flowable MatchPlaceholder ( Compound exp,
		    Frame cframe,
		    Environment env,
		    Globals globals)
		{
		  // Requires the current character to equal PercentChar and the next to equal Digit1Char;
		  // the suffix begins just after both.
		  if  (!(exp == Compound.nil || !exp.car.equalp(Literals.PercentChar)) )
		  {
		      exp = exp.cdr;
		  }
		  else
		  {
		      return KStream.theEmptyStream;
		  }
		  if  (!(exp == Compound.nil || !exp.car.equalp(Literals.Digit1Char)) )
		  {
		      exp = exp.cdr;
		  }
		  else
		  {
		      return KStream.theEmptyStream;
		  }
		  return MatchSuffixSegment (exp, exp, cframe, env, globals);
		}

		public Flowable MatchSuffixSegment ( Compound exp,
		    Compound iseg,
		    Frame cframe,
		    Environment env,
		    Globals globals)
		{
		  // Slot1 covers everything from exp to the end of the character list, possibly nothing.
		  cframe = cframe.addBinding(
		             new Binding (Symbols.Slot1, 
		                 (Flowable)new SegmentAtom(exp, Compound.nil)));
		  return cframe;
		}

		public Flowable EvalReplaceBody ( Environment env,
		    Globals globals)
		{
		  // Calls SetParamOnEwi with one argument: StringAppend applied to StringSymbol of the
		  // Slot0 characters, the Param1 value, and StringSymbol of the Slot1 characters. Each
		  // segment is passed to StringSymbol through crossAppend(Compound.nil) as its argument
		  // list.
		  return env.lookupVariable(Symbols.SetParamOnEwi)
		        .apply(env.lookupVariable(Symbols.StringAppend)
		            .apply(
		                env.lookupVariable(Symbols.StringSymbol)
		                  .apply(env.lookupVariable(Symbols.Slot0)
		                               .crossAppend(Compound.nil),
		                          null, 
		                          globals)
		                  .crossCons(
		                                    env.lookupVariable(
		                                      Symbols.Param1)
		                                  .crossCons(
		                                      env.lookupVariable(
		                                        Symbols.StringSymbol)
		                                  .apply(env.lookupVariable(Symbols.Slot1)
		                               .crossAppend(Compound.nil),
		                          null, 
		                          globals)
		                  .crossCons(Compound.nil)
		                  )
		                  ),
		                 null, 
		                 globals)
		          .crossCons(Compound.nil),
		          null, 
		          globals);
		}

		  public Flowable MatchEwiArgs ( Compound exp,
		    Environment env,
		    Globals globals)
		{
		  Frame cframe = PairFrame.nil;
		  // Same one-argument rule as MatchParamArg; the argument is bound to Ewi.
		  if  (!(exp == Compound.nil || exp.cdr != Compound.nil))
		  {
		      cframe = cframe.addBinding(new Binding (Symbols.Ewi, 
		          (Flowable)exp.car));
		      return cframe;
		  }
		  return KStream.theEmptyStream;
		}

		public Flowable EvalEwiBody ( Environment env,
		    Globals globals)
		{
		  // Returns the bound argument unchanged.
		  return env.lookupVariable(Symbols.Ewi);
		}

		public Flowable MatchNumArgs ( Compound exp,
		    Environment env,
		    Globals globals)
		{
		  Frame cframe = PairFrame.nil;
		  // Needs at least one argument: the first becomes Num and the rest, possibly none, become
		  // Params.
		  if  (exp != Compound.nil)
		  {
		      cframe = cframe.addBinding(new Binding (Symbols.Num, 
		          (Flowable)exp.car));
		      exp = exp.cdr;
		  }
		  else
		  {
		    return KStream.theEmptyStream;
		  }
		  return MatchNumParams (exp, exp, cframe, env, globals);
		}

		public Flowable MatchNumParams ( Compound exp,
		    Compound iseg,
		    Frame cframe,
		    Environment env,
		    Globals globals)
		{
		  cframe = cframe.addBinding(new Binding (Symbols.Params, 
		          (Flowable)new SegmentAtom(exp, Compound.nil)));
		  return cframe;
		}

		public Flowable EvalNumBody ( Environment env,
		    Globals globals)
		{
		  // If NumberPredicate returns Globals.FALSE for Num, Format is applied to nil,
		  // StringResourceNotFoundMessage and Num. Otherwise GetLogMessageForKablok is called with
		  // MigrationLogVariable and Num.
		  return env.lookupVariable(Symbols.NumberPredicate)
		      .apply(env.lookupVariable(Symbols.Num)
		                 .crossCons(Compound.nil), 
		             null, 
		             globals).getHead() == Globals.FALSE
		  ? env.lookupVariable(Symbols.Format)
		    .apply(((Sexp)Compound.nil)
		            .crossCons(((Sexp)Literals.StringResourceNotFoundMessage)
		                    .crossCons( env.lookupVariable(Symbols.Num)
		                                .crossCons(Compound.nil)
		                              )
		                    ), 
		            null, 
		            globals)
		  : env.lookupVariable(Symbols.GetLogMessageForKablok)
		            .apply(
		                env.lookupVariable(Symbols.MigrationLogVariable)
		                   .crossCons(env.lookupVariable(Symbols.Num)
		                                 .crossCons(Compound.nil)),
		                null, 
		                globals);
		}

		public Flowable MatchIdArgs ( Compound exp,
		    Environment env,
		    Globals globals)
		{
		  Frame cframe = PairFrame.nil;
		  if  (!(exp == Compound.nil || exp.cdr != Compound.nil))
		  {
		      cframe = cframe.addBinding(new Binding (Symbols.IdSymbol, 
		          (Flowable)exp.car));
		      return cframe;
		  }
		  return KStream.theEmptyStream;
		}

		public Flowable EvalIdBody ( Environment env,
		    Globals globals)
		{
		  // When SymbolPredicate says the IdSymbol value is not a symbol, that value is called
		  // with no arguments and its result returned. When it is a symbol, Format receives nil,
		  // StringResourceNotFoundMessage and SymbolToString of it.
		  return env.lookupVariable(Symbols.SymbolPredicate)
		      .apply(env.lookupVariable(Symbols.IdSymbol)
		                 .crossCons(Compound.nil), 
		             null, 
		             globals).getHead() == Globals.FALSE
		  ? env.lookupVariable(Symbols.IdSymbol)
		        .apply(Compound.nil, null, globals)
		  : env.lookupVariable(Symbols.Format)
		    .apply(((Sexp)Compound.nil)
		            .crossCons(((Sexp)Literals.StringResourceNotFoundMessage)
		                    .crossCons(env.lookupVariable(Symbols.SymbolToString)
		                               .apply(env.lookupVariable(
		                                        Symbols.IdSymbol)
		                                      .crossCons(Compound.nil),
		                                      null, globals)
		                               .crossCons(Compound.nil)
		                              )
		                    ), 
		            null, 
		            globals);
		}

		/// <summary>
		/// Each label reads the state layout built where it was created: 3 and 0 from apply with
		/// globals only, 2 from MatchReplaceArgs with remaining args, env and globals, and 1 from
		/// MatchPrefixSegment with position, segment start, frame, env and globals.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
		    Flowable result = null;
		    switch (label)
		    {
		    case 3:
		        // arg's head is the matched frame; the adjoined environment is stored in the
		        // static InternalFunction.addjoinresult before the body runs.
		        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
		        result = 
		            EvalReplaceBody(
		                InternalFunction.addjoinresult, 
		                (Globals)state[0]);
		        break;
		    case 2:
		        // arg is a frame from the template match; adding Param1 on top keeps its Slot0 and
		        // Slot1 bindings.
		        result = 
		            MatchParamArg(
		              (Compound)state[0],
		              (Frame)arg,
		              (Environment)state[1],
		              (Globals)state[2]);
		        break;
		    case 1:
		        // Resumes scanning one character past the position where the previous placeholder
		        // matched, keeping the same segment start.
		        result = 
		             MatchPrefixSegment (
		                ((Compound)state[0]).cdr,
		                (Compound)state[1],
		                (Frame)state[2],
		                (Environment)state[3],
		                (Globals)state[4]);
		        break;
		     case 0:
		        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
		        result = 
		            EvalNumBody(
		                InternalFunction.addjoinresult, 
		                (Globals)state[0]);
		        break;
		    }
		    return result;
		}

		    /// <summary>
		    /// Selects which closure apply runs; getcopy carries it over.
		    /// </summary>
		    public int closureid = 0;
		    /// <summary>
		    /// globals is accepted but not stored; only env goes to the base class.
		    /// </summary>
		    public EwiMessageClosures(int cid, Environment env,Globals globals):base(env)
		    {
		        closureid = cid;
		    }

		      /// <summary>
		      /// exp is the call expression. Under CallxOperator the replace and number closures
		      /// map over every matching frame through call labels 3 and 0; otherwise only the
		      /// first frame is evaluated.
		      /// </summary>
		      public override Flowable apply ( Compound args,
		               Flowable exp, 
		               Globals globals)
		    {
		    Flowable val = null;
			Flowable res = null;
		switch (closureid)
		{
		    case 3:
		      res =  MatchReplaceArgs(args, env, globals);
		      if  ( res != KStream.theEmptyStream)
		      {
		          if( exp != Symbols.CallxOperator )
		          {
		            val = EvalReplaceBody(env.adjoin((Frame)res.getHead()), globals);
		          }
		          else
		          {
		              val = 
		                  res.flatmap (
		                      new GenericInternalFunction(
		                          this,
		                          3,
		                          new object[]{globals})
		                  );
		          }
		      }
		    break;

		    case 2:
		      res =  MatchEwiArgs ( args, env, globals);
		      if  ( res != KStream.theEmptyStream)
		      {
		          val = 
		                EvalEwiBody (env.adjoin((Frame)res.getHead()), globals);
		      }
		    break;

		    case 1:
		      res =  MatchNumArgs ( args, env, globals);
		      if  ( res != KStream.theEmptyStream)
		      {
		            if( exp != Symbols.CallxOperator )
		            {
		                val = EvalNumBody(env.adjoin((Frame)res.getHead()), globals);
		            }
		            else
		            {
		                val = 
		                    res.flatmap (
		                        new GenericInternalFunction(
		                            this,
		                            0,
		                            new object[]{globals})
		                    );
		            }
		      }
		    break;

		    case 0:
		      res =  MatchIdArgs ( args, env, globals);
		      if  ( res != KStream.theEmptyStream)
		      {
		          val = 
		                EvalIdBody (env.adjoin((Frame)res.getHead()), globals);
		      }
		    break;

		 }

		  // Resolves a failed match: under CallxOperator it gives an empty stream, a symbol
		  // expression is returned as is, and anything else throws.
		  if  ( res == KStream.theEmptyStream)
		  {
		      if  ( exp == Symbols.CallxOperator )
		      {
		          val = KStream.theEmptyStream;
		      }
		      else if (exp is SymbolAtom)
		      {
		          val = exp;
		      }
		      else
		      {
		          throw new OutOfTheLanguageException(exp);
		      }
		  }
		    return val;
		  }

		/// <summary>
		/// Builds the same closure kind over the given environment; null is passed for globals
		/// because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		    {
		        return new EwiMessageClosures(closureid, env, null);
		    }

	}
}
