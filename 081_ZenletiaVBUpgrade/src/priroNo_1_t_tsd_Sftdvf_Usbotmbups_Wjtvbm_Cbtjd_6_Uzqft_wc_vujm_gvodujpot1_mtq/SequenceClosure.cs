/*
 * Implements four built-in callable forms for the runtime's evaluator, chosen by an integer id
 * stored in each closure. For each id, apply pattern-matches the argument list against a fixed
 * shape, which gives a stream of match frames. It then either evaluates one fixed body in the
 * closure's environment extended by the first frame or, when the call site is the Callxoperator
 * symbol, flat-maps that body over every frame through delayed callbacks. Those callbacks, and the
 * lazily tried alternatives of ids 1 and 3, come back through call and are keyed by integer
 * labels, so each label must stay paired with the GenericPromise or GenericInternalFunction that
 * creates it. Bodies look up other callables by symbol in the environment and apply them to
 * argument lists built around KnownNameAtoms constants.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	/// <summary>
	/// Closure whose behaviour is fixed by closureid rather than by a captured body. The env field
	/// used throughout comes from the ClosureAtom base, and every body and continuation here
	/// extends it.
	/// </summary>
	[System.Serializable()]
	public class SequenceClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the form: ids 0, 1, 2 and 3 each have a case in apply. getcopy carries the id
		/// over, so a copy behaves the same.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// The globals argument is not stored. apply and call each receive globals separately,
		/// which is why getcopy can pass null here.
		/// </summary>
		public SequenceClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// On calling the closure apply the function depending on the id of the closure.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret=null;
			// matched holds the stream of frames from matching the arguments. The test after the
			// switch compares it by reference with the shared empty-stream instance.
			Flowable matched=null;
			
			// Each case has the same shape: match args, then evaluate the body either once with
			// the first frame or over all frames. Only the matcher, the body and the continuation
			// label differ.
			switch(closureid){
				// Id 0 accepts one argument: a PercentString form whose single argument equals
				// OneValue.
				case 0  :
					matched = EvaluateFormList(args,env,globals);
		            if (matched != KStream.theEmptyStream) {
		                // Reference comparison with the Callxoperator symbol picks the evaluation
		                // mode. Any other call-site expression gets exactly one result, built from
		                // the first frame.
		                if (exp != SymbolAtoms.Callxoperator) {
		                    // Extends the closure's own env, not the caller's, with the head frame
		                    // and runs the fixed body. Any further frames in matched are not
		                    // consumed on this path.
		                    ret = EvaluateRootForm(env.adjoin((Frame)matched.getHead()), globals);
		                } else {
		                    // Under Callxoperator, each frame in matched is passed to call with
		                    // label 0 and state { globals }, and the resulting streams are
		                    // flattened. Label 0 in call must keep running EvaluateRootForm for
		                    // this to match the direct path.
		                    ret = matched.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,0,new object[] { globals }));
		                }
		            }
		            break;
		        // Id 1 accepts one argument that matches any of 23 zero-argument forms, tried in
		        // turn. Its body ignores the bindings and yields ZeroValue.
		        case 1  :
		            matched = EvaluateSingleAlternative(args,env,globals);
		            if (matched != KStream.theEmptyStream) {
		                if (exp != SymbolAtoms.Callxoperator) {
		                    ret = ReturnEmptyResult(env.adjoin((Frame)matched.getHead()), globals);
		                } else {
		                    // Label 23 in call repeats the direct path for one frame: adjoin the
		                    // frame, then ReturnEmptyResult.
		                    ret = matched.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,23,new object[] { globals }));
		                }
		            }
		            break;
		        // Id 2 accepts one argument: a PercentChar form with no arguments.
		        case 2  :
		            matched = EvaluateSingleClause(args,env,globals);
		            if (matched != KStream.theEmptyStream) {
		                if (exp != SymbolAtoms.Callxoperator) {
		                    ret = ApplyPairedResults(env.adjoin((Frame)matched.getHead()), globals);
		                } else {
		                    // Label 24 pairs with ApplyPairedResults in call.
		                    ret = matched.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,24,new object[] { globals }));
		                }
		            }
		            break;
		        // Id 3 accepts one argument matching either AmpersandChar or CharKeyword, both
		        // with no arguments. The second is tried lazily through the label 25 promise.
		        case 3  :
		            matched = EvaluateSingleForm(args,env,globals);
		            if (matched != KStream.theEmptyStream) {
		                if (exp != SymbolAtoms.Callxoperator) {
		                    ret = ApplyCollectedResults(env.adjoin((Frame)matched.getHead()), globals);
		                } else {
		                    // Label 26 pairs with ApplyCollectedResults in call.
		                    ret = matched.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,26,new object[] { globals }));
		                }
		            }
		            break;
				}
			// Taken when matched is the empty-stream instance itself, which every matcher in this
			// class returns on failure.
			if (matched == KStream.theEmptyStream) {
	            // Under Callxoperator a failed match becomes an empty result stream, so a
	            // flat-mapping caller sees no values instead of an error.
	            if (exp == SymbolAtoms.Callxoperator) {
	                ret = KStream.theEmptyStream;
	            } else if (exp is SymbolAtom) {
	                // Unknown form or no match found
	                ret = exp;
	            } else {
	                // A call site that is neither Callxoperator nor a symbol, with arguments that
	                // do not match, is rejected with OutOfTheLanguageException carrying that
	                // expression.
	                throw new OutOfTheLanguageException(exp);
	            }
	        }
			return ret;
		}

		/// <summary>
		/// On getting the copy of a closure, which is necessary to close upon a different environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps the same id on the new environment. globals is passed as null because the
			// constructor does not keep it.
			return new SequenceClosure(closureid,env,null);
		}
		
		/// <summary>
		/// Resumes a delayed step identified by its label.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Resumes work postponed by the GenericPromise and GenericInternalFunction objects
			// created in this class. Labels 0, 23, 24 and 26 are flat-map continuations: their
			// state is { globals } and arg is a frame stream whose head is used. Labels 1 to 22
			// and 25 are match promises: their state is { exp, cframe, env, globals } and they
			// ignore arg.
			Flowable ret = null;
			switch (label) {
				case 26:
					// The extended environment is written to the static
					// InternalFunction.addjoinresult and read back at once. The shared field
					// therefore holds the latest extension until the next write anywhere.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ApplyCollectedResults(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 25:
					// Second alternative for id 3: tries CharKeyword on the same expression and
					// starting frame that MatchFormHead saw.
					ret = ForwardFormEvaluation((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 24:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ApplyPairedResults(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 23:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ReturnEmptyResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				// Labels 22 down to 2 form a chain for id 1. Each tries one form and interleaves
				// its result with a promise for the next lower label, so forcing the stream walks
				// the alternatives in order. For example, an argument that is an AmpersandLong
				// form fails at MatchStep22 (AmpersandByte) and at label 22 (AmpersandInteger),
				// and then label 21 yields the unchanged frame.
				case 22:
					// Label 22 resumes with ForwardToStep23 because MatchStep22 was already tried
					// in EvaluateAlternativeWithPromise before this promise was made.
					ret = ForwardToStep23((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(21, state));
					break;
				case 21:
					ret = ForwardToStep21((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(20, state));
					break;
				case 20:
					ret = ForwardToStep20((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(19, state));
					break;
				case 19:
					ret = ForwardToStep19((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(18, state));
					break;
				case 18:
					ret = ForwardToStep18((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(17, state));
					break;
				case 17:
					ret = ForwardToStep17((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(16, state));
					break;
				case 16:
					ret = ForwardToStep16((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(15, state));
					break;
				case 15:
					ret = ForwardToStep15((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(14, state));
					break;
				case 14:
					ret = ForwardToStep14((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(13, state));
					break;
				case 13:
					ret = ForwardToStep13((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(12, state));
					break;
				case 12:
					ret = ForwardToStep12((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(11, state));
					break;
				case 11:
					ret = ForwardToStep11((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(10, state));
					break;
				case 10:
					ret = ForwardToStep10((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(9, state));
					break;
				case 9:
					ret = ForwardToStep09((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(8, state));
					break;
				case 8:
					ret = ForwardToStep08((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(7, state));
					break;
				case 7:
					ret = ForwardToStep07((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(6, state));
					break;
				case 6:
					ret = ForwardToStep06((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(5, state));
					break;
				case 5:
					ret = ForwardToStep05((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(4, state));
					break;
				case 4:
					ret = ForwardToStep04((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(3, state));
					break;
				case 3:
					ret = ForwardToStep03((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(2, state));
					break;
				case 2:
					ret = ForwardToStep02((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(NextPromise(1, state));
					break;
				case 1:
					// Label 1 ends the chain with PercentCurrency and creates no further promise.
					ret = ForwardToStep01((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 0:
					// Flat-map continuation for id 0, mirroring the direct path in apply.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = EvaluateRootForm(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return ret;
		}
		
		/// <summary>
		/// Builds the next link of id 1's chain. A fresh four-entry array holds the same
		/// expression, frame, environment and globals, so each promise keeps its own state array.
		/// </summary>
		private GenericPromise NextPromise(int label, object[] state)
		{
			return new GenericPromise(this, label, new object[] { state[0], state[1], state[2], state[3] });
		}
		
		/// <summary>
		/// Matcher for id 3. args must be a list of exactly one element; an empty list, or one with
		/// two or more elements, gives the empty stream without looking at the element.
		/// </summary>
		public Flowable EvaluateSingleForm(Compound exp, Environment env, Globals globals) {
			// Matching starts from the empty frame. Every Finish method here returns cframe
			// unchanged, so each successful match yields this same frame.
			Frame frame = PairFrame.nil;
            if ((exp != Compound.nil) && exp.cdr == Compound.nil) {
                return EvaluateFormWithPromise(exp.car, frame,env,globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
		
		/// <summary>
		/// Tries AmpersandChar at once and defers CharKeyword behind a label 25 promise.
		/// Interleaving the two lets either alternative contribute to the resulting stream.
		/// </summary>
		public Flowable EvaluateFormWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)  {
			Flowable ret = null;
			// The promise resumes with the same frame that MatchFormHead received.
			Frame temp_cframe=cframe;
			Flowable input=null;
			input=MatchFormHead(exp,cframe,env,globals);
			ret = input.interleave(new GenericPromise(this,25,new object[] { exp,temp_cframe,env,globals }));
			return ret;
		}
		
	    /// <summary>
	    /// Target of label 25: runs the deferred CharKeyword alternative.
	    /// </summary>
	    public Flowable ForwardFormEvaluation(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFormBody(exp, cframe, env, globals);
        }
		
	    public Flowable MatchFormBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	// A non-null result from wfeFunctorCheckExpression means exp has CharKeyword as its
        	// functor. The result's cdr, the form's arguments, then goes to FinishFormBody.
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CharKeyword ))){
                return FinishFormBody(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Succeeds only when the form had no arguments, and returns the frame unchanged. Any
        /// argument makes the match fail.
        /// </summary>
        public Flowable FinishFormBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		/// <summary>
		/// First alternative for id 3: an AmpersandChar form, checked the same way as
		/// MatchFormBody.
		/// </summary>
		public Flowable MatchFormHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandChar ))){
                return FinishFormHead(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
		
	    public Flowable FinishFormHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 3. It applies the CharKeyword value to an empty list, uses crossCons to put
        /// ZeroValue ahead of a one-element list holding that result, and applies the CastKeyword
        /// value to that list. The callees receive null as their call-site expression. The env
        /// parameter is the adjoined environment and hides the closure's env field.
        /// </summary>
        public Flowable ApplyCollectedResults(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.CastKeyword).apply(KnownNameAtoms.ZeroValue.crossCons(env.lookupVariable(SymbolAtoms.CharKeyword).apply(Compound.nil,
                    null,globals).crossCons(Compound.nil)), null,globals);
        }
       
	    /// <summary>
	    /// Matcher for id 2: exactly one argument, which must be a PercentChar form with no
	    /// arguments.
	    /// </summary>
	    public Flowable EvaluateSingleClause(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil) && exp.cdr == Compound.nil) {
                return MatchClauseHead(exp.car, frame,env,globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
		public Flowable MatchClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentChar ))){
                return FinishClauseHead(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
	
        public Flowable FinishClauseHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		/// <summary>
		/// Body for id 2. It is built like ApplyCollectedResults but in the other order: the
		/// PercentChar value's result comes first, ZeroValue second, and the list goes to the
		/// PercentCast value.
		/// </summary>
		public Flowable ApplyPairedResults(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.PercentCast).apply(env.lookupVariable(SymbolAtoms.PercentChar).apply(Compound.nil,
                    null,globals).crossCons((KnownNameAtoms.ZeroValue).crossCons(Compound.nil)), null,globals);
        }
        
	    /// <summary>
	    /// Matcher for id 1: exactly one argument, which is handed to the alternative chain.
	    /// </summary>
	    public Flowable EvaluateSingleAlternative(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil) && exp.cdr == Compound.nil) {
                return EvaluateAlternativeWithPromise(exp.car, frame,env,globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
		/// <summary>
		/// Tries AmpersandByte directly and queues the other 22 alternatives of id 1 behind the
		/// label 22 promise.
		/// </summary>
		public Flowable EvaluateAlternativeWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)  {
			Flowable ret = null;
			Frame temp_cframe=cframe;
			Flowable input=null;
			input=MatchStep22(exp,cframe,env,globals);
			ret = input.interleave(new GenericPromise(this,22,new object[] { exp,temp_cframe,env,globals }));
			return ret;
		}
		
		/// <summary>
		/// Each ForwardToStepNN is the target of a chain label and delegates to the MatchStepNN
		/// with the same number.
		/// </summary>
		public Flowable ForwardToStep01(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep01(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep02(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep02(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep03(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep03(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep04(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep04(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep05(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep05(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep06(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep06(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep07(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep07(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep08(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep08(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep09(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep09(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep10(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep10(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep11(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep11(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep12(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep12(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep13(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep13(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep14(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep14(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep15(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep15(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep16(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep16(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep17(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep17(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep18(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep18(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep19(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep19(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep20(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep20(exp, cframe, env, globals);
		}
		
		public Flowable ForwardToStep21(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep21(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Reached from label 22, since MatchStep22 is called directly by
		/// EvaluateAlternativeWithPromise.
		/// </summary>
		public Flowable ForwardToStep23(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchStep23(exp, cframe, env, globals);
		}
		
	    /// <summary>
	    /// Every MatchStepNN and FinishStepNN pair applies one rule. exp must be a form whose
	    /// functor is the named symbol and whose argument list is empty, and success returns cframe
	    /// unchanged.
	    /// </summary>
	    public Flowable MatchStep01(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentCurrency ))){
                return FinishStep01(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
        public Flowable FinishStep01(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		public Flowable MatchStep02(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentDecimal ))){
                return FinishStep02(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
		
	    public Flowable FinishStep02(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
	    public Flowable MatchStep03(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentDouble ))){
                return FinishStep03(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
        public Flowable FinishStep03(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		public Flowable MatchStep04(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentSingle ))){
                return FinishStep04(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
		
	    public Flowable FinishStep04(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
	    public Flowable MatchStep05(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentLong ))){
                return FinishStep05(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
        public Flowable FinishStep05(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		public Flowable MatchStep06(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentInt ))){
                return FinishStep06(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
		
	    public Flowable FinishStep06(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
	    public Flowable MatchStep07(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentShort ))){
                return FinishStep07(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
        public Flowable FinishStep07(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		public Flowable MatchStep08(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentByte ))){
                return FinishStep08(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
		
	    public Flowable FinishStep08(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
	    public Flowable MatchStep09(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CurrencyKeyword ))){
                return FinishStep09(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
        public Flowable FinishStep09(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		public Flowable MatchStep10(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DecimalKeyword ))){
                return FinishStep10(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
		
	    public Flowable FinishStep10(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
	    public Flowable MatchStep11(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DoubleKeyword ))){
                return FinishStep11(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
        public Flowable FinishStep11(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		public Flowable MatchStep12(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SingleKeyword ))){
                return FinishStep12(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
		
	    public Flowable FinishStep12(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
	    public Flowable MatchStep13(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.LongKeyword ))){
                return FinishStep13(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
        public Flowable FinishStep13(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		public Flowable MatchStep14(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IntegerKeyword ))){
                return FinishStep14(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
		
	    public Flowable FinishStep14(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
	    public Flowable MatchStep15(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ShortKeyword ))){
                return FinishStep15(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
        public Flowable FinishStep15(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		public Flowable MatchStep16(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ByteKeyword ))){
                return FinishStep16(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
		
	    public Flowable FinishStep16(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
	    public Flowable MatchStep17(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandCurrency ))){
                return FinishStep17(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
        public Flowable FinishStep17(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		public Flowable MatchStep18(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDecimal ))){
                return FinishStep18(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
		
	    public Flowable FinishStep18(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
	    public Flowable MatchStep19(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDouble ))){
                return FinishStep19(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
        public Flowable FinishStep19(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		public Flowable MatchStep20(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandSingle ))){
                return FinishStep20(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
		
	    public Flowable FinishStep20(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		public Flowable MatchStep21(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandLong ))){
                return FinishStep21(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
		
	    public Flowable FinishStep21(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
	    /// <summary>
	    /// Second alternative in id 1's chain, reached through label 22.
	    /// </summary>
	    public Flowable MatchStep23(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandInteger ))){
                return FinishStep23(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
        public Flowable FinishStep23(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		/// <summary>
		/// First alternative for id 1, tried eagerly before any promise is forced.
		/// </summary>
		public Flowable MatchStep22(Sexp exp, Frame cframe, Environment env, Globals globals) {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandByte ))){
                return FinishStep22(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
		
	    public Flowable FinishStep22(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
		
		/// <summary>
		/// Body for id 1: ignores both the environment and globals and always returns ZeroValue.
		/// </summary>
		public Flowable ReturnEmptyResult(Environment env, Globals globals) {
			return KnownNameAtoms.ZeroValue;
		}
        
		/// <summary>
		/// Matcher for id 0: exactly one argument, checked by MatchFormClause.
		/// </summary>
		public Flowable EvaluateFormList(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil) && exp.cdr == Compound.nil) {
                return MatchFormClause(exp.car, frame,env,globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
	
		/// <summary>
		/// Requires a PercentString form. Unlike the other matchers, its argument list must hold a
		/// specific value rather than be empty.
		/// </summary>
		public Flowable MatchFormClause(Sexp exp, Frame cframe, Environment env, Globals globals)  {
			object compvar1;
        	if(null!=(compvar1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentString ))){
                return FinishFormClause(((Compound)(compvar1)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
		}
	
        public Flowable FinishFormClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Succeeds only for exactly one argument that is equalp to OneValue. Zero arguments,
            // two arguments or a different single value all fail. A PercentString form with
            // OneValue as its only argument yields the starting frame.
            if ((exp != Compound.nil) && exp.cdr == Compound.nil && exp.car.equalp(KnownNameAtoms.OneValue)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 0. It applies the CharConstantKeyword value to a one-element list holding
        /// ZeroValue, wraps that result in a one-element list, and applies the ResArrow value to
        /// it.
        /// </summary>
        public Flowable EvaluateRootForm(Environment env, Globals globals) {
			// The ZeroValue argument list is built on first use and stored in the static
			// KnownNameAtoms.ReservedCompound12. Later calls reuse that same Compound instance
			// instead of building a new one.
			return env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.CharConstantKeyword).apply(KnownNameAtoms.ReservedCompound12 ?? (KnownNameAtoms.ReservedCompound12=new Compound(KnownNameAtoms.ZeroValue,Compound.nil)), null,globals).crossCons(Compound.nil), null,globals);
        }
	}
}
