/*
 * Implements a rule closure whose apply method picks one of four match-and-rewrite cases by
 * closureid. Each case first runs a matcher over the argument list, which yields either a binding
 * frame or KStream.theEmptyStream. On success the frame is adjoined to the closure's environment
 * and a builder method looks up symbols there to assemble the result. When the exp argument is
 * RuleSymbols.CallXOperatorSymbol, cases 0 and 2 flatmap over every match through call, keyed by a
 * label constant; otherwise only the first match is used. The nested SymbolMatcher checks one
 * argument form for the case-2 matcher.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;


namespace Zenletia.VBUpgrade.Closures7
{
  /// <summary>
  /// A ClosureAtom whose behaviour is fixed by closureid. apply runs the matching and building,
  /// call resumes after a flatmap, and getcopy rebinds the closure to another environment.
  /// </summary>
  [Serializable]
  public class MatchClosure : ClosureAtom
  {
    
    /// <summary>
    /// Case-3 matcher: accepts only a one-element argument list. For (a) it returns a frame binding
    /// XSymbol to a; for nil or (a b) it returns the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeHeadBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Starts from the empty PairFrame so the returned frame holds only this match's binding.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Both conditions are needed: the list must be non-nil and have no second element.
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        // The element is cast to Flowable because Binding takes a Flowable value.
        cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( RuleSymbols.XSymbol , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ) );
        
        // The frame itself is returned as the Flowable result. apply reads it back with getHead
        // before adjoining it.
        return cframe;
      }
      else
      {
        
        
        // The empty stream is the failure signal that apply compares against by reference.
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    
    /// <summary>
    /// Case-3 builder: calls the value bound to RestoreTwipsToPixelsXSymbol with a one-element list
    /// holding the value of XSymbol. For args (a), it applies that value to (a).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollector(
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      
      
      // crossCons onto Compound.nil builds the one-element argument list. The null second argument
      // to apply leaves no fallback expression for the callee.
      return ( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable( RuleSymbols.RestoreTwipsToPixelsXSymbol ) ).apply(  ( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable( RuleSymbols.XSymbol ) ).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals );
    }
    
    
    /// <summary>
    /// Case-2 matcher: for a one-element list it matches the element with MatchSchArgs and then
    /// flatmaps each result through SchMatcherInternalFunction. The result can be a stream of
    /// several frames. Any other list length gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Empty starting frame handed to MatchSchArgs, which adds bindings to it during matching.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        
        
        // Two separate SchMatcherFuncList instances are built, one for the first pass and one for
        // the flatmap step. Each holds a single SymbolMatcher over env, and the list is ended by
        // null. The flatmap step is given RuleSymbols.SchSymbol, the same element and env.
        return  ( ( new Zenletia.Kablok.Runtime.matcher.MatchSchArgs( ) ).apply(((Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList) new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList( (Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new MatchClosure.SymbolMatcher( env ), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList) null) ), (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car, cframe, env, globals ) ).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.SchSymbol, ((Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList) new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList( (Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new MatchClosure.SymbolMatcher( env ), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList) null) ), (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env ) );
      }
      else
      {
        
        
        // Any argument count other than one fails without running the matcher.
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      
      
      // All four lookups run before any application, so every symbol must be bound in env or its
      // parents.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable out0 = ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable( RuleSymbols.RestoreTwipsToPixelsXSymbol );
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable out1 = ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable( RuleSymbols.CaretSymbol );
      // Unlike the others, this value is not called but placed as the first element of the list
      // passed to the CaretSymbol value.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable out2 = ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable( RuleSymbols.SchSymbol );
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable out3 = ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable( RuleSymbols.IdKeywordSymbol );
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound out4;
      // The list is created on first use and stored in a static field that BuildAlternateResult
      // also reads and fills. Later calls from either method reuse the same instance.
      if ( RuleStrings.CachedCompoundFive != null ) out4 = RuleStrings.CachedCompoundFive; else { RuleStrings.CachedCompoundFive = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) RuleStrings.TwipsToPixelsXAtom , ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil   ) ; out4 = RuleStrings.CachedCompoundFive; }
      
      
      // Read from the inside out: I(k) is wrapped as a one-element list and S is consed in front,
      // giving (S I(k)). C is applied to that list, its result is wrapped again, and R is applied
      // to the wrapped list.
      return  ( out0.apply(out1.apply(out2.crossCons(out3.apply( out4 , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals ) .crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals ) .crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals ));
    }
    
    
    /// <summary>
    /// Case-1 matcher, with the same rule as MakeHeadBindingFrame: a one-element list binds XSymbol
    /// to its element, and anything else gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                         Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( RuleSymbols.XSymbol , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ) );
        
        return cframe;
      }
      else
      {
        
        
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    
    /// <summary>
    /// Case-1 builder: returns the value bound to XSymbol unchanged. For args (a), apply returns a.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      
      
      return  ( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable( RuleSymbols.XSymbol ) );
    }
    
    
    /// <summary>
    /// Case-0 matcher for a list of at least one element. The first element must pass
    /// MatchFunctorForm, and the rest must then be exactly one element, which AddSymbolBinding
    /// binds to ExprSymbol. For (f e) with a valid f, the frame is {ExprSymbol: e}.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Only nil is rejected here. The rest of the length check happens later, in
      // AddSymbolBinding.
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        
        
        // flatmap feeds each frame from MatchFunctorForm into call with label 0 (nomarker). The
        // state array carries the rest of the list, env and globals in the order call unpacks
        // them.
        return  ( MatchFunctorForm(exp.car, cframe, env, globals) ).flatmap((InternalFunction)new GenericInternalFunction(this, 0 , new object[] { exp.cdr, env, globals }));
        
      }
      else
      {
        
        
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    
    /// <summary>
    /// Continuation step for case 0: extends the given frame with ExprSymbol bound to the only
    /// remaining element. A nil or longer remainder gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSymbolBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                         Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The rest of the list must be exactly one element, so the whole case-0 argument list is
      // exactly two long.
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        // addBinding returns the extended frame, which is assigned back before it is returned.
        cframe = cframe.addBinding ( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( RuleSymbols.ExprSymbol , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ) );
        
        return cframe;
      }
      else
      {
        
        
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    
    /// <summary>
    /// Matches a form headed by FuncallKeywordSymbol. The form's arguments are then checked by
    /// MatchTypedArgument against the same frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // wfeFunctorCheckExpression returns null on mismatch. A non-null result replaces exp and is
      // treated as a Compound.
      if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, RuleSymbols.FuncallKeywordSymbol )) != null)
      {
        
        
        // cdr drops the head symbol, so only the form's arguments are checked.
        return  MatchTypedArgument(  ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp ).cdr  , cframe, env, globals );
      }
      else
      {
        
        
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    
    /// <summary>
    /// Succeeds only for exactly one argument that AMHelper.isType accepts as
    /// TwipsPerPixelRefSymbol. The frame is returned unchanged, so this check binds nothing.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                         Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                         Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                         Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The short-circuit order matters: exp.car is read only after nil is ruled out, and the type
      // check runs only for single-argument lists.
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!AMHelper.isType( RuleSymbols.TwipsPerPixelRefSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car, env, globals ) ))
      {
        
        
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        
        
        // Success passes the incoming frame through as the match result.
        return  cframe;
      }
    }
    
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAlternateResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      
      
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable out0 = ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable( RuleSymbols.FuncallKeywordSymbol );
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable out1 = ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable( RuleSymbols.IdKeywordSymbol );
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound out2;
      // Shares the lazily created static list with BuildResult, so whichever method runs first
      // creates it.
      if ( RuleStrings.CachedCompoundFive != null ) out2 = RuleStrings.CachedCompoundFive; else { RuleStrings.CachedCompoundFive = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) RuleStrings.TwipsToPixelsXAtom , ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil   ) ; out2 = RuleStrings.CachedCompoundFive; }
      
      
      // I(k) is consed in front of the one-element list (e), giving (I(k) e) as F's argument list.
      return  ( out0.apply(out1.apply( out2 , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals ) .crossCons( env.lookupVariable( RuleSymbols.ExprSymbol ) .crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals ) );
    }
    
    /// <summary>
    /// Selects the case in apply. Only 0 to 3 are handled. Any other value leaves lastmatch null,
    /// so apply returns null.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// The globals parameter is not stored. Only the id and the base environment are kept.
    /// </summary>
    public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
      this.closureid = cid;
    }


    /// <summary>
    /// Label constants used by call; apply passes them to GenericInternalFunction for the flatmap
    /// continuations.
    /// </summary>
    [NonSerialized] 
    public const int nocallcc = 1;

    [NonSerialized] 
    public const int nomarker = 0;

    [NonSerialized] 
    public const int matchid = 2;



    /// <summary>
    /// Continuation entry point, reached through GenericInternalFunction with the label and state
    /// array chosen in apply or MatchListElements. Unknown labels return null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
      switch (label)
      {

#pragma warning disable 162
        // Case-2 continuation: arg's head is one match frame. It is adjoined to the closure's
        // environment, and BuildResult runs with globals from state[0].
        case matchid: 
          // The adjoined environment goes through the static InternalFunction.addjoinresult before
          // use, so it is shared across all closures.
          InternalFunction.addjoinresult = env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame)  arg.getHead () );
          retval = BuildResult((Zenletia.Kablok.Runtime.evaluator.environments.Environment) InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
          break;
#pragma warning restore 162

#pragma warning disable 162
        // Case-0 continuation: the same adjoin step as matchid, followed by BuildAlternateResult.
        case nocallcc: 
          InternalFunction.addjoinresult = env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame)  arg.getHead () );
          retval = BuildAlternateResult((Zenletia.Kablok.Runtime.evaluator.environments.Environment) InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
          break;
#pragma warning restore 162

#pragma warning disable 162
        // Second step of the case-0 match: here arg is the frame itself, not a stream. The state
        // array is {rest of list, env, globals}.
        case nomarker: 
          retval = AddSymbolBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
#pragma warning restore 162
      }
      return retval;
    }

    



    /// <summary>
    /// Runs the case chosen by closureid on args. exp acts as a mode flag: CallXOperatorSymbol
    /// requests all matches as a stream. Otherwise the first match is built, and on failure a
    /// symbol exp is returned as is.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable
      exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable lastmatch = null;
      // lastmatch records the matcher's outcome, so the failure check after the switch works the
      // same for every case.
      switch ( closureid )
      {
        // For args (a), the result is the RestoreTwipsToPixelsXSymbol value applied to (a).
        case 3: 
          lastmatch = MakeHeadBindingFrame(args,env, globals);
          if (lastmatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            retval = ApplyCollector(( ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin( ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lastmatch.getHead()) ) ), globals);
          }
          break;
        // Case 2 may produce several frames from MatchArguments.
        case 2: 
          lastmatch = MatchArguments(args,env, globals);
          if (lastmatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            // The reference check against CallXOperatorSymbol chooses between the first match only
            // and all matches.
            if (exp != RuleSymbols.CallXOperatorSymbol)
            {
              retval = BuildResult(( ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin( ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lastmatch.getHead()) ) ), globals);

            }
            else
            {
              // Label 2 (matchid) makes call build a BuildResult value for each frame in the
              // stream.
              retval = lastmatch.flatmap((InternalFunction)new GenericInternalFunction( this, 2, new object[] { globals }));
            }

          }

          break;
        // Case 1 returns the single argument itself.
        case 1: 
          lastmatch = MakeHeadFrame(args,env, globals);
          if (lastmatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            retval = LookupHead(( ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin( ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lastmatch.getHead()) ) ), globals);
          }

          break;
        // Case 0 needs a two-element list whose first element passes MatchFunctorForm.
        case 0: 
          lastmatch = MatchListElements(args,env, globals);
          if (lastmatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            if (exp != RuleSymbols.CallXOperatorSymbol)
            {
              retval = BuildAlternateResult(( ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin( ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lastmatch.getHead()) ) ), globals);

            }
            else
            {
              // Label 1 (nocallcc) makes call run BuildAlternateResult for each frame.
              retval = lastmatch.flatmap((InternalFunction)new GenericInternalFunction( this, 1, new object[] { globals }));
            }

          }

          break;
      }

      // Reached only when the matcher failed. A null lastmatch from an unknown closureid does not
      // enter here.
      if (lastmatch == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        // In stream mode, no match means an empty result stream, not an error.
        if (exp == RuleSymbols.CallXOperatorSymbol)
        {
          retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        }
        else
        {

          // Outside stream mode, a symbol exp is returned as the default value. Any other exp
          // raises OutOfTheLanguageException carrying exp.
          if (exp is SymbolAtom)
          {
            //feed default functionality
            retval = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp;

          }
          else
          {
            //reached to the end, the functor don't match anything
            throw new OutOfTheLanguageException ( exp );
          }
        }

      }

      return retval;
    }

    /// <summary>
    /// Builds a fresh closure with the same closureid over the given environment. Null is passed
    /// for globals, which the constructor does not use.
    /// </summary>
    public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new MatchClosure(this.closureid,env, null);
    }


    
    
    
    
    
    /// <summary>
    /// A SchMatcherFunc used by MatchArguments. It accepts only a form headed by IdKeywordSymbol
    /// whose single argument is equalp to TwipsToPixelsXNumeratorAtom.
    /// </summary>
    [Serializable]
    public class SymbolMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
    {
      /// <summary>
      /// Set by the constructor. The matching methods use the env passed to them as a parameter.
      /// </summary>
      private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
      public SymbolMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) : base()
      {
        this.env = e;
      }

      /// <summary>
      /// Checks the functor first. Only a matching form reaches CheckSymbolMatch, with its
      /// arguments.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                            Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        // As in MatchFunctorForm, a non-null result is treated as a Compound.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeywordSymbol )) != null)
        {
          return CheckSymbolMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals );
        }
        else
        {
          //reached to the end, the functor don't match anything
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      }

      /// <summary>
      /// Succeeds for exactly one argument equalp to TwipsToPixelsXNumeratorAtom and returns the
      /// frame unchanged. Nil, two or more arguments, or another value give the empty stream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSymbolMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                           Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                           Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                           Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        // exp.car is read only after the list is known to be non-nil.
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp( RuleStrings.TwipsToPixelsXNumeratorAtom ) ))
        {
          
          
          return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          
          
          return  cframe;
        }
      }

      /// <summary>
      /// Entry point called by the matcher framework, which forwards all four arguments unchanged.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        return MatchSymbolExpression(exp,cframe,env,globals);
        
      }
    }
      }
}
