using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.tables;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace TyperCorrector
{
	public partial class LazyStreamClosure: ClosureAtom
	{
		/// <summary>
		/// Resumes a deferred query step: label selects which continuation to run, state holds the
		/// values captured when the step was deferred, and arg is the value the step is resumed
		/// with, usually a frame. The order of entries in state is fixed per label by whoever built
		/// the closure, so the casts here must match that construction exactly.
		/// </summary>
		override
		public Flowable call(int label, Object[] state, Sexp arg)
		{
			// Stays null if label matches no case, so an unknown label yields null rather than a
			// stream.
			Flowable itsResult = null;
			switch(label)
			{
			// Labels 80, 61, 42 and 16 take the first element of arg as a frame and extend this
			// closure's own env with it, not an environment from state. The result is written to a
			// static field on InternalFunction before use, so it is shared across all callers.
			case 80:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				itsResult = InitializeMatcher(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 79:itsResult = m7818((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Cases that pass the cdr of state[0] advance one element along a list and resume the
			// loop on the rest, carrying the second list, frame, environment and globals through
			// unchanged.
			case 78:itsResult = z17823(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 77:itsResult = m7824((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 76:itsResult = m7872((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 75:itsResult = m7828(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 74:itsResult = z17829((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Filter step: the sub-query runs in the saved environment extended with the incoming
			// frame, and its result decides whether that frame survives.
			case 73:Flowable thePSubQueryResult_7_11 = null;
					thePSubQueryResult_7_11 = z17857(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
					// No answers from the sub-query drops the frame.
					if(thePSubQueryResult_7_11 == KStream.theEmptyStream)
					{
						itsResult = KStream.theEmptyStream;
					}
					else if (thePSubQueryResult_7_11.isSingletonStream())
					{
						// A single answer keeps the frame unless that answer is FALSE. Returning
						// arg directly passes the frame through without wrapping it in a new
						// stream.
						if (thePSubQueryResult_7_11 != Globals.FALSE) return arg;
						itsResult = KStream.theEmptyStream;
					}
					else
					{
						// Several answers are examined one at a time through label 72, which keeps
						// the sub-query result only for non-FALSE elements. The whole stream is
						// captured in the state array so label 72 can hand it back.
						return thePSubQueryResult_7_11.flatmap(new GenericInternalFunction(this,72,new Object[]{thePSubQueryResult_7_11}));
					}
					break;
			// Labels 72, 53, 32 and 7 receive one element of a sub-query stream: FALSE becomes the
			// empty stream, anything else yields the captured stream from state[0].
			case 72:if(arg != Globals.FALSE)
					{
						itsResult = (Flowable)state[0];
					}
					else return KStream.theEmptyStream;
				break;
			case 71:itsResult = m7854(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 70:itsResult = z17855(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 69:itsResult = m7856(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 68:itsResult = z17851((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 67:itsResult = MatchSegmentLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 66:itsResult = ReduceConditional(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 65:itsResult = ReduceConstantCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 64:itsResult = MatchExpression((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 63:itsResult = m7802(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 62:itsResult = z17803(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 61:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				itsResult = m7718(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 60:itsResult = z17723((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 59:itsResult = m7728(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 58:itsResult = z17729((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 57:itsResult = m7784((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 56:itsResult = z17733(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 55:itsResult = m7734((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Same filter pattern as label 73, using a different sub-query and label 53 for the
			// multi-answer case.
			case 54:Flowable thePSubQueryResult_11_15 = null;
					thePSubQueryResult_11_15 = z17769(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
					if(thePSubQueryResult_11_15 == KStream.theEmptyStream)
					{
						itsResult = KStream.theEmptyStream;
					}
					else if (thePSubQueryResult_11_15.isSingletonStream())
					{
						if (thePSubQueryResult_11_15 != Globals.FALSE) return arg;
						itsResult = KStream.theEmptyStream;
					}
					else
					{
						return thePSubQueryResult_11_15.flatmap(new GenericInternalFunction(this,53,new Object[]{thePSubQueryResult_11_15}));
					}
					break;
			case 53:if(arg != Globals.FALSE)
					{
						itsResult = (Flowable)state[0];
					}
					else return KStream.theEmptyStream;
				break;
			case 52:itsResult = m7766(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 51:itsResult = z17767(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 50:itsResult = m7768(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 49:itsResult = z17735((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 48:itsResult = z17763((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 47:itsResult = m7748(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 46:itsResult = z17743((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 45:itsResult = z17739((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 44:itsResult = z17719(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 43:itsResult = m7720(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 42:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				itsResult = z17561(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 41:itsResult = z17575((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 40:itsResult = m7580(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 39:itsResult = z17581((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 38:itsResult = m7590(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 37:itsResult = z17591((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 36:itsResult = m7592(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 35:itsResult = z17593((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Runs the step on the incoming frame, then chains each resulting element into label
			// 33 through flatmap. It captures this closure's env, not state[1], as the environment
			// for label 33; state[2] is the globals in both.
			case 34:itsResult = z17681((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]).flatmap(new GenericInternalFunction(this,33,new Object[]{(Sexp)state[0],env,(Globals)state[2]}));
				break;
			case 33:itsResult = m7682((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 32:if(arg != Globals.FALSE)
					{
						itsResult = (Flowable)state[0];
					}
					else return KStream.theEmptyStream;
				break;
			case 31:itsResult = z17671(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 30:itsResult = m7672(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 29:itsResult = z17673(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 28:itsResult = m7670((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 27:itsResult = m7664((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			// Rebuilds the list with TRUE in place of its head while keeping the original tail,
			// then resumes on that list with the incoming frame.
			case 26:itsResult = z17655(new Compound(Globals.TRUE,((Compound)state[0]).cdr),(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 25:itsResult = z17639(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 24:itsResult = m7632((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 23:itsResult = m7630((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 22:itsResult = m7628((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 21:itsResult = m7626((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 20:itsResult = m7598(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 19:itsResult = z17589((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 18:itsResult = z17585((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 17:itsResult = m7568((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 16:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				itsResult = z17473(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 15:itsResult = m7476((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 14:itsResult = z17481(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 13:itsResult = m7482((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 12:itsResult = z17491(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 11:itsResult = m7492((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 10:itsResult = z17493(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 9:itsResult = m7494((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Same filter pattern as label 73, resolved through label 7.
			case 8:Flowable thePSubQueryResult_37_328 = null;
					thePSubQueryResult_37_328 = m7522(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
					if(thePSubQueryResult_37_328 == KStream.theEmptyStream)
					{
						itsResult = KStream.theEmptyStream;
					}
					else if (thePSubQueryResult_37_328.isSingletonStream())
					{
						if (thePSubQueryResult_37_328 != Globals.FALSE) return arg;
						itsResult = KStream.theEmptyStream;
					}
					else
					{
						return thePSubQueryResult_37_328.flatmap(new GenericInternalFunction(this,7,new Object[]{thePSubQueryResult_37_328}));
					}
					break;
			case 7:if(arg != Globals.FALSE)
					{
						itsResult = (Flowable)state[0];
					}
					else return KStream.theEmptyStream;
				break;
			case 6:itsResult = z17519(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 5:itsResult = m7520(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 4:itsResult = z17521(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 3:itsResult = m7516((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 2:itsResult = z17499(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 1:itsResult = m7490((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 0:itsResult = m7486((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			}
			
			// Cases that return early skip this point; everything else returns itsResult, which
			// may be the empty stream or whatever the dispatched method produced.
			return itsResult;
		}
	}
}
