/*
 * Implements five behaviours of one closure, chosen by closureid when apply runs: ids 4 and 3 bind
 * two arguments and build a call through NewMarker and ConstructorMarker (id 3 maps a fresh id-4
 * closure), id 2 rewrites a matched call expression, and ids 1 and 0 take a single Twips argument.
 * The id-2 path is a backtracking matcher in which each Match step returns either a frame of
 * bindings or KStream.theEmptyStream. Steps are chained with flatmap and interleave through
 * GenericInternalFunction and GenericPromise objects that re-enter the class through call with a
 * numeric label and a saved state array. Every label handed to those objects needs a matching case
 * in call, and the state order packed at each creation site must match the order call unpacks.
 * Failure is signalled by returning the shared theEmptyStream instance, which callers test by
 * reference, so a new failure path must return that same object.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
 namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
   /// <summary>
   /// Serializable closure whose behaviour is fixed entirely by closureid; the captured environment
   /// comes from the ClosureAtom base, and getcopy carries closureid over to the copy.
   /// </summary>
   [Serializable]
public class PatternClosure : ClosureAtom
{
   
   /// <summary>
   /// Argument binder for closure id 3: accepts exactly two arguments, binding the first to
   /// Itemdata and the second to List, so (a b) yields a frame with Itemdata=a and List=b, while
   /// (a) or (a b c) yields the empty stream and apply falls back.
   /// </summary>
   public Flowable BindLambdaArguments( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 // Bindings go into an initially empty PairFrame in argument order; BindLetArguments,
			 // BindConditionArguments, BindPairArguments and BindRecordPair use the same two-slot
			 // shape with other names.
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if ( exp.Length() == 2 ) { cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Itemdata , ( Flowable ) exp.car ) ) ; exp = exp.cdr ; cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.List , ( Flowable ) exp.car ) ) ; exp = exp.cdr ; return cframe ; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// Body for closure id 3: NewMarker is applied to ConstructorMarker of the one-element list
   /// holding ObjectArrayName, followed by CurlyMarker of what MapSegment returns for a fresh id-4
   /// closure plus the Itemdata and List values. The id-4 closure accepts only exactly two
   /// arguments, so each argument list MapSegment hands it must have two elements or apply's
   /// fallback runs for that call.
   /// </summary>
   public Flowable BuildLambdaApplication( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 // The one-element list is built on first use and cached in
			 // UpgradeSymbols.CompoundSlot51 through the ?? assignment, so later calls reuse the
			 // same Compound; the MapSegment result is passed through crossAppend with nil before
			 // it is wrapped for CurlyMarker.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  local_table = env.lookupVariable ( Symbols.NewMarker ); Zenletia.Kablok.Runtime.evaluator.streams.Flowable  local_row = env.lookupVariable( Symbols.ConstructorMarker ) ; Compound seg12UO1 = UpgradeSymbols.CompoundSlot51 ?? ( UpgradeSymbols.CompoundSlot51 = new Compound( ( Sexp ) UpgradeSymbols.ObjectArrayName, ( Compound ) Compound.nil ) ) ; return local_table . apply( local_row . apply( seg12UO1,null,globals) . crossCons( env.lookupVariable( Symbols.CurlyMarker ) . apply( env.lookupVariable( Symbols.MapSegment ) . apply( ( new PatternClosure( 4,env,globals) ) . crossCons( env.lookupVariable( Symbols.Itemdata ) . crossCons( env.lookupVariable( Symbols.List ) . crossCons( ( Compound ) Compound.nil))) ,null,globals)  .crossAppend( ( Compound ) Compound.nil ) ,null,globals ) . crossCons( ( Compound ) Compound.nil )),null,globals) ;
		}

   
   /// <summary>
   /// Argument binder for closure id 4: exactly two arguments, bound to X and Y in order; any other
   /// count gives the empty stream.
   /// </summary>
   public Flowable BindLetArguments( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if ( exp.Length() == 2 ) { cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.X , ( Flowable ) exp.car ) ) ; exp = exp.cdr ; cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Y , ( Flowable ) exp.car ) ) ; exp = exp.cdr ; return cframe ; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// Body for closure id 4: with X=a and Y=b it produces NewMarker applied to
   /// ConstructorMarker(VbListItemName) followed by ParamMarker applied to the list (a b).
   /// </summary>
   public Flowable BuildLetApplication( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 // UpgradeSymbols.CompoundSlot50 is filled lazily and shared by all instances; it is a
			 // different slot from the one BuildLambdaApplication caches.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  local_table = env.lookupVariable ( Symbols.NewMarker ); Zenletia.Kablok.Runtime.evaluator.streams.Flowable  local_row = env.lookupVariable( Symbols.ConstructorMarker ) ; Compound seg12UO1 = UpgradeSymbols.CompoundSlot50 ?? ( UpgradeSymbols.CompoundSlot50 = new Compound( ( Sexp ) UpgradeSymbols.VbListItemName, ( Compound ) Compound.nil ) ) ; return local_table . apply( local_row . apply( seg12UO1,null,globals) .crossCons( env.lookupVariable( Symbols.ParamMarker ) . apply( env.lookupVariable( Symbols.X ) . crossCons( env.lookupVariable( Symbols.Y ) . crossCons( ( Compound ) Compound.nil)) ,null,globals) . crossCons( ( Compound ) Compound.nil )),null,globals) ;
		}

   
   /// <summary>
   /// Argument binder for closure id 2: the first of exactly two arguments becomes Expr and the
   /// second AxisName, both read later by EvaluateMatchedBranch.
   /// </summary>
   public Flowable BindConditionArguments( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if ( exp.Length() == 2 ) { cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Expr , ( Flowable ) exp.car ) ) ; exp = exp.cdr ; cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.AxisName , ( Flowable ) exp.car ) ) ; exp = exp.cdr ; return cframe ; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// Entry for closure id 2; it only delegates.
   /// </summary>
   public Flowable EvaluateCondition( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return ( this.EvaluateMatchedBranch ( env , globals ));
		}

   
   /// <summary>
   /// Tries two call patterns on the head of the Expr value, in order, and builds a replacement
   /// from the first that matches. If MatchBranchFunctor succeeds, the output names
   /// PixelsToTwipsMarker joined with AxisName through StringAppend; otherwise, if MatchFunctorTail
   /// succeeds, it names TwipsToPixelsMarker the same way. If neither matches, it returns
   /// LogWasNotUpgradedFunc applied to ScaleName joined with AxisName, then applied to the Expr
   /// value. Only the first solution of a successful match is used, because just getHead of the
   /// match stream is adjoined.
   /// </summary>
   public Flowable EvaluateMatchedBranch( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 // Both matched branches produce FuncallMarker applied to IdMarker of the appended
			 // name and to ForceType of SingleSymbol() with the Expr value. The match frame
			 // rebinds Expr to the first parameter-list element and is adjoined before the output
			 // reads Expr, so that binding and the one made by BindConditionArguments share a
			 // name.
			 Sexp arg23UO1 = env.lookupVariable ( Symbols.Expr ) . getHead(); Flowable matchresult; Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if ((matchresult = this.MatchBranchFunctor( arg23UO1, cframe , env , globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()) ; return env.lookupVariable( Symbols.FuncallMarker ) . apply( env.lookupVariable( Symbols.IdMarker ) . apply( env.lookupVariable( Symbols.StringAppend ) . apply(  ( ( Sexp ) UpgradeSymbols.PixelsToTwipsMarker ) . crossCons( env.lookupVariable( Symbols.AxisName ) . crossCons( ( Compound ) Compound.nil ))  ,null,globals) . crossCons( ( Compound ) Compound.nil ) ,null,globals) . crossCons( env.lookupVariable( Symbols.ForceType ) . apply( env.lookupVariable( Symbols.SingleSymbol ) . apply( ( Compound ) Compound.nil,null,globals) . crossCons( env.lookupVariable( Symbols.Expr ) . crossCons( ( Compound ) Compound.nil )),null,globals) . crossCons( ( Compound ) Compound.nil )),null,globals) ;} else if ((matchresult = this.MatchFunctorTail( arg23UO1, cframe , env , globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()) ; return env.lookupVariable( Symbols.FuncallMarker ) . apply( env.lookupVariable( Symbols.IdMarker ) . apply( env.lookupVariable( Symbols.StringAppend ) . apply(  ( ( Sexp ) UpgradeSymbols.TwipsToPixelsMarker ) . crossCons( env.lookupVariable( Symbols.AxisName ) . crossCons( ( Compound ) Compound.nil ))  ,null,globals) . crossCons( ( Compound ) Compound.nil ) ,null,globals) . crossCons( env.lookupVariable( Symbols.ForceType ) . apply( env.lookupVariable( Symbols.SingleSymbol ) . apply( ( Compound ) Compound.nil,null,globals) . crossCons( env.lookupVariable( Symbols.Expr ) . crossCons( ( Compound ) Compound.nil )),null,globals) . crossCons( ( Compound ) Compound.nil )),null,globals) ;} else { cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()) ; return env.lookupVariable( Symbols.LogWasNotUpgradedFunc ) . apply( env.lookupVariable( Symbols.StringAppend ) . apply(  ( ( Sexp ) UpgradeSymbols.ScaleName ) . crossCons( env.lookupVariable( Symbols.AxisName ) . crossCons( ( Compound ) Compound.nil ))  ,null,globals) . crossCons( ( Compound ) Compound.nil ),null,globals) . apply( env.lookupVariable( Symbols.Expr ) . crossCons( ( Compound ) Compound.nil ),null,globals) ; } }

   
   /// <summary>
   /// Second pattern tried: exp must be a compound headed by CallSymbol, as reported by
   /// WfeHelper.wfeFunctorCheckExpression, and its arguments (the cdr) go to MatchSequenceElements;
   /// any other shape yields the empty stream.
   /// </summary>
   public Flowable MatchFunctorTail( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, Symbols.CallSymbol )) != null ) return ( this.MatchSequenceElements ( ( ( Compound ) exp) . cdr , cframe , env , globals ));else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// The first call argument must be a DotSymbol pair, matched by MatchFunctorArguments; each
   /// frame that produces is sent with the remaining arguments to label 15, which continues with
   /// MatchArgumentList. An empty argument list fails.
   /// </summary>
   public Flowable MatchSequenceElements( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 // flatmap runs the continuation once per solution frame; GenericInternalFunction
			 // stores exp.cdr, env and globals as state[0..2], the order case 15 unpacks, and the
			 // frame arrives as arg.
			 ClosureAtom wfeclosureatomexpression2 = this; if ( exp != Compound.nil ) { Flowable subresults12UO3= (  ( this.MatchFunctorArguments ( exp.car , cframe , env , globals ))) ; return subresults12UO3 . flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( wfeclosureatomexpression2,15,exp.cdr,env,globals) ) ; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// The second call argument must be a ParamListSymbol form matched by MatchLeadingFunctor; each
   /// resulting frame continues at label 14 with whatever arguments follow.
   /// </summary>
   public Flowable MatchArgumentList( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 ClosureAtom wfeclosureatomexpression2 = this; if ( exp != Compound.nil ) { Flowable subresults10UO3= (  ( this.MatchLeadingFunctor ( exp.car , cframe , env , globals ))) ; return subresults10UO3 . flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( wfeclosureatomexpression2,14,exp.cdr,env,globals) ) ; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// Accepts any remaining argument list, including an empty one, by binding it as a segment; this
   /// step does not fail.
   /// </summary>
   public Flowable MatchSegmentList( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return ( this.AddSegmentBinding ( exp , exp , cframe , env , globals ));
		}

   
   /// <summary>
   /// Binds F to a SegmentAtom over the whole remaining list, ended by nil: for call arguments (d
   /// pl r s), after the DotSymbol form d and the parameter list pl, F covers (r s).
   /// </summary>
   public Flowable AddSegmentBinding( Compound exp,  Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.F , ( Flowable ) new SegmentAtom( exp, ( Compound ) Compound.nil ))) ;
		}

   
   /// <summary>
   /// Succeeds for a compound headed by ParamListSymbol and hands its elements to MatchPatternRest;
   /// otherwise the empty stream.
   /// </summary>
   public Flowable MatchLeadingFunctor( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, Symbols.ParamListSymbol )) != null ) return ( this.MatchPatternRest ( ( ( Compound ) exp) . cdr , cframe , env , globals ));else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// Needs at least two parameter-list elements: the first is bound to Expr unconditionally, the
   /// second goes through InterleaveLiteralMatch, and each frame from that continues at label 13
   /// with the elements after the second. An empty list or a one-element list gives the empty
   /// stream.
   /// </summary>
   public Flowable MatchPatternRest( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 // cond13UO2 is recomputed after the first element is consumed, so the second test
			 // checks that a second element exists.
			 bool cond13UO2= exp != Compound.nil; ClosureAtom wfeclosureatomexpression1 = this; if ( cond13UO2 ) { cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Expr , ( Flowable ) exp.car )) ; exp = exp.cdr ;} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; cond13UO2= exp != Compound.nil; if ( cond13UO2 ) { Flowable subresults13UO3= (  ( this.InterleaveLiteralMatch ( exp.car , cframe , env , globals ))) ; return subresults13UO3 . flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( wfeclosureatomexpression1,13,exp.cdr,env,globals) ) ; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// Exactly one element may remain: for (c) it matches c with MatchInterleavedElement, while ()
   /// or (c d) fail, so the parameter list must have exactly three elements in total.
   /// </summary>
   public Flowable MatchSingleElement( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( false || exp == Compound.nil || exp.cdr    != Compound.nil) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;} else return ( this.MatchInterleavedElement ( exp.car , cframe , env , globals ));
		}

   
   /// <summary>
   /// Offers two alternatives for the third parameter-list element: the literal Code3 match, and
   /// the typed match in MatchPrefixedPattern, deferred through a GenericPromise at label 12;
   /// interleave combines the solutions of both.
   /// </summary>
   public Flowable MatchInterleavedElement( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 // sframe keeps the frame this element was entered with; the promise stores exp,
			 // sframe, env and globals as state[0..3], the order case 12 unpacks, so the deferred
			 // alternative starts from the same bindings as the literal one.
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame sframe = cframe; Flowable partialresult11UO2 = null; partialresult11UO2 = ( this.MatchLiteralToken ( exp , cframe , env , globals )) ; return partialresult11UO2 . interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this,12,exp,sframe,env,globals) );
		}

   
   /// <summary>
   /// Typed alternative for the third element: binds Ref2 when the element is a Vb6Ref, then
   /// FinishMatch keeps the frame only if Ref2 IsRefTo PixelsScaleModeName.
   /// </summary>
   public Flowable MatchPrefixedPattern( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return ( this.FinishMatch ( ( this.MatchTypedPattern ( exp , cframe , env , globals )) , env , globals ));
		}

   
   /// <summary>
   /// Literal alternative: when exp equals UpgradeSymbols.Code3 under equalp, returns the frame
   /// unchanged, adding no bindings.
   /// </summary>
   public Flowable MatchLiteralToken( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( ! exp.equalp( UpgradeSymbols.Code3 )) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}return cframe;
		}

   
   /// <summary>
   /// Applies a guard to a candidate frame. Empty input stays empty; otherwise ApplyRemainderRule
   /// runs in the closure environment adjoined with the frame. An empty guard result fails, and a
   /// single result keeps the frame unless it is Globals.FALSE. Several results are flatmapped
   /// through label 11, which emits the frame once for each result that is not FALSE and nothing
   /// for FALSE ones.
   /// </summary>
   public Flowable FinishMatch( Flowable matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}Flowable result12UO1 = null; if ((result12UO1 = ( this.ApplyRemainderRule ( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )matchresult) , globals ))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) return result12UO1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; else if ( result12UO1.isSingletonStream() ) return result12UO1 = ( result12UO1 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ? matchresult : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; else return result12UO1 = result12UO1 . flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this,11,matchresult) );
		}

   
   /// <summary>
   /// Guard for the third element of the MatchFunctorTail pattern: IsRefTo applied to the Ref2
   /// value and PixelsScaleModeName.
   /// </summary>
   public Flowable ApplyRemainderRule( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return env.lookupVariable ( Symbols.IsRefTo ) . apply( env.lookupVariable( Symbols.Ref2 ) . crossCons( ( ( Sexp ) UpgradeSymbols.PixelsScaleModeName ) . crossCons( ( Compound ) Compound.nil)) ,null,globals) ;
		}

   
   /// <summary>
   /// Binds Ref2 to exp when AMHelper.isType reports a Vb6Ref in this environment; any other
   /// element gives the empty stream, so FinishMatch returns at once without running its guard.
   /// </summary>
   public Flowable MatchTypedPattern( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( AMHelper.isType ( Symbols.Vb6Ref , exp, env, globals )) cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Ref2 , ( Flowable ) exp )); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			return cframe;
		}

   
   /// <summary>
   /// Same two-way choice for the second parameter-list element: literal Code1 first, then the
   /// typed match deferred through label 10 with the entry frame saved in sframe.
   /// </summary>
   public Flowable InterleaveLiteralMatch( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame sframe = cframe; Flowable partialresult13UO2 = null; partialresult13UO2 = ( this.MatchLiteralPattern ( exp , cframe , env , globals )) ; return partialresult13UO2 . interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this,10,exp,sframe,env,globals) );
		}

   
   /// <summary>
   /// Typed alternative for the second element: binds Ref1 to a Vb6Ref and keeps the frame only if
   /// Ref1 IsRefTo TwipsScaleModeName.
   /// </summary>
   public Flowable MatchTypedAlternatives( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return ( this.FinishAlternativeMatch ( ( this.MatchTypedAlternative ( exp , cframe , env , globals )) , env , globals ));
		}

   
   /// <summary>
   /// Literal alternative for the second element: matches UpgradeSymbols.Code1 under equalp and
   /// leaves the frame as it was.
   /// </summary>
   public Flowable MatchLiteralPattern( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( ! exp.equalp( UpgradeSymbols.Code1 )) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}return cframe;
		}

   
   /// <summary>
   /// Guard filter with the same rules as FinishMatch, running ApplyAlternativeRule and using label
   /// 9 when the guard yields several results.
   /// </summary>
   public Flowable FinishAlternativeMatch( Flowable matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}Flowable result10UO1 = null; if ((result10UO1 = ( this.ApplyAlternativeRule ( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )matchresult) , globals ))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) return result10UO1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; else if ( result10UO1.isSingletonStream() ) return result10UO1 = ( result10UO1 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ? matchresult : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; else return result10UO1 = result10UO1 . flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this,9,matchresult) );
		}

   
   /// <summary>
   /// Guard for the second element of the MatchFunctorTail pattern: IsRefTo of the Ref1 value and
   /// TwipsScaleModeName.
   /// </summary>
   public Flowable ApplyAlternativeRule( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return env.lookupVariable ( Symbols.IsRefTo ) . apply( env.lookupVariable( Symbols.Ref1 ) . crossCons( ( ( Sexp ) UpgradeSymbols.TwipsScaleModeName ) . crossCons( ( Compound ) Compound.nil)) ,null,globals) ;
		}

   
   /// <summary>
   /// Binds Ref1 when exp is a Vb6Ref; otherwise the empty stream.
   /// </summary>
   public Flowable MatchTypedAlternative( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( AMHelper.isType ( Symbols.Vb6Ref , exp, env, globals )) cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Ref1 , ( Flowable ) exp )); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			return cframe;
		}

   
   /// <summary>
   /// The first call argument of the MatchFunctorTail pattern must be headed by DotSymbol; its own
   /// elements go to BindPairArguments.
   /// </summary>
   public Flowable MatchFunctorArguments( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, Symbols.DotSymbol )) != null ) return ( this.BindPairArguments ( ( ( Compound ) exp) . cdr , cframe , env , globals ));else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// The DotSymbol form must have exactly two elements, bound to X and Y in order: (o m) gives X=o
   /// and Y=m, and any other count fails the whole pattern.
   /// </summary>
   public Flowable BindPairArguments( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( exp.Length() == 2 ) { cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.X , ( Flowable ) exp.car ) ) ; exp = exp.cdr ; cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Y , ( Flowable ) exp.car ) ) ; exp = exp.cdr ; return cframe ; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// First pattern tried by EvaluateMatchedBranch: a CallSymbol-headed compound whose arguments go
   /// to MatchBranchArguments. Its structure mirrors MatchFunctorTail, but the literals and scale
   /// modes of the two guarded parameter-list slots are swapped: here the second slot takes Code3
   /// or a pixels-mode reference and the third takes Code1 or a twips-mode reference.
   /// </summary>
   public Flowable MatchBranchFunctor( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, Symbols.CallSymbol )) != null ) return ( this.MatchBranchArguments ( ( ( Compound ) exp) . cdr , cframe , env , globals ));else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// Matches the DotSymbol pair through MatchRecordFunctorTail, then continues each frame at label
   /// 8 with the remaining arguments; an empty argument list fails.
   /// </summary>
   public Flowable MatchBranchArguments( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 ClosureAtom wfeclosureatomexpression2 = this; if ( exp != Compound.nil ) { Flowable subresults8UO3= (  ( this.MatchRecordFunctorTail ( exp.car , cframe , env , globals ))) ; return subresults8UO3 . flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( wfeclosureatomexpression2,8,exp.cdr,env,globals) ) ; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// Matches the ParamListSymbol form through MatchRecordFunctor and continues at label 7, which
   /// binds whatever follows to F.
   /// </summary>
   public Flowable MatchPairRecord( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 ClosureAtom wfeclosureatomexpression2 = this; if ( exp != Compound.nil ) { Flowable subresults7UO3= (  ( this.MatchRecordFunctor ( exp.car , cframe , env , globals ))) ; return subresults7UO3 . flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( wfeclosureatomexpression2,7,exp.cdr,env,globals) ) ; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// Always succeeds: the rest of the call arguments become the F segment.
   /// </summary>
   public Flowable MatchSegmentRecord( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return ( this.AddRecordSegmentBinding ( exp , exp , cframe , env , globals ));
		}

   
   /// <summary>
   /// Binds F to a SegmentAtom over the remaining arguments, the same binding AddSegmentBinding
   /// makes in the other pattern.
   /// </summary>
   public Flowable AddRecordSegmentBinding( Compound exp,  Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.F , ( Flowable ) new SegmentAtom( exp, ( Compound ) Compound.nil ))) ;
		}

   
   /// <summary>
   /// Requires a ParamListSymbol-headed compound and passes its elements to MatchRecordFields.
   /// </summary>
   public Flowable MatchRecordFunctor( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, Symbols.ParamListSymbol )) != null ) return ( this.MatchRecordFields ( ( ( Compound ) exp) . cdr , cframe , env , globals ));else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// Binds the first parameter-list element to Expr, matches the second with MatchRecordTail and
   /// continues at label 6 with the rest; fewer than two elements fail.
   /// </summary>
   public Flowable MatchRecordFields( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 bool cond6UO2= exp != Compound.nil; ClosureAtom wfeclosureatomexpression1 = this; if ( cond6UO2 ) { cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Expr , ( Flowable ) exp.car )) ; exp = exp.cdr ;} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; cond6UO2= exp != Compound.nil; if ( cond6UO2 ) { Flowable subresults6UO3= (  ( this.MatchRecordTail ( exp.car , cframe , env , globals ))) ; return subresults6UO3 . flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( wfeclosureatomexpression1,6,exp.cdr,env,globals) ) ; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// Exactly one element must remain, so this pattern's parameter list also has exactly three
   /// elements.
   /// </summary>
   public Flowable MatchSingleRecord( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( false || exp == Compound.nil || exp.cdr    != Compound.nil) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;} else return ( this.MatchRecordElement ( exp.car , cframe , env , globals ));
		}

   
   /// <summary>
   /// Third element: literal Code1 first, then the typed Ref2 alternative deferred at label 5, with
   /// sframe preserving the entry frame for the deferred branch.
   /// </summary>
   public Flowable MatchRecordElement( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame sframe = cframe; Flowable partialresult5UO2 = null; partialresult5UO2 = ( this.MatchRecordLiteral ( exp , cframe , env , globals )) ; return partialresult5UO2 . interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this,5,exp,sframe,env,globals) );
		}

   
   /// <summary>
   /// Typed alternative for the third element: Ref2 must be a Vb6Ref that IsRefTo
   /// TwipsScaleModeName.
   /// </summary>
   public Flowable MatchRecordPattern( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return ( this.FinishRecordMatch ( ( this.MatchRecordType ( exp , cframe , env , globals )) , env , globals ));
		}

   
   /// <summary>
   /// Literal alternative: equalp against UpgradeSymbols.Code1, leaving the frame unchanged.
   /// </summary>
   public Flowable MatchRecordLiteral( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( ! exp.equalp( UpgradeSymbols.Code1 )) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}return cframe;
		}

   
   /// <summary>
   /// Guard filter like FinishMatch, using ApplyRecordRemainder and continuation label 4 for guards
   /// that yield several results.
   /// </summary>
   public Flowable FinishRecordMatch( Flowable matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}Flowable result4UO1 = null; if ((result4UO1 = ( this.ApplyRecordRemainder ( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )matchresult) , globals ))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) return result4UO1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; else if ( result4UO1.isSingletonStream() ) return result4UO1 = ( result4UO1 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ? matchresult : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; else return result4UO1 = result4UO1 . flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this,4,matchresult) );
		}

   
   /// <summary>
   /// Guard: IsRefTo of the Ref2 value and TwipsScaleModeName.
   /// </summary>
   public Flowable ApplyRecordRemainder( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return env.lookupVariable ( Symbols.IsRefTo ) . apply( env.lookupVariable( Symbols.Ref2 ) . crossCons( ( ( Sexp ) UpgradeSymbols.TwipsScaleModeName ) . crossCons( ( Compound ) Compound.nil)) ,null,globals) ;
		}

   
   /// <summary>
   /// Binds Ref2 when exp is a Vb6Ref; otherwise fails.
   /// </summary>
   public Flowable MatchRecordType( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( AMHelper.isType ( Symbols.Vb6Ref , exp, env, globals )) cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Ref2 , ( Flowable ) exp )); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			return cframe;
		}

   
   /// <summary>
   /// Second element: literal Code3 first, then the typed Ref1 alternative deferred at label 3.
   /// </summary>
   public Flowable MatchRecordTail( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame sframe = cframe; Flowable partialresult3UO2 = null; partialresult3UO2 = ( this.MatchRecordLiteralToken ( exp , cframe , env , globals )) ; return partialresult3UO2 . interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise( this,3,exp,sframe,env,globals) );
		}

   
   /// <summary>
   /// Typed alternative for the second element: Ref1 must be a Vb6Ref that IsRefTo
   /// PixelsScaleModeName.
   /// </summary>
   public Flowable MatchRecordSequence( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return ( this.FinishRecordSequence ( ( this.MatchRecordSequenceType ( exp , cframe , env , globals )) , env , globals ));
		}

   
   /// <summary>
   /// Literal alternative: equalp against UpgradeSymbols.Code3.
   /// </summary>
   public Flowable MatchRecordLiteralToken( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( ! exp.equalp( UpgradeSymbols.Code3 )) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}return cframe;
		}

   
   /// <summary>
   /// Guard filter like FinishMatch, using ApplyRecordSequenceRule and label 2 for guards that
   /// yield several results.
   /// </summary>
   public Flowable FinishRecordSequence( Flowable matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}Flowable result3UO1 = null; if ((result3UO1 = ( this.ApplyRecordSequenceRule ( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )matchresult) , globals ))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) return result3UO1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; else if ( result3UO1.isSingletonStream() ) return result3UO1 = ( result3UO1 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ? matchresult : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; else return result3UO1 = result3UO1 . flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this,2,matchresult) );
		}

   
   /// <summary>
   /// Guard: IsRefTo of the Ref1 value and PixelsScaleModeName.
   /// </summary>
   public Flowable ApplyRecordSequenceRule( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return env.lookupVariable ( Symbols.IsRefTo ) . apply( env.lookupVariable( Symbols.Ref1 ) . crossCons( ( ( Sexp ) UpgradeSymbols.PixelsScaleModeName ) . crossCons( ( Compound ) Compound.nil)) ,null,globals) ;
		}

   
   /// <summary>
   /// Binds Ref1 when exp is a Vb6Ref; otherwise fails.
   /// </summary>
   public Flowable MatchRecordSequenceType( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( AMHelper.isType ( Symbols.Vb6Ref , exp, env, globals )) cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Ref1 , ( Flowable ) exp )); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
			return cframe;
		}

   
   /// <summary>
   /// The first call argument of this pattern must be a DotSymbol form; its elements go to
   /// BindRecordPair.
   /// </summary>
   public Flowable MatchRecordFunctorTail( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, Symbols.DotSymbol )) != null ) return ( this.BindRecordPair ( ( ( Compound ) exp) . cdr , cframe , env , globals ));else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// Exactly two elements, bound to X and Y; (o) or (o m n) fail.
   /// </summary>
   public Flowable BindRecordPair( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( exp.Length() == 2 ) { cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.X , ( Flowable ) exp.car ) ) ; exp = exp.cdr ; cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Y , ( Flowable ) exp.car ) ) ; exp = exp.cdr ; return cframe ; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
		}

   
   /// <summary>
   /// Argument check for closure id 1: exactly one argument is required. It is bound to Twips by
   /// BindQuotedValue, and the frame is kept only if FinishQuotedMatch's guard passes. () or (a b)
   /// give the empty stream, which sends apply to its fallback.
   /// </summary>
   public Flowable MatchQuotedExpression( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if ( false || exp == Compound.nil || exp.cdr    != Compound.nil) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;} else return ( this.FinishQuotedMatch ( ( this.BindQuotedValue ( exp.car , cframe , env , globals )) , env , globals ));
		}

   
   /// <summary>
   /// Same filtering rules as FinishMatch, with EvaluateNegation as the guard and label 0 for
   /// guards that yield several results; the frame passes when the guard result is not
   /// Globals.FALSE.
   /// </summary>
   public Flowable FinishQuotedMatch( Flowable matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 if ( matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}Flowable result0UO1 = null; if ((result0UO1 = ( this.EvaluateNegation ( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )matchresult) , globals ))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) return result0UO1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; else if ( result0UO1.isSingletonStream() ) return result0UO1 = ( result0UO1 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ? matchresult : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; else return result0UO1 = result0UO1 . flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this,0,matchresult) );
		}

   
   /// <summary>
   /// Guard for closure id 1: calls IsNull on the Twips value and inverts the head of its result,
   /// returning Globals.FALSE when that head is anything but FALSE and Globals.TRUE otherwise, so
   /// an argument IsNull accepts is rejected.
   /// </summary>
   public Flowable EvaluateNegation( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 Flowable a; if ( env.lookupVariable ( Symbols.IsNull ) . apply( env.lookupVariable( Symbols.Twips ) . crossCons( ( Compound ) Compound.nil ),null,globals) . getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) a = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;else a = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ; return a;
		}

   
   /// <summary>
   /// Binds Twips to the single argument; this step cannot fail.
   /// </summary>
   public Flowable BindQuotedValue( Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Twips , ( Flowable ) exp )) ;
		}

   
   /// <summary>
   /// Result for closure id 1: Ceiling of the evaluated Twips value divided by (Code1440 divided by
   /// PixelsPerInchHorizontal), where Eval receives the Twips value and env.optimize() as its two
   /// arguments. Rounding is upward, so when the divisor comes to 4 and the value to 10, the result
   /// is 3 rather than 2.5.
   /// </summary>
   public Flowable EvaluateOptimizedSequence( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 return env.lookupVariable ( Symbols.Ceiling ) . apply( env.lookupVariable( Symbols.SlashSymbol ) . apply( env.lookupVariable( Symbols.Eval ) . apply( env.lookupVariable( Symbols.Twips ) . crossCons( ( ( Sexp ) env.optimize() ) .crossCons( ( Compound ) Compound.nil)) ,null,globals) . crossCons( env.lookupVariable( Symbols.SlashSymbol ) . apply( ( ( Sexp ) UpgradeSymbols.Code1440 ) . crossCons( env.lookupVariable( Symbols.PixelsPerInchHorizontal ) . crossCons( ( Compound ) Compound.nil)) ,null,globals)  . crossCons( ( Compound ) Compound.nil )) ,null,globals) . crossCons( ( Compound ) Compound.nil) ,null,globals) ;
		}

   
   /// <summary>
   /// Argument check for closure id 0: exactly one argument, bound to Twips, with no guard; () or
   /// (a b) give the empty stream.
   /// </summary>
   public Flowable BindQuotedExpression( Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if ( exp == Compound.nil || exp.cdr    != Compound.nil) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;} else { cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Twips , ( Flowable ) exp.car ) ) ; return cframe ; }
		}

   
   /// <summary>
   /// Result for closure id 0: applies Segment to MapTwipsTemplate and the Twips value, passes that
   /// to Wc, and forces every solution of the resulting stream. It then returns the Twips value
   /// itself, discarding the stream's values.
   /// </summary>
   public Flowable ForceSolutionsAndReturn( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals )
		{
			 env.lookupVariable ( Symbols.Wc ) . apply( env.lookupVariable( Symbols.Segment ) . apply( ( ( Sexp ) UpgradeSymbols.MapTwipsTemplate ) . crossCons( env.lookupVariable( Symbols.Twips ) . crossCons( ( Compound ) Compound.nil)) ,null,globals)  . crossCons( ( Compound ) Compound.nil ) ,null,globals) . forceAllSolutions(); return env.lookupVariable ( Symbols.Twips ) ;
		}
		/// <summary>
		/// Continuation dispatcher for every GenericInternalFunction and GenericPromise this class
		/// creates. For flatmap continuations (labels 15, 14, 13, 8, 7, 6), arg is the frame from
		/// the previous step and state is [rest, env, globals]. For promises (12, 10, 5, 3), arg is
		/// not read and state is [exp, frame, env, globals]. For guard continuations (11, 9, 4, 2,
		/// 0), state[0] is the candidate frame and arg is one guard result.
		/// </summary>
		public override Flowable call( int label, object[] state, Sexp arg )
    	{
    		Flowable result = null;
            switch ( label )
            {
            	// Labels 15, 14 and 13 continue the MatchFunctorTail pattern after the pair, after
            	// the parameter list and after its second element.
            	case 15:
            	{
			 	 result = ( this.MatchArgumentList (( Compound ) state[0],( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[1], ( Globals ) state[2] ));
            	break;
            	}
            	case 14:
            	{
			 	 result = ( this.MatchSegmentList (( Compound ) state[0],( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[1], ( Globals ) state[2] ));
            	break;
            	}
            	case 13:
            	{
			 	 result = ( this.MatchSingleElement (( Compound ) state[0],( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[1], ( Globals ) state[2] ));
            	break;
            	}
            	// Deferred typed alternatives for the guarded parameter-list slots: 12 and 10
            	// serve MatchFunctorTail, 5 and 3 serve the MatchBranchFunctor pattern.
            	case 12:
            	{
			 	 result = ( this.MatchPrefixedPattern (( Sexp ) state[0],( Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[2], ( Globals ) state[3] ));
            	break;
            	}
            	// Guard continuation: each guard result that is not Globals.FALSE re-emits the
            	// saved candidate frame, while a FALSE result contributes the empty stream, so a
            	// guard with two true results yields the frame twice.
            	case 11:
            	{
            		if ( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)   result = ( Flowable ) state[0];
			 	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 	 break;
            	}
            	case 10:
            	{
			 	 result = ( this.MatchTypedAlternatives (( Sexp ) state[0],( Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[2], ( Globals ) state[3] ));
            	break;
            	}
            	case 9:
            	{
            		if ( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)   result = ( Flowable ) state[0];
			 	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 	 break;
            	}
            	// Labels 8, 7 and 6 continue the MatchBranchFunctor pattern, mirroring 15, 14 and
            	// 13.
            	case 8:
            	{
			 	 result = ( this.MatchPairRecord (( Compound ) state[0],( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[1], ( Globals ) state[2] ));
            	break;
            	}
            	case 7:
            	{
			 	 result = ( this.MatchSegmentRecord (( Compound ) state[0],( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[1], ( Globals ) state[2] ));
            	break;
            	}
            	case 6:
            	{
			 	 result = ( this.MatchSingleRecord (( Compound ) state[0],( Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[1], ( Globals ) state[2] ));
            	break;
            	}
            	case 5:
            	{
			 	 result = ( this.MatchRecordPattern (( Sexp ) state[0],( Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[2], ( Globals ) state[3] ));
            	break;
            	}
            	case 4:
            	{
            		if ( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)   result = ( Flowable ) state[0];
			 	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 	 break;
            	}
            	case 3:
            	{
			 	 result = ( this.MatchRecordSequence (( Sexp ) state[0],( Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[2], ( Globals ) state[3] ));
            	break;
            	}
            	case 2:
            	{
            		if ( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)   result = ( Flowable ) state[0];
			 	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 	 break;
            	}
            	case 1:
            	{
			 	 // Reached from apply for closure id 1 when exp is CallXOperator. Each solution
			 	 // frame is adjoined to the closure's own env field and the formula is evaluated,
			 	 // with state[0] holding only globals. The adjoined environment passes through the
			 	 // static InternalFunction.addjoinresult, which is shared by all instances.
			 	 InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());result =  this.EvaluateOptimizedSequence(InternalFunction.addjoinresult, ( Globals ) state[0] );break;
            	}
            	case 0:
            	{
            		if ( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)   result = ( Flowable ) state[0];
			 	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			 	 break;
            	}
            }
            return result;
    	}

   	/// <summary>
   	/// Selects which behaviour apply runs, 0 to 4; it is set by the constructor and copied by
   	/// getcopy.
   	/// </summary>
   	public int closureid = 0;
   /// <summary>
   /// Only env reaches the ClosureAtom base; globals is not stored.
   /// </summary>
   public PatternClosure( int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Globals globals ) : base( env )
			{
				closureid = cid;
			}
   /// <summary>
   /// Dispatches on closureid. Each case first runs its argument binder on args and, when that
   /// yields a frame, runs the body in the closure environment adjoined with the head of that
   /// result. When binding fails, exp decides the outcome: CallXOperator gets the empty stream, a
   /// SymbolAtom is returned as it is, and anything else raises OutOfTheLanguageException. For
   /// example, closure id 4 applied to three arguments with a SymbolAtom exp returns that symbol.
   /// </summary>
   public override Flowable apply( Compound args, Flowable exp,  Globals globals )
		{
			 // matchresult starts null and is compared only with the empty stream after the
			 // switch, so the fallback runs only when a case's binder reported failure.
			 Flowable a = null; Flowable matchresult = null; switch(closureid) { case 4:

if ( ( matchresult = this.BindLetArguments( args , env , globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) a = this.BuildLetApplication( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()) , globals );
 break; 
 case 3:

// Case 3 builds code that maps a new id-4 closure, so both ids must remain in this switch
// together.
if ( ( matchresult = this.BindLambdaArguments( args , env , globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) a = this.BuildLambdaApplication( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()) , globals );
 break; 
 case 2:

// Once two arguments are bound, EvaluateMatchedBranch returns either a rewritten call or the
// not-upgraded log form, so the fallback after the switch applies here only to a wrong argument
// count.
if ( ( matchresult = this.BindConditionArguments( args , env , globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) a = this.EvaluateCondition( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()) , globals );
 break; 
 case 1:

// For an ordinary exp, only the first solution frame is used to evaluate the formula. When exp is
// CallXOperator, the method returns at once with a stream that evaluates the formula once per
// solution through label 1. A failed guard leaves matchresult empty, so the fallback runs just as
// it does for a wrong argument count.
if ( ( matchresult = this.MatchQuotedExpression( args , env , globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) { if ( exp != Symbols.CallXOperator) a = this.EvaluateOptimizedSequence( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()) , globals ); else { Flowable results0UO1= (  matchresult); return results0UO1 . flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this,1,globals) ) ; }} 
 break; 
 case 0:

// Case 0 returns the original argument after forcing the Wc call for its effects.
if ( ( matchresult = this.BindQuotedExpression( args , env , globals )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) a = this.ForceSolutionsAndReturn( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()) , globals );
 break; 
 }	if ( matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) if ( exp == Symbols.CallXOperator) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if ( exp is SymbolAtom) return exp ; else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp) ;
		 return a; }
    
    /// <summary>
    /// Copies keep closureid and take the given environment; passing null for globals is harmless
    /// because the constructor does not use it.
    /// </summary>
    public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternClosure(	closureid,env,null);
		} 
}

}
