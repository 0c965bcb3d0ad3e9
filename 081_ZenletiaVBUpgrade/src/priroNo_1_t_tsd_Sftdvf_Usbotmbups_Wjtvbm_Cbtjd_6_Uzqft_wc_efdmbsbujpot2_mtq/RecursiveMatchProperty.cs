/*
 * Five matcher properties that accept an expression when its complete name equals a fixed literal,
 * and otherwise reject it. In each one, smatch binds the expression to SymbolX in a fresh frame
 * and adjoins that frame to the environment. It then evaluates IsEqual on GetCompleteNameSafe of
 * SymbolX, and three of the classes first pass that name through GetMapAlias. Each comparison
 * outcome that is not FALSE yields the frame; FALSE or no outcome yields the empty stream.
 * Constructing any of these classes defines its type symbol in the given environment, bound to the
 * new instance.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq {
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;

/// <summary>
/// Compares the complete name with TdbTimeControlName, with no alias step, and is registered under
/// TdbTime.
/// </summary>
[System.Serializable]
public class RecursiveMatchProperty : Property {

	/// <summary>
	/// Turns the frame that binds SymbolX into the match answer. It returns the frame itself once
	/// for each outcome that accepts, and the empty stream when the comparison rejects.
	/// </summary>
	public Flowable ResolveMatch( Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {


   
    // A reference check against the shared empty stream: with no binding there is nothing to
    // compare.
    if( matchresult == KStream.theEmptyStream ) {
        return KStream.theEmptyStream;
    }
    Flowable result = null;

    // adjoin puts the frame in front of env so that the SymbolX lookup inside BuildRecursiveCall
    // finds the expression being matched; the cast requires matchresult to be a Frame.
    result = 
 BuildRecursiveCall 
(
 ( env.adjoin((Frame)matchresult) ),
  globals ) ;
 
    
    // Three cases on the IsEqual result: no outcome, one outcome, or several outcomes.
    if( result == KStream.theEmptyStream ) {
        result = KStream.theEmptyStream;
    }else if ( result.isSingletonStream() ) {
        // Only the FALSE object rejects. Any other single value accepts, and the frame is returned
        // instead of the comparison value.
        if ( result == Globals.FALSE ) {
            result = KStream.theEmptyStream;
        }else {
            result = matchresult;
        }
    }else {
      // Each outcome goes to call with label 0 and the frame as state[0]. FALSE becomes the empty
      // stream, and every other outcome contributes the frame. For outcomes true, FALSE, true the
      // frame is contributed for the first and the third.
      result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{ matchresult })); 
      
      
    }

    return result;
}
  

	/// <summary>
	/// Looks up IsEqual, GetCompleteNameSafe's table (SymbolTableMap) and SymbolX in env, so the
	/// adjoined frame must supply SymbolX.
	/// </summary>
	public Flowable BuildRecursiveCall( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {


// The argument list is (name, TdbTimeControlName). The name comes from applying
// the_sexecuting(GetCompleteNameSafe, value of SymbolTableMap) to a one-element list holding the
// value of SymbolX. crossCons onto Compound.nil builds each list.
return env.lookupVariable(UpgradeSymbols.IsEqual).apply(

    Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(

    (Flowable)env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil)

    , null, globals
)
    
    
    .crossCons( 
    ((Sexp)VbLiteralAtoms.TdbTimeControlName).crossCons(
    
    Compound.nil ) 
    
    )
    
    , null, globals) ;
     
	}


	/// <summary>
	/// Returns cframe extended with SymbolX bound to exp; the env and globals parameters are not
	/// read.
	/// </summary>
	public Flowable BindMatchedExpression( Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
        
    // The frame that addBinding returns is what gets returned. smatch passes PairFrame.nil as the
    // starting frame.
    cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp));
        
    return cframe ;

}



    

	/// <summary>
	/// Callback for the flatmap in ResolveMatch. Label 0 is the only case, so any other label
	/// returns null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
            
            Flowable _returnValue = null;
        
        
 
            switch( label ) {

                case 0:

                    // Any argument except FALSE keeps the match and returns the frame stored in
                    // state[0].
                    if( arg != Globals.FALSE ) {
                        _returnValue = ( Flowable) state[0];
                    }else {
                        // Returning the empty stream drops this outcome from the flatmap.
                        return KStream.theEmptyStream;
                    }
                    break;
            }
            
        
        
        
        
        return _returnValue;
    }



	/// <summary>
	/// Sets type to TdbTime and defines TdbTime in e as this object; the env and globals fields are
	/// kept on the instance.
	/// </summary>
	public RecursiveMatchProperty( Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g){
		env = e;
		globals = g;
		type = UpgradeSymbols.TdbTime;
		env.defineVariable(UpgradeSymbols.TdbTime, (Flowable)this);
		
	}

	
	/// <summary>
	/// The env parameter hides the env field, so the lookups during matching use the caller's
	/// environment, not the one given to the constructor.
	/// </summary>
	public override Flowable smatch(Sexp exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Flowable result = null;
		// Every match starts from PairFrame.nil, so no binding from an earlier call carries over.
		Frame cframe         = PairFrame.nil;
		result = ResolveMatch(BindMatchedExpression(exp, cframe, env, globals), env, globals);
		return result;
	}

}





/// <summary>
/// Same flow as RecursiveMatchProperty, but compares the complete name with TdbDateControlName and
/// is registered under TdbDate.
/// </summary>
[System.Serializable]
public class ChainMatchProperty : Property {

	/// <summary>
	/// Returns the frame for each accepting outcome of BuildChainCall and the empty stream on
	/// rejection.
	/// </summary>
	public Flowable ResolveChainMatch( Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {


   
    if( matchresult == KStream.theEmptyStream ) {
        return KStream.theEmptyStream;
    }
    Flowable result = null;

    // The frame has to be adjoined before BuildChainCall, or SymbolX would not be bound to the
    // expression being matched.
    result = 
 BuildChainCall 
(
 ( env.adjoin((Frame)matchresult) ),
  globals ) ;
 
    
    if( result == KStream.theEmptyStream ) {
        result = KStream.theEmptyStream;
    }else if ( result.isSingletonStream() ) {
        // A single FALSE rejects; any other single value returns the frame.
        if ( result == Globals.FALSE ) {
            result = KStream.theEmptyStream;
        }else {
            result = matchresult;
        }
    }else {
      // Several outcomes are filtered through call label 0, which keeps the frame for each
      // non-FALSE value.
      result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{ matchresult })); 
      
      
    }

    return result;
}
  

	public Flowable BuildChainCall( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {


// Evaluates IsEqual on (GetCompleteNameSafe applied to the value of SymbolX, TdbDateControlName).
return env.lookupVariable(UpgradeSymbols.IsEqual).apply(

    Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(

    (Flowable)env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil)

    , null, globals
)
    
    
    .crossCons( 
    ((Sexp)VbLiteralAtoms.TdbDateControlName).crossCons(
    
    Compound.nil ) 
    
    )
    
    , null, globals) ;
     
	}


	/// <summary>
	/// Binds exp to SymbolX on cframe and returns the new frame.
	/// </summary>
	public Flowable BindChainExpression( Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
        
    cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp));
        
    return cframe ;

}



    

	/// <summary>
	/// Label 0 returns state[0] unless arg is FALSE; unknown labels return null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
            
            Flowable _returnValue = null;
        
        
 
            switch( label ) {

                case 0:

                    if( arg != Globals.FALSE ) {
                        _returnValue = ( Flowable) state[0];
                    }else {
                        return KStream.theEmptyStream;
                    }
                    break;
            }
            
        
        
        
        
        return _returnValue;
    }



	/// <summary>
	/// Defines TdbDate in e as this instance and sets type to the same symbol.
	/// </summary>
	public ChainMatchProperty( Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g){
		env = e;
		globals = g;
		type = UpgradeSymbols.TdbDate;
		env.defineVariable(UpgradeSymbols.TdbDate, (Flowable)this);
		
	}

	
	/// <summary>
	/// Binds, then resolves, against the caller's env rather than the stored field.
	/// </summary>
	public override Flowable smatch(Sexp exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Flowable result = null;
		Frame cframe         = PairFrame.nil;
		result = ResolveChainMatch(BindChainExpression(exp, cframe, env, globals), env, globals);
		return result;
	}

}





/// <summary>
/// Adds a GetMapAlias step to the complete name before comparing it with PridalinGridStylesName,
/// and is registered under TdbGridStyles.
/// </summary>
[System.Serializable]
public class SequenceMatchProperty : Property {

	/// <summary>
	/// Returns the frame for each accepting outcome of BuildSequenceCall and the empty stream on
	/// rejection.
	/// </summary>
	public Flowable ResolveSequenceMatch( Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {


   
    if( matchresult == KStream.theEmptyStream ) {
        return KStream.theEmptyStream;
    }
    Flowable result = null;

    // Adjoining the frame lets GetCompleteNameSafe and GetMapAlias see the bound SymbolX.
    result = 
 BuildSequenceCall 
(
 ( env.adjoin((Frame)matchresult) ),
  globals ) ;
 
    
    if( result == KStream.theEmptyStream ) {
        result = KStream.theEmptyStream;
    }else if ( result.isSingletonStream() ) {
        // A single FALSE rejects; any other single value returns the frame.
        if ( result == Globals.FALSE ) {
            result = KStream.theEmptyStream;
        }else {
            result = matchresult;
        }
    }else {
      // Multiple outcomes go through call with label 0, and only non-FALSE ones keep the frame.
      result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{ matchresult })); 
      
      
    }

    return result;
}
  

	/// <summary>
	/// Builds IsEqual(GetMapAlias(GetCompleteNameSafe(SymbolX)), PridalinGridStylesName). The alias step
	/// means a name mapped to the grid styles name also matches, as well as the exact full name.
	/// </summary>
	public Flowable BuildSequenceCall( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {


// The evaluation runs from the inside out: value of SymbolX, then a one-element list, then the
// complete name, then a one-element list, then GetMapAlias. That result is consed in front of the
// literal list to make IsEqual's two arguments.
return env.lookupVariable(UpgradeSymbols.IsEqual).apply(

    (Flowable)env.lookupVariable(UpgradeSymbols.GetMapAlias).apply(

    Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(

    (Flowable)env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil)

    , null, globals
)

.crossCons( Compound.nil )

    , null, globals
    )
    
    
    .crossCons( 
    ((Sexp)VbLiteralAtoms.PridalinGridStylesName).crossCons(
    
    Compound.nil ) 
    
    )
    
    , null, globals) ;
     
	}


	/// <summary>
	/// Binds exp to SymbolX on cframe and returns the resulting frame.
	/// </summary>
	public Flowable BindSequenceExpression( Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
        
    cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp));
        
    return cframe ;

}



    

	/// <summary>
	/// Label 0 returns the frame unless arg is FALSE, in which case it returns the empty stream.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
            
            Flowable _returnValue = null;
        
        
 
            switch( label ) {

                case 0:

                    if( arg != Globals.FALSE ) {
                        _returnValue = ( Flowable) state[0];
                    }else {
                        return KStream.theEmptyStream;
                    }
                    break;
            }
            
        
        
        
        
        return _returnValue;
    }



	/// <summary>
	/// Defines TdbGridStyles in e as this instance and uses it as type.
	/// </summary>
	public SequenceMatchProperty( Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g){
		env = e;
		globals = g;
		type = UpgradeSymbols.TdbGridStyles;
		env.defineVariable(UpgradeSymbols.TdbGridStyles, (Flowable)this);
		
	}

	
	/// <summary>
	/// Starts from an empty PairFrame on each call, then binds and resolves.
	/// </summary>
	public override Flowable smatch(Sexp exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Flowable result = null;
		Frame cframe         = PairFrame.nil;
		result = ResolveSequenceMatch(BindSequenceExpression(exp, cframe, env, globals), env, globals);
		return result;
	}

}





/// <summary>
/// Alias-then-compare matcher for the single grid column, registered under TdbGridColumn.
/// </summary>
[System.Serializable]
public class DeferredMatchProperty : Property {

	/// <summary>
	/// Same flow, comparing the aliased full name with PridalinGridColumnName.
	/// </summary>
	public Flowable ResolveDeferredMatch( Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {


   
    // With no binding, no comparison is attempted.
    if( matchresult == KStream.theEmptyStream ) {
        return KStream.theEmptyStream;
    }
    Flowable result = null;

    // The frame is adjoined so that BuildDeferredCall reads the matched expression through
    // SymbolX.
    result = 
 BuildDeferredCall 
(
 ( env.adjoin((Frame)matchresult) ),
  globals ) ;
 
    
    if( result == KStream.theEmptyStream ) {
        result = KStream.theEmptyStream;
    }else if ( result.isSingletonStream() ) {
        // A single FALSE rejects; any other single value accepts and returns the frame.
        if ( result == Globals.FALSE ) {
            result = KStream.theEmptyStream;
        }else {
            result = matchresult;
        }
    }else {
      // Several outcomes keep the frame once for each non-FALSE value, through call label 0.
      result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{ matchresult })); 
      
      
    }

    return result;
}
  

	/// <summary>
	/// Builds IsEqual(GetMapAlias(GetCompleteNameSafe(SymbolX)), PridalinGridColumnName). The single
	/// column name here must be kept apart from PridalinGridColumnsName, which ApplyMatchProperty uses.
	/// </summary>
	public Flowable BuildDeferredCall( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {


return env.lookupVariable(UpgradeSymbols.IsEqual).apply(

    (Flowable)env.lookupVariable(UpgradeSymbols.GetMapAlias).apply(

    Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(

    (Flowable)env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil)

    , null, globals
)

.crossCons( Compound.nil )

    , null, globals
    )
    
    
    .crossCons( 
    ((Sexp)VbLiteralAtoms.PridalinGridColumnName).crossCons(
    
    Compound.nil ) 
    
    )
    
    , null, globals) ;
     
	}


	/// <summary>
	/// Adds the SymbolX binding for exp to cframe and returns it.
	/// </summary>
	public Flowable BindDeferredExpression( Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
        
    cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp));
        
    return cframe ;

}



    

	/// <summary>
	/// Flatmap callback: it keeps state[0] for non-FALSE arguments and returns null for labels
	/// other than 0.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
            
            Flowable _returnValue = null;
        
        
 
            switch( label ) {

                case 0:

                    if( arg != Globals.FALSE ) {
                        _returnValue = ( Flowable) state[0];
                    }else {
                        return KStream.theEmptyStream;
                    }
                    break;
            }
            
        
        
        
        
        return _returnValue;
    }



	/// <summary>
	/// Defines TdbGridColumn in e as this instance and sets type to match.
	/// </summary>
	public DeferredMatchProperty( Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g){
		env = e;
		globals = g;
		type = UpgradeSymbols.TdbGridColumn;
		env.defineVariable(UpgradeSymbols.TdbGridColumn, (Flowable)this);
		
	}

	
	/// <summary>
	/// The env argument, not the field, is the environment used for the lookups.
	/// </summary>
	public override Flowable smatch(Sexp exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Flowable result = null;
		Frame cframe         = PairFrame.nil;
		result = ResolveDeferredMatch(BindDeferredExpression(exp, cframe, env, globals), env, globals);
		return result;
	}

}





/// <summary>
/// Alias-then-compare matcher for the column collection, registered under TdbGridColumns.
/// </summary>
[System.Serializable]
public class ApplyMatchProperty : Property {

	/// <summary>
	/// Same flow, comparing the aliased full name with PridalinGridColumnsName.
	/// </summary>
	public Flowable ResolveApplyMatch( Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {


   
    // With no binding, no comparison is attempted.
    if( matchresult == KStream.theEmptyStream ) {
        return KStream.theEmptyStream;
    }
    Flowable result = null;

    // The frame is adjoined so that BuildApplyCall reads the matched expression through SymbolX.
    result = 
 BuildApplyCall 
(
 ( env.adjoin((Frame)matchresult) ),
  globals ) ;
 
    
    if( result == KStream.theEmptyStream ) {
        result = KStream.theEmptyStream;
    }else if ( result.isSingletonStream() ) {
        // A single FALSE rejects; any other single value accepts and returns the frame.
        if ( result == Globals.FALSE ) {
            result = KStream.theEmptyStream;
        }else {
            result = matchresult;
        }
    }else {
      // Each non-FALSE outcome contributes the frame through call label 0, and FALSE outcomes are
      // dropped.
      result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{ matchresult })); 
      
      
    }

    return result;
}
  

	/// <summary>
	/// Builds IsEqual(GetMapAlias(GetCompleteNameSafe(SymbolX)), PridalinGridColumnsName), which is the
	/// plural collection name, not the single column name.
	/// </summary>
	public Flowable BuildApplyCall( Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {


return env.lookupVariable(UpgradeSymbols.IsEqual).apply(

    (Flowable)env.lookupVariable(UpgradeSymbols.GetMapAlias).apply(

    Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(

    (Flowable)env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil)

    , null, globals
)

.crossCons( Compound.nil )

    , null, globals
    )
    
    
    .crossCons( 
    ((Sexp)VbLiteralAtoms.PridalinGridColumnsName).crossCons(
    
    Compound.nil ) 
    
    )
    
    , null, globals) ;
     
	}


	/// <summary>
	/// Adds the SymbolX binding for exp to cframe and returns it.
	/// </summary>
	public Flowable BindApplyExpression( Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
        
    cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp));
        
    return cframe ;

}



    

	/// <summary>
	/// Label 0 returns the frame unless arg is FALSE; unknown labels return null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
            
            Flowable _returnValue = null;
        
        
 
            switch( label ) {

                case 0:

                    if( arg != Globals.FALSE ) {
                        _returnValue = ( Flowable) state[0];
                    }else {
                        return KStream.theEmptyStream;
                    }
                    break;
            }
            
        
        
        
        
        return _returnValue;
    }



	/// <summary>
	/// Defines TdbGridColumns in e as this instance and sets type to the same symbol.
	/// </summary>
	public ApplyMatchProperty( Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g){
		env = e;
		globals = g;
		type = UpgradeSymbols.TdbGridColumns;
		env.defineVariable(UpgradeSymbols.TdbGridColumns, (Flowable)this);
		
	}

	
	/// <summary>
	/// Binds exp on a fresh PairFrame.nil, then resolves against the caller's env.
	/// </summary>
	public override Flowable smatch(Sexp exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Flowable result = null;
		Frame cframe         = PairFrame.nil;
		result = ResolveApplyMatch(BindApplyExpression(exp, cframe, env, globals), env, globals);
		return result;
	}

}




}
