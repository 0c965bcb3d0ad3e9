/*
 * Implements four rewrite rules in one closure, and closureid (0 to 3) selects the rule that apply
 * runs. Each rule first matches the argument list through a chain of small matcher methods, which
 * add pattern variables to a Frame and return KStream.theEmptyStream on any mismatch. A template
 * method then evaluates the rule's right-hand side in the closure environment extended by a
 * matched frame. Alternatives inside a match are merged with interleave and deferred
 * GenericPromise objects, and continuations over the rest of a list use flatmap with
 * GenericInternalFunction objects; both carry an integer label and a state array that call uses to
 * route back into the right method. Rules 0 and 1 fold two fixnums into one signed offset on a
 * symbolic term, rule 2 calls AmpPretranslatedExp, and rule 3 builds an AmpIif call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq{
  using System;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.utils;
  using Zenletia.Kablok.Runtime.exceptions;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.matcher;
  
  /// <summary>
  /// A closure atom whose behaviour is fixed by closureid; the environment it closes over is kept
  /// by ClosureAtom and read as env in apply and call.
  /// </summary>
  [Serializable()]
  public class RelationClosure : ClosureAtom {
    /// <summary>
    /// Selects the rule; apply handles the values 3, 2, 1 and 0, and getcopy carries the value over
    /// unchanged to the copy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Only cid is stored here and env goes to the base closure; globals is neither stored nor
    /// forwarded, so passing null, as getcopy does, has no effect on the closure.
    /// </summary>
    public RelationClosure( int cid, Environment env, Globals globals ) : base( env ) {
      
      this.closureid = cid;
      
    }
    
    /// <summary>
    /// Rule 3 matcher: binds Type, Condition and Val to the first three list elements in that
    /// order, then lets BindRestSegment bind whatever follows. A list shorter than three fails; for
    /// example (t c v a b) binds Type=t, Condition=c, Val=v, and Rest becomes the segment (a b).
    /// </summary>
    public Flowable ExtractThreeArgs( Compound exp, Environment env, Globals globals ) {
      
      Frame cframe = PairFrame.nil;
      bool test;
      
      {
        test = (exp == Compound.nil);
        if ( ! ( test ) )
        {
          cframe = cframe.addBinding( new Binding( SymbolCatalog.Type, ((Sexp)( exp.car ) )) );
          exp = exp.cdr;
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      {
        test = (exp == Compound.nil);
        if ( ! ( test ) )
        {
          cframe = cframe.addBinding( new Binding( SymbolCatalog.Condition, ((Sexp)( exp.car ) )) );
          exp = exp.cdr;
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      {
        test = (exp == Compound.nil);
        if ( ! ( test ) )
        {
          cframe = cframe.addBinding( new Binding( SymbolCatalog.Val, ((Sexp)( exp.car ) )) );
          exp = exp.cdr;
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
      // The same tail is passed twice; only the first argument is used to build Rest.
      return BindRestSegment( exp, exp, cframe, env, globals );
      
    }
    
    /// <summary>
    /// Cannot fail: Rest becomes a SegmentAtom over the remaining list, even when that list is
    /// empty, and the extended frame itself is returned as the match result.
    /// </summary>
    public Flowable BindRestSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) {
      
      {
        
        return 
        cframe = cframe.addBinding( new Binding( SymbolCatalog.Rest, ((Sexp)( new SegmentAtom( exp, Compound.nil ) )) ));
        
      }
      
    }
    
    /// <summary>
    /// Rule 3 template, evaluated in an environment that holds Condition, Val and Rest. Innermost,
    /// the function obtained from MUtils.the_sexecuting for GetType and StarSymbolTable is applied
    /// to Val. That value, followed by the elements of Rest, forms the argument list of
    /// CiSwitchTo2. AmpIif is then applied to Condition, Val and the elements of CiSwitchTo2's
    /// result, which the outer crossAppend splices in after Val.
    /// </summary>
    public Flowable ExpandTemplate( Environment env, Globals globals ) {
      
      return env.lookupVariable( SymbolCatalog.AmpIif )
      .apply( 
      env.lookupVariable( SymbolCatalog.Condition )
      .crossCons( env.lookupVariable( SymbolCatalog.Val )
      .crossCons( env.lookupVariable( SymbolCatalog.CiSwitchTo2 )
      .apply( MUtils.the_sexecuting( SymbolCatalog.GetType, env.lookupVariable( SymbolCatalog.StarSymbolTable ) )
      .apply( env.lookupVariable( SymbolCatalog.Val )
      .crossCons( ((Flowable)( Compound.nil ) )), null, globals )
      .crossCons( env.lookupVariable( SymbolCatalog.Rest )
      .crossAppend( ((Flowable)( Compound.nil ) )) ), null, globals )
      .crossAppend( ((Flowable)( Compound.nil ) )) ) ), null, globals );
      
    }
    
    /// <summary>
    /// Rule 2 matcher: binds Type to the first element and End to the rest; only an empty argument
    /// list fails, so (t) binds Type=t with End an empty segment.
    /// </summary>
    public Flowable ExtractOneArg( Compound exp, Environment env, Globals globals ) {
      
      Frame cframe = PairFrame.nil;
      
      {
        if ( ! ( exp == Compound.nil ) )
        {
          cframe = cframe.addBinding( new Binding( SymbolCatalog.Type, ((Sexp)( exp.car ) )) );
          exp = exp.cdr;
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
      return BindRestOfSingle( exp, exp, cframe, env, globals );
      
    }
    
    /// <summary>
    /// Counterpart of BindRestSegment that binds End instead of Rest; it always returns the
    /// extended frame.
    /// </summary>
    public Flowable BindRestOfSingle( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) {
      
      {
        
        return 
        cframe = cframe.addBinding( new Binding( SymbolCatalog.End, ((Sexp)( new SegmentAtom( exp, Compound.nil ) )) ));
        
      }
      
    }
    
    /// <summary>
    /// Rule 2 template: applies AmpPretranslatedExp to two arguments, first GetDefaultValue applied
    /// to Type, then Type itself.
    /// </summary>
    public Flowable BuildPairWrapper( Environment env, Globals globals ) {
      
      return env.lookupVariable( SymbolCatalog.AmpPretranslatedExp )
      .apply( 
      env.lookupVariable( SymbolCatalog.GetDefaultValue )
      .apply( env.lookupVariable( SymbolCatalog.Type )
      .crossCons( ((Flowable)( Compound.nil ) )), null, globals )
      .crossCons( env.lookupVariable( SymbolCatalog.Type )
      .crossCons( ((Flowable)( Compound.nil ) )) ), null, globals );
      
    }
    
    /// <summary>
    /// Rule 1 matcher entry. Exactly one argument is accepted, with the shape (ColonPlus
    /// (ColonParen (ColonMinus s x)) y): s is bound to Symbolic, and x and y are bound to X and Y,
    /// each either a Fixnum or a Fixnum wrapped as (ColonParen n).
    /// </summary>
    public Flowable CheckSingleArgument( Compound exp, Environment env, Globals globals ) {
      
      Frame cframe = PairFrame.nil;
      bool test;
      
      {
        // True for nil and for any list that has a second element, so (e) is accepted and (e f) is
        // rejected.
        test = ((exp == Compound.nil)
        || !((exp.cdr == Compound.nil)));
        if ( ! ( test ) )
        {
          return 
          DispatchSingleFunctor( exp.car, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// A null result from wfeFunctorCheckExpression counts as a mismatch; a non-null one is cast to
    /// Compound, and its cdr is the operand list of the ColonPlus form.
    /// </summary>
    public Flowable DispatchSingleFunctor( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      {
        exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ColonPlus );
        if (exp!=null)
        {
          return 
          MapOverArguments( ((Compound)(exp)).cdr, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Matches the first ColonPlus operand against the parenthesised ColonMinus pattern, then
    /// resumes through label 6 in call for every frame produced. The state array carries the
    /// remaining operands, env and globals, and the frame arrives as arg.
    /// </summary>
    public Flowable MapOverArguments( Compound exp, Frame cframe, Environment env, Globals globals ) {
      
      {
        if ( ! ( exp == Compound.nil ) )
        {
          
          return 
          DispatchFunctorThree( exp.car, cframe, env, globals )
          .flatmap( new GenericInternalFunction( this, 6, new object[]{exp.cdr, env, globals} ) );
          
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Second ColonPlus operand: exactly one must remain, so a ColonPlus with three operands fails
    /// at this point even if the first one matched.
    /// </summary>
    public Flowable ExpandOneArgument( Compound exp, Frame cframe, Environment env, Globals globals ) {
      
      bool test;
      
      {
        test = ((exp == Compound.nil)
        || !((exp.cdr == Compound.nil)));
        if ( ! ( test ) )
        {
          return 
          InterleaveWithPromise( exp.car, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Y may be a bare Fixnum (BindIfType) or a ColonParen-wrapped Fixnum (label 5, BindAtomCheck).
    /// interleave merges both alternatives, and the promise defers the second until the stream is
    /// pulled past the first. gframe holds the incoming frame for that deferred branch.
    /// </summary>
    public Flowable InterleaveWithPromise( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      Frame gframe = cframe;
      Flowable gout = null;
      
      gout = 
      BindIfType( exp, cframe, env, globals );
      
      return gout
      .interleave( new GenericPromise( this, 5, new object[]{exp, gframe, env, globals} ) );
      
    }
    
    /// <summary>
    /// Target of promise label 5; it tries the ColonParen form of Y.
    /// </summary>
    public Flowable BindAtomCheck( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      return 
      DispatchFunctorTwo( exp, cframe, env, globals );
      
    }
    
    /// <summary>
    /// Binds Y only when AMHelper.isType reports exp as Fixnum, and returns the extended frame
    /// directly as the result; any other value gives the empty stream.
    /// </summary>
    public Flowable BindIfType( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      bool test;
      test = (AMHelper.isType( SymbolCatalog.Fixnum, exp, env, globals ));
      if ( test )
      {
        cframe = cframe.addBinding( new Binding( SymbolCatalog.Y, ((Sexp)( exp ) )) );
      }
      else {
        return KStream.theEmptyStream;
      }
      
      return cframe;
    }
    
    /// <summary>
    /// Accepts only a ColonParen form and hands its operand list to MatchSingleAtom.
    /// </summary>
    public Flowable DispatchFunctorTwo( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      {
        exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ColonParen );
        if (exp!=null)
        {
          return 
          MatchSingleAtom( ((Compound)(exp)).cdr, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Requires exactly one operand and that it be a Fixnum, then binds Y to it; (ColonParen 4)
    /// binds Y=4, while (ColonParen 4 5) or a non-Fixnum operand fails.
    /// </summary>
    public Flowable MatchSingleAtom( Compound exp, Frame cframe, Environment env, Globals globals ) {
      
      bool test;
      
      {
        test = ((exp == Compound.nil)
        || !((exp.cdr == Compound.nil)));
        if ( ! ( test ) )
        {
          test = !(AMHelper.isType( SymbolCatalog.Fixnum, exp.car, env, globals ));
          if ( ! ( test ) )
          {
            cframe = cframe.addBinding( new Binding( SymbolCatalog.Y, ((Sexp)( exp.car ) )) );
          }
          else {
            return KStream.theEmptyStream;
          }
          
          return cframe;
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// The first ColonPlus operand must be a ColonParen form for rule 1 to go on.
    /// </summary>
    public Flowable DispatchFunctorThree( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      {
        exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ColonParen );
        if (exp!=null)
        {
          return 
          CheckPair( ((Compound)(exp)).cdr, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// The ColonParen form must hold exactly one expression, which is then checked for ColonMinus.
    /// </summary>
    public Flowable CheckPair( Compound exp, Frame cframe, Environment env, Globals globals ) {
      
      bool test;
      
      {
        test = ((exp == Compound.nil)
        || !((exp.cdr == Compound.nil)));
        if ( ! ( test ) )
        {
          return 
          DispatchFunctorFour( exp.car, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Inside the parentheses the expression must be headed by ColonMinus; its operands go to
    /// ExtractTwoArgs.
    /// </summary>
    public Flowable DispatchFunctorFour( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      {
        exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ColonMinus );
        if (exp!=null)
        {
          return 
          ExtractTwoArgs( ((Compound)(exp)).cdr, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Symbolic takes the first ColonMinus operand with no type test, so it may be any expression;
    /// exactly one more operand must follow, and it is matched as X.
    /// </summary>
    public Flowable ExtractTwoArgs( Compound exp, Frame cframe, Environment env, Globals globals ) {
      
      bool test;
      
      {
        test = (exp == Compound.nil);
        if ( ! ( test ) )
        {
          cframe = cframe.addBinding( new Binding( SymbolCatalog.Symbolic, ((Sexp)( exp.car ) )) );
          exp = exp.cdr;
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
      {
        test = ((exp == Compound.nil)
        || !((exp.cdr == Compound.nil)));
        if ( ! ( test ) )
        {
          return 
          InterleaveSecond( exp.car, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// The same two-way choice as InterleaveWithPromise but for X, with label 4 deferring the
    /// ColonParen branch.
    /// </summary>
    public Flowable InterleaveSecond( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      Frame gframe = cframe;
      Flowable gout = null;
      
      gout = 
      BindIfTypeAlt( exp, cframe, env, globals );
      
      return gout
      .interleave( new GenericPromise( this, 4, new object[]{exp, gframe, env, globals} ) );
      
    }
    
    /// <summary>
    /// Target of promise label 4; it tries the ColonParen form of X.
    /// </summary>
    public Flowable ForwardBindType( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      return 
      DispatchFunctorFive( exp, cframe, env, globals );
      
    }
    
    /// <summary>
    /// Binds X to a bare Fixnum operand; otherwise gives the empty stream, leaving only the
    /// deferred branch.
    /// </summary>
    public Flowable BindIfTypeAlt( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      bool test;
      test = (AMHelper.isType( SymbolCatalog.Fixnum, exp, env, globals ));
      if ( test )
      {
        cframe = cframe.addBinding( new Binding( SymbolCatalog.X, ((Sexp)( exp ) )) );
      }
      else {
        return KStream.theEmptyStream;
      }
      
      return cframe;
    }
    
    /// <summary>
    /// Accepts (ColonParen z) for X and passes its operand list on.
    /// </summary>
    public Flowable DispatchFunctorFive( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      {
        exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ColonParen );
        if (exp!=null)
        {
          return 
          MatchSingleAtomAlt( ((Compound)(exp)).cdr, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Same checks as MatchSingleAtom, but binds X: exactly one Fixnum operand.
    /// </summary>
    public Flowable MatchSingleAtomAlt( Compound exp, Frame cframe, Environment env, Globals globals ) {
      
      bool test;
      
      {
        test = ((exp == Compound.nil)
        || !((exp.cdr == Compound.nil)));
        if ( ! ( test ) )
        {
          test = !(AMHelper.isType( SymbolCatalog.Fixnum, exp.car, env, globals ));
          if ( ! ( test ) )
          {
            cframe = cframe.addBinding( new Binding( SymbolCatalog.X, ((Sexp)( exp.car ) )) );
          }
          else {
            return KStream.theEmptyStream;
          }
          
          return cframe;
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Rule 1 template. Res is defined as Y - X and forced before Lt reads it. When 0 &lt; Res is
    /// FALSE the result is CiArith of (Symbolic :- (-1 * Res)); otherwise it is CiArith of
    /// (Symbolic :+ Res). Example: x=5 and y=3 give Res=-2 and Symbolic :- 2; y=7 gives Res=2 and
    /// Symbolic :+ 2.
    /// </summary>
    public Flowable EvaluateFirstSolution( Environment env, Globals globals ) {
      
      {
        ((Sexp) env.defineVariable( SymbolCatalog.Res, 
        env.lookupVariable( SymbolCatalog.Minus )
        .apply( env.lookupVariable( SymbolCatalog.Y )
        .crossCons( env.lookupVariable( SymbolCatalog.X )
        .crossCons( ((Flowable)( Compound.nil ) )) ), null, globals ) ))
        .forceAllSolutions();
        
        // Only the first result of Lt is compared with Globals.FALSE; Res=0 also takes this branch
        // and yields Symbolic :- 0, since -1 * 0 is 0.
        if ((env.lookupVariable( SymbolCatalog.Lt )
        .apply( VbNameMappings.ZeroInt
        .crossCons( env.lookupVariable( SymbolCatalog.Res )
        .crossCons( ((Flowable)( Compound.nil ) )) ), null, globals ).getHead()
        == Globals.FALSE)) {
          return 
          env.lookupVariable( SymbolCatalog.CiArith )
          .apply( env.lookupVariable( SymbolCatalog.ColonMinus )
          .apply( env.lookupVariable( SymbolCatalog.Symbolic )
          .crossCons( env.lookupVariable( SymbolCatalog.Star )
          .apply( VbNameMappings.MinusOneInt
          .crossCons( env.lookupVariable( SymbolCatalog.Res )
          .crossCons( ((Flowable)( Compound.nil ) )) ), null, globals )
          .crossCons( ((Flowable)( Compound.nil ) )) ), null, globals )
          .crossCons( ((Flowable)( Compound.nil ) )), null, globals );
        }
        else {
          return 
          env.lookupVariable( SymbolCatalog.CiArith )
          .apply( env.lookupVariable( SymbolCatalog.ColonPlus )
          .apply( env.lookupVariable( SymbolCatalog.Symbolic )
          .crossCons( env.lookupVariable( SymbolCatalog.Res )
          .crossCons( ((Flowable)( Compound.nil ) )) ), null, globals )
          .crossCons( ((Flowable)( Compound.nil ) )), null, globals );
        }
        
      }
      
    }
    
    /// <summary>
    /// Rule 0 matcher entry: exactly one argument of the shape (ColonMinus (ColonParen (ColonPlus s
    /// x)) y), with s bound to Symbolic, x to X and y to Y, and x and y each a Fixnum or a
    /// ColonParen-wrapped Fixnum.
    /// </summary>
    public Flowable ExtractOneArgOuter( Compound exp, Environment env, Globals globals ) {
      
      Frame cframe = PairFrame.nil;
      bool test;
      
      {
        test = ((exp == Compound.nil)
        || !((exp.cdr == Compound.nil)));
        if ( ! ( test ) )
        {
          return 
          DispatchFunctorSix( exp.car, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// The single argument must be headed by ColonMinus; its operand list goes to
    /// MapOverArgumentsTwo.
    /// </summary>
    public Flowable DispatchFunctorSix( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      {
        exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ColonMinus );
        if (exp!=null)
        {
          return 
          MapOverArgumentsTwo( ((Compound)(exp)).cdr, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Matches the first ColonMinus operand, then continues through label 2 (CheckPairTwo) on the
    /// remaining operands for every frame that match yields.
    /// </summary>
    public Flowable MapOverArgumentsTwo( Compound exp, Frame cframe, Environment env, Globals globals ) {
      
      {
        if ( ! ( exp == Compound.nil ) )
        {
          
          return 
          DispatchFunctorEight( exp.car, cframe, env, globals )
          .flatmap( new GenericInternalFunction( this, 2, new object[]{exp.cdr, env, globals} ) );
          
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Exactly one ColonMinus operand must remain after the first; it is matched as Y.
    /// </summary>
    public Flowable CheckPairTwo( Compound exp, Frame cframe, Environment env, Globals globals ) {
      
      bool test;
      
      {
        test = ((exp == Compound.nil)
        || !((exp.cdr == Compound.nil)));
        if ( ! ( test ) )
        {
          return 
          InterleaveFirst( exp.car, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Y is tried as a bare Fixnum first, and label 1 defers the ColonParen-wrapped form; gframe
    /// keeps the incoming frame for that branch.
    /// </summary>
    public Flowable InterleaveFirst( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      Frame gframe = cframe;
      Flowable gout = null;
      
      gout = 
      BindTypeCheck( exp, cframe, env, globals );
      
      return gout
      .interleave( new GenericPromise( this, 1, new object[]{exp, gframe, env, globals} ) );
      
    }
    
    /// <summary>
    /// Target of promise label 1; it tries the ColonParen form of Y.
    /// </summary>
    public Flowable ForwardAtomCheck( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      return 
      DispatchFunctorSeven( exp, cframe, env, globals );
      
    }
    
    /// <summary>
    /// Binds Y to a bare Fixnum; anything else gives the empty stream.
    /// </summary>
    public Flowable BindTypeCheck( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      bool test;
      test = (AMHelper.isType( SymbolCatalog.Fixnum, exp, env, globals ));
      if ( test )
      {
        cframe = cframe.addBinding( new Binding( SymbolCatalog.Y, ((Sexp)( exp ) )) );
      }
      else {
        return KStream.theEmptyStream;
      }
      
      return cframe;
    }
    
    /// <summary>
    /// Accepts (ColonParen z) for Y and passes its operands to MatchAtomArgument.
    /// </summary>
    public Flowable DispatchFunctorSeven( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      {
        exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ColonParen );
        if (exp!=null)
        {
          return 
          MatchAtomArgument( ((Compound)(exp)).cdr, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Binds Y when the ColonParen form holds exactly one Fixnum operand; for example (ColonParen
    /// 3) gives Y=3.
    /// </summary>
    public Flowable MatchAtomArgument( Compound exp, Frame cframe, Environment env, Globals globals ) {
      
      bool test;
      
      {
        test = ((exp == Compound.nil)
        || !((exp.cdr == Compound.nil)));
        if ( ! ( test ) )
        {
          test = !(AMHelper.isType( SymbolCatalog.Fixnum, exp.car, env, globals ));
          if ( ! ( test ) )
          {
            cframe = cframe.addBinding( new Binding( SymbolCatalog.Y, ((Sexp)( exp.car ) )) );
          }
          else {
            return KStream.theEmptyStream;
          }
          
          return cframe;
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// The first ColonMinus operand must be a ColonParen form.
    /// </summary>
    public Flowable DispatchFunctorEight( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      {
        exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ColonParen );
        if (exp!=null)
        {
          return 
          CheckArgPair( ((Compound)(exp)).cdr, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// That ColonParen form must hold exactly one expression, which must then be headed by
    /// ColonPlus.
    /// </summary>
    public Flowable CheckArgPair( Compound exp, Frame cframe, Environment env, Globals globals ) {
      
      bool test;
      
      {
        test = ((exp == Compound.nil)
        || !((exp.cdr == Compound.nil)));
        if ( ! ( test ) )
        {
          return 
          DispatchFunctorNine( exp.car, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// The parenthesised expression must be headed by ColonPlus; its operands go to
    /// ExtractArgsAndCheck.
    /// </summary>
    public Flowable DispatchFunctorNine( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      {
        exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ColonPlus );
        if (exp!=null)
        {
          return 
          ExtractArgsAndCheck( ((Compound)(exp)).cdr, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Symbolic takes the first ColonPlus operand without a type check; exactly one more operand
    /// must follow, and it is matched as X.
    /// </summary>
    public Flowable ExtractArgsAndCheck( Compound exp, Frame cframe, Environment env, Globals globals ) {
      
      bool test;
      
      {
        test = (exp == Compound.nil);
        if ( ! ( test ) )
        {
          cframe = cframe.addBinding( new Binding( SymbolCatalog.Symbolic, ((Sexp)( exp.car ) )) );
          exp = exp.cdr;
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
      {
        test = ((exp == Compound.nil)
        || !((exp.cdr == Compound.nil)));
        if ( ! ( test ) )
        {
          return 
          InterleaveZero( exp.car, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// X is tried as a bare Fixnum first, and label 0 defers the ColonParen-wrapped form.
    /// </summary>
    public Flowable InterleaveZero( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      Frame gframe = cframe;
      Flowable gout = null;
      
      gout = 
      BindTypeCheckAlt( exp, cframe, env, globals );
      
      return gout
      .interleave( new GenericPromise( this, 0, new object[]{exp, gframe, env, globals} ) );
      
    }
    
    /// <summary>
    /// Target of promise label 0; it tries the ColonParen form of X.
    /// </summary>
    public Flowable ForwardEvaluation( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      return 
      DispatchFunctorTen( exp, cframe, env, globals );
      
    }
    
    /// <summary>
    /// Binds X to a bare Fixnum; anything else gives the empty stream.
    /// </summary>
    public Flowable BindTypeCheckAlt( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      bool test;
      test = (AMHelper.isType( SymbolCatalog.Fixnum, exp, env, globals ));
      if ( test )
      {
        cframe = cframe.addBinding( new Binding( SymbolCatalog.X, ((Sexp)( exp ) )) );
      }
      else {
        return KStream.theEmptyStream;
      }
      
      return cframe;
    }
    
    /// <summary>
    /// Accepts (ColonParen z) for X and passes its operands to MatchAtomArgumentAlt.
    /// </summary>
    public Flowable DispatchFunctorTen( Sexp exp, Frame cframe, Environment env, Globals globals ) {
      
      {
        exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ColonParen );
        if (exp!=null)
        {
          return 
          MatchAtomArgumentAlt( ((Compound)(exp)).cdr, cframe, env, globals );
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Binds X when the ColonParen form holds exactly one Fixnum operand.
    /// </summary>
    public Flowable MatchAtomArgumentAlt( Compound exp, Frame cframe, Environment env, Globals globals ) {
      
      bool test;
      
      {
        test = ((exp == Compound.nil)
        || !((exp.cdr == Compound.nil)));
        if ( ! ( test ) )
        {
          test = !(AMHelper.isType( SymbolCatalog.Fixnum, exp.car, env, globals ));
          if ( ! ( test ) )
          {
            cframe = cframe.addBinding( new Binding( SymbolCatalog.X, ((Sexp)( exp.car ) )) );
          }
          else {
            return KStream.theEmptyStream;
          }
          
          return cframe;
        }
        else {
          return KStream.theEmptyStream;
        }
        
      }
      
    }
    
    /// <summary>
    /// Rule 0 rewrites (S + X) - Y with Res = X - Y. When 0 &lt; Res fails (Res &lt;= 0), the
    /// output is S :- (-1 * Res). When Res &gt; 0, the output is S :+ Res.
    /// </summary>
    public Flowable EvaluateSolutionBranch( Environment env, Globals globals ) {
      
      {
        ((Sexp) env.defineVariable( SymbolCatalog.Res, 
        env.lookupVariable( SymbolCatalog.Minus )
        .apply( env.lookupVariable( SymbolCatalog.X )
        .crossCons( env.lookupVariable( SymbolCatalog.Y )
        .crossCons( ((Flowable)( Compound.nil ) )) ), null, globals ) ))
        .forceAllSolutions();
        
        // Example: with x=5 and y=3, Res=2 and 0 < 2 holds, giving Symbolic :+ 2; with x=3 and
        // y=5, Res=-2, the test is FALSE, and -1 * -2 gives Symbolic :- 2.
        if ((env.lookupVariable( SymbolCatalog.Lt )
        .apply( VbNameMappings.ZeroInt
        .crossCons( env.lookupVariable( SymbolCatalog.Res )
        .crossCons( ((Flowable)( Compound.nil ) )) ), null, globals ).getHead()
        == Globals.FALSE)) {
          return 
          env.lookupVariable( SymbolCatalog.CiArith )
          .apply( env.lookupVariable( SymbolCatalog.ColonMinus )
          .apply( env.lookupVariable( SymbolCatalog.Symbolic )
          .crossCons( env.lookupVariable( SymbolCatalog.Star )
          .apply( VbNameMappings.MinusOneInt
          .crossCons( env.lookupVariable( SymbolCatalog.Res )
          .crossCons( ((Flowable)( Compound.nil ) )) ), null, globals )
          .crossCons( ((Flowable)( Compound.nil ) )) ), null, globals )
          .crossCons( ((Flowable)( Compound.nil ) )), null, globals );
        }
        else {
          return 
          env.lookupVariable( SymbolCatalog.CiArith )
          .apply( env.lookupVariable( SymbolCatalog.ColonPlus )
          .apply( env.lookupVariable( SymbolCatalog.Symbolic )
          .crossCons( env.lookupVariable( SymbolCatalog.Res )
          .crossCons( ((Flowable)( Compound.nil ) )) ), null, globals )
          .crossCons( ((Flowable)( Compound.nil ) )), null, globals );
        }
        
      }
      
    }
    
    /// <summary>
    /// Gives the same rule a different closure environment; the null globals is harmless because
    /// the constructor never reads it.
    /// </summary>
    public override ClosureAtom getcopy( Environment env ) {
      
      return new RelationClosure(this.closureid , env, null);
      
    }
    
    /// <summary>
    /// Runs the matcher selected by closureid. On a match, when exp is not CallxOperator, only the
    /// first frame (fst.getHead()) is used to expand the template. When exp is CallxOperator, every
    /// frame is expanded lazily through flatmap with labels 9, 8, 7 or 3, depending on the rule.
    /// </summary>
    public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
      
      Flowable res = null;
      Flowable fst = null;
      bool test;
      
      switch (this.closureid) {
        // Rule 3: matcher ExtractThreeArgs, template ExpandTemplate.
        case 3:
        
        {
          fst = ExtractThreeArgs( args, env, globals );
          // Failure is detected by comparison with KStream.theEmptyStream, which every matcher
          // returns on a mismatch.
          test = (fst == KStream.theEmptyStream);
          if ( ! ( test ) )
          {
            test = (exp == SymbolCatalog.CallxOperator);
            if ( ! ( test ) )
            {
              // env.adjoin with the first frame gives the template access to the pattern variables
              // of that match.
              res = ExpandTemplate( env.adjoin( ((Frame)( fst.getHead() ) )), globals );
            }
            else {
              
              res = fst
              .flatmap( new GenericInternalFunction( this, 9, new object[]{globals} ) );
              
            }
            
          }
        }
        break;
        // Rule 2: matcher ExtractOneArg, template BuildPairWrapper.
        case 2:
        
        {
          fst = ExtractOneArg( args, env, globals );
          test = (fst == KStream.theEmptyStream);
          if ( ! ( test ) )
          {
            test = (exp == SymbolCatalog.CallxOperator);
            if ( ! ( test ) )
            {
              res = BuildPairWrapper( env.adjoin( ((Frame)( fst.getHead() ) )), globals );
            }
            else {
              
              res = fst
              .flatmap( new GenericInternalFunction( this, 8, new object[]{globals} ) );
              
            }
            
          }
        }
        break;
        // Rule 1: matcher CheckSingleArgument, template EvaluateFirstSolution.
        case 1:
        
        {
          fst = CheckSingleArgument( args, env, globals );
          test = (fst == KStream.theEmptyStream);
          if ( ! ( test ) )
          {
            test = (exp == SymbolCatalog.CallxOperator);
            if ( ! ( test ) )
            {
              res = EvaluateFirstSolution( env.adjoin( ((Frame)( fst.getHead() ) )), globals );
            }
            else {
              
              res = fst
              .flatmap( new GenericInternalFunction( this, 7, new object[]{globals} ) );
              
            }
            
          }
        }
        break;
        // Rule 0: matcher ExtractOneArgOuter, template EvaluateSolutionBranch.
        case 0:
        
        {
          fst = ExtractOneArgOuter( args, env, globals );
          test = (fst == KStream.theEmptyStream);
          if ( ! ( test ) )
          {
            test = (exp == SymbolCatalog.CallxOperator);
            if ( ! ( test ) )
            {
              res = EvaluateSolutionBranch( env.adjoin( ((Frame)( fst.getHead() ) )), globals );
            }
            else {
              
              res = fst
              .flatmap( new GenericInternalFunction( this, 3, new object[]{globals} ) );
              
            }
            
          }
        }
        break;
      }
      
      // Handles a failed match, where res is still null. When exp is CallxOperator the result is
      // the empty stream, a SymbolAtom exp is returned unchanged, and any other exp raises
      // OutOfTheLanguageException.
      test = !((fst == KStream.theEmptyStream));
      if ( ! ( test ) )
      {
        test = !((exp == SymbolCatalog.CallxOperator));
        if ( ! ( test ) )
        {
          res = KStream.theEmptyStream;
        }
        else {
          test = !((exp is SymbolAtom));
          if ( ! ( test ) )
          {
            res = exp;
          }
          else {
            throw new OutOfTheLanguageException(exp);
          }
        }
        
      }
      return res;
      
    }
    
    /// <summary>
    /// Continuation dispatch for the labels stored in the GenericInternalFunction and
    /// GenericPromise objects created above. Each label fixes the state layout: 6 and 2 expect
    /// {operands, env, globals} with the frame in arg; 0, 1, 4 and 5 expect {exp, frame, env,
    /// globals}; 3, 7, 8 and 9 expect {globals} and extend this closure's env with the frame read
    /// from arg.
    /// </summary>
    public override Flowable call( int label, object[] state, Sexp arg ){
      switch (label) {
        case 9:
        // addjoinresult is a static slot on InternalFunction that is written here and read at once
        // by the template call on the next line.
        InternalFunction.addjoinresult = env.adjoin( ((Frame)( arg.getHead() ) ));
        return 
        ExpandTemplate( InternalFunction.addjoinresult, ((Globals)( state[0] ) ));
        case 8:
        InternalFunction.addjoinresult = env.adjoin( ((Frame)( arg.getHead() ) ));
        return 
        BuildPairWrapper( InternalFunction.addjoinresult, ((Globals)( state[0] ) ));
        case 7:
        InternalFunction.addjoinresult = env.adjoin( ((Frame)( arg.getHead() ) ));
        return 
        EvaluateFirstSolution( InternalFunction.addjoinresult, ((Globals)( state[0] ) ));
        case 6:
        return 
        ExpandOneArgument( ((Compound)( state[0] ) ), ((Frame)( arg ) ), ((Environment)( state[1] ) ), ((Globals)( state[2] ) ));
        case 5:
        return 
        BindAtomCheck( ((Sexp)( state[0] ) ), ((Frame)( state[1] ) ), ((Environment)( state[2] ) ), ((Globals)( state[3] ) ));
        case 4:
        return 
        ForwardBindType( ((Sexp)( state[0] ) ), ((Frame)( state[1] ) ), ((Environment)( state[2] ) ), ((Globals)( state[3] ) ));
        case 3:
        InternalFunction.addjoinresult = env.adjoin( ((Frame)( arg.getHead() ) ));
        return 
        EvaluateSolutionBranch( InternalFunction.addjoinresult, ((Globals)( state[0] ) ));
        case 2:
        return 
        CheckPairTwo( ((Compound)( state[0] ) ), ((Frame)( arg ) ), ((Environment)( state[1] ) ), ((Globals)( state[2] ) ));
        case 1:
        return 
        ForwardAtomCheck( ((Sexp)( state[0] ) ), ((Frame)( state[1] ) ), ((Environment)( state[2] ) ), ((Globals)( state[3] ) ));
        case 0:
        return 
        ForwardEvaluation( ((Sexp)( state[0] ) ), ((Frame)( state[1] ) ), ((Environment)( state[2] ) ), ((Globals)( state[3] ) ));
      }
      // A label outside 0 to 9 returns null.
      return null;
    }
    
  }
  
}
