/*
 * Matches parsed expressions against fixed shapes, and either reports whether a shape fits or
 * rewrites the expression into a new call. Each matcher takes an expression and a frame. It
 * returns a frame as its successful result, or KStream.theEmptyStream on failure, so control runs
 * down a chain of checks until one fails or a binding step extends the frame. IsMatch, ExpandRule
 * and MatchSchemeArguments each start from an empty PairFrame. ExpandRule then adjoins the first
 * matching frame onto the environment and reads the bound variables m82866 and z182245 back to
 * build its result.
 */
using System;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
  public partial class ConditionalAtom : ClosureAtom
  {

    /// <summary>
    /// Binds z182313 to a segment that runs from exp to nil, which covers every remaining element,
    /// and returns the frame produced by addBinding.
    /// </summary>
    public Flowable BindSegmentPattern( Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals )
    {
      return cframe = cframe.addBinding(new Binding( SymbolCatalog.z182313,new SegmentAtom( exp,Compound.nil ) ));
    }
    public Flowable MatchSequence( Sexp exp,Frame cframe,Environment env,Globals globals )
    {
      Sexp functor;
      // Succeeds only when exp is a call whose functor is z183907; the checked result is cast to a
      // compound whose cdr holds the call's arguments.
      if( ( functor = WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.z183907 ) ) != null )
        return MatchEndOfSequence( ((Compound)functor).cdr,cframe,env,globals );
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchEndOfSequence( Compound exp,Frame cframe,Environment env,Globals globals )
    {
      // Succeeds with the unchanged frame only when no arguments are left, so (z183907) matches
      // but (z183907 x) does not.
      if( exp == Compound.nil )
        return cframe;
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchSegmentValue( Sexp exp,Frame cframe,Environment env,Globals globals )
    {
      // Only a SegmentAtom can match here; its segmentValue list must then hold exactly one
      // element.
      if( exp is SegmentAtom )
        return MatchSingleElement( ((SegmentAtom)exp).segmentValue(),cframe,env,globals );
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchSingleElement( Compound exp,Frame cframe,Environment env,Globals globals )
    {
      // Exactly one element is required: (a) passes a on to the next check, while nil and (a b)
      // both fail.
      if( exp != Compound.nil && exp.cdr == Compound.nil )
        return MatchFunctorArguments( exp.car,cframe,env,globals );
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchFunctorArguments( Sexp exp,Frame cframe,Environment env,Globals globals )
    {
      Sexp functor;
      // Needs a z183895 call, which MatchEmptyTail then requires to have no arguments.
      if( ( functor = WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.z183895 ) ) != null )
        return MatchEmptyTail( ((Compound)functor).cdr,cframe,env,globals );
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchEmptyTail( Compound exp,Frame cframe,Environment env,Globals globals )
    {
      if( exp == Compound.nil )
        return cframe;
      else
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Reports whether the expression held in m83834 is a one-element segment whose element is a
    /// z183275 call with at least one argument. Only success or failure is used, and the matched
    /// frames are dropped.
    /// </summary>
    public Flowable IsMatch( Environment env,Globals globals )
    {
      Sexp exp;
      Flowable frm;
      frm = null;
      Frame cframe;
      cframe = PairFrame.nil;
      exp = env.lookupVariable( SymbolCatalog.m83834 ).getHead();
      // The comparison is by reference against the shared empty stream, so any other result counts
      // as a match.
      if( ( frm = MatchSegmentAtom( exp,cframe,env,globals ) ) != KStream.theEmptyStream )
        return Globals.TRUE;
      frm = null;
      return Globals.FALSE;
    }
    public Flowable MatchSegmentAtom( Sexp exp,Frame cframe,Environment env,Globals globals )
    {
      if( exp is SegmentAtom )
        return MatchSingleArgument( ((SegmentAtom)exp).segmentValue(),cframe,env,globals );
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchSingleArgument( Compound exp,Frame cframe,Environment env,Globals globals )
    {
      // Same single-element rule as MatchSingleElement, here for the IsMatch chain.
      if( exp != Compound.nil && exp.cdr == Compound.nil )
        return MatchWrappedArgument( exp.car,cframe,env,globals );
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchWrappedArgument( Sexp exp,Frame cframe,Environment env,Globals globals )
    {
      Sexp functor;
      // Needs a z183275 call; MatchRemainingArguments then requires at least one argument.
      if( ( functor = WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.z183275 ) ) != null )
        return MatchRemainingArguments( ((Compound)functor).cdr,cframe,env,globals );
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchRemainingArguments( Compound exp,Frame cframe,Environment env,Globals globals )
    {
      // Matches the first argument with MatchWithInterleave, then passes each resulting frame,
      // together with the remaining arguments, to internal function 11 through flatmap. Matches on
      // later arguments therefore build on the frames from the first. An empty argument list
      // fails.
      if( exp != Compound.nil )
        return MatchWithInterleave( exp.car,cframe,env,globals ).flatmap( new GenericInternalFunction( this,11,new object[] { exp.cdr,env,globals } ) );
      else
        return KStream.theEmptyStream;
    }
    public Flowable AddSegmentBinding( Compound exp,Frame cframe,Environment env,Globals globals )
    {
      // Binds z182245 to the whole argument list as a segment.
      return BindRestSegment3( exp,exp,cframe,env,globals );
    }
    public Flowable BindRestSegment3( Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals )
    {
      return cframe = cframe.addBinding(new Binding( SymbolCatalog.z182245,new SegmentAtom( exp,Compound.nil ) ));
    }
    /// <summary>
    /// Takes the results of MatchUnaryCall and interleaves them with deferred alternative 10. That
    /// alternative receives the same expression and the incoming frame, so it does not see bindings
    /// made by MatchUnaryCall.
    /// </summary>
    public Flowable MatchWithInterleave( Sexp exp,Frame cframe,Environment env,Globals globals )
    {
      Frame newEnv;
      Flowable results;
      newEnv = cframe;
      results = null;
      results = MatchUnaryCall( exp,cframe,env,globals );
      return results.interleave( new GenericPromise( this,10,new object[] { exp,newEnv,env,globals } ) );
    }
    public Flowable MatchEntry( Sexp exp,Frame cframe,Environment env,Globals globals )
    {
      // Delegates directly to the m83858 call check.
      return MatchNamedCall( exp,cframe,env,globals );
    }
    public Flowable MatchNamedCall( Sexp exp,Frame cframe,Environment env,Globals globals )
    {
      Sexp functor;
      // Needs an m83858 call; all of its arguments, including none, are bound to m82866 as one
      // segment.
      if( ( functor = WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.m83858 ) ) != null )
        return MatchNamedArguments( ((Compound)functor).cdr,cframe,env,globals );
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchNamedArguments( Compound exp,Frame cframe,Environment env,Globals globals )
    {
      return BindArgumentSegment( exp,exp,cframe,env,globals );
    }
    public Flowable BindArgumentSegment( Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals )
    {
      // Binds m82866 as a segment here, whereas BindSingleArgument binds the same name to a bare
      // element.
      return cframe = cframe.addBinding(new Binding( SymbolCatalog.m82866,new SegmentAtom( exp,Compound.nil ) ));
    }
    public Flowable MatchUnaryCall( Sexp exp,Frame cframe,Environment env,Globals globals )
    {
      Sexp functor;
      // Needs an m83848 call with exactly one argument.
      if( ( functor = WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.m83848 ) ) != null )
        return BindSingleArgument( ((Compound)functor).cdr,cframe,env,globals );
      else
        return KStream.theEmptyStream;
    }
    public Flowable BindSingleArgument( Compound exp,Frame cframe,Environment env,Globals globals )
    {
      if( exp != Compound.nil && exp.cdr == Compound.nil )
      {
        // Binds m82866 to the argument itself rather than a segment, so later code reading m82866
        // receives the element directly.
        cframe = cframe.addBinding(new Binding( SymbolCatalog.m82866,exp.car ));
        return cframe;
      }
      else
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Rewrites the expression held in m83834. It first tries the shape checked by z183853, then
    /// the segment-tail chain starting at MatchSegmentTail. If neither fits, it throws
    /// OutOfTheLanguageException with MatchCaseFlag.
    /// </summary>
    public Flowable ExpandRule( Environment env,Globals globals )
    {
      Sexp exp;
      Flowable frm;
      frm = null;
      Frame cframe;
      cframe = PairFrame.nil;
      exp = env.lookupVariable( SymbolCatalog.m83834 ).getHead();
      if( true && ( frm = z183853( exp,cframe,env,globals ) ) != KStream.theEmptyStream )
      {
        // Only the first frame of the match stream is used; adjoining it makes the pattern
        // variables readable through lookupVariable.
        env = (Environment)env.adjoin( (Frame)frm.getHead() );
        // Applies ResultKey to a two-item list. The first item is m83848 applied to (m82866). The
        // second is ResultKey applied to a one-item list holding z183275 applied to the z182245
        // elements. crossAppend splices the segment's elements in, while crossCons adds a single
        // item at the front.
        return env.lookupVariable( SymbolCatalog.ResultKey ).apply( env.lookupVariable( SymbolCatalog.m83848 ).apply( env.lookupVariable( SymbolCatalog.m82866 ).crossCons( Compound.nil ),null,globals ).crossCons( env.lookupVariable( SymbolCatalog.ResultKey ).apply( env.lookupVariable( SymbolCatalog.z183275 ).apply( env.lookupVariable( SymbolCatalog.z182245 ).crossAppend( Compound.nil ),null,globals ).crossCons( Compound.nil ),null,globals ).crossCons( Compound.nil ) ),null,globals );
      }
      else if( true && ( frm = MatchSegmentTail( exp,cframe,env,globals ) ) != KStream.theEmptyStream )
      {
        env = (Environment)env.adjoin( (Frame)frm.getHead() );
        // Builds the same two-item shape as the first branch, except that the first item comes
        // from ExecuteRule instead of an m83848 call.
        return env.lookupVariable( SymbolCatalog.ResultKey ).apply( ExecuteRule( env,globals ).crossCons( env.lookupVariable( SymbolCatalog.ResultKey ).apply( env.lookupVariable( SymbolCatalog.z183275 ).apply( env.lookupVariable( SymbolCatalog.z182245 ).crossAppend( Compound.nil ),null,globals ).crossCons( Compound.nil ),null,globals ).crossCons( Compound.nil ) ),null,globals );
      }
      else
        throw new OutOfTheLanguageException(KnownSymbols.MatchCaseFlag);
    }
    /// <summary>
    /// Defines z183865 as m83858 applied to the elements of m82866 and forces all of its solutions.
    /// It then runs m83866 on that value with z183089, and z183867 with the result of
    /// MatchSchemeArguments, forcing each call, and finally returns the z183865 variable.
    /// </summary>
    public Flowable ExecuteRule( Environment env,Globals globals )
    {
      ((Sexp)env.defineVariable( SymbolCatalog.z183865,env.lookupVariable( SymbolCatalog.m83858 ).apply( env.lookupVariable( SymbolCatalog.m82866 ).crossAppend( Compound.nil ),null,globals ) )).forceAllSolutions();
      MUtils.the_sexecuting( SymbolCatalog.m83866,env.lookupVariable( SymbolCatalog.z183865 ) ).apply( env.lookupVariable( SymbolCatalog.z183089 ).crossCons( Compound.nil ),null,globals ).forceAllSolutions();
      // The argument passed here is the TRUE or FALSE returned by MatchSchemeArguments, not a
      // frame.
      MUtils.the_sexecuting( SymbolCatalog.z183867,env.lookupVariable( SymbolCatalog.z183865 ) ).apply( MatchSchemeArguments( env,globals ).crossCons( Compound.nil ),null,globals ).forceAllSolutions();
      return env.lookupVariable( SymbolCatalog.z183865 );
    }
    /// <summary>
    /// Checks the head of variable z183811 with a MatchSchArgs matcher backed by a
    /// SingleBindingMatcher over env, and returns TRUE when any result is produced.
    /// </summary>
    public Flowable MatchSchemeArguments( Environment env,Globals globals )
    {
      Sexp exp;
      Flowable frm;
      frm = null;
      Frame cframe;
      cframe = PairFrame.nil;
      exp = env.lookupVariable( SymbolCatalog.z183811 ).getHead();
      // Each frame from MatchSchArgs is continued through flatmap by the m83876 scheme matcher on
      // the same expression.
      if( ( frm = new MatchSchArgs().apply( new SchMatcherFuncList( new SingleBindingMatcher( env ),null ),exp,cframe,env,globals ).flatmap( new SchMatcherInternalFunction( SymbolCatalog.m83876,new SchMatcherFuncList( new SingleBindingMatcher( env ),null ),exp,env ) ) ) != KStream.theEmptyStream )
        return Globals.TRUE;
      frm = null;
      return Globals.FALSE;
    }
    /// <summary>
    /// Mirrors the MatchSegmentAtom chain for ExpandRule's second branch, but here the first
    /// argument must be an m83858 call.
    /// </summary>
    public Flowable MatchSegmentTail( Sexp exp,Frame cframe,Environment env,Globals globals )
    {
      if( exp is SegmentAtom )
        return MatchTailSingle( ((SegmentAtom)exp).segmentValue(),cframe,env,globals );
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchTailSingle( Compound exp,Frame cframe,Environment env,Globals globals )
    {
      // Same single-element rule as MatchSingleArgument.
      if( exp != Compound.nil && exp.cdr == Compound.nil )
        return MatchTailCall( exp.car,cframe,env,globals );
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchTailCall( Sexp exp,Frame cframe,Environment env,Globals globals )
    {
      Sexp functor;
      if( ( functor = WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.z183275 ) ) != null )
        return MatchTailRest( ((Compound)functor).cdr,cframe,env,globals );
      else
        return KStream.theEmptyStream;
    }
    public Flowable MatchTailRest( Compound exp,Frame cframe,Environment env,Globals globals )
    {
      // Each frame from the first argument's match is continued with the remaining arguments by
      // internal function 9; an empty argument list fails.
      if( exp != Compound.nil )
        return MatchTailFunctor( exp.car,cframe,env,globals ).flatmap( new GenericInternalFunction( this,9,new object[] { exp.cdr,env,globals } ) );
      else
        return KStream.theEmptyStream;
    }
    public Flowable BeginTailBinding( Compound exp,Frame cframe,Environment env,Globals globals )
    {
      return BindTailSegment( exp,exp,cframe,env,globals );
    }
    public Flowable BindTailSegment( Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals )
    {
      // Binds the same z182245 name as BindRestSegment3, so both ExpandRule branches read the rest
      // segment under one variable.
      return cframe = cframe.addBinding(new Binding( SymbolCatalog.z182245,new SegmentAtom( exp,Compound.nil ) ));
    }
    public Flowable MatchTailFunctor( Sexp exp,Frame cframe,Environment env,Globals globals )
    {
      Sexp functor;
      // Needs an m83858 call, whose arguments are handed to m83856.
      if( ( functor = WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.m83858 ) ) != null )
        return m83856( ((Compound)functor).cdr,cframe,env,globals );
      else
        return KStream.theEmptyStream;
    }
  }
}
