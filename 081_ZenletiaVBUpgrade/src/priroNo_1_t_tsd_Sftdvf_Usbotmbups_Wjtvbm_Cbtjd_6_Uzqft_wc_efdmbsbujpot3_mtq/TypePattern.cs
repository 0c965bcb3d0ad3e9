/*
 * Defines two matcher properties that register themselves in the environment under their type
 * symbol and answer smatch with a stream of binding frames, where the empty stream means no match.
 * TypePattern succeeds with one empty frame when AMHelper.isType accepts the expression for a
 * fixed symbol. SegmentPattern checks the expression's functor, then walks the list after it
 * looking for an element that passes its own functor check. For each such element it binds the
 * prefix before the element, the element's arguments, the rest after it and the whole expression.
 * A candidate frame is kept only if the executable looked up through the extended environment does
 * not return FALSE. Continuations are GenericInternalFunction and GenericPromise objects that
 * carry a label and a state array, and call dispatches them back to the right method, so labels
 * and state order must match the sites that create them.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq {
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using System;

	/*****************************************************
	 *              Class code                           *
	 *****************************************************/

		[System.Serializable]
		public class TypePattern : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {

			/// <summary>
			/// Storing env and globals and then binding the type symbol to this instance makes the
			/// pattern reachable by that symbol in env once it has been constructed.
			/// </summary>
			public TypePattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base() {
				this.env = e; this.globals = g;
				this.type = SymbolCatalog.z182999;
				this.env.defineVariable(SymbolCatalog.z182999,this);
			}

			/// <summary>
			/// Yields the empty stream when the type test fails. Otherwise it returns PairFrame.nil
			/// directly as the Flowable, so a success carries exactly one frame with no bindings.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				 Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				 // The test uses its own fixed symbol, not this.type, so the symbol registered in
				 // the constructor and the symbol tested are separate values.
				 if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.z182263,exp,env,globals))
				     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				 result = frame;
				 return result;

			}
		}	

		/// <summary>
		/// The methods form one chain: smatch, ExpandWithFrame, EvaluateThenBind, ExpandCdr,
		/// ExpandSegments, InterleaveSegments, ExpandFirst, ExpandFunctorArguments, ExpandTail.
		/// Each Bind method returns the frame from addBinding as its result stream.
		/// </summary>
		[System.Serializable]
		public class SegmentPattern : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {

			public SegmentPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base() {
				this.env = e; this.globals = g;
				this.type = SymbolCatalog.z184169;
				this.env.defineVariable(SymbolCatalog.z184169,this);
			}

			/// <summary>
			/// Starts from an empty frame. Every frame the expansion produces goes through label 4
			/// in call, which keeps it only when the test run by EvaluateVariable does not give
			/// FALSE.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				 Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				 result = ExpandWithFrame(exp, frame, env, globals).flatmap
					(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[] { env, globals }));
				 return result;
			}

			/// <summary>
			/// env is the matcher environment adjoined with a candidate frame, so looking up m84132
			/// finds the whole expression bound by BindSegment. What MUtils.the_sexecuting returns
			/// for z184137 and that value is applied to Compound.nil with a null environment.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return Zenletia.Kablok.Runtime.matcher.MUtils.
					the_sexecuting(SymbolCatalog.z184137,env.lookupVariable(SymbolCatalog.m84132)).
					apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {

				// A null here ends the match with the empty stream. Otherwise the cast to Compound
				// is taken and its cdr, the list after the functor, is scanned for segments.
				exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182923);
				if (exp != null) {
					return ExpandSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				} else {
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {

				// An exhausted list has no element left to try, so nil yields no frames;
				// InterleaveSegments relies on this for its final call.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

	    			// The element exp.car must pass its own functor check. Each frame that check
	    			// yields goes with exp.cdr to label 0, which binds everything after the
	    			// element.
	    			return ExpandFunctorArguments(exp.car,cframe,env,globals).flatmap
					     	(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] { exp.cdr, env, globals }));

				} else {

					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

				}

			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {

				// This check uses z183227; on success only the element's cdr, its arguments, is
				// bound.
				exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z183227);
				if (exp != null) {
					return ExpandTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				} else {
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {

				// The bound segment runs from exp to nil, covering the element's whole argument
				// list.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z183679,
					new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

				return cframe;
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentList(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {

					// The bound segment is every element after the one just matched. For example,
					// when (a X d) matches at X, the segment is (d).
					return BindWholeSegment(exp,exp,cframe,env,globals);
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82346,
					new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

				return cframe;
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {

				    // localframe keeps the frame as it was before the prefix binding below. The
				    // resumed search (label 1) then builds its own prefix binding on this frame
				    // instead of stacking a second one.
				    Zenletia.Kablok.Runtime.evaluator.environments.Frame localframe = cframe;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

					// s starts as the empty segment from iseg to exp and is already inside cframe.
					// Moving its end with setEnd changes the prefix seen by later ExpandFirst
					// calls in this loop without adding a binding for each position.
					Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);

					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182363,s));
					while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						// The first position that yields frames is returned at once, interleaved
						// with a promise that restarts at exp.cdr with a fresh segment atom. s is
						// not touched after this return, so the frames already produced keep their
						// prefix. Example: for (a X d) where only X passes, a fails, the prefix
						// becomes (a), X matches, and the promise later tries (d).
						if ((result = ExpandFirst(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
							return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,new object[] { exp, iseg, localframe, env, globals }));
						s.setEnd(exp = exp.cdr);
					}

					// Reached only when the loop ran off the end, so exp is nil and ExpandFirst
					// returns the empty stream. An empty list after the functor therefore never
					// matches.
					return ExpandFirst(exp, cframe, env, globals);

			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return EvaluateThenBind(exp, cframe, env, globals);
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// Every frame from the segment scan is extended through label 2 with the whole
				// expression, which EvaluateVariable later looks up.
				result = ExpandCdr(exp, cframe, env, globals);
				return result.flatmap
					(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[] { exp, env, globals }));
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// m84132 is bound to the whole original expression, not to a segment.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m84132, exp));
				return cframe;
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegments(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					
					// Passing exp as both the current position and the segment start makes the
					// scan begin with an empty prefix.
					return InterleaveSegments(exp,exp,cframe,env,globals);
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTail(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
					Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
					Zenletia.Kablok.Runtime.evaluator.Globals globals) {

					return BindTailSegment(exp,exp,cframe,env,globals);
			}

			/// <summary>
			/// Dispatch target for GenericInternalFunction and GenericPromise. label picks the
			/// step, state holds the values captured at creation in the order used there, and arg
			/// is the frame or value delivered by the stream.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				 switch (label) {
				 	case 4: {
				 		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res4 = null;

					    // Adjoins the candidate frame to the saved environment so the test sees
					    // the match bindings. An empty result rejects the frame, a single result
					    // other than FALSE returns the frame itself, and any other result is
					    // mapped value by value through label 3.
					    if ((res4 = EvaluateVariable(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					    	(Zenletia.Kablok.Runtime.evaluator.Globals)state[1])) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					      result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					    else if (res4.isSingletonStream()) {
					      if (res4 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					        return arg;
					      else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					    } else
					      result = res4.flatmap
					        (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { arg }));
				      }
				      break;
				      
				 case 3: {
				 		// Each non-FALSE value emits the saved frame, so a test with several true
				 		// values yields the same frame that many times.
				 		if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				         	result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				      }
				       break;
				       
				 	case 2: {
				 		// state[0] is the whole expression that was passed to EvaluateThenBind.
				 		result = BindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
				 				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
				 				((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
				 				((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				 		 }
				         break;
				         
				 	case 1: {
				 		// Resumes the scan one element past the position that matched, reusing the
				 		// saved segment start and the frame from before the prefix binding.
				 		result = InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,
				 				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
				 				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],
				 				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],
				 				(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				 		}
				 		 break;
				 		 
				 	case 0: {
				 		// state[0] is the list after the matched element, and arg is a frame from
				 		// ExpandFunctorArguments.
				 		result = BindSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
				 				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
				 				((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
				 				((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				 		} break;
				 		
				 }
				 // A label with no case falls through the switch and returns null.
				 return result;
			}


		}	
}
