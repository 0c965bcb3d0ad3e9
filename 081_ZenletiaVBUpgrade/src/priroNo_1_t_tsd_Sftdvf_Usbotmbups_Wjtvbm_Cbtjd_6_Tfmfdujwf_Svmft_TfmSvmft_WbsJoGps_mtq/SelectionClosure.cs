/*
 * Implements four rewrite closures over s-expressions, and apply picks one by closureid. Each
 * closure first parses its argument list into a fresh frame of bindings. On success it computes a
 * value in the closure's environment extended with that frame; if the arguments do not fit, it
 * returns the symbol operator, returns an empty stream, or throws. Ids 3 and 0 pass their second
 * argument through MatchSchArgs with a nested matcher, SequenceMatcher or SegmentMatcher. Those
 * matchers walk the expression through chains of methods that each check one functor and bind
 * pieces, then re-enter through numbered call dispatches as flatmap continuations. Each matcher
 * step returns either a frame or the empty stream, so a failed check prunes that branch, and under
 * CallXOperatorSymbol every matched frame is expanded rather than only the first.
 */
using System;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_WbsJoGps_mtq
{
  /// <summary>
  /// Closure whose behaviour depends entirely on closureid; the environment given to the
  /// constructor goes to the base ClosureAtom and is the env that apply and call extend with
  /// matched frames.
  /// </summary>
  [Serializable()]
  public class SelectionClosure: Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Argument parsing for closureid 3: it needs exactly two arguments. The first is bound to
    /// VarNameSymbol in a new frame, which seeds the match so that SequenceMatcher.MatchSingleValue
    /// can compare against it. The second is the expression to match. The result is the stream of
    /// frames from the matcher, or the empty stream on a wrong argument count.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchOne(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      // Starts from the empty PairFrame; bindings go into this local frame, not into env.
      Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarNameSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = (Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
      }
      else
      {
        return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // After the first argument, exactly one must remain. With (a) there is nothing to match, and
      // with (a b c) the cdr is non-nil, so both return the empty stream.
      if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        // Hands the second argument and the seeded frame to MatchSchArgs with a one-element
        // SchMatcherFuncList holding a SequenceMatcher, then flatmaps each resulting frame through
        // SchMatcherInternalFunction keyed by SchSymbol, the symbol BuildExpansion later reads.
        return new Kablok.Runtime.matcher.MatchSchArgs().apply(new Kablok.Runtime.matcher.SchMatcherFuncList(new SelectionClosure.SequenceMatcher(env), ((Kablok.Runtime.matcher.SchMatcherFuncList)(null))), exp.car, frame,env, globals).flatmap(new Kablok.Runtime.matcher.SchMatcherInternalFunction(LispSymbols.SchSymbol, new Kablok.Runtime.matcher.SchMatcherFuncList(new SelectionClosure.SequenceMatcher(env), ((Kablok.Runtime.matcher.SchMatcherFuncList)(null))), exp.car, env));
      }
    }

    /// <summary>
    /// Expansion for closureid 3, evaluated in env already extended with a matched frame. It calls
    /// the function bound to RemoveForSymbol with two arguments: the VarNameSymbol value, and the
    /// result of calling the CaretSymbol function on the SchSymbol value and on the result of
    /// calling the NopSymbol function with no arguments.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BuildExpansion(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      // Each crossCons prepends a value to a list ending in Compound.nil, so the nested calls run
      // inside out: Nop() first, then Caret(Sch, that), then RemoveFor(VarName, that).
      return env.lookupVariable(LispSymbols.RemoveForSymbol).apply(env.lookupVariable(LispSymbols.VarNameSymbol).crossCons(env.lookupVariable(LispSymbols.CaretSymbol).apply(env.lookupVariable(LispSymbols.SchSymbol).crossCons(env.lookupVariable(LispSymbols.NopSymbol).apply(((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)(null),globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)(null),globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)(null),globals);
    }

    /// <summary>
    /// Argument parsing for closureid 2: exactly two arguments, bound to VarNameSymbol and
    /// CodeSymbol. The frame itself is returned as the Flowable result. Any other length, zero
    /// included, gives the empty stream.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindPair(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp.Length() == 2)
      {
        frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarNameSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = (Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
        frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.CodeSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = (Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
        return frame;
      }
      else
      {
        return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Result for closureid 2: the second argument as bound by BindPair, so the closure hands back
    /// its second argument unchanged whenever it gets exactly two.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable LookupSecond(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(LispSymbols.CodeSymbol);
    }

    /// <summary>
    /// Argument parsing for closureid 1: it accepts exactly one argument and binds it to
    /// TypeSymbol; nil or a list of two or more gives the empty stream.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable BindSingle(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TypeSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return frame;
      }
      else
      {
        return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Result for closureid 1, chosen from the TypeSymbol binding and the GenerateCsharpSymbol and
    /// IncVarSizeSymbol variables found through env.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      // notCsharp inverts GenerateCsharpSymbol: a head other than FALSE gives FALSE, and a FALSE
      // head gives TRUE.
      Kablok.Runtime.evaluator.streams.Flowable notCsharp = (env.lookupVariable(LispSymbols.GenerateCsharpSymbol).getHead() != Kablok.Runtime.evaluator.Globals.FALSE?(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.evaluator.Globals.FALSE:(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.evaluator.Globals.TRUE);
      // If notCsharp is FALSE the result is FALSE. Otherwise TypeSymbol is compared with Double()
      // through EqualSymbol, and equal yields Double(). If not equal, a non-FALSE IncVarSizeSymbol
      // yields Integer(). A FALSE one reaches the test on the TRUE constant's head, which yields
      // Long() unless that head is FALSE. Example: GenerateCsharp FALSE, Type not equal to
      // Double() and IncVarSize FALSE give Long().
      return ((notCsharp.getHead() == Kablok.Runtime.evaluator.Globals.FALSE?(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(LispSymbols.EqualSymbol).apply(env.lookupVariable(LispSymbols.TypeSymbol).crossCons(env.lookupVariable(LispSymbols.DoubleSymbol).apply(((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)(null),globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)(null),globals)).getHead() == Kablok.Runtime.evaluator.Globals.FALSE?(env.lookupVariable(LispSymbols.IncVarSizeSymbol).getHead() == Kablok.Runtime.evaluator.Globals.FALSE?(((Kablok.Runtime.parser.sexpressions.Sexp)Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Kablok.Runtime.evaluator.Globals.FALSE?(Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(LispSymbols.LongSymbol).apply(((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)(null),globals)):env.lookupVariable(LispSymbols.IntegerSymbol).apply(((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)(null),globals))
 : env.lookupVariable(LispSymbols.DoubleSymbol).apply(((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)(null), globals));
    }

    /// <summary>
    /// Argument parsing for closureid 0, shaped like MatchOne but matching the second argument with
    /// SegmentMatcher. The first of exactly two arguments is bound to VarNameSymbol so that
    /// SegmentMatcher.MatchSegmentRest can compare against it.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable MatchList(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      Kablok.Runtime.evaluator.environments.Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarNameSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = (Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
      }
      else
      {
        return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        // Same pipeline as MatchOne; the frames produced here carry the ModsSymbol, D1Symbol,
        // D2Symbol, TSymbol and InitSymbol bindings that DefineAndCheck reads.
        return new Kablok.Runtime.matcher.MatchSchArgs().apply(new Kablok.Runtime.matcher.SchMatcherFuncList(new SelectionClosure.SegmentMatcher(env), ((Kablok.Runtime.matcher.SchMatcherFuncList)(null))), exp.car, frame,env, globals).flatmap(new Kablok.Runtime.matcher.SchMatcherInternalFunction(LispSymbols.SchSymbol, new Kablok.Runtime.matcher.SchMatcherFuncList(new SelectionClosure.SegmentMatcher(env), ((Kablok.Runtime.matcher.SchMatcherFuncList)(null))), exp.car, env));
      }
    }

    /// <summary>
    /// Result for closureid 0. It uses the D1Symbol, D2Symbol and ModsSymbol bindings from
    /// SegmentMatcher and returns the CaretSymbol function applied to the SchSymbol value and
    /// DefResultSymbol.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable DefineAndCheck(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
      // DefResultSymbol is first defined in env as Nop(), so it exists before the conditional may
      // reset it. The next statement concatenates the D1 and D2 segments with crossAppend and
      // passes the joined elements as the arguments of SegmentSymbol's function. It then compares
      // that result's SegmentLength with ZeroInteger through GreaterSymbol. If not greater, the
      // branch yields TRUE and DefResult stays Nop(); otherwise DefResult is set to DefList(Mods,
      // Segment(D1 and D2)).
      env.defineVariable(LispSymbols.DefResultSymbol, env.lookupVariable(LispSymbols.NopSymbol).apply(((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)(null),globals)).forceAllSolutions();
      ((env.lookupVariable(LispSymbols.GreaterSymbol).apply(env.lookupVariable(LispSymbols.SegmentLengthSymbol).apply(env.lookupVariable(LispSymbols.SegmentSymbol).apply(env.lookupVariable(LispSymbols.D1Symbol).crossAppend(env.lookupVariable(LispSymbols.D2Symbol).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)(null),globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)(null),globals).crossCons(LiteralAtoms.ZeroInteger.crossCons((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)(null),globals)).getHead() == Kablok.Runtime.evaluator.Globals.FALSE?Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(LispSymbols.DefResultSymbol, env.lookupVariable(LispSymbols.DefListSymbol).apply(env.lookupVariable(LispSymbols.ModsSymbol).crossCons(env.lookupVariable(LispSymbols.SegmentSymbol).apply(env.lookupVariable(LispSymbols.D1Symbol).crossAppend(env.lookupVariable(LispSymbols.D2Symbol).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)(null),globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)(null),globals))).forceAllSolutions();
      // Read after the conditional, so it sees either the Nop() default or the DefList result.
      return env.lookupVariable(LispSymbols.CaretSymbol).apply(env.lookupVariable(LispSymbols.SchSymbol).crossCons(env.lookupVariable(LispSymbols.DefResultSymbol).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)(null),globals);
    }

    /// <summary>
    /// Continuation entry for the GenericInternalFunction objects created in apply. Here arg is a
    /// stream element whose head is a matched frame, and state[0] holds the globals. Label 1 serves
    /// closureid 3, label 0 serves closureid 0, and any other label returns null.
    /// </summary>
    public override Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Kablok.Runtime.evaluator.streams.Flowable val=((Kablok.Runtime.evaluator.streams.Flowable)(null));
      switch (label)
      {
        case 1:  {
          // The extended environment passes through the static InternalFunction.addjoinresult
          // field, so after the call that field holds the last environment built here.
          Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
          return (Kablok.Runtime.evaluator.streams.Flowable)BuildExpansion(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Kablok.Runtime.evaluator.Globals)state[0]));
        }
        case 0:  {
          Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
          return (Kablok.Runtime.evaluator.streams.Flowable)DefineAndCheck(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Kablok.Runtime.evaluator.Globals)state[0]));
        }
      }
      return val;
    }

    /// <summary>
    /// Picks which of the four closures this instance runs; apply handles ids 0 to 3 and getcopy
    /// carries the id over. The constructor keeps only the id and passes env to the base class.
    /// </summary>
    public int closureid=0;
    public SelectionClosure(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals): base(env)
    {
      closureid=cid;
    }

    /// <summary>
    /// Evaluates the closure on args. exp is compared with CallXOperatorSymbol, which decides
    /// whether one result or a stream of results is produced, and it is also what gets returned or
    /// thrown when args do not fit.
    /// </summary>
    public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
    {
      Kablok.Runtime.evaluator.streams.Flowable result=((Kablok.Runtime.evaluator.streams.Flowable)(null));
      Kablok.Runtime.evaluator.streams.Flowable substitutable=((Kablok.Runtime.evaluator.streams.Flowable)(null));
      // Each case parses args into substitutable, a frame or frame stream, and sets result only
      // when parsing succeeded; on failure the check after the switch decides the result.
      switch (closureid)
      {
        case 3:  {
          substitutable=MatchOne(args, env, globals);
          
          if (substitutable != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            // Outside a CallXOperatorSymbol call only the first matched frame is used, giving one
            // expansion. Under CallXOperatorSymbol every frame in the stream is expanded through
            // call with label 1, so the result is a stream of expansions.
            if (exp != LispSymbols.CallXOperatorSymbol)
            {
              result=BuildExpansion(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)substitutable.getHead())),globals);
            }
            else
            {
              result=substitutable.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object [] { globals }));
            }
            
         }
          break;
        }
        // closureid 2 has no stream branch: it produces one value whether or not exp is
        // CallXOperatorSymbol.
        case 2:  {
          substitutable=BindPair(args, env, globals);
          
          if (substitutable != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            result=LookupSecond(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)substitutable.getHead())),globals);
         }
          break;
        }
        // closureid 1 likewise yields a single value from the one-argument frame.
        case 1:  {
          substitutable=BindSingle(args, env, globals);
          
          if (substitutable != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            result=EvaluateConditional(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)substitutable.getHead())),globals);
         }
          break;
        }
        case 0:  {
          substitutable=MatchList(args, env, globals);
          
          if (substitutable != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            if (exp != LispSymbols.CallXOperatorSymbol)
            {
              result=DefineAndCheck(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)substitutable.getHead())),globals);
            }
            else
            {
              // Label 0 routes each matched frame to DefineAndCheck through call, mirroring the
              // label 1 path of case 3.
              result=substitutable.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object [] { globals }));
            }
            
         }
          break;
        }
      }
      // Fallback when the arguments did not fit. Under CallXOperatorSymbol the call yields no
      // solutions, a bare symbol operator is returned as it is, and anything else raises
      // OutOfTheLanguageException carrying exp.
      if (substitutable == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        if (exp == LispSymbols.CallXOperatorSymbol)
        {
          result=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        else if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
        {
          result=exp;
       }
        else
        {
          throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
       }
      
     }
      return result;
    }

    /// <summary>
    /// Makes a copy bound to another environment with the same closureid; globals is passed as null
    /// since the constructor does not keep it.
    /// </summary>
    public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
    {
      return (Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)new SelectionClosure(closureid,env,((Kablok.Runtime.evaluator.Globals)(null)));
    }

    /// <summary>
    /// Matcher for closureid 3. It accepts (For (ForControl (Assign (Id v) s) e st...) stat...),
    /// where each head stands for the LispSymbols symbol of that name and v must equal the
    /// VarNameSymbol value. On success it binds SSymbol to s, ESymbol to e, StSymbol to the segment
    /// st... and StatSymbol to the segment stat.... Each step checks one functor and either
    /// descends into its arguments or fails; the siblings left over are bound afterwards by flatmap
    /// continuations labelled 0, 1 and 2.
    /// </summary>
    [Serializable()]
    public class SequenceMatcher: Kablok.Runtime.matcher.SchMatcherFunc
    {
      /// <summary>
      /// Set by the constructor; the methods below use their own env parameter, which shadows this
      /// field.
      /// </summary>
      private Kablok.Runtime.evaluator.environments.Environment env = null;
      public SequenceMatcher(Kablok.Runtime.evaluator.environments.Environment e)
      {
        env=e;
      }

      /// <summary>
      /// Outermost step: a non-null result from wfeFunctorCheckExpression against ForSymbol is
      /// treated as a compound whose cdr holds the arguments to match, and null fails the branch.
      /// </summary>
      public Kablok.Runtime.evaluator.streams.Flowable MatchForStatement(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        Kablok.Runtime.parser.sexpressions.Sexp sexp;
        if ((sexp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.ForSymbol))))!=null)
        {
          return MatchRest(((Kablok.Runtime.parser.sexpressions.compounds.Compound)sexp).cdr,cframe,env, globals);
       }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        
      }

      /// <summary>
      /// Matches the first argument as the ForControl form, then continues with label 2 so the
      /// arguments after it are bound as StatSymbol in each resulting frame; an empty argument list
      /// fails.
      /// </summary>
      public Kablok.Runtime.evaluator.streams.Flowable MatchRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        if (exp!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          return MatchSecondElement(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object [] { exp.cdr, env, globals }));
        }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      }

      public Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        return BindSegmentFrame(exp, exp, cframe, env, globals);
      }

      public Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        // Binds StatSymbol to a SegmentAtom from exp with end nil, covering the whole remaining
        // list, which may be empty.
        return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.StatSymbol, (Kablok.Runtime.evaluator.streams.Flowable)new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      }

      /// <summary>
      /// The first argument of the For form must be headed by ForControlSymbol.
      /// </summary>
      public Kablok.Runtime.evaluator.streams.Flowable MatchSecondElement(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        Kablok.Runtime.parser.sexpressions.Sexp sexp;
        if ((sexp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.ForControlSymbol))))!=null)
        {
          return MatchRestElements(((Kablok.Runtime.parser.sexpressions.compounds.Compound)sexp).cdr,cframe,env, globals);
       }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        
      }

      /// <summary>
      /// The first argument of ForControl must be an Assign form; label 1 then binds what follows
      /// it.
      /// </summary>
      public Kablok.Runtime.evaluator.streams.Flowable MatchRestElements(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        if (exp!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          return MatchThirdElement(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object [] { exp.cdr, env, globals }));
        }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      }

      /// <summary>
      /// Needs at least one element after the Assign form. It binds that element to ESymbol and the
      /// remainder, possibly empty, as the StSymbol segment. For (ForControl (Assign ...) e) St is
      /// empty; for (ForControl (Assign ...)) there is no match.
      /// </summary>
      public Kablok.Runtime.evaluator.streams.Flowable BindFirstAndRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        if (exp!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ESymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          exp=(Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
       }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        return BindSegmentTail(exp, exp, cframe, env, globals);
      }

      public Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        // StSymbol gets a SegmentAtom from exp to the end of the list.
        return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.StSymbol, (Kablok.Runtime.evaluator.streams.Flowable)new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      }

      /// <summary>
      /// The ForControl's first argument must be headed by AssignSymbol.
      /// </summary>
      public Kablok.Runtime.evaluator.streams.Flowable MatchThirdElement(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        Kablok.Runtime.parser.sexpressions.Sexp sexp;
        if ((sexp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.AssignSymbol))))!=null)
        {
          return MatchTailElements(((Kablok.Runtime.parser.sexpressions.compounds.Compound)sexp).cdr,cframe,env, globals);
       }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        
      }

      /// <summary>
      /// The first argument of Assign must be an Id form; label 0 then requires exactly one more
      /// argument.
      /// </summary>
      public Kablok.Runtime.evaluator.streams.Flowable MatchTailElements(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        if (exp!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          return MatchFirstFunctor(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object [] { exp.cdr, env, globals }));
        }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      }

      public Kablok.Runtime.evaluator.streams.Flowable BindLastSingle(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        // The Assign form must have exactly one element after the Id form, bound to SSymbol; zero
        // or more than one fails.
        if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          return cframe;
       }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        
      }

      /// <summary>
      /// The Assign's first argument must be headed by IdSymbol.
      /// </summary>
      public Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        Kablok.Runtime.parser.sexpressions.Sexp sexp;
        if ((sexp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.IdSymbol))))!=null)
        {
          return MatchSingleValue(((Kablok.Runtime.parser.sexpressions.compounds.Compound)sexp).cdr,cframe,env, globals);
       }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        
      }

      public Kablok.Runtime.evaluator.streams.Flowable MatchSingleValue(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        // Succeeds only when the Id form has exactly one argument and it equalp the first value
        // bound to VarNameSymbol, which MatchOne placed in the starting frame. No binding is
        // added, and the frame passes through unchanged.
        if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(LispSymbols.VarNameSymbol).firstValue().equalp(exp.car))
        {
          return cframe;
       }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        
      }

      /// <summary>
      /// Continuation dispatch for the flatmaps above. state holds the sibling list, env and
      /// globals captured at the flatmap, and arg is the frame from the inner match. Label 2
      /// finishes the For arguments, label 1 the ForControl arguments and label 0 the Assign
      /// arguments.
      /// </summary>
      public override Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Kablok.Runtime.parser.sexpressions.Sexp arg)
      {
        Kablok.Runtime.evaluator.streams.Flowable val=((Kablok.Runtime.evaluator.streams.Flowable)(null));
        switch (label)
        {
          case 2:  {
             
            val=BindWholeSegment(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Kablok.Runtime.evaluator.environments.Frame)arg),((Kablok.Runtime.evaluator.environments.Environment)state[1]),((Kablok.Runtime.evaluator.Globals)state[2]));
            break;
          }
          case 1:  {
             
            val=BindFirstAndRest(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Kablok.Runtime.evaluator.environments.Frame)arg),((Kablok.Runtime.evaluator.environments.Environment)state[1]),((Kablok.Runtime.evaluator.Globals)state[2]));
            break;
          }
          case 0:  {
             
            val=BindLastSingle(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Kablok.Runtime.evaluator.environments.Frame)arg),((Kablok.Runtime.evaluator.environments.Environment)state[1]),((Kablok.Runtime.evaluator.Globals)state[2]));
            break;
          }
        }
        return val;
      }

      /// <summary>
      /// Entry used by the matcher framework; starts the chain at the ForSymbol check.
      /// </summary>
      public override Kablok.Runtime.evaluator.streams.Flowable match(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        return MatchForStatement(exp, cframe, env, globals);
      }
    }

    /// <summary>
    /// Matcher for closureid 0. It accepts (DefList mods seg) where seg is a SegmentAtom, binds
    /// ModsSymbol to mods, then scans seg for elements shaped (Def v t init...) with v equal to the
    /// VarNameSymbol value. Each such element yields a frame binding D1Symbol to the elements
    /// before it, TSymbol to t, InitSymbol to init... and D2Symbol to the elements after it. The
    /// search for later elements is deferred in a promise and interleaved with earlier results.
    /// </summary>
    [Serializable()]
    public class SegmentMatcher: Kablok.Runtime.matcher.SchMatcherFunc
    {
      private Kablok.Runtime.evaluator.environments.Environment env = null;
      public SegmentMatcher(Kablok.Runtime.evaluator.environments.Environment e)
      {
        env=e;
      }

      /// <summary>
      /// The matched expression must be headed by DefListSymbol.
      /// </summary>
      public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        Kablok.Runtime.parser.sexpressions.Sexp sexp;
        if ((sexp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.DefListSymbol))))!=null)
        {
          return BindHeadAndRest(((Kablok.Runtime.parser.sexpressions.compounds.Compound)sexp).cdr,cframe,env, globals);
       }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        
      }

      /// <summary>
      /// Requires exactly two arguments after DefList: the first becomes ModsSymbol, the second
      /// must be the segment; fewer or more fail.
      /// </summary>
      public Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        if (exp!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ModsSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          exp=(Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
       }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          return MatchSegmentAtom(exp.car, cframe, env, globals);
       }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        
      }

      public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        // Only a SegmentAtom is accepted, and its segmentValue list is what gets scanned; a plain
        // list in this position fails.
        if (exp is Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
        {
          return BindSegmentValues(((Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env, globals);
       }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        
      }

      public Kablok.Runtime.evaluator.streams.Flowable BindSegmentValues(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        // The scan starts with both its position and the segment start at the head of the list.
        return BindSegmentLoop(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// Scans from exp, where iseg marks the start of the whole segment and cframe is the frame
      /// before any D1 binding.
      /// </summary>
      public Kablok.Runtime.evaluator.streams.Flowable BindSegmentLoop(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        // ocframe keeps the frame without D1, so a resumed scan binds a fresh D1 instead of
        // stacking on this one.
        Kablok.Runtime.evaluator.environments.Frame ocframe=cframe;
        Kablok.Runtime.evaluator.streams.Flowable result=((Kablok.Runtime.evaluator.streams.Flowable)(null));
        // tmp spans from iseg up to exp and starts empty when exp is iseg. It is bound as D1Symbol
        // once, then its end is moved with setEnd as the scan advances, so a later match sees
        // every skipped element in D1.
        Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmp=new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
        cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.D1Symbol, (Kablok.Runtime.evaluator.streams.Flowable)tmp));
        while(exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
          {
            // Tries the element at exp; the first success returns at once.
            if ((result=MatchNextElement(exp,cframe,env, globals))!=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              // The label 1 promise resumes the scan one element later with the original start and
              // frame. Example: scanning (a (Def v t) b (Def v u)) first yields D1 = (a), D2 = (b
              // (Def v u)), and the promise then yields D1 = (a (Def v t) b), D2 = ().
              return result.interleave(new Kablok.Runtime.utils.GenericPromise(this, 1 , new object [] { exp, iseg, ocframe , env, globals }));
           }
            
            // No match here: step forward and extend D1 over the skipped element.
            exp=(Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
            tmp.setEnd(exp);
         }
        // exp is nil here, so MatchNextElement returns the empty stream; a segment with no
        // matching element gives no frames.
        return MatchNextElement(exp,cframe,env, globals);
      }

      public Kablok.Runtime.evaluator.streams.Flowable MatchNextElement(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        if (exp!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          // Matches the element at exp against the Def pattern and, through label 0, binds the
          // elements after it as D2Symbol.
          return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object [] { exp.cdr, env, globals }));
        }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      }

      public Kablok.Runtime.evaluator.streams.Flowable BindSegmentOnly(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        return BindSegmentCopy(exp, exp, cframe, env, globals);
      }

      public Kablok.Runtime.evaluator.streams.Flowable BindSegmentCopy(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        // D2Symbol gets a SegmentAtom from exp to the end of the list, empty when the match was
        // the last element.
        return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.D2Symbol, (Kablok.Runtime.evaluator.streams.Flowable)new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      }

      public Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        Kablok.Runtime.parser.sexpressions.Sexp sexp;
        // The scanned element must be headed by DefSymbol.
        if ((sexp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.DefSymbol))))!=null)
        {
          return MatchSegmentRest(((Kablok.Runtime.parser.sexpressions.compounds.Compound)sexp).cdr,cframe,env, globals);
       }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        
      }

      public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        // The first argument of the Def form must equalp the VarNameSymbol value seeded by
        // MatchList; a Def for another name, or one with no arguments, fails.
        if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(LispSymbols.VarNameSymbol).firstValue().equalp(exp.car))
        {
          exp=(Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
       }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        if (exp!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          // The next argument is required and bound to TSymbol; the remaining arguments, possibly
          // none, become the InitSymbol segment.
          cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TSymbol, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          exp=(Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
       }
        else
        {
          return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
        return BindTailSegment(exp, exp, cframe, env, globals);
      }

      public Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(LispSymbols.InitSymbol, (Kablok.Runtime.evaluator.streams.Flowable)new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      }

      /// <summary>
      /// Label 1 is the deferred scan from the GenericPromise: state[0] is the list at the last
      /// match, so its cdr is where scanning resumes, and arg is not read. Label 0 is the flatmap
      /// continuation that binds D2 from state[0] onto the frame in arg.
      /// </summary>
      public override Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Kablok.Runtime.parser.sexpressions.Sexp arg)
      {
        Kablok.Runtime.evaluator.streams.Flowable val=((Kablok.Runtime.evaluator.streams.Flowable)(null));
        switch (label)
        {
          case  1:  {
             
            val=BindSegmentLoop(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Kablok.Runtime.evaluator.environments.Frame)state[2]),((Kablok.Runtime.evaluator.environments.Environment)state[3]),((Kablok.Runtime.evaluator.Globals)state[4]));
            break;
          }
          case  0:  {
             
            val=BindSegmentOnly(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Kablok.Runtime.evaluator.environments.Frame)arg),((Kablok.Runtime.evaluator.environments.Environment)state[1]),((Kablok.Runtime.evaluator.Globals)state[2]));
            break;
          }
        }
        return val;
      }

      /// <summary>
      /// Entry used by the matcher framework; starts the chain at the DefListSymbol check.
      /// </summary>
      public override Kablok.Runtime.evaluator.streams.Flowable match(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
      {
        return MatchSegmentExpression(exp, cframe, env, globals);
      }
    }

  }
}
