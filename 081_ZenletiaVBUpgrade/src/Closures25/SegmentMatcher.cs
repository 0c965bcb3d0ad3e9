using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;



namespace Zenletia.VBUpgrade.Closures25
{
	[Serializable]
	public class SegmentMatcher : TypeConstructor
	{
		
		/// <summary>
		/// This procedure is used to register this type in the environment
		/// of this executable file
		/// </summary>
		public static Flowable DefineInstance(SymbolAtom functor,
		                   Environment env,
		                   Globals globals) {
			// Registering the type generator into the environment    
			return env.defineVariable(functor,
			            new SegmentMatcher(env, globals)
			            );
		}

		/// <summary>
		/// The constructor registers itself under JavaSinglePropDeclaration as a side effect, in
		/// addition to any registration done by DefineInstance.
		/// </summary>
		public SegmentMatcher(Environment e, Globals g)
			: base(SymbolRegistry.PropGetMarker) {
			env = e;
			globals = g;
			type = SymbolRegistry.JavaSinglePropDeclaration;
			e.defineVariable(SymbolRegistry.JavaSinglePropDeclaration, this);
		}

        /// <summary>
        /// This procedure is used the first time an executable file that
        /// defines some rules that use this type. This happens when the rule file is
        /// loaded, not when the type is actually used. The main goal is to define
        /// the functions inside the rule base that handle this type, as well as
        /// to add some facts to the database
        /// </summary>
		public override void execbody(Environment env, Globals globals) {
			// Registering the matching functions inside the current environment
			if (!env.IsInitialized()) {
				env.defineMethod(SymbolRegistry.SetName,
				      new RuleClosure3(0, env, globals));
				env.defineMethod(SymbolRegistry.IsIndexerCandidate,
				      new RuleClosure3(1, env, globals));
				env.defineMethod(SymbolRegistry.SkeletonEval,
				      new RuleClosure3(2, env, globals));
				env.defineMethod(SymbolRegistry.ToRes,
				      new RuleClosure3(4, env, globals));
			}
			// Registering facts
            env.defineVariable(SymbolRegistry.CachedEwiResult, Compound.nil);
		} // end execbody 

        /// <summary>
        /// This procedure is the entry point of the type restriction evaluator
        /// In this case, it just calls the procedure to process the progressively
        /// 	defined type, starting with an empty frame.
        /// </summary>
		public override Flowable
			match(Compound exp,
	    	      Environment env,
	    	      Globals globals){
			// Matching starts from an empty frame, so no variables are bound in advance.
			Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The whole expression is both the remaining list and the start of the first segment.
			return MatchSegmentBody(exp, exp, f, env, globals);
		} // end match

		public Flowable
			MatchSegmentBody(Compound exp,
					 Compound iseg,
					 Frame cframe,
					 Environment env,
					 Globals globals){
			Flowable res = null;
			Frame lframe = cframe;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			// cframe carries the segment binding, but elements are matched against lframe, which
			// lacks it. The result frame of each element is therefore not what MatchRest receives.
			cframe = cframe.addBinding(
						new Binding(SymbolRegistry.RenamesQuery, sa));
			while (exp != Compound.nil) {
				res = MatchElement(exp.car, lframe, env, globals);
				// An element may match in several ways. A single result keeps the loop going with
				// that frame, while several results split the search through flatmap, so each
				// branch continues the segment on its own.
				if (res != KStream.theEmptyStream) {
					exp = exp.cdr;
					if (res.isSingletonStream()) {
					  lframe = (Frame) res.getHead();
					}
					else {
						return res.flatmap(new GenericInternalFunction(this, 5,
												exp, iseg, env, globals));
					}
				}
				else {
					// The first non-matching element ends this greedy segment without
					// backtracking; the rest of the list goes on to the next part of the pattern.
					return MatchRest(exp, cframe, env, globals);
				}
				// The segment end moves only after an element has been accepted, so the bound
				// segment always covers exactly the consumed elements. For example, start (a b c)
				// with a and b matched gives a segment of a and b.
				sa.setEnd(exp);
			}
			// The matching process is ended
			return MatchRest(exp, cframe, env, globals);
		} // end MatchSegmentBody

        /// <summary>
        /// This procedure matches a single element of the current query.
        /// In the case this element cannot be matched, then the result
        /// returned is KStream.theEmptyStream
        /// </summary>
        public Flowable
           MatchElement(Sexp exp,
                   Frame cframe,
                   Environment env,
                   Globals globals) {
			return MatchFunctorPattern(exp, cframe, env, globals);
		} // end MatchElement

        /// <summary>
        /// With respect to MatchElement, this procedure matches the rest of
        /// the S-expression (which is a Compound) of the current query
        /// In the case this query cannot be matched, then the result
        /// returned is KStream.theEmptyStream
        /// </summary>
		public Flowable
			MatchRest(Compound exp,
				    Frame cframe,
				    Environment env,
				    Globals globals) {
			return MatchRestSegment(exp, exp, cframe, env, globals);
		} // end MatchRest
 
