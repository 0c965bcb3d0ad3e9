/*
 * Matches list patterns against rule expressions and returns streams of binding frames: an empty
 * stream means no match, and a returned frame means success. A functor expression is accepted, and
 * its tail then goes one of two ways. If segment variable S is not yet bound, the matcher binds S
 * to a segment of the tail. If S is already bound, the tail must repeat exactly the elements that
 * segment covers. Other alternatives are deferred through GenericPromise or
 * GenericInternalFunction objects carrying a numeric label and a state array, and call later
 * dispatches on that label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using System.Xml.Serialization;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace TyperCorrector
{
	public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		public partial class SegmentPatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			 /// <summary>
			 /// Delegates straight to the functor check, so any expression not headed by the
			 /// expected functor yields the empty stream.
			 /// </summary>
			 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexp( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Frame cframe,  Environment env,  Globals globals)
			{
				return this.MatchFunctorExpression(exp,cframe,env,globals);
			}
			 /// <summary>
			 /// Succeeds only for a two-element compound whose first element is a type under TType.
			 /// It binds OrigType to that first element, then requires the second element to be
			 /// equalp to the first value bound to V.
			 /// </summary>
			 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedPair ( Compound exp,  Frame cframe,  Environment env,  Globals globals)
			{
				if(exp.Length()==2)
				{
					if(AMHelper.isType(SymbolCatalog.TType,exp.car,env,globals))
					{
						cframe = cframe.addBinding(new Binding(SymbolCatalog.OrigType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					}
					else
					{
						return KStream.theEmptyStream;
					};


					exp=exp.cdr;
								// Evaluating two sexp situation
					
					if(!(cframe.getBinding(SymbolCatalog.V).firstValue().equalp(exp.car)))
					{
						return KStream.theEmptyStream;
					}
					else
					{

					};
					exp=exp.cdr;
					
								
					
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				};
			}
			 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression ( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
			{
				// Null from WfeHelper means exp is not a functor form headed by AmpRenamesTo;
				// otherwise exp is replaced by the returned form, and cdr drops its head before
				// the tail is matched.
				if(!((exp=WfeHelper.wfeFunctorCheckExpression((Sexp)exp,SymbolCatalog.AmpRenamesTo ))==null))
				{
					return this.MatchCompoundTail(((Compound)exp).cdr,cframe,env,globals);
				}
				else
				{
					return KStream.theEmptyStream;
				};
			}
			 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundTail ( Compound exp,  Frame cframe,  Environment env,  Globals globals)
			{
				// A frame that already holds S was produced by an earlier match, so the tail is
				// compared against that segment instead of a new one being chosen.
				if(!(cframe.getValue(SymbolCatalog.S)==null))
				{
					return this.MatchBoundSegment(exp,cframe,env,globals);
				}
				else
				{
					return this.MatchSegmentStart(exp,exp,cframe,env,globals);
				};
			}
			 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart ( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
			{	Frame initialFrame=cframe;
				Flowable flow=null;
														
				// The segment runs from iseg up to, but not including, exp, so it starts out
				// empty.
				SegmentAtom seg = new SegmentAtom(iseg, exp);		
				
				// seg is bound before the loop, and the loop then moves its end with setEnd.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.S,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
				

				while (!(exp== Compound.nil))
				{
						
					if(!((flow=this.MatchEmptyTail(exp,cframe,env,globals)) == KStream.theEmptyStream ))
					{

						// The retry uses initialFrame, so the alternative builds its own S binding
						// rather than seeing the one added here. Label 2 restarts from exp.cdr
						// with the same iseg, so each retry's segment holds one more element.
						return  flow.interleave(new GenericPromise(this,2,new object[]{exp,iseg,initialFrame,env,globals}));
					}
					else 
					{

					};

					exp= exp.cdr;
					seg.setEnd(exp);
				};

				// The loop stops only when exp is nil, so here the frame is returned with S
				// reaching to the end of the tail. For a tail (a b c), S covers a, b and c.
				return  this.MatchEmptyTail(exp,cframe,env,globals);

			}
			 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment ( Compound exp,  Frame cframe,  Environment env, Globals globals)
			{
				Compound segEnd=null,segStart=null;
				// S must hold a SegmentAtom, and any other value is treated as a corrupt binding
				// and raises an exception.
				Sexp valueOfSegment=cframe.getBinding(SymbolCatalog.S).firstValue();
				if(valueOfSegment is SegmentAtom)
				{
					SegmentAtom seg= (SegmentAtom) valueOfSegment;
					segEnd=seg.getEnd();
					segStart=seg.getStart();
				}
				else
				{
					throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
				}

				// Walks the bound segment cell by cell until the end cell is reached. Each element
				// must be equalp to the next element of exp, and exp running out first is a
				// mismatch. For a segment (a b), the tail (a b) yields the frame and (a b c) fails
				// at the end-of-list check.
				while (!( segStart==segEnd))
				{
					if(!(exp != Compound.nil))
					{
						return KStream.theEmptyStream;
					}
					else
					{
						if(!(exp.car.equalp(segStart.car)))
						{
							return KStream.theEmptyStream;
						}
						else
						{
						};
					};
					segStart=segStart.cdr;
					exp=exp.cdr;
				};
				

				return this.MatchEndOfList(exp,cframe,env,globals);
			}
			 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList ( Compound exp,  Frame cframe,  Environment env, Globals globals)
			{
				if((exp==Compound.nil))
				{
					// Success is the frame itself, since a Frame is returned where a Flowable is
					// expected.
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				};
			}
			 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail ( Compound exp,  Frame cframe,  Environment env,  Globals globals)
			{
				if((exp==Compound.nil))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				};
			}
			 /// <summary>
			 /// Matches the marker, then uses label 1 to map each resulting frame through
			 /// BindExpression, which records exp under Functor.
			 /// </summary>
			 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThenContinue ( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
			{
				Flowable flowResult=null;
				flowResult=this.MatchInterleaved(exp,cframe,env,globals);			
	return	flowResult.flatmap(new GenericInternalFunction(this,1,new object[]{exp,env,globals}));	}
			 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression ( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
				return cframe;
			}
			 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved ( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
			{	Frame initialFrame=cframe;
				Flowable flowResult=null;
				flowResult = this.MatchTrailingMarker(exp,cframe,env,globals);
				
	// Tries AmpDimNew first, then interleaves the AmpDim alternative from label 0, started on the
	// original frame. Either marker is accepted as a bare symbol or as a typed expression wrapping
	// it.
	return	flowResult.interleave(new GenericPromise(this,0,new object[]{exp,initialFrame,env,globals}));	}
			 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingMarker ( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
			{
				if(!(exp.equalp(SymbolCatalog.AmpDim) || (exp.typedExpressionp() && (exp.getExpression().equalp(SymbolCatalog.AmpDim)))))
				{
					return KStream.theEmptyStream;
				}
				else
				{
				};
				return cframe;
			}
			 public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingMarker ( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
			{
				if(!(exp.equalp(SymbolCatalog.AmpDimNew)  || (exp.typedExpressionp() && (exp.getExpression().equalp(SymbolCatalog.AmpDimNew)))))
				{
					return KStream.theEmptyStream;
				}
				else
				{
				};
				return cframe;
			}

			/// <summary>
			/// Resumes a deferred step. Labels 0 to 2 come from the promises and function built in
			/// this code. For labels 1, 3, 4, 5, 7 and 8, arg is the frame produced by the earlier
			/// stream, while labels 0, 2 and 6 take their frame from state.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Sexp arg)
			{	Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultFlow=null;
				switch (label)
				{
				case 8:
					resultFlow = this.BindExpression2((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					resultFlow = this.MatchArgumentSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 6:
					resultFlow = this.MatchSegmentInterleave(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5:
					resultFlow = this.BindRemainderForm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					resultFlow = this.MatchSegmentEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					resultFlow = this.MatchSegmentLoopEntry((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 2:
					resultFlow = this.MatchSegmentStart(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 1:
					resultFlow = this.BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					resultFlow = this.MatchLeadingMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
				return resultFlow;
			}
			/// <summary>
			/// The matcher's public entry point hands the whole work to MatchWithContinuation.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				
	return	this.MatchWithContinuation(exp,cframe,env,globals);				}
							
		}
	}
}
