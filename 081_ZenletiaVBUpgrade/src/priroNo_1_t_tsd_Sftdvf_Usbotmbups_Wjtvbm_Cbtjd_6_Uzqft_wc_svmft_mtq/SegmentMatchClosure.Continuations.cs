/*
 * Runs the continuation steps of SegmentMatchClosure. The runtime calls call with an integer
 * label, a captured state array and an argument, and the switch selects the step for that label.
 * Each case casts state entries and arg to the types the step needs and passes them to a matching
 * or building method of this class. The order and types of the entries put into state for a label
 * must therefore match what that label's case reads. Some cases flatmap a stream into a new
 * GenericInternalFunction on this closure with another label, which walks a pattern list one
 * element at a time. The filter labels turn a FALSE argument into the empty stream and any other
 * argument into a stream saved in state.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq
{
		public 		partial class SegmentMatchClosure		:		global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
        
		{
			/// <summary>
			/// Holds the cid passed to the constructor; call chooses its step from its label
			/// argument, not from this value.
			/// </summary>
			public int closureid = 0;

			/// <summary>
			/// Passes env to the ClosureAtom base. In call, the adjoin labels and the character
			/// matchers read an env member, while the other labels take their environment from
			/// state.
			/// </summary>
			public SegmentMatchClosure (int cid,global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) 
    		{
           		 this.closureid = cid;
    		}

        	/// <summary>
        	/// Runs the continuation step chosen by label. state holds values captured when the
        	/// continuation was built, and arg is the value the stream delivers to it: a Frame, a
        	/// truth value, a Compound or a stream, depending on the label. The casts are explicit,
        	/// so an entry or arg of the wrong type raises InvalidCastException instead of being
        	/// skipped, while a null entry passes the cast. A label with no case leaves res null
        	/// and returns null.
        	/// </summary>
        	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object [] state,global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)  
    		{
        		 	// Most cases store into res and break to the single return at the end. The
        		 	// FALSE branch of each filter and every branch of label 41 return directly
        		 	// instead.
        		 	global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
                  
        		switch (label)     
        		{
        		    case 59:
                    	// Here arg is a stream, and its head is the Frame adjoined onto env. The
                    	// new environment is written to InternalFunction.addjoinresult, a static
                    	// field accessed through the type, before it is passed on. That field
                    	// therefore holds the value from whichever of labels 59, 47, 17 or 6 ran
                    	// last.
                    	global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            			 // For this label, state[0] holds only the Globals.
            			 res = this.CreateSegmentMatcher(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
        		         break;
        		    case 58:
        				 // State has four entries: two compounds in state[0] and state[1], then
        				 // the environment and globals in state[2] and state[3]. The frame comes
        				 // from arg.
        				 res = this.EvaluateStreamSegments((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
        		         break;
        		    case 57:
        				 // Steps one element along the list. state[0] must be a Compound, and only
        				 // its cdr is passed on. The frame comes from state[2] instead of arg, so
        				 // arg is ignored. For example, state[0] = (p q r) makes
        				 // EvaluateStreamInterleave start at (q r).
        				 res = this.EvaluateStreamInterleave(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
        		         break;
        		    case 56:
        		    	// Binds against the Frame delivered as arg. State carries the compound,
        		    	// then the environment, then the globals.
        		    	res = this.BindStreamSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 55:
        				 // To go on, arg must be a Compound other than
        				 // SymbolTable.KABLOK_SYSTEM_INDICATOR. A non-compound, that indicator or
        				 // a null arg (which fails the is test) ends this branch with the empty
        				 // stream.
        				 if((!(arg is global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)) || arg == global::Zenletia.Kablok.Runtime.parser.SymbolTable.KABLOK_SYSTEM_INDICATOR)
    					{
    					 	res = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    					}
                        else
                        {
   					// The compound arrives as arg, so the frame is state[0], the environment
   					// state[1] and the globals state[2]. This is one slot earlier than in the
   					// other frame steps.
   					res = this.EvaluateStreamChain((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         }
        		         break;
        		    case 54:
        		    	// Uses nothing from arg. All six inputs come from state: three compounds,
        		    	// then the frame, the environment and the globals.
        		    	res = this.MatchStreamPattern((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[2],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[3],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[4],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[5]);
        		         break;
        		    case 53:
        		    	// Same state layout as label 56: compound, environment and globals, with
        		    	// the frame taken from arg.
        		    	res = this.StartStreamChain((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 52:
        				 // Filter continuation. Any arg other than Globals.FALSE, null included,
        				 // maps to the stream saved in state[0], and FALSE maps to the empty
        				 // stream. Under flatmap, a stream of three values in which only the
        				 // middle one is FALSE yields state[0] twice.
        				 if((arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
    					 {
                        	 res = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                         }
                        else
                        {
   						 	// Returns at once instead of setting res, but the result is the same
   						 	// as breaking with the empty stream.
   						 	return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        		         }
        		         break;
        		    case 51:
        		    	// arg is the value to test and is cast only to Sexp, so any expression is
        		    	// accepted. The environment and globals come from state[0] and state[1].
        		    	res = this.EvaluateStreamCondition((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
        		         break;
        		    case 50:
        		    	// Same inputs as label 51, but the value goes to ReduceStreamCondition.
        		    	res = this.ReduceStreamCondition((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
        		         break;
        		    case 49:
        				 // Advances state[0] by one element as in label 57, with the frame from
        				 // state[2] and arg ignored.
        				 res = this.EvaluateStreamGroup(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
        		         break;
        		    case 48:
        		    	// Same shape as label 57: the cdr of state[0], a second compound in
        		    	// state[1], the frame in state[2], the environment in state[3] and the
        		    	// globals in state[4].
        		    	res = this.MatchUnboundSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,  (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
        		         break;
        		    case 47:
        		    	// Same adjoin-then-build step as label 59. It ends in BuildMatcherPipeline
        		    	// and overwrites addjoinresult.
        		    	global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            			 res = this.BuildMatcherPipeline(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
        		         break;
        		    case 46:
        				 // This MatchSequenceElements overload takes one compound and the frame
        				 // from arg. Labels 22, 21 and 19 call a different overload that takes two
        				 // compounds, with the frame after the environment.
        				 res = this.MatchSequenceElements((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 45:
        				 // Same state layout as label 46: compound, environment and globals, with
        				 // the frame from arg.
        				 res = this.MatchSequenceWithHead((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 44:
        				 // Two compounds in state[0] and state[1], the frame from arg, then the
        				 // environment and globals in state[2] and state[3].
        				 res = this.MatchSegmentSequence((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
        		         break;
        		    case 43:
        				 // The frame comes from arg, and state holds the compound, the environment
        				 // and the globals in that order.
        				 res = this.BindRestSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 42:
        		    	// state[0] is cast only to Sexp, so the value bound here may be an atom as
        		    	// well as a compound.
        		    	res = this.BindSingleValue2((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 41:
                        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
                        // Unlike the adjoin labels, this label adjoins arg itself rather than its
                        // head. It adjoins onto the environment in state[0] instead of env and
                        // leaves addjoinresult untouched.
                        r = this.BuildSimpleRule(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                         // The rule result is handled in three ways. The shared empty stream means
                         // no match, so the frame arg is dropped.
                         if((r == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        {
                         return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                    	if((r.isSingletonStream()))
                        {
                    	  // A one-element result is judged as a whole. Unless it is Globals.FALSE,
                    	  // the incoming frame arg passes through once.
                    	  if((r != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        	{
                                 // Returns the frame unchanged, so nothing from r is added to its
                                 // bindings.
                                 return arg;
                            }
                        else
                        {
                            // The single result was FALSE, so the frame is filtered out.
                            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                      }
                        else
                        {
                        	// Label 40 receives each element of r. Every element that is not FALSE
                        	// yields the frame arg, so the number of copies of arg equals the
                        	// number of non-FALSE elements.
                        	return r.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,40,new object[]{arg}));
                        }
        		    // This is the same filter as label 52. It is reached from label 41 with
        		    // state[0] = arg.
        		    case 40:
        				 if((arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
    					 {
                        	 res = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                         }
                        else
                        {
   						 	return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        		         }
        		         break;
        		    case 39:
        		    	// Ignores arg. The expression, frame, environment and globals all come
        		    	// from state, so the call is the same whatever value triggers it.
        		    	res = this.DispatchSegmentMatch((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
        		         break;
        		    case 38:
        		    	// Labels 38 and 37 make the same MatchSegmentLoop call, so continuations
        		    	// built with either label behave alike.
        		    	res = this.MatchSegmentLoop((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
        		         break;
        		    case 37:
        		    	// Frame from arg, with two compounds, the environment and the globals in
        		    	// state[0] to state[3].
        		    	res = this.MatchSegmentLoop((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
        		         break;
        		    case 36:
        				 // Continues character matching with the two compounds from state, this
        				 // closure's env instead of an environment from state, the frame from arg
        				 // and the globals in state[2]. Label 34 makes the same call.
        				 res = this.MatchCharsFrom((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],env,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 35:
        				 // Handles the first element, then the rest. PassFrame runs on the car of
        				 // state[0] with frame state[2], environment state[3] and globals
        				 // state[4]. Each frame it yields is flatmapped into label 34, which
        				 // receives the cdr, state[1] and the same globals. With state[0] = (x y
        				 // z), x is handled here and each resulting frame continues in
        				 // MatchCharsFrom over (y z). The environment in state[3] is not carried
        				 // forward, because label 34 uses env.
        				 res = (this.PassFrame(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).car,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],  (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]))
        				.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,34,new object[]{((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]}));
        		         break;
        		    case 34:
        				 // Receives each frame from the flatmap in label 35. Its three-entry state
        				 // is the cdr, the second compound and the globals.
        				 res = this.MatchCharsFrom((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],env,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 33:
        		    	// Frame from arg, with two compounds, the environment and the globals in
        		    	// state[0] to state[3].
        		    	res = this.MatchSegmentBinding((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
        		         break;
        		    case 32:
        				 // Word-character counterpart of label 36, with the same state layout and
        				 // the same use of env. Label 30 makes the same call.
        				 res = this.MatchWordCharsFrom((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],env,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 31:
        				 // Same car-then-cdr split as label 35. PassWordFrame handles the first
        				 // element, and label 30 continues each frame it yields.
        				 res = (this.PassWordFrame(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).car,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],  (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]))
        				.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,30,new object[]{((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]}));
        		         break;
        		    case 30:
        				 // Target of the flatmap built in label 31. The state is the cdr, the
        				 // second compound and the globals.
        				 res = this.MatchWordCharsFrom((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],env,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 29:
        		    	// Frame from arg, with two compounds, the environment and the globals in
        		    	// state.
        		    	res = this.MatchWordSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
        		         break;
        		    case 28:
        		    	// Unlike labels 27 and 25, this MatchRepeatCharsFrom call takes its
        		    	// environment from state[2] and its globals from state[3]. Continuations
        		    	// built for label 28 therefore need a four-entry state.
        		    	res = this.MatchRepeatCharsFrom((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
        		         break;
        		    case 27:
        				 // Uses env and a three-entry state, which is the same call as label 25.
        				 res = this.MatchRepeatCharsFrom((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],env,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 26:
        				 // Same car-then-cdr split as label 35. PassRepeatItem handles the first
        				 // element, and label 25 continues each frame it yields over the rest.
        				 res = (this.PassRepeatItem(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).car,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],  (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]))
        				.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,25,new object[]{((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]}));
        		         break;
        		    case 25:
        				 // Target of the flatmap built in label 26.
        				 res = this.MatchRepeatCharsFrom((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],env,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 24:
        		    	// Frame from arg, with two compounds, the environment and the globals in
        		    	// state[0] to state[3].
        		    	res = this.MatchRepeatSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
        		         break;
        		    case 23:
        				 // Advances state[0] by one element as in label 57 before calling
        				 // MatchSegmentVariable. The frame comes from state[2].
        				 res = this.MatchSegmentVariable(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
        		         break;
        		    case 22:
        				 // Like label 21, but the environment comes from state[2] and the globals
        				 // from state[3] instead of using env.
        				 res = this.MatchSequenceElements((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
        		         break;
        		    case 21:
        				 // Same call as label 19: env, the frame from arg and a three-entry state.
        				 res = this.MatchSequenceElements((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],env,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 20:
        				 // Same car-then-cdr split as label 35. MatchPassThrough handles the first
        				 // element, and label 19 continues each resulting frame through
        				 // MatchSequenceElements over the rest.
        				 res = (this.MatchPassThrough(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).car,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],  (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]))
        				.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,19,new object[]{((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]}));
        		         break;
        		    case 19:
        				 // Target of the flatmap built in label 20.
        				 res = this.MatchSequenceElements((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],env,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 18:
        				 // Same FALSE filter as label 52: the stream in state[0] for any non-FALSE
        				 // arg, otherwise the empty stream.
        				 if((arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
    					 {
                        	 res = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                         }
                        else
                        {
   						 	return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        		         }
        		         break;
        		    case 17:
        		    	// Same adjoin step as label 59. It feeds BuildRuleExpansion and overwrites
        		    	// addjoinresult.
        		    	global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            			 res = this.BuildRuleExpansion(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
        		         break;
        		    case 16:
        				 // Frame from arg, with the compound, environment and globals in state[0]
        				 // to state[2].
        				 res = this.MatchPairedPatterns((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 15:
        				 // Same layout as label 16, routed to MatchLeadingPattern.
        				 res = this.MatchLeadingPattern((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 14:
        				 // Cdr step as in label 57, with the frame from state[2] and arg ignored.
        				 res = this.MatchSegmentTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
        		         break;
        		    case 13:
        				 // Frame from arg, with the compound, environment and globals in state.
        				 res = this.MatchRestOfInput((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 12:
        		    	// Cdr step as in label 57, which MatchSegmentSpan receives.
        		    	res = this.MatchSegmentSpan(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,  (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
        		         break;
        		    case 11:
        				 // Frame from arg, with the compound, environment and globals in state[0]
        				 // to state[2].
        				 res = this.MatchCompound((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 10:
        				 // Same FALSE filter as label 52.
        				 if((arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
    					 {
                        	 res = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                         }
                        else
                        {
   						 	return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        		         }
        		         break;
        		    case 9:
        				 // state[0] is cast to Sexp, not Compound, so the tail bound here may be
        				 // any expression.
        				 res = this.BindTailVariable((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 8:
        				 // Cdr step as in label 57, routed to MatchSegmentSequence2.
        				 res = this.MatchSegmentSequence2(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
        		         break;
        		    case 7:
        		    	// Frame from arg, with the compound, environment and globals in state.
        		    	res = this.MatchPairSequence((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 6:
        		    	global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            			 // Same adjoin-then-build step as label 59. It ends in BuildQuery and
            			 // overwrites addjoinresult.
            			 res = this.BuildQuery(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
        		         break;
        		    case 5:
        		    	// Frame from arg, with the compound, environment and globals in state[0]
        		    	// to state[2].
        		    	res = this.MatchSecondItem((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 4:
        		    	// Cdr step as in label 57, with the frame from state[2].
        		    	res = this.MatchTailSegments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,  (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
        		         break;
        		    case 3:
        				 // Frame from arg, with the compound, environment and globals in state.
        				 res = this.BindSequenceSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 2:
        				 // Cdr step as in label 57, routed to MatchSegmentChain.
        				 res = this.MatchSegmentChain(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
        		         break;
        		    case 1:
        		    	// Frame from arg, with the compound, environment and globals in state[0]
        		    	// to state[2].
        		    	res = this.BindSegmentList((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        		         break;
        		    case 0:
        				 // Same FALSE filter as label 52.
        				 if((arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
    					 {
                        	 res = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                         }
                        else
                        {
   						 	return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        		         }
        		         break;
        		 }
        		 
        		 // Reached by every case that breaks. It is null only when no case matched the
        		 // label.
        		 return res;
    		}
		}

}