		public Flowable
			MatchRestSegment(Compound exp,
					 Compound iseg,
					 Frame cframe,
					 Environment env,
					 Globals globals){
			Flowable res = null;
			Frame lframe = cframe;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(
						new Binding(SymbolRegistry.Attributes, sa));
			while (exp != Compound.nil) {
				res = MatchTypeElement(exp.car, lframe, env, globals);
				if (res != KStream.theEmptyStream) {
					exp = exp.cdr;
					if (res.isSingletonStream()) {
					  lframe = (Frame) res.getHead();
					}
					else {
						return res.flatmap(new GenericInternalFunction(this, 4,
												exp, iseg, env, globals));
					}
				}
				else {
					return MatchTypeRest(exp, cframe, env, globals);
				}
				sa.setEnd(exp);
			}
			// The matching process is ended
			return MatchTypeRest(exp, cframe, env, globals);
		} // end MatchRestSegment
		
		public Flowable
			MatchTypeElement(Sexp exp,
					Frame cframe,
					Environment env,
					Globals globals){
		    // An element belongs to the Attributes segment only if it is a VbAttribute; the frame
		    // itself is returned as a one-frame stream.
		    if (!AMHelper.isType(SymbolRegistry.VbAttribute, exp, env, globals)) {
		        return KStream.theEmptyStream;
		    } else return cframe;
		} // end MatchTypeElement


		/// <summary>
        /// With respect to MatchElement, this procedure matches the rest of
        /// the S-expression (which is a Compound) of the current query
        /// In the case this query cannot be matched, then the result
        /// returned is KStream.theEmptyStream
        /// </summary>
		public Flowable
			MatchTypeRest(Compound exp,
				    Frame cframe,
				    Environment env,
				    Globals globals) {
			return MatchLeadingSegment(exp, exp, cframe, env, globals);
		} // end MatchTypeRest
 
  
		public Flowable
			MatchLeadingSegment(Compound exp,
					 Compound iseg,
					 Frame cframe,
					 Environment env,
					 Globals globals){
			Flowable res = null;
			Frame lframe = cframe;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(
						new Binding(SymbolRegistry.IsDefault, sa));
			while (exp != Compound.nil) {
				res = MatchLeadingElement(exp.car, lframe, env, globals);
				if (res != KStream.theEmptyStream) {
					exp = exp.cdr;
					if (res.isSingletonStream()) {
					  lframe = (Frame) res.getHead();
					}
					else {
						return res.flatmap(new GenericInternalFunction(this, 3,
												exp, iseg, env, globals));
					}
				}
				else {
					return MatchLeadingRest(exp, cframe, env, globals);
				}
				sa.setEnd(exp);
			}
			// The matching process is ended
			return MatchLeadingRest(exp, cframe, env, globals);
		} // end MatchLeadingSegment
		
		public Flowable
			MatchLeadingElement(Sexp exp,
					Frame cframe,
					Environment env,
					Globals globals){
		    	return MatchFunctorHead(exp, cframe, env, globals);
		} // end MatchLeadingElement


		/// <summary>
        /// With respect to MatchElement, this procedure matches the rest of
        /// the S-expression (which is a Compound) of the current query
        /// In the case this query cannot be matched, then the result
        /// returned is KStream.theEmptyStream
        /// </summary>
		public Flowable
			MatchLeadingRest(Compound exp,
				    Frame cframe,
				    Environment env,
				    Globals globals) {
			return MatchInterleaved(exp, exp, cframe, env, globals);
		} // end MatchLeadingRest
 
