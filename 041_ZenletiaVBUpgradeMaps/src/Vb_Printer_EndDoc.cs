/*
 * Two rule closures match one argument expression against the same nested pattern and, on a match,
 * rebuild it as a nested call. apply binds the incoming args and hands off to applyRule.
 * matchTarget, matchArgs, matchRest and matchTailSegment then walk the argument list, using
 * flatmap with GenericInternalFunction callbacks that re-enter through call by label. Each step
 * returns a Frame carrying its bindings. The first frame found feeds the rebuilt call. The two
 * classes differ only in the one-element symbol list each caches in a shared field on xxxxx.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.Maps {
    #region atoms

	
	/// <summary>
	/// Rule closure whose pattern and rebuild steps are shared with Vb_Printer_KillDoc; only the
	/// cached symbol list differs.
	/// </summary>
	[Serializable]
	public class Vb_Printer_EndDoc : ClosureAtom {
		public Vb_Printer_EndDoc( Environment env ) : base( env ) {}
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			// MUtils.mmpat binds the raw args under xxxx.z139 in a child of the captured
			// environment, so applyRule reads them back by that name.
			Environment env = 
				MUtils.mmpat( xxxx.z139, 
						args, 
						this.env );
		
			return 
				applyRule( env, globals );
		}

		public Flowable applyRule( Environment env, Globals globals ) {
			Flowable exp1;
			Sexp exp =
				env.lookupVariable( xxxx.z139 ).getHead();

			// Only the head of the match stream is used later, so when several frames could match,
			// the first one wins. An empty stream means no match, and the rule answers
			// Compound.nil instead of throwing.
			if (( exp1 = (matchTarget( exp, PairFrame.nil, env, globals ))) == 
					KStream.theEmptyStream ) {
				return Compound.nil;
			}

			// The matched frame is adjoined so that the pattern variables bound during matching
			// resolve as ordinary lookups below.
			env = env.adjoin( (Frame)exp1.getHead() );
			Flowable target = env.lookupVariable( xxxx.m588 );
			Flowable call = env.lookupVariable( xxxx.m46 );
			// The receiver binding is applied with no arguments and no expression, so its value is
			// computed once here before the call is built.
			Flowable receiver = env.lookupVariable( xxxx.z147 ).apply( 
 Compound.nil, 
 null, 
 globals
    );
			Flowable member = env.lookupVariable( xxxx.m48 );
			Compound symbols;
			// Lazily builds the one-element symbol list on first use and stores it in the shared
			// field, so later applications on any instance reuse the same list.
			if ( xxxxx.m608 != null ) {
				symbols = xxxxx.m608;
			}
			else {
				symbols = new Compound( xxxxx.z1607,
					Compound.nil );
				xxxxx.m608 = symbols;
			}

        	// The result nests three applications: member is applied to the symbol list, and that
        	// result is joined after the receiver with crossCons. call is applied to that pair,
        	// and target is applied to the one-element list holding call's result.
        	return
				target.apply(
					call.apply(
						receiver.crossCons(
							member.apply( symbols, null, globals ).crossCons( Compound.nil ) ),
						null,
						globals ).crossCons( Compound.nil ),
					null,
					globals );
	  }

	/// <summary>
	/// Succeeds only if the expression's functor passes the check against xxxx.z1569, in which case
	/// its arguments (cdr) are matched. A null from the check yields the empty stream.
	/// </summary>
	public Flowable matchTarget( Sexp exp, Frame cframe, Environment env, Globals globals ) {

		exp = WfeHelper.wfeFunctorCheckExpression( exp, 
 xxxx.z1569
    );
		if (exp != null) {
		    return matchArgs( ((Compound)exp).cdr, cframe, env, globals );
		}

        return KStream.theEmptyStream;
    }

    /// <summary>
    /// An empty argument list fails, so at least one argument is required. The first argument must
    /// be a pair form, and each frame it yields is passed, with the remaining arguments, to call
    /// label 1.
    /// </summary>
    public Flowable matchArgs( Compound exp, Frame cframe, Environment env, Globals globals ) {

    	if (exp!=Compound.nil) {
	        return 
	            	(matchPair( exp.car, cframe, env, globals ))
			.flatmap( 
    new GenericInternalFunction( 
        	this, 
        	1, 
        	new object[] { exp.cdr, env, globals }
	    )
)
    	;
        }

    	return KStream.theEmptyStream;
    }

    /// <summary>
    /// A second argument is also required. It must be a segment form, and its frames continue
    /// through label 0 with whatever arguments remain.
    /// </summary>
    public Flowable matchRest( Compound exp, Frame cframe, Environment env, Globals globals ) {

    	if (exp!=Compound.nil) {
	        return 
	            	matchSegmentExpression( exp.car, cframe, env, globals )
			.flatmap( 
    new GenericInternalFunction( 
        	this, 
        	0, 
        	new object[] { exp.cdr, env, globals }
	    )
)
    	;
        }

    	return KStream.theEmptyStream;
    }

        // (segment_wfe? exp) into
    public Flowable matchTailSegment( Compound exp, 
    	Frame cframe, Environment env, Globals globals ) {
    	// Any remainder matches here, including an empty one. For example, with arguments (p s x
    	// y), (x y) is bound whole as one segment.
    	return bindTailSegment( exp, exp, cframe, env, globals );
    }    

    public Flowable bindTailSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) {

    	return 	cframe = cframe.addBinding( 
				new Binding( xxxx.m566, new SegmentAtom( exp, Compound.nil )) );
		 }

	/// <summary>
	/// Checks the functor against xxxx.m564 and binds that form's arguments as a segment, without
	/// inspecting their count.
	/// </summary>
	public Flowable matchSegmentExpression( Sexp exp, Frame cframe, Environment env, Globals globals ) {

		exp = WfeHelper.wfeFunctorCheckExpression( exp, 
 xxxx.m564
    );
		if (exp != null) {
		    return matchSegmentArgs( ((Compound)exp).cdr, cframe, env, globals );
		}

        return KStream.theEmptyStream;
    }

     public Flowable matchSegmentArgs( Compound exp, Frame cframe, Environment env, Globals globals ) {
     	return bindSegmentArgs( exp, exp, cframe, env, globals );	
     }

    public Flowable bindSegmentArgs( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) {

    	// The segment binding is added to the incoming frame, and the frame itself is returned as
    	// this step's result.
    	return 	cframe = cframe.addBinding( 
				new Binding( xxxx.z1601, new SegmentAtom( exp, Compound.nil )) );
		 }


    /// <summary>
    /// Checks the functor against xxxx.z145 and passes the form's arguments to bindPairElements.
    /// </summary>
    public Flowable matchPair( Sexp exp, Frame cframe, Environment env, Globals globals ) {

		exp = WfeHelper.wfeFunctorCheckExpression( exp, 
 xxxx.z145
    );
		if (exp != null) {
		    return bindPairElements( ((Compound)exp).cdr, cframe, env, globals );
		}

        return KStream.theEmptyStream;
    }
   	
    public Flowable bindPairElements( Compound exp, Frame cframe, Environment env, Globals globals ) {
        	
    	// Exactly two elements are accepted. For (a b), xxxx.m12 is bound to a and xxxx.m42 to b,
    	// while (a) or (a b c) gives the empty stream.
    	if ( exp.Length() == 2 ) {


    			cframe = cframe.addBinding( 
				new Binding( xxxx.m12, (Flowable)exp.car ) );
    		
    		exp = exp.cdr;

    			cframe = cframe.addBinding( 
				new Binding( xxxx.m42, (Flowable)exp.car ) );
			
			exp = exp.cdr;

		        	
    	return 
            cframe
    	;

    	}
    	else {
	        return KStream.theEmptyStream;
    	}
    }
	
	/// <summary>
	/// Dispatches the flatmap callbacks. state holds the remaining list, the environment and the
	/// globals in that order, and arg is the frame produced by the previous step. A label other
	/// than 0 or 1 returns null.
	/// </summary>
	public override Flowable call( int label, Object[] state, Sexp arg ) {
		Flowable retVal = 
			null;
 
		switch ( label ) {
			 
				
			case 1:
				retVal =
					matchRest( ((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]) );
				break;
				
			
				
			case 0:
				retVal =
					matchTailSegment( ((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]) );
				break;
				
			
		}
		
		return retVal;
	}
	
}

	
	/// <summary>
	/// Same matching and call rebuilding as Vb_Printer_EndDoc, but it caches xxxxx.m624 in
	/// xxxxx.z1625 as its symbol list.
	/// </summary>
	[Serializable]
	public class Vb_Printer_KillDoc : ClosureAtom {
		public Vb_Printer_KillDoc( Environment env ) : base( env ) {}
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			Environment env = 
				MUtils.mmpat( xxxx.z139, 
						args, 
						this.env );
		
			return 
				applyRule( env, globals );
		}

		public Flowable applyRule( Environment env, Globals globals ) {
			Flowable exp1;
			Sexp exp =
				env.lookupVariable( xxxx.z139 ).getHead();

			// As in the class above, a failed match returns Compound.nil and only the first frame
			// of a successful match is used.
			if (( exp1 = (matchTarget( exp, PairFrame.nil, env, globals ))) == 
					KStream.theEmptyStream ) {
				return Compound.nil;
			}

			env = env.adjoin( (Frame)exp1.getHead() );
			Flowable target = env.lookupVariable( xxxx.m588 );
			Flowable call = env.lookupVariable( xxxx.m46 );
			Flowable receiver = env.lookupVariable( xxxx.z147 ).apply( 
 Compound.nil, 
 null, 
 globals
    );
			Flowable member = env.lookupVariable( xxxx.m48 );
			Compound symbols;
			// First use builds and stores the list, and later uses read the stored one.
			if ( xxxxx.z1625 != null ) {
				symbols = xxxxx.z1625;
			}
			else {
				symbols = new Compound( xxxxx.m624,
					Compound.nil );
				xxxxx.z1625 = symbols;
			}

        	// Builds target(call(receiver with member(symbols))) exactly as above, so only the
        	// symbol passed to member tells the two rules apart.
        	return
				target.apply(
					call.apply(
						receiver.crossCons(
							member.apply( symbols, null, globals ).crossCons( Compound.nil ) ),
						null,
						globals ).crossCons( Compound.nil ),
					null,
					globals );
	  }

	public Flowable matchTarget( Sexp exp, Frame cframe, Environment env, Globals globals ) {

		exp = WfeHelper.wfeFunctorCheckExpression( exp, 
 xxxx.z1569
    );
		if (exp != null) {
		    return matchArgs( ((Compound)exp).cdr, cframe, env, globals );
		}

        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires a first argument in pair form, then continues through label 1 with the rest.
    /// </summary>
    public Flowable matchArgs( Compound exp, Frame cframe, Environment env, Globals globals ) {

    	if (exp!=Compound.nil) {
	        return 
	            	(matchPair( exp.car, cframe, env, globals ))
			.flatmap( 
    new GenericInternalFunction( 
        	this, 
        	1, 
        	new object[] { exp.cdr, env, globals }
	    )
)
    	;
        }

    	return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires a segment-form argument next, then binds any remainder through label 0.
    /// </summary>
    public Flowable matchRest( Compound exp, Frame cframe, Environment env, Globals globals ) {

    	if (exp!=Compound.nil) {
	        return 
	            	(matchSegmentExpression( exp.car, cframe, env, globals ))
			.flatmap( 
    new GenericInternalFunction( 
        	this, 
        	0, 
        	new object[] { exp.cdr, env, globals }
	    )
)
    	;
        }

    	return KStream.theEmptyStream;
    }

        // (segment_wfe? exp) into
    public Flowable matchTailSegment( Compound exp, 
    	Frame cframe, Environment env, Globals globals ) {
    	return bindTailSegment( exp, exp, cframe, env, globals );
    }    

    /// <summary>
    /// The remaining arguments, possibly none, are bound whole under xxxx.m566.
    /// </summary>
    public Flowable bindTailSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) {

    	return 	cframe = cframe.addBinding( 
				new Binding( xxxx.m566, new SegmentAtom( exp, Compound.nil )) );
		 }

	public Flowable matchSegmentExpression( Sexp exp, Frame cframe, Environment env, Globals globals ) {

		exp = WfeHelper.wfeFunctorCheckExpression( exp, 
 xxxx.m564
    );
		if (exp != null) {
		    return matchSegmentArgs( ((Compound)exp).cdr, cframe, env, globals );
		}

        return KStream.theEmptyStream;
    }

     public Flowable matchSegmentArgs( Compound exp, Frame cframe, Environment env, Globals globals ) {
     	return bindSegmentArgs( exp, exp, cframe, env, globals );	
     }

    /// <summary>
    /// The segment form's arguments are bound under xxxx.z1601 without a count check.
    /// </summary>
    public Flowable bindSegmentArgs( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) {

    	return 	cframe = cframe.addBinding( 
				new Binding( xxxx.z1601, new SegmentAtom( exp, Compound.nil )) );
		 }


    public Flowable matchPair( Sexp exp, Frame cframe, Environment env, Globals globals ) {

		exp = WfeHelper.wfeFunctorCheckExpression( exp, 
 xxxx.z145
    );
		if (exp != null) {
		    return bindPairElements( ((Compound)exp).cdr, cframe, env, globals );
		}

        return KStream.theEmptyStream;
    }
   	
    public Flowable bindPairElements( Compound exp, Frame cframe, Environment env, Globals globals ) {
        	
    	// Only a two-element pair binds its halves to xxxx.m12 and xxxx.m42, and any other length
    	// fails the whole match.
    	if ( exp.Length() == 2 ) {


    			cframe = cframe.addBinding( 
				new Binding( xxxx.m12, (Flowable)exp.car ) );
    		
    		exp = exp.cdr;

    			cframe = cframe.addBinding( 
				new Binding( xxxx.m42, (Flowable)exp.car ) );
			
			exp = exp.cdr;

		        	
    	return 
            cframe
    	;

    	}
    	else {
	        return KStream.theEmptyStream;
    	}
    }
	
	/// <summary>
	/// Label 1 resumes after the pair, and label 0 resumes after the segment form.
	/// </summary>
	public override Flowable call( int label, Object[] state, Sexp arg ) {
		Flowable retVal = 
			null;
 
		switch ( label ) {
			 
				
			case 1:
				retVal =
					matchRest( ((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]) );
				break;
				
			
				
			case 0:
				retVal =
					matchTailSegment( ((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]) );
				break;
				
			
		}
		
		return retVal;
	}
	
}

    #endregion

    #region eframes
    #endregion

    #region fops	
    #endregion	
}
