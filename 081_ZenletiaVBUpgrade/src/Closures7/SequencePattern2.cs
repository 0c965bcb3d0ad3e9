/*
 * Defines four pattern properties that bind themselves into an environment and test whether an
 * expression has a given shape, answering with a stream of frames. The result is the starting
 * empty frame when the shape fits and the empty stream when it does not. Each smatch starts from
 * PairFrame.nil and hands it to the class's top matcher, which first checks the functor symbol
 * through WfeHelper and then checks the argument list. EitherKeywordPattern interleaves an X-atom
 * match with a deferred Y-atom match, and SequencePattern2 flat-maps the frames from its first
 * argument into a check of the rest. Both resume through the overridden call, keyed by label 0 and
 * a captured state array.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures7{
  /// <summary>
  /// Matches an Id-keyword expression whose single argument is either the X or the Y
  /// twips-to-pixels atom.
  /// </summary>
  [System.Serializable]
  public class EitherKeywordPattern : Property
  {
  
    public Flowable MatchEither(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // The caller's frame is kept so the deferred Y branch starts from the same frame as the X
      // branch, not from anything the X branch yields.
      Frame startFrame = cframe;
      Flowable cresult = null;
      cresult = MatchTwipsToPixelsX(exp, cframe, env, globals);
      Flowable result = cresult;
      EitherKeywordPattern thisCache = this;
      // The Y branch is wrapped in a promise with label 0, so it runs only when the interleaved
      // stream is pulled for it; the state order exp, frame, env, globals must match the casts in
      // call.
      return result.interleave(new GenericPromise(thisCache, 0, new object[] { exp, startFrame, env, globals }));
    }
  
    /// <summary>
    /// Fixed target for label 0 in call; it simply runs the Y-atom matcher.
    /// </summary>
    public Flowable MatchDelayedAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchTwipsToPixelsY(exp, cframe, env, globals);
    }
    public Flowable MatchTwipsToPixelsY(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // A non-null result from the functor check is cast to Compound, and its cdr is passed on as
      // the argument list; any other shape gives the empty stream.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeywordSymbol))!=null)
      {
        return MatchTwipsToPixelsYArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    public Flowable MatchTwipsToPixelsYArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // The negated test accepts only a one-element list equal to the Y atom: (Y) returns the
      // frame unchanged, while (), (Y Z) or (X) give the empty stream.
      if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(RuleStrings.TwipsToPixelsYAtom)))
      {
        // The frame itself is returned as the stream, with no bindings added.
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
  
    public Flowable MatchTwipsToPixelsX(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeywordSymbol))!=null)
      {
        return MatchTwipsToPixelsXArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    public Flowable MatchTwipsToPixelsXArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Same one-element rule as the Y case, checked against the X atom.
      if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(RuleStrings.TwipsToPixelsXAtom)))
      {
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
  
    /// <summary>
    /// Label 0 is the only label handled, and any other label returns null. The arg parameter is
    /// ignored because the start frame travels in state[1].
    /// </summary>
    public override Flowable call(int label, object [] state, Sexp arg)
    {
      Flowable result = null;
      switch(label)
      {
      case 0:
        result = MatchDelayedAlternative(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
        break;
      }
      return result;
    }
    /// <summary>
    /// Binds this instance in the given environment under TwipsToPixelsRefSymbol, the same symbol
    /// it records as its type.
    /// </summary>
    public EitherKeywordPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Globals g)
    {
      this.env = e;
      this.globals = g;
      this.type = RuleSymbols.TwipsToPixelsRefSymbol;
      this.env.defineVariable( RuleSymbols.TwipsToPixelsRefSymbol, this);
    }
  
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
    {
      Flowable Cresult = null;
      // Every match starts from the empty frame, so nothing bound outside reaches the result.
      Frame cframe = PairFrame.nil;
      Cresult = MatchEither(exp, cframe, env, globals);
      return Cresult;
    }
  }

  /// <summary>
  /// Matches a Funcall expression with exactly two arguments whose first argument has type
  /// RulePixelsToTwipsRefSymbol; the second argument is not inspected.
  /// </summary>
  [System.Serializable]
  public class TypedPairPattern : Property
  {
    public Flowable MatchFuncall(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallKeywordSymbol))!=null)
      {
        return MatchFuncallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    public Flowable MatchFuncallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Length counts the arguments: a list (a b) goes on to the type test, while (a) or (a b c)
      // gives the empty stream.
      if (exp.Length() == 2)
      {
        // The type test goes through AMHelper with the current env and globals, so its outcome
        // depends on what those hold.
        if (!AMHelper.isType(RuleSymbols.RulePixelsToTwipsRefSymbol, exp.car, env, globals))
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        exp = exp.cdr;
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
  
    public TypedPairPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g)
    {
      this.env = e;
      this.globals = g;
      this.type = RuleSymbols.PixelsToTwipsExpressionSymbol;
      this.env.defineVariable( RuleSymbols.PixelsToTwipsExpressionSymbol, this);
    }
  
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
    {
      Flowable Cresult = null;
      Frame cframe = PairFrame.nil;
      Cresult = MatchFuncall(exp, cframe, env, globals);
      return Cresult;
    }
  }

  /// <summary>
  /// Matches a Funcall whose first argument is an Id expression naming the qualified ConvertToInt32
  /// atom and whose only other argument has type PixelsToTwipsExpressionSymbol.
  /// </summary>
  [System.Serializable]
  public class SequencePattern2 : Property
  {
    
    public Flowable MatchFuncall(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallKeywordSymbol))!=null)
      {
        return MatchFuncallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    public Flowable MatchFuncallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // An empty argument list fails at once; otherwise the first argument is matched, and the
      // rest is checked once for each frame that match yields.
      if (exp != Compound.nil)
      {
        Flowable tpResult = MatchConvertToInt32(exp.car, cframe, env, globals);
        SequencePattern2 thisCache = this;
        // flatmap passes each frame from the first match into call with label 0, together with the
        // remaining list, env and globals stored in that order.
        return tpResult.flatmap(new GenericInternalFunction(thisCache, 0, new object [] { exp.cdr, env, globals }));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    public Flowable MatchRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Exactly one argument must remain: for (funcall (id atom) e) the rest is (e), which passes
      // if e has the required type.
      if (!(exp == Compound.nil || exp.cdr != Compound.nil))
      {
        // Checks against the same symbol this class registers itself under.
        if (!AMHelper.isType(RuleSymbols.PixelsToTwipsExpressionSymbol, exp.car, env, globals))
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    public Flowable MatchConvertToInt32(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeywordSymbol))!=null)
      {
        return MatchConvertToInt32Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    public Flowable MatchConvertToInt32Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Accepts only a single-element list equal to QualifiedConvertToInt32Atom.
      if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(RuleStrings.QualifiedConvertToInt32Atom)))
      {
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
  
    public override Flowable call(int label, object [] state, Sexp arg)
    {
      Flowable result = null;
      switch(label)
      {
      case 0:
        // Here arg is the frame emitted by the first-argument match, and state holds the remaining
        // list, env and globals as stored before flatmap.
        result = MatchRemainingArguments(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
        break;
      }
      return result;
    }
    public SequencePattern2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Globals g)
    {
      this.env = e;
      this.globals = g;
      this.type = RuleSymbols.PixelsToTwipsExpressionSymbol;
      // Registers under the same symbol as TypedPairPattern and TypedSinglePattern.
      this.env.defineVariable( RuleSymbols.PixelsToTwipsExpressionSymbol, this);
    }
  
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
    {
      Flowable Cresult = null;
      Frame cframe = PairFrame.nil;
      Cresult = MatchFuncall(exp, cframe, env, globals);
      return Cresult;
    }
  }

  /// <summary>
  /// Matches a Cast expression with exactly two arguments whose first argument has type
  /// PixelsToTwipsExpressionSymbol; the second argument is not inspected.
  /// </summary>
  [System.Serializable]
  public class TypedSinglePattern : Property
  {
  
    public Flowable MatchCast(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CastKeywordSymbol))!=null)
      {
        return MatchCastArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    public Flowable MatchCastArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Only a two-element argument list reaches the type test; any other length gives the empty
      // stream.
      if (exp.Length() == 2)
      {
        if (!AMHelper.isType(RuleSymbols.PixelsToTwipsExpressionSymbol, exp.car, env, globals))
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        exp = exp.cdr;
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
  
    public TypedSinglePattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g)
    {
      this.env = e;
      this.globals = g;
      this.type = RuleSymbols.PixelsToTwipsExpressionSymbol;
      this.env.defineVariable( RuleSymbols.PixelsToTwipsExpressionSymbol, this);
    }
  
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
    {
      Flowable Cresult = null;
      Frame cframe = PairFrame.nil;
      // The result is the starting empty frame on a match and the empty stream otherwise.
      Cresult = MatchCast(exp, cframe, env, globals);
      return Cresult;
    }
  }

}
