using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Bee_Njttjoh_Fwfou_mtq
{
	[Serializable]
	public class RuleClosure: ClosureAtom
	{
		public Flowable MatchFourArguments(Compound exp,Environment env,Globals globals)
		{
			 Frame frame0 = PairFrame.nil;
			if(exp.Length() == 4)				
			{
				frame0 = frame0.addBinding(new Binding(VariableNames.z1168949,(Flowable)exp.car));
				exp = exp.cdr;
				frame0 = frame0.addBinding(new Binding(VariableNames.m168938,(Flowable)exp.car));
				exp = exp.cdr;
				frame0 = frame0.addBinding(new Binding(VariableNames.m168844,(Flowable)exp.car));
				exp = exp.cdr;
				frame0 = frame0.addBinding(new Binding(VariableNames.z1168875,(Flowable)exp.car));
				exp = exp.cdr;
				return frame0;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ApplyFourArguments(Environment env,Globals globals)
		{
			return env.lookupVariable(VariableNames.z1168945).apply(env.lookupVariable(VariableNames.z1168949).crossCons(env.lookupVariable(VariableNames.m168938).crossCons(env.lookupVariable(VariableNames.m168844).crossCons(env.lookupVariable(VariableNames.z1168875).crossCons((Flowable)Compound.nil)))),null,globals);
		}
		/// <summary>
		/// The first argument must match the outer functor; label 8 then requires exactly three
		/// more arguments.
		/// </summary>
		public Flowable MatchRuleArguments(Compound exp,Environment env,Globals globals)
		{
			 Frame frame0 = PairFrame.nil;
			if(exp != Compound.nil)
			{
				return MatchOuterFunctor(exp.car,frame0,env,globals).flatmap(
					new GenericInternalFunction(
						this,
						8,
						new object[] { exp.cdr,env,globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchRemainingArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length() == 3)				
			{
				 cframe = cframe.addBinding(new Binding(VariableNames.m168938,(Flowable)exp.car));
				exp = exp.cdr;
				 cframe = cframe.addBinding(new Binding(VariableNames.m168844,(Flowable)exp.car));
				exp = exp.cdr;
				 cframe = cframe.addBinding(new Binding(VariableNames.z1168875,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchOuterFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,VariableNames.z1169003)) != null)				
				return MatchOuterBody(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchOuterBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchOuterSegment(exp,exp,cframe,env,globals);
		}
		public Flowable MatchOuterSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			 Flowable flowable = null;
			 // Elements are matched against frame, which lacks the m169004 binding but accumulates
			 // z1169029, so after the first element every later element must repeat the same inner
			 // segment through MatchBoundSegment.
			 Frame frame = cframe;
			 SegmentAtom segmentAtom = new SegmentAtom(iseg,exp);
			 cframe = cframe.addBinding(new Binding(VariableNames.m169004,(Flowable)segmentAtom));
			// Leading elements that pass MatchInnerFunctor form the m169004 prefix; the first one
			// that fails starts the seven fields. For a body of [A, A, f1..f7, t1] the prefix is
			// [A, A], f1..f7 are bound singly and the tail is [t1].
			while(exp != Compound.nil)
			{
				if((flowable = MatchOuterElement(exp.car,frame,env,globals)) != KStream.theEmptyStream)				
				{
					exp = exp.cdr;
					if(flowable.isSingletonStream())					
						frame = (Frame)(flowable.getHead());
					else
						return flowable.flatmap(
							new GenericInternalFunction(
								this,
								7,
								new object[] { exp,iseg,env,globals }));
				}
				else
				{
					// BindSevenFields takes cframe, so bindings made while matching prefix
					// elements are not kept in the result frame.
					return BindSevenFields(exp,cframe,env,globals);
				}
				segmentAtom.setEnd(exp);
			}
			return BindSevenFields(exp,cframe,env,globals);
		}
		public Flowable MatchOuterElement(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchInnerFunctor(exp,cframe,env,globals);
		}
		/// <summary>
		/// Needs at least seven remaining elements; with fewer the whole match fails. Whatever
		/// follows them is bound as the z1169011 segment, possibly empty.
		/// </summary>
		public Flowable BindSevenFields(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil)							
			{
				 cframe = cframe.addBinding(new Binding(VariableNames.z1169005,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)							
			{
				 cframe = cframe.addBinding(new Binding(VariableNames.m169006,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)							
			{
				 cframe = cframe.addBinding(new Binding(VariableNames.z1169007,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)							
			{
				 cframe = cframe.addBinding(new Binding(VariableNames.m169008,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)							
			{
				 cframe = cframe.addBinding(new Binding(VariableNames.z1169009,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)							
			{
				 cframe = cframe.addBinding(new Binding(VariableNames.m169010,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)							
			{
				 cframe = cframe.addBinding(new Binding(VariableNames.z1168953,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindOuterTail(exp,exp,cframe,env,globals);
		}
		public Flowable BindOuterTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VariableNames.z1169011,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
		}
		public Flowable MatchInnerFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,VariableNames.z1169033)) != null)				
				return MatchInnerBody(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchInnerBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// A z1169029 binding already present means an earlier element fixed the inner segment,
			// so this body must equal it element by element.
			if(cframe.getValue(VariableNames.z1169029) != null)							
				return MatchBoundSegment(exp,cframe,env,globals);
			else
				return MatchInnerSegment(exp,exp,cframe,env,globals);
		}
		public Flowable MatchInnerSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			 Frame frame = cframe;
			 Flowable flowable = null;
			 SegmentAtom segmentAtom = new SegmentAtom(iseg,exp);
			 cframe = cframe.addBinding(new Binding(VariableNames.z1169029,(Flowable)segmentAtom));
			// Since MatchInnerSegmentEnd only succeeds on nil, the only solution binds z1169029 to
			// the whole body; the promise under label 6 tries longer segments lazily.
			while(exp != Compound.nil)
			{
				if((flowable = MatchInnerSegmentEnd(exp,cframe,env,globals)) != KStream.theEmptyStream)				
				{
					return flowable.interleave(
						new GenericPromise(
							this,
							6,
							new object[] { exp,iseg,frame,env,globals }));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return MatchInnerSegmentEnd(exp,cframe,env,globals);
		}
		public Flowable MatchBoundSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			 Compound compound = null;
			 Compound compound2 = null;
			 Sexp sexp = cframe.getBinding(VariableNames.z1169029).firstValue();
			if(sexp is SegmentAtom)
			{
				 SegmentAtom segmentAtom = (SegmentAtom)sexp;
				compound = segmentAtom.getEnd();
				compound2 = segmentAtom.getStart();
			}
			else
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			// Walks the stored segment from start to end comparing with equalp; a shorter exp or
			// any mismatch fails, and exp must also end exactly there.
			while(compound2 != compound)
			{
				if(exp != Compound.nil)											
				{
					if(!exp.car.equalp(compound2.car))														
						return KStream.theEmptyStream;
				}
				else
					return KStream.theEmptyStream;
				compound2 = compound2.cdr;
				exp = exp.cdr;
			}
			return MatchBoundSegmentEnd(exp,cframe,env,globals);
		}
		public Flowable MatchBoundSegmentEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp == Compound.nil)							
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchInnerSegmentEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp == Compound.nil)							
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable RebuildExpression(Environment env,Globals globals)
		{
			// z1168953 is replaced first and forced so the rebuild below reads the updated value.
			env.setVariable(VariableNames.z1168953,ComputeBody(env,globals)).forceAllSolutions();
			// Rebuild order: the m169004 prefix is appended, the seven fields are consed in their
			// matched order with z1168953 in seventh place, then the z1169011 tail is appended.
			return env.lookupVariable(VariableNames.z1169003).apply(env.lookupVariable(VariableNames.m169004).crossAppend(env.lookupVariable(VariableNames.z1169005).crossCons(env.lookupVariable(VariableNames.m169006).crossCons(env.lookupVariable(VariableNames.z1169007).crossCons(env.lookupVariable(VariableNames.m169008).crossCons(env.lookupVariable(VariableNames.z1169009).crossCons(env.lookupVariable(VariableNames.m169010).crossCons(env.lookupVariable(VariableNames.z1168953).crossCons(env.lookupVariable(VariableNames.z1169011).crossAppend((Flowable)Compound.nil))))))))),null,globals);
		}
		/// <summary>
		/// The change is applied only when no statement in the z1168953 segment matches; otherwise
		/// the value is returned as it was.
		/// </summary>
		public Flowable ComputeBody(Environment env,Globals globals)
		{
			 Sexp sexp = env.lookupVariable(VariableNames.z1168953).getHead();
			 Flowable flowable = null;
			if((flowable = MatchBodyAbsence(sexp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)				
			{
				env = env.adjoin((Frame)(flowable.getHead()));
				return ApplyBodyChange(env,globals);
			}
			else
			{
				// Adjoining the empty frame adds no bindings; it just keeps both branches reading
				// from an adjoined environment.
				flowable = PairFrame.nil;
				env = env.adjoin((Frame)(flowable.getHead()));
				return env.lookupVariable(VariableNames.z1168953);
			}
		}
		public Flowable ApplyBodyChange(Environment env,Globals globals)
		{
			// This call runs only for its effects; forcing all solutions makes them happen before
			// the second call.
			env.lookupVariable(VariableNames.m168910).apply(env.lookupVariable(VariableNames.m168938).crossCons(env.lookupVariable(VariableNames.m168844).crossCons(env.lookupVariable(VariableNames.z1168875).crossCons((Flowable)Compound.nil))),null,globals).forceAllSolutions();
			return env.lookupVariable(VariableNames.m169002).apply(env.lookupVariable(VariableNames.m168836).apply(env.lookupVariable(VariableNames.m168938).crossCons(env.lookupVariable(VariableNames.m168844).crossCons(env.lookupVariable(VariableNames.z1168875).crossCons((Flowable)Compound.nil))),null,globals).crossCons(env.lookupVariable(VariableNames.z1168953).crossCons((Flowable)Compound.nil)),null,globals);
		}
		/// <summary>
		/// Negation: succeeds with the unchanged frame exactly when the segment search finds
		/// nothing, and no binding from the search leaks out.
		/// </summary>
		public Flowable MatchBodyAbsence(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			if(MatchBodySegment(expr,cframe,env,globals) != KStream.theEmptyStream)						
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable MatchBodySegment(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A non-segment value cannot contain a match, so it counts as absent.
			if(exp is SegmentAtom)				
				return MatchBodyList(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchBodyList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchBodyListSegment(exp,exp,cframe,env,globals);
		}
		public Flowable MatchBodyListSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			 Frame frame = cframe;
			 Flowable flowable = null;
			 SegmentAtom segmentAtom = new SegmentAtom(iseg,exp);
			 cframe = cframe.addBinding(new Binding(VariableNames.z1168995,(Flowable)segmentAtom));
			// Tries each start position; z1168995 is the skipped prefix, and the promise under
			// label 5 continues the search past the first hit.
			while(exp != Compound.nil)
			{
				if((flowable = MatchBodyListElement(exp,cframe,env,globals)) != KStream.theEmptyStream)				
				{
					return flowable.interleave(
						new GenericPromise(
							this,
							5,
							new object[] { exp,iseg,frame,env,globals }));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return MatchBodyListElement(exp,cframe,env,globals);
		}
		public Flowable MatchBodyListElement(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil)							
			{
				return MatchStatementFunctor(exp.car,cframe,env,globals).flatmap(
					new GenericInternalFunction(
						this,
						4,
						new object[] { exp.cdr,env,globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindBodyListTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindBodyListRest(exp,exp,cframe,env,globals);
		}
		public Flowable BindBodyListRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VariableNames.z1168985,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
		}
		public Flowable MatchStatementFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,VariableNames.z1168839)) != null)				
				return MatchStatementBody(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStatementBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchStatementSegment(exp,exp,cframe,env,globals);
		}
		public Flowable MatchStatementSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			 Frame frame = cframe;
			 Flowable flowable = null;
			 SegmentAtom segmentAtom = new SegmentAtom(iseg,exp);
			 cframe = cframe.addBinding(new Binding(VariableNames.z1168981,(Flowable)segmentAtom));
			// Searches the statement body for a call element at any position; later positions are
			// tried lazily through label 3.
			while(exp != Compound.nil)
			{
				if((flowable = MatchStatementElement(exp,cframe,env,globals)) != KStream.theEmptyStream)				
				{
					return flowable.interleave(
						new GenericPromise(
							this,
							3,
							new object[] { exp,iseg,frame,env,globals }));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return MatchStatementElement(exp,cframe,env,globals);
		}
		public Flowable MatchStatementElement(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil)							
			{
				// A call element must match and then pass the label 1 condition before the rest of
				// the list is bound as z1168971.
				return MatchCallElement(exp.car,cframe,env,globals).flatmap(
					new GenericInternalFunction(
						this,
						1,
						new object[] { env,globals })).flatmap(
					new GenericInternalFunction(
						this,
						2,
						new object[] { exp.cdr,env,globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindStatementTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindStatementRest(exp,exp,cframe,env,globals);
		}
		public Flowable BindStatementRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VariableNames.z1168971,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
		}
		public Flowable TestCallCondition(Environment env,Globals globals)
		{
			// The condition applies z1168965 to the call's argument segment z1168961 and to
			// the_sexecuting of m168942 over z1168875.
			return env.lookupVariable(VariableNames.z1168965).apply(env.lookupVariable(VariableNames.z1168961).crossCons(MUtils.the_sexecuting(VariableNames.m168942,env.lookupVariable(VariableNames.z1168875)).crossCons((Flowable)Compound.nil)),null,globals);
		}
		public Flowable MatchCallElement(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchCallFunctor(exp,cframe,env,globals);
		}
		public Flowable MatchCallFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,VariableNames.m168964)) != null)				
				return MatchCallBody(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchCallBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindCallArguments(exp,exp,cframe,env,globals);
		}
		public Flowable BindCallArguments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VariableNames.z1168961,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
		}
		/// <summary>
		/// Continuation dispatcher for the flatmap, interleave and promise callbacks built in this
		/// class; each label must keep the state array layout its creator packs.
		/// </summary>
		public override Flowable call(int label, object[] state,Sexp arg)
		{
			Flowable flowable = null;
			switch(label)						
			{
				case 9: {
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
					flowable = RebuildExpression(InternalFunction.addjoinresult,(Globals)state[0]);
					break ; }
				case 8: {
					flowable = MatchRemainingArguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break ; }
				case 7: {
					flowable = MatchOuterSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
					break ; }
				case 6: {
					flowable = MatchInnerSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break ; }
				case 5: {
					flowable = MatchBodyListSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break ; }
				case 4: {
					flowable = BindBodyListTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break ; }
				case 3: {
					flowable = MatchStatementSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break ; }
				case 2: {
					flowable = BindStatementTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break ; }
				// The call condition result is filtered: empty means failure, a singleton FALSE
				// means failure, any other singleton keeps the frame, and several results are each
				// checked by label 0.
				case 1: {
					 Flowable flowable2 = null;
					flowable2 = TestCallCondition(((Environment)state[0]).adjoin((Frame)(arg)),(Globals)state[1]);
					if(flowable2 == KStream.theEmptyStream)											
						flowable = KStream.theEmptyStream;
					else
					{
						if(flowable2.isSingletonStream())													
						{
							if(flowable2 == Globals.FALSE)																
								flowable = KStream.theEmptyStream;
							else
								return arg;
						}
						else
							return flowable2.flatmap(
								new GenericInternalFunction(
									this,
									0,
									new object[] { arg }));
					}
					break ; }
				// Keeps the frame saved in state[0] for each non-FALSE condition result, so one
				// frame can be emitted once per true result.
				case 0: {
					if(arg != Globals.FALSE)						
						flowable = (Flowable)(state[0]);
					else
						return KStream.theEmptyStream;
					break ; }
			}
			return flowable;
		}
		public int closureid = 0;
		public RuleClosure(int cid,Environment env,Globals globals): base(env)
		{
			 closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			 Flowable flowable = null;
			 Flowable flowable2 = null;
			switch(closureid)			
			{
				case 1: {
					 // Closure 1 only accepts exactly four arguments; when they do not match,
					 // flowable2 is the empty stream and the fallback below decides the result.
					 flowable2 = MatchFourArguments(args,env,globals);
					if(flowable2 != KStream.theEmptyStream)					
						flowable = ApplyFourArguments(env.adjoin((Frame)(flowable2.getHead())),globals);
					break ; }
				case 0: {
					 flowable2 = MatchRuleArguments(args,env,globals);
					if(flowable2 != KStream.theEmptyStream)					
					{
						// When exp is VariableNames.z1169039 the caller gets a stream covering
						// every match, each rebuilt through label 9; any other exp rebuilds from
						// the first match only.
						if(exp != VariableNames.z1169039)							
							flowable = RebuildExpression(env.adjoin((Frame)(flowable2.getHead())),globals);
						else
							flowable = flowable2.flatmap(
								new GenericInternalFunction(
									this,
									9,
									new object[] { globals }));
					}
					break ; }
				default: {
					break ; }
			}
			// On no match, a z1169039 request yields the empty stream, a SymbolAtom is returned
			// unchanged, and any other exp raises OutOfTheLanguageException.
			if(flowable2 == KStream.theEmptyStream)			
			{
				if(exp == VariableNames.z1169039)				
					flowable = KStream.theEmptyStream;
				else
				{
					if(exp is SymbolAtom)						
						flowable = exp;
					else
						throw new OutOfTheLanguageException(exp);
				}
			}
			return flowable;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// globals is passed as null since the constructor does not use it; only the closure id
			// and the new environment are carried over.
			return new RuleClosure(closureid,env,null);
		}
	}
}