		/// <summary>
		/// This is a nondeterministic match, where all posibilities
		/// are computed lazyly (when a new element is required from the resulting 
		/// Flowable)
		/// </summary>
		public Flowable
			MatchInterleaved(Compound exp,
					 Compound iseg,
					 Frame cframe,
					 Environment env,
					 Globals globals){
			Frame lframe = cframe;
			Flowable res = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(
						new Binding(SymbolRegistry.Modifiers, sa));
			// Tries the shortest Modifiers segment first. On the first success, the promise lazily
			// produces the longer alternatives, interleaved with the current results, so an
			// unbounded search still yields answers fairly.
			while (exp != Compound.nil) {
				res = MatchInterleavedTail(exp, cframe, env, globals);
				if (res != KStream.theEmptyStream) {
					// lframe is the frame from before the Modifiers binding, because the resumed
					// call binds the segment again.
					return res.interleave(new GenericPromise(this, 2,
											exp, iseg, lframe, env, globals));
				}
				// Only reached when the tail failed, and the segment grows by one element.
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			// The matching process is ended
			return MatchInterleavedTail(exp, cframe, env, globals);
		} // end MatchInterleaved

  
		public Flowable
			MatchInterleavedTail(Compound exp,
				    Frame cframe,
				    Environment env,
				    Globals globals) {
		    // Expects at least type, name and argument list in that order; a missing one makes the
		    // match fail. Any elements after the argument list become the body.
		    if (exp != Compound.nil) {
				cframe = cframe.addBinding(
						   new Binding(SymbolRegistry.TypeName, exp.car));
				exp = exp.cdr;
		    } else {
		      return KStream.theEmptyStream;
		    }
			
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(
						   new Binding(SymbolRegistry.NameSymbol, exp.car));
				exp = exp.cdr;
		    } else {
		      return KStream.theEmptyStream;
		    }

			if (exp != Compound.nil) {
				return MatchFunctorCall(exp.car, cframe, env, globals)
						.flatmap(new GenericInternalFunction(this, 1, 
						exp.cdr, env, globals));
			} else {
			    return KStream.theEmptyStream;
			}
		} // end MatchInterleavedTail

		public Flowable
			BindSegment(Compound exp,
				     Frame cframe,
				     Environment env,
				     Globals globals) {
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		} // end BindSegment

		public Flowable
			BindSegmentFrame(Compound exp,
					 Compound iseg,
					 Frame cframe,
					 Environment env,
					 Globals globals){
			// Binds all remaining elements, which may be none, as an open segment running to the
			// end of the list.
			return cframe.addBinding(
						new Binding(SymbolRegistry.IsBody,
						    new SegmentAtom(exp, Compound.nil)));
		} // end BindSegmentFrame
  
		public Flowable
			MatchFunctorCall(Sexp exp,
				     Frame cframe,
				     Environment env,
				     Globals globals) {
		    // The check yields null unless exp is a compound headed by the marker. The marker is
		    // then dropped through cdr.
		    exp = WfeHelper.wfeFunctorCheckExpression(exp,
		                  SymbolRegistry.ArgListMarker
		                  );
		    if (exp != null) {
			      return MatchFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
		    } else {
		        return KStream.theEmptyStream;
            }
		} // end MatchFunctorCall

  
		public Flowable
			MatchFunctorArgs(Compound exp,
				     Frame cframe,
				     Environment env,
				     Globals globals) {
			return BindFunctorArgs(exp, exp, cframe, env, globals);
		} // end MatchFunctorArgs

  
		public Flowable
			BindFunctorArgs(Compound exp,
					 Compound iseg,
					 Frame cframe,
					 Environment env,
					 Globals globals){
			// The argument list after the marker is bound whole; its elements are not checked.
			return cframe.addBinding(
						new Binding(SymbolRegistry.Params,
						    new SegmentAtom(exp, Compound.nil)));
		} // end BindFunctorArgs
		

