/*
 * Implements five interpreter closures, selected by closureid in apply, that match argument lists
 * against nested functor patterns and build results by calling functions looked up in the
 * environment. Each Bind or Match method returns either a Frame of new bindings or
 * KStream.theEmptyStream for no match. Multi-step patterns chain through flatmap and interleave
 * with GenericInternalFunction and GenericPromise objects, whose integer labels call dispatches
 * back into methods of this class. Segment matching walks a list and binds a SegmentAtom that runs
 * from the list start to the current position; a promise later resumes from the next position to
 * yield further splits. Closures 2 and 3 work together: DefineAndCollect defines z1262205, then
 * passes a new closure 3 to m262212, and closure 3 rewrites z1262205 through that same env.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using b=System.Byte;
using ch=System.Char;
using dm=System.Decimal;
using db=System.Double;
using in2=System.Int16;
using in4=System.Int32;
using in8=System.Int64;
using fl=System.Single;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TTSjccpo_Svmft_mtq{
	/// <summary>
	/// Each instance is one closure over env. closureid picks which argument pattern apply tries
	/// and which body it runs, and getcopy rebuilds the same closure over another environment.
	/// </summary>
	[Serializable]
	public class IndexedFlowable:ClosureAtom
	{
		
		/// <summary>
		/// Closure 4 binds exactly three arguments by position to z1262205, m262384 and m262418.
		/// For (a b c) this gives z1262205=a, m262384=b and m262418=c; any other count gives the
		/// empty stream, which apply treats as no match.
		/// </summary>
		public Flowable BindThreeTerms(Compound exp,Environment env,Globals globals)
		{
			Frame rframe=PairFrame.nil;
			
			if(exp.Length()==3)
			{
				rframe=rframe.addBinding(new Binding(ClauseSymbols.z1262205,exp.car));
				exp=exp.cdr;
				rframe=rframe.addBinding(new Binding(ClauseSymbols.m262384,exp.car));
				exp=exp.cdr;
				rframe=rframe.addBinding(new Binding(ClauseSymbols.m262418,exp.car));
				exp=exp.cdr;
				return rframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable CollectSolutions(Environment env,Globals globals)
		{
			// All solutions of AppendSolutions are forced first, because that step changes
			// z1262205 through setVariable; only then is the variable read back as the result.
			AppendSolutions(env,globals).forceAllSolutions();
			return env.lookupVariable(ClauseSymbols.z1262205);
		}
		
		public Flowable AppendSolutions(Environment env,Globals globals)
		{
			// Calls the function bound to z1262417 with the m262418 and z1262205 values and keeps
			// only the head of its result, which the match below inspects.
			Sexp _tmp=env.lookupVariable(ClauseSymbols.z1262417).apply(env.lookupVariable(ClauseSymbols.m262418).crossCons(env.lookupVariable(ClauseSymbols.z1262205).crossCons(Compound.nil)),null,globals).getHead();
			Flowable frame;Frame cframe=PairFrame.nil;
			// This succeeds when the form is z1262417 applied to some key k and a segment holding
			// an entry (z1262417 k v). The frame then binds m262346 to the elements before that
			// entry, z1262421 to v and z1262425 to the elements after it.
			if((frame=MatchFunctor(_tmp,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is joined onto env; later frames from
				// the segment search are not used.
				env=env.adjoin((Frame)frame.getHead());
				// Rebuilds z1262205 with m262230 from three parts, assembled with crossAppend and
				// crossCons: the elements before the entry, a fresh z1262417 call on m262418 with
				// m262230 applied to z1262421 and m262384, and the elements after the entry.
				return env.setVariable(ClauseSymbols.z1262205,env.lookupVariable(ClauseSymbols.m262230).apply(env.lookupVariable(ClauseSymbols.m262346).crossAppend(env.lookupVariable(ClauseSymbols.z1262417).apply(env.lookupVariable(ClauseSymbols.m262418).crossCons(env.lookupVariable(ClauseSymbols.m262230).apply(env.lookupVariable(ClauseSymbols.z1262421).crossAppend(env.lookupVariable(ClauseSymbols.m262384).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(ClauseSymbols.z1262425).crossAppend(Compound.nil))),null,globals));
			}
			else
			{
				frame=PairFrame.nil;
				env=env.adjoin((Frame)frame.getHead());
				// When no entry matched, z1262205 is rebuilt with m262230 from its current value
				// followed by a new z1262417 call on m262418 with m262230 applied to m262384
				// alone.
				return env.setVariable(ClauseSymbols.z1262205,env.lookupVariable(ClauseSymbols.m262230).apply(env.lookupVariable(ClauseSymbols.z1262205).crossAppend(env.lookupVariable(ClauseSymbols.z1262417).apply(env.lookupVariable(ClauseSymbols.m262418).crossCons(env.lookupVariable(ClauseSymbols.m262230).apply(env.lookupVariable(ClauseSymbols.m262384).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals));
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp is a form headed by z1262417; otherwise
		/// its value is cast to Compound and its cdr holds the arguments.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.z1262417))!=null)
			{
				return MatchTwoTerms(((Compound)exp).cdr,cframe,env,globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments: the first is bound to m262418 and the second is passed
		/// on to MatchSegmentTerm. For (k s), m262418=k and s is checked next, while (), (k) and (k
		/// s t) all yield the empty stream.
		/// </summary>
		public Flowable MatchTwoTerms(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(ClauseSymbols.m262418,exp.car));
				exp=exp.cdr;
			} 
			else return KStream.theEmptyStream;			if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				Compound iseg=exp;
				return MatchSegmentTerm(iseg.car,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentTerm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Only a SegmentAtom is accepted, and the scan starts at the head of its segmentValue
			// list.
			if(exp is SegmentAtom)
			{
				return MatchSegment(((Sexp)((SegmentAtom)exp)).segmentValue(),cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchSegmentBody(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Tries each split point of the list. iSeg starts empty at iseg, and each failed position
		/// moves its end one element forward. For (p q r) where only q fits: p fails and iSeg
		/// covers (p); at q the frame binds m262346 to (p) and is interleaved with promise 22,
		/// which resumes at (r) to find later matches.
		/// </summary>
		public Flowable MatchSegmentBody(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// storeframe0 holds the frame without the m262346 binding, so a resumed scan starts
			// from it and adds a fresh segment instead of stacking a second one.
			Frame storeframe0=cframe;Flowable frame=null;
			SegmentAtom iSeg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(ClauseSymbols.m262346,iSeg));
			
			while(exp!=Compound.nil)
			{
				if((frame=MatchFirstTerm(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					Flowable spacer_2;
					return (spacer_2=frame).interleave(new GenericPromise(this,22,new Object[]{exp,iseg,storeframe0,env,globals}));
				} 
				else
				{
					exp=exp.cdr;
					iSeg.setEnd(exp);
				}
			}
			
			// Reached only after every position failed; MatchFirstTerm on the empty list returns
			// the empty stream.
			return MatchFirstTerm(exp,cframe,env,globals);
		}
		
		public Flowable MatchFirstTerm(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				// The element at the current position must pass MatchOptionalFunctor. Each frame
				// it produces then goes through label 21, which binds z1262425 to the list after
				// that element.
				return (MatchOptionalFunctor(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,21,new Object[]{exp.cdr,env,globals}));
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable BindSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRestSegment(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// The SegmentAtom from exp to Compound.nil spans the whole remaining list.
			return cframe=cframe.addBinding(new Binding(ClauseSymbols.z1262425,(Sexp)new SegmentAtom(exp,Compound.nil)));
		}
		
		public Flowable MatchOptionalFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.z1262417))!=null)
			{
				return MatchLiteralPair(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Relies on m262418 having been bound earlier in this same frame by MatchTwoTerms. With
		/// m262418=k, the arguments (k v) bind z1262421=v, while (j v) or (k) fail.
		/// </summary>
		public Flowable MatchLiteralPair(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length()==2)
			{
				if(cframe.getBinding(ClauseSymbols.m262418).firstValue().equalp(exp.car))
				{
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(ClauseSymbols.z1262421,exp.car));
					exp=exp.cdr;
					return cframe;
				} 
				else return KStream.theEmptyStream;
			} 
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closure 2 accepts exactly one argument and binds it to m262324; an empty or longer list
		/// yields the empty stream.
		/// </summary>
		public Flowable BindSingleTerm(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(ClauseSymbols.m262324,exp.car));
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Defines z1262205 in env as m262230 applied to an empty list, forcing it so the value
		/// exists before use. It then calls m262212 with a new closure 3 over the same env and the
		/// m262324 value. All solutions are forced so that every update closure 3 makes to z1262205
		/// is done before the variable is returned.
		/// </summary>
		public Flowable DefineAndCollect(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable(ClauseSymbols.z1262205,env.lookupVariable(ClauseSymbols.m262230).apply(Compound.nil,null,globals))).forceAllSolutions();
			env.lookupVariable(ClauseSymbols.m262212).apply(new IndexedFlowable(3,env,globals).crossCons(env.lookupVariable(ClauseSymbols.m262324).crossCons(Compound.nil)),null,globals).forceAllSolutions();
			return env.lookupVariable(ClauseSymbols.z1262205);
		}
		
		/// <summary>
		/// Closure 3 accepts exactly one argument and binds it to m262366.
		/// </summary>
		public Flowable BindSingleItem(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(ClauseSymbols.m262366,exp.car));
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSequenceEntry(Environment env,Globals globals)
		{
			return MatchSequenceCore(env,globals);
		}
		
		/// <summary>
		/// Tries the head of m262366 against two patterns in order. On either match, z1262205 is
		/// rebuilt with m262230 from its current value followed by m262384, which the match binds
		/// to the whole item. An item that matches neither leaves z1262205 unchanged and returns
		/// Compound.nil.
		/// </summary>
		public Flowable MatchSequenceCore(Environment env,Globals globals)
		{
			Sexp _tmp=env.lookupVariable(ClauseSymbols.m262366).getHead();
			Flowable frame;Frame cframe=PairFrame.nil;
			if((frame=MatchSequenceChain(_tmp,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)frame.getHead());
				return env.setVariable(ClauseSymbols.z1262205,env.lookupVariable(ClauseSymbols.m262230).apply(env.lookupVariable(ClauseSymbols.z1262205).crossAppend(env.lookupVariable(ClauseSymbols.m262384).crossCons(Compound.nil)),null,globals));
			}
			else if((frame=MatchPrefixed(_tmp,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)frame.getHead());
				return env.setVariable(ClauseSymbols.z1262205,env.lookupVariable(ClauseSymbols.m262230).apply(env.lookupVariable(ClauseSymbols.z1262205).crossAppend(env.lookupVariable(ClauseSymbols.m262384).crossCons(Compound.nil)),null,globals));
			}
			else
			{
				frame=PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Second pattern: an m262344 form whose first argument passes MatchPairTerm. Label 19
		/// binds the remaining arguments to m262216, and label 20 then binds m262384 to the whole
		/// item exp.
		/// </summary>
		public Flowable MatchPrefixed(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable stream=null;stream=MatchTermFunctor(exp,cframe,env,globals);
			return (stream).flatmap(new GenericInternalFunction(this,20,new Object[]{exp,env,globals}));
		}
		
		public Flowable BindTerm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(ClauseSymbols.m262384,exp));
			return cframe;
		}
		
		public Flowable MatchTermFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.m262344))!=null)
			{
				return MatchTermList(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchTermList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				return (MatchPairTerm(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,19,new Object[]{exp.cdr,env,globals}));
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchListSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindListSegment(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindListSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(ClauseSymbols.m262216,(Sexp)new SegmentAtom(exp,Compound.nil)));
		}
		
		/// <summary>
		/// Matches an m262282 form whose first argument equalp CachedTerms.z1262397 and which has
		/// exactly one more argument, a z1262261 form.
		/// </summary>
		public Flowable MatchPairTerm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.m262282))!=null)
			{
				return MatchAfterKeyword(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// For (z1262397 g), g goes on to MatchSingletonFunctor; both (z1262397) and (z1262397 g h)
		/// fail.
		/// </summary>
		public Flowable MatchAfterKeyword(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil && exp.car.equalp(CachedTerms.z1262397))
			{
				exp=exp.cdr;
			} 
			else return KStream.theEmptyStream;			if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				Compound iseg=exp;
				return MatchSingletonFunctor(iseg.car,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingletonFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.z1262261))!=null)
			{
				return MatchSingletonList(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The z1262261 form needs exactly two arguments. The first must be a z1262255 form holding
		/// only CachedTerms.m262252, and then, through labels 18 and MatchSingleItemList, the
		/// second must be a z1262255 form holding only CachedTerms.m262256.
		/// </summary>
		public Flowable MatchSingletonList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				return (MatchEndFunctor(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,18,new Object[]{exp.cdr,env,globals}));
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingleItemList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				Compound iseg=exp;
				return MatchCheckedFunctor(iseg.car,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchCheckedFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.z1262255))!=null)
			{
				return MatchEndMarker(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchEndMarker(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Succeeds only for a single argument that equalp CachedTerms.m262256. Empty, longer
			// or different lists fail, and a passing frame is returned unchanged.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(CachedTerms.m262256)))
			{
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchEndFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.z1262255))!=null)
			{
				return MatchEndCheck(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchEndCheck(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The same single-argument test as MatchEndMarker, but against CachedTerms.m262252.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(CachedTerms.m262252)))
			{
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First pattern: an m262344 form whose first argument passes MatchChain. Label 16 binds
		/// the rest of its arguments to m262216, and label 17 binds m262384 to the whole item.
		/// </summary>
		public Flowable MatchSequenceChain(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable stream=null;stream=MatchItemFunctor(exp,cframe,env,globals);
			return (stream).flatmap(new GenericInternalFunction(this,17,new Object[]{exp,env,globals}));
		}
		
		public Flowable BindItem(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(ClauseSymbols.m262384,exp));
			return cframe;
		}
		
		public Flowable MatchItemFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.m262344))!=null)
			{
				return MatchItemList(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchItemList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				return (MatchChain(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,16,new Object[]{exp.cdr,env,globals}));
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchItemsEntry(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindItemSegment(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindItemSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(ClauseSymbols.m262216,(Sexp)new SegmentAtom(exp,Compound.nil)));
		}
		
		/// <summary>
		/// The first argument may match either of two shapes. One is an m262282 form holding only
		/// CachedTerms.m262256, tried here. The other is a z1262261 form of two z1262255 forms
		/// holding m262252 and m262256, tried through promise 15 with the saved frame. Both feed
		/// the result through interleave.
		/// </summary>
		public Flowable MatchChain(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame storeframe0=cframe;Flowable stream=null;
			stream=MatchGroupItem(exp,cframe,env,globals);
			return (stream).interleave(new GenericPromise(this,15,new Object[]{exp,storeframe0,env,globals}));
		}
		
		public Flowable MatchGroupEntry(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchGroupFunctor(exp,cframe,env,globals);
		}
		
		public Flowable MatchGroupFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.z1262261))!=null)
			{
				return MatchGroupList(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchGroupList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				// Label 14 requires exactly one argument after the first, checked by
				// MatchGroupTerm against CachedTerms.m262256.
				return (MatchGroupFunctorCheck(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,14,new Object[]{exp.cdr,env,globals}));
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchGroupSingle(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				Compound iseg=exp;
				return MatchGroupTerm(iseg.car,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchGroupTerm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.z1262255))!=null)
			{
				return MatchGroupEnd(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchGroupEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(CachedTerms.m262256)))
			{
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchGroupFunctorCheck(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.z1262255))!=null)
			{
				return MatchGroupEndCheck(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchGroupEndCheck(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(CachedTerms.m262252)))
			{
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// This branch uses the same m262282 shape as MatchSegmentCheck and MatchPairChain: a
		/// single argument that equalp CachedTerms.m262256.
		/// </summary>
		public Flowable MatchGroupItem(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.m262282))!=null)
			{
				return MatchGroupEndList(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchGroupEndList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(CachedTerms.m262256)))
			{
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable BindSegmentItem(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(ClauseSymbols.m262324,exp.car));
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable IsMatch(Environment env,Globals globals)
		{
			return TryMatch(env,globals);
		}
		
		/// <summary>
		/// Closure 1 returns Globals.TRUE when the head of m262324 is a SegmentAtom with some
		/// element of the MatchSegmentFunctor shape, and Globals.FALSE otherwise. Only whether a
		/// frame exists matters; the frame itself is dropped.
		/// </summary>
		public Flowable TryMatch(Environment env,Globals globals)
		{
			Sexp _tmp=env.lookupVariable(ClauseSymbols.m262324).getHead();
			Flowable frame;Frame cframe=PairFrame.nil;
			if((frame=MatchSegmentAtom(_tmp,cframe,env,globals))!=KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				frame=PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		public Flowable MatchSegmentAtom(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return MatchSegmentValue(((Sexp)((SegmentAtom)exp)).segmentValue(),cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentValue(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchSegmentLoop(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Works like MatchSegmentBody but binds the prefix under m262356 and resumes through
		/// promise 13. A match at any position makes the stream non-empty, which is all TryMatch
		/// tests.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame storeframe0=cframe;Flowable frame=null;
			SegmentAtom iSeg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(ClauseSymbols.m262356,iSeg));
			
			while(exp!=Compound.nil)
			{
				if((frame=MatchSegmentRest(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					Flowable spacer_3;
					return (spacer_3=frame).interleave(new GenericPromise(this,13,new Object[]{exp,iseg,storeframe0,env,globals}));
				} 
				else
				{
					exp=exp.cdr;
					iSeg.setEnd(exp);
				}
			}
			
			return MatchSegmentRest(exp,cframe,env,globals);
		}
		
		public Flowable MatchSegmentRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				// The element must be an m262344 form whose first argument passes
				// MatchSegmentChain, with the rest of its arguments bound to m262216 by label 11.
				// Label 12 then binds m262346 to the list elements after this element.
				return (MatchSegmentFunctor(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,12,new Object[]{exp.cdr,env,globals}));
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable StartSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindSegment(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(ClauseSymbols.m262346,(Sexp)new SegmentAtom(exp,Compound.nil)));
		}
		
		public Flowable MatchSegmentFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.m262344))!=null)
			{
				return MatchSegmentList(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				return (MatchSegmentChain(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,11,new Object[]{exp.cdr,env,globals}));
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentEntry(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindMatchSegment(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindMatchSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(ClauseSymbols.m262216,(Sexp)new SegmentAtom(exp,Compound.nil)));
		}
		
		/// <summary>
		/// Uses the same two alternatives as MatchChain, with the z1262261 alternative deferred
		/// through promise 10 using storeframe0.
		/// </summary>
		public Flowable MatchSegmentChain(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame storeframe0=cframe;Flowable stream=null;
			stream=MatchSegmentCheck(exp,cframe,env,globals);
			return (stream).interleave(new GenericPromise(this,10,new Object[]{exp,storeframe0,env,globals}));
		}
		
		public Flowable MatchSegmentStart(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchSegmentFunctorCheck(exp,cframe,env,globals);
		}
		
		public Flowable MatchSegmentFunctorCheck(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.z1262261))!=null)
			{
				return MatchSegmentItems(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentItems(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				return (MatchSegmentFunctorEnd(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,9,new Object[]{exp.cdr,env,globals}));
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentSingle(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				Compound iseg=exp;
				return MatchSegmentTail(iseg.car,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentTail(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.z1262255))!=null)
			{
				return MatchSegmentTailEnd(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentTailEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(CachedTerms.m262256)))
			{
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentFunctorEnd(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.z1262255))!=null)
			{
				return MatchSegmentFinal(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentFinal(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(CachedTerms.m262252)))
			{
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentCheck(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.m262282))!=null)
			{
				return MatchSegmentCheckEnd(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentCheckEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(CachedTerms.m262256)))
			{
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closure 0 needs at least one argument. The first must be either an m262282 form holding
		/// only m262256 or a z1262261 form of (z1262255 m262252) and (z1262255 m262256). Label 2
		/// binds it to z1262243, and label 7 hands the remaining arguments to MatchWithBinding.
		/// </summary>
		public Flowable MatchSequenceFirst(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			
			if(exp!=Compound.nil)
			{
				return (MatchTailFirst(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,7,new Object[]{exp.cdr,env,globals}));
			} 
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The next argument is required and bound to z1262275; everything after it goes to
		/// MatchRemaining. For (h x a b), z1262243=h, z1262275=x and the walk starts at (a b).
		/// </summary>
		public Flowable MatchWithBinding(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(ClauseSymbols.z1262275,exp.car));
				exp=exp.cdr;
			} 
			else return KStream.theEmptyStream;
			return MatchRemaining(exp,exp,env,cframe,globals);
		}
		
		/// <summary>
		/// Accepts the remaining arguments only if none of them is a terminator form recognised by
		/// MatchTerminator. It walks them one at a time, widening iSeg, and on reaching the end
		/// returns storeframe1, where m262276 covers all of them. Any terminator element returns
		/// the empty stream at once.
		/// </summary>
		public Flowable MatchRemaining(Compound exp,Compound iseg,Environment env,Frame cframe,Globals globals)
		{
			Frame storeframe1=cframe;
			Flowable stream=null;Flowable cstream=cframe;
			SegmentAtom iSeg=new SegmentAtom(iseg,exp);
			storeframe1=storeframe1.addBinding(new Binding(ClauseSymbols.m262276,iSeg));
			
			while(exp!=Compound.nil)
			{
				if((stream=MatchAtEnd(exp,storeframe1,env,globals))!=KStream.theEmptyStream)
				{
					Flowable spacer_4;
					return (spacer_4=stream).interleave(new GenericPromise(this,5,new Object[]{exp,iseg,cframe,env,globals}));
				} 
				else if((cstream=MatchNotEmpty(exp.car,(Frame)cstream,env,globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					// MatchNotEmpty yields either its input frame or the empty stream. A single
					// frame is unwrapped and the loop continues; otherwise label 6 restarts
					// MatchRemaining per frame from the next element, keeping iseg so the segment
					// still begins at the first remaining argument.
					if(cstream.isSingletonStream())
						cstream=(Frame)cstream.getHead();
					else return (cstream).flatmap(new GenericInternalFunction(this,6,new Object[]{exp,iseg,globals}));
				} 
				else return KStream.theEmptyStream;				iSeg.setEnd(exp);
			}
			
			return MatchAtEnd(exp,storeframe1,env,globals);
		}
		
		/// <summary>
		/// Inverts MatchTerminator: it returns cframe unchanged exactly when exp is not a
		/// terminator form.
		/// </summary>
		public Flowable MatchNotEmpty(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(MatchTerminator(exp,cframe,env,globals)==KStream.theEmptyStream)
				return cframe;
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchAtEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
			{
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A terminator is an m262238 form whose first argument equalp CachedTerms.z1262235. Its
		/// later arguments are compared with m262312 if cframe already binds it, and otherwise
		/// become that binding.
		/// </summary>
		public Flowable MatchTerminator(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.m262238))!=null)
			{
				return MatchTerminatorBody(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchTerminatorBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil && exp.car.equalp(CachedTerms.z1262235))
			{
				exp=exp.cdr;
			} 
			else return KStream.theEmptyStream;			if(cframe.getValue(ClauseSymbols.m262312)!=null)
			{
				return MatchSegmentBinding(exp,cframe,env,globals);
			} 
			else return MatchStringBody(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// MatchEmpty accepts only the empty list, so the loop extends iSeg over every remaining
		/// element. The final call then returns cframe with m262312 covering all of them; for (u
		/// v), m262312 ends up as (u v).
		/// </summary>
		public Flowable MatchStringBody(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame storeframe2=cframe;Flowable stream=null;
			SegmentAtom iSeg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(ClauseSymbols.m262312,iSeg));
			
			while(exp!=Compound.nil)
			{
				if((stream=MatchEmpty(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					Flowable spacer_5;
					return (spacer_5=stream).interleave(new GenericPromise(this,3,new Object[]{exp,iseg,storeframe2,env,globals}));
				} 
				else
				{
					exp=exp.cdr;
					iSeg.setEnd(exp);
				}
			}
			
			return MatchEmpty(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Compares exp element by element, using equalp, with the stored m262312 segment from its
		/// start up to its end, then requires exp to be used up. With the segment (u v): (u v)
		/// matches, (u w) and (u) fail, and (u v w) fails at MatchSegmentEnd.
		/// </summary>
		public Flowable MatchSegmentBinding(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			Compound iseg=null;Compound start=null;
			Sexp iterseg=cframe.getBinding(ClauseSymbols.m262312).firstValue();
			if(iterseg is SegmentAtom)
			{
				SegmentAtom seg=(SegmentAtom)iterseg;
				iseg=seg.getEnd();
				start=seg.getStart();
			} 
			else throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			
			while(start!=iseg)
			{
				if(exp!=Compound.nil)
				{
					if(!(exp.car.equalp(start.car)))
					{
						return KStream.theEmptyStream;
					} 
				} 
				else return KStream.theEmptyStream;
				start=start.cdr;
				exp=exp.cdr;
			}
			
			return MatchSegmentEnd(exp,cframe,env,globals);
		}
		
		public Flowable MatchSegmentEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
			{
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchEmpty(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
			{
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchTailFirst(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable stream=null;stream=MatchTailEntry(exp,cframe,env,globals);
			return (stream).flatmap(new GenericInternalFunction(this,2,new Object[]{exp,env,globals}));
		}
		
		public Flowable BindTail(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(ClauseSymbols.z1262243,exp));
			return cframe;
		}
		
		/// <summary>
		/// The m262282 shape is tried directly, and the z1262261 shape is deferred through promise
		/// 1 with storeframe3, the frame as it was before the first try.
		/// </summary>
		public Flowable MatchTailEntry(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame storeframe3=cframe;Flowable stream=null;
			stream=MatchPairChain(exp,cframe,env,globals);
			return (stream).interleave(new GenericPromise(this,1,new Object[]{exp,storeframe3,env,globals}));
		}
		
		public Flowable MatchTailCall(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchTailFunctor(exp,cframe,env,globals);
		}
		
		public Flowable MatchTailFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.z1262261))!=null)
			{
				return MatchTailList(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchTailList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				// Label 0 requires exactly one more argument, a z1262255 form holding only
				// CachedTerms.m262256.
				return (MatchPairTail(exp.car,cframe,env,globals)).flatmap(new GenericInternalFunction(this,0,new Object[]{exp.cdr,env,globals}));
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchPairList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				return MatchPairFunctor(exp.car,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchPairFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.z1262255))!=null)
			{
				return MatchPairEnd(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchPairEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(CachedTerms.m262256)))
			{
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchPairTail(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.z1262255))!=null)
			{
				return MatchPairTailEnd(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchPairTailEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(CachedTerms.m262252)))
			{
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchPairChain(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ClauseSymbols.m262282))!=null)
			{
				return MatchPairEndCheck(((Compound)exp).cdr,cframe,env,globals);
			} 
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchPairEndCheck(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(CachedTerms.m262256)))
			{
				return cframe;
			} 
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Calls z1262239 with z1262243, z1262275, the m262276 arguments and the result of applying
		/// m262238 to the list (z1262235 m262246). That list is built on first use and kept in
		/// CachedTerms.z1262247, so later calls reuse it.
		/// </summary>
		public Flowable MatchFinalState(Environment env,Globals globals)
		{
			return (env.lookupVariable(ClauseSymbols.z1262239)).apply(env.lookupVariable(ClauseSymbols.z1262243).crossCons(env.lookupVariable(ClauseSymbols.z1262275).crossCons(env.lookupVariable(ClauseSymbols.m262276).crossAppend(env.lookupVariable(ClauseSymbols.m262238).apply(CachedTerms.z1262247==null?CachedTerms.z1262247=new Compound(CachedTerms.z1262235,new Compound(CachedTerms.m262246,Compound.nil)):CachedTerms.z1262247,null,globals).crossCons(Compound.nil)))),null,globals);
		}
		#region Delayed Calls
		/// <summary>
		/// Resumes a deferred step. label picks the method, state holds the values captured when
		/// the function or promise was created, and arg is the frame from the previous step for
		/// flatmap labels. Promise labels 22, 13 and 3 restart a segment scan after the matched
		/// position; labels 15, 10 and 1 try a pattern's second alternative on the saved frame.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable dcall=null;
			switch(label)
			{
				case 22:
					// state[0] is the position that already matched, so starting at its cdr avoids
					// yielding the same split twice. state[1] keeps the original start, so the new
					// segment is still measured from it.
					dcall=MatchSegmentBody(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 21:
					dcall=BindSegmentTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 20:
					dcall=BindTerm((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 19:
					dcall=MatchListSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 18:
					dcall=MatchSingleItemList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 17:
					dcall=BindItem((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 16:
					dcall=MatchItemsEntry((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 15:
					dcall=MatchGroupEntry((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				case 14:
					dcall=MatchGroupSingle((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 13:
					dcall=MatchSegmentLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 12:
					dcall=StartSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 11:
					dcall=MatchSegmentEntry((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 10:
					dcall=MatchSegmentStart((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				case 9:
					dcall=MatchSegmentSingle((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 8:
					// Label 8 serves apply's z1262229 case: each frame from MatchSequenceFirst is
					// joined onto this closure's env and turned into its own MatchFinalState
					// result.
					Environment addjoinresult=env.adjoin((Frame)arg.getHead());
					dcall=MatchFinalState(addjoinresult,(Globals)state[0]);
					break;
				case 7:
					dcall=MatchWithBinding((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 6:
					// Labels 6 and 4 take env from this closure's field, because their captured
					// state holds only the list, the start and globals.
					dcall=MatchRemaining((Compound)state[0],(Compound)state[1],env,(Frame)arg,(Globals)state[2]);
					break;
				case 5:
					// Label 5 resumes MatchRemaining's walk. It rechecks the current element with
					// MatchNotEmpty against the saved frame and continues from the next element
					// through label 4.
					Flowable item=MatchNotEmpty(((Compound)state[0]).car,(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					dcall=(item).flatmap(new GenericInternalFunction(this,4,new Object[]{((Compound)state[0]).cdr,(Compound)state[1],(Globals)state[4]}));
					break;
				case 4:
					dcall=MatchRemaining((Compound)state[0],(Compound)state[1],env,(Frame)arg,(Globals)state[2]);
					break;
				case 3:
					dcall=MatchStringBody(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 2:
					dcall=BindTail((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 1:
					dcall=MatchTailCall((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				case 0:
					dcall=MatchPairList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
			}
			return dcall;
		}
		#endregion
		/// <summary>
		/// Selects the body that apply runs, from 0 to 4. It is set once by the constructor and
		/// carried over by getcopy.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not stored; only env reaches the base ClosureAtom.
		/// </summary>
		public IndexedFlowable(int cid,Environment env,Globals globals):base(env)
		{
			closureid=cid;
		}
		
		/// <summary>
		/// Binds args with this closure's pattern and, on success, runs its body in env extended
		/// with the first resulting frame. If the pattern fails, apply returns the empty stream
		/// when exp is ClauseSymbols.z1262229, returns exp itself when it is a SymbolAtom, and
		/// otherwise throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable result=null;Flowable frame=null;
			switch(closureid)
			{
				case 3:
					frame=BindSingleItem(args,env,globals);
					if(frame!=KStream.theEmptyStream)
					{
						result=MatchSequenceEntry(env.adjoin((Frame)frame.getHead()),globals);
					} 
					break;
				case 4:
					frame=BindThreeTerms(args,env,globals);
					if(frame!=KStream.theEmptyStream)
					{
						result=CollectSolutions(env.adjoin((Frame)frame.getHead()),globals);
					} 
					break;
				case 2:
					frame=BindSingleTerm(args,env,globals);
					if(frame!=KStream.theEmptyStream)
					{
						result=DefineAndCollect(env.adjoin((Frame)frame.getHead()),globals);
					} 
					break;
				case 1:
					frame=BindSegmentItem(args,env,globals);
					if(frame!=KStream.theEmptyStream)
					{
						result=IsMatch(env.adjoin((Frame)frame.getHead()),globals);
					} 
					break;
				case 0:
					frame=MatchSequenceFirst(args,env,globals);
					if(frame!=KStream.theEmptyStream)
					{
						// When exp is not z1262229, only the first frame is used. With z1262229,
						// every frame is mapped through label 8 into its own MatchFinalState
						// result.
						if(exp!=ClauseSymbols.z1262229)
						{
							result=MatchFinalState(env.adjoin((Frame)frame.getHead()),globals);
						} 
						else result=frame.flatmap(new GenericInternalFunction(this,8,new Object[]{globals}));
					} 
					break;
			}
			// A closureid outside 0 to 4 leaves frame null, so this test fails and apply returns
			// null.
			if(frame==KStream.theEmptyStream)
			{
				if(exp==ClauseSymbols.z1262229)
				{
					result=KStream.theEmptyStream;
				} 
				else if(exp is SymbolAtom)
				{
					result=exp;
				} 
				else throw new OutOfTheLanguageException(exp);
			} 
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// Passing null globals is harmless here, because the constructor never reads that
			// argument.
			return new IndexedFlowable(closureid,env,null);
		}
	}
}