        public Flowable
           MatchFunctorPattern(Sexp exp,
                   Frame cframe,
                   Environment env,
                   Globals globals) {
		    exp = WfeHelper.wfeFunctorCheckExpression(exp,
		                  SymbolRegistry.RenamesToMarker
		                  );
		    if (exp != null) {
			      return MatchSequenceBody(((Compound) exp).cdr, cframe, env, globals);
		    } else {
		        return KStream.theEmptyStream;
            }
		} // end MatchFunctorPattern

  
		public Flowable
			MatchSequenceBody(Compound exp,
				     Frame cframe,
				     Environment env,
				     Globals globals) {
		    // A name already bound to SSymbol must recur identically, as in a repeated pattern
		    // variable. Otherwise every split is tried.
		    if (cframe.getValue(SymbolRegistry.SSymbol) != null) {
		      return MatchBoundSegment(exp, cframe, env, globals);
		    } else {
				return MatchInterleavedSegment(exp, exp, cframe, env, globals);
            }
		} // end MatchSequenceBody

 
		/// <summary>
		/// This is a nondeterministic match, where all posibilities
		/// are computed lazyly (when a new element is required from the resulting 
		/// Flowable)
		/// </summary>
		public Flowable
			MatchInterleavedSegment(Compound exp,
					  Compound iseg,
					  Frame cframe,
					  Environment env,
					  Globals globals){
			Frame lframe = cframe;
			Flowable res = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(
						new Binding(SymbolRegistry.SSymbol, sa));
			// The segment must reach the end of the list. Only the split that consumes everything
			// succeeds, although the search is still laid out lazily.
			while (exp != Compound.nil) {
				res = MatchExpressionEnd(exp, cframe, env, globals);
				if (res != KStream.theEmptyStream) {
					return res.interleave(new GenericPromise(this, 0,
											exp, iseg, lframe, env, globals));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			// The matching process is ended
			return MatchExpressionEnd(exp, cframe, env, globals);
		} // end MatchInterleavedSegment
 

  
		public Flowable
			MatchBoundSegment(Compound exp,
					  Frame cframe,
					  Environment env,
					  Globals globals){
		  Sexp val = cframe.getBinding(
				   SymbolRegistry.SSymbol
				   ).firstValue();
		  SegmentAtom sa;
		  Compound st, en;
		  if (val is SegmentAtom) {
			sa = (SegmentAtom) val;
			en = sa.getEnd();
			st = sa.getStart();
		  } else {
			// Any non-segment binding here is a matcher error, not a failed match.
			throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
		  }
		  // Compares element by element with equalp over the bound segment, whose end is
		  // exclusive. The expression must then be exhausted.
		  while (st != en) {	  		  
			if (exp != Compound.nil) {
			    if (!exp.car.equalp(st.car)) {
			        return KStream.theEmptyStream;
			    }
			} else {
			    return KStream.theEmptyStream;
			}		
			st = st.cdr;
			exp = exp.cdr;
		  }
		  return MatchSegmentEnd(exp, cframe, env, globals);
		} // end MatchBoundSegment
 

  
		public Flowable
			MatchSegmentEnd(Compound exp,
				    Frame cframe,
				    Environment env,
				    Globals globals) {
		    if (exp == Compound.nil) {
		        return cframe;
            } else {
		        return KStream.theEmptyStream;
            }
		} // end MatchSegmentEnd

		public Flowable
			MatchExpressionEnd(Compound exp,
				    Frame cframe,
				    Environment env,
				    Globals globals) {
		    if (exp == Compound.nil) {
		        return cframe;
            } else {
		        return KStream.theEmptyStream;
            }
		} // end MatchExpressionEnd

  
		public Flowable
			MatchFunctorHead(Sexp exp,
				     Frame cframe,
				     Environment env,
				     Globals globals) {
		    exp = WfeHelper.wfeFunctorCheckExpression(exp,
		                  SymbolRegistry.DefaultPropMarker
		                  );
		    if (exp != null) {
			      // A DefaultPropMarker form must carry no arguments to match.
			      return MatchEndOfExpression(((Compound) exp).cdr, cframe, env, globals);
		    } else {
		        return KStream.theEmptyStream;
            }
		} // end MatchFunctorHead

  
		public Flowable
			MatchEndOfExpression(Compound exp,
				     Frame cframe,
				     Environment env,
				     Globals globals) {
		    if (exp == Compound.nil) {
		        return cframe;
            } else {
		        return KStream.theEmptyStream;
            }
		} // end MatchEndOfExpression

		/// <summary>
		/// Continuation dispatcher: each label matches the number passed to GenericPromise or
		/// GenericInternalFunction elsewhere in this class, and the state array holds the
		/// constructor arguments after the label in the same order. Changing a label or argument
		/// order on one side without the other breaks resumption silently; an unknown label returns
		/// null.
		/// </summary>
		public override Flowable call(int label, 
				  Object[] state,
				  Sexp arg) {
			switch (label) {
				case 0: {
				  // Resumes the interleaved search one element further on, so each retry makes the
				  // SSymbol segment one element longer. The frame comes from state, not arg,
				  // because a promise supplies no frame.
				  return MatchInterleavedSegment(((Compound) state[0]).cdr, (Compound) state[1], 
						(Frame) state[2], (Environment) state[3],
         			        	(Globals) state[4]);
				}
				case 1: {
				  // arg is one frame produced by MatchFunctorCall; the remaining list is bound
				  // whole as the body segment.
				  return BindSegment((Compound) state[0], (Frame) arg,
							(Environment) state[1], (Globals) state[2]
						 );
				}
				case 2: {
				  // Same retry scheme as label 0, but for the Modifiers segment, resuming from the
				  // frame saved before that segment was bound.
				  return MatchInterleaved(((Compound) state[0]).cdr, (Compound) state[1], 
						(Frame) state[2], (Environment) state[3],
         			        	(Globals) state[4]);
				}
				case 3: {
				  // Labels 3, 4 and 5 restart their segment loop with each alternative frame from
				  // a multi-valued element match, keeping the original segment start in state[1].
				  return MatchLeadingSegment((Compound) state[0], (Compound) state[1], 
						(Frame) arg, (Environment) state[2],
         			        	(Globals) state[3]);
				}
				case 4: {
				  return MatchRestSegment((Compound) state[0], (Compound) state[1], 
						(Frame) arg, (Environment) state[2],
         			        	(Globals) state[3]);
				}
				case 5: {
				  return MatchSegmentBody((Compound) state[0], (Compound) state[1], 
						(Frame) arg, (Environment) state[2],
         			        	(Globals) state[3]);
				}
			}
			return null;
		} // end call

	} // end SegmentMatcher
} // end of namespace Zenletia.VBUpgrade.Closures25
