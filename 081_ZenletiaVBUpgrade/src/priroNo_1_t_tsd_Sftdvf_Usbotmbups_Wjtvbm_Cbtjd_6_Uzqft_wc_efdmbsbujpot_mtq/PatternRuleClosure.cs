/*
 * Implements several rewrite rules in one serializable closure class, where closureid picks the
 * rule that apply runs. Each rule first binds its argument list into a Frame; when the arguments
 * do not fit, it returns the empty stream instead. On a fit, it evaluates its body in the closure
 * environment extended with that frame, calling helper functions found by MigrationSymbols names.
 * The main rule splits an AmpArg form into greedy segments through a chain of matchers. When an
 * intermediate result holds more than one value, call resumes those matchers and the condition
 * reducers for each value.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	/// <summary>
	/// Rules are numbered 0 to 4 by closureid; each pairs a Bind* method that shapes the arguments
	/// with a body method that computes the result.
	/// </summary>
	[System.Serializable]
	public class PatternRuleClosure : ClosureAtom
	{
		/// <summary>
		/// Rule 3 binding: accepts exactly one argument and binds it to Args. Zero arguments, or
		/// two or more, yield the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
		{
			Frame framebindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				framebindings = framebindings.addBinding(new Binding(MigrationSymbols.Args,(Flowable)exp.car)); //aux
				return framebindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateOperator(Environment env, Globals globals)
		{
			// Calls the MapSegment function with two arguments: a new rule 4 closure over this
			// environment, and the value of Args. Rule 4 is the MatchAndRewrite path.
			return env.lookupVariable(MigrationSymbols.MapSegment).apply(new PatternRuleClosure(4,env,globals).crossCons(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil)),null,globals); //apply
		}
		/// <summary>
		/// Rule 4 binding: exactly one argument, bound to X; any other count yields the empty
		/// stream.
		/// </summary>
		public Flowable BindHeadOperand(Compound exp, Environment env, Globals globals)
		{
			Frame framebindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				framebindings = framebindings.addBinding(new Binding(MigrationSymbols.X,(Flowable)exp.car)); //aux
				return framebindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable DispatchPattern(Environment env, Globals globals)
		{
			return MatchAndRewrite(env,globals); //evalPhi
		}
		public Flowable MatchAndRewrite(Environment env, Globals globals)
		{
			// Only the head of X is matched, and only the first resulting frame is adjoined.
			// Example: a head (AmpArg (AmpOptional) (AmpByval) t n r), with t accepted as a VbType
			// and n accepted by IsString, binds IsOptional to [(AmpOptional)], IsByval to
			// [(AmpByval)], Type to [t], Argname to n and Rest to [r].
			Sexp condexp = env.lookupVariable(MigrationSymbols.X).getHead(); Flowable matchresult = null; Frame framebindings = PairFrame.nil;if ((matchresult=MatchSegmentTail(condexp,framebindings,env,globals))!= KStream.theEmptyStream){env = env.adjoin((Frame)matchresult.getHead());
			// AmpArg is applied to the IsOptional and IsByval segments joined with crossAppend,
			// then ReviewDeftypes of Type and the name MUtils.the_sexecuting takes from X, then
			// that name again, then Rest. The result is paired with X and passed to
			// VbArgumentKeepInternalProperties.
			return env.lookupVariable(MigrationSymbols.VbArgumentKeepInternalProperties).apply(env.lookupVariable(MigrationSymbols.X).crossCons(env.lookupVariable(MigrationSymbols.AmpArg).apply(env.lookupVariable(MigrationSymbols.IsOptional).crossAppend(env.lookupVariable(MigrationSymbols.IsByval).crossAppend(env.lookupVariable(MigrationSymbols.ReviewDeftypes).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(MUtils.the_sexecuting(MigrationSymbols.ArgName,env.lookupVariable(MigrationSymbols.X)).crossCons(Compound.nil)),null,globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.ArgName,env.lookupVariable(MigrationSymbols.X)).crossCons(env.lookupVariable(MigrationSymbols.Rest).crossAppend(Compound.nil))))),null,globals).crossCons(Compound.nil)),null,globals); //apply
			}else{ //partial
				// When the head is not a matching AmpArg form, X is returned unchanged.
				framebindings = PairFrame.nil;env = env.adjoin((Frame)framebindings.getHead());
				return env.lookupVariable(MigrationSymbols.X); //simplelookup
			}
		}
		/// <summary>
		/// Accepts only a functor form headed by AmpArg, checked by WfeHelper, and passes its
		/// argument list on; anything else is the empty stream.
		/// </summary>
		public Flowable MatchSegmentTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.AmpArg)) != null)
			{
				return MatchSegment(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentElements(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// First of three greedy segment scanners with the same shape. It binds IsOptional to a
		/// SegmentAtom that starts at iseg. While elements pass MatchElement, it advances exp and
		/// moves the segment end with setEnd, and the frame sees the final end because the atom is
		/// already bound. The first failing element, or the end of the list, hands the remaining
		/// list to MatchRest; shorter segments are never retried.
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{Flowable matchresult =null;
			
			// cframei is the frame without the IsOptional binding; elements are tested against it
			// while cframe carries the segment binding forward.
			Frame cframei =cframe;
			SegmentAtom currentsegment=new SegmentAtom(iseg,exp);
			
			cframe=cframe.addBinding(new Binding(MigrationSymbols.IsOptional,(Flowable)currentsegment));
			 while (exp != Compound.nil)
			{if ((matchresult= MatchElement(exp.car,cframei,env,globals))!= KStream.theEmptyStream){
				exp = exp.cdr;
				// One result frame continues the loop in place. Several frames fork the scan: each
				// goes through call label 7, which restarts this method at the current exp with
				// the same segment start iseg.
				if(matchresult.isSingletonStream()){cframei =(Frame)matchresult.getHead();}else{
					return matchresult.flatmap(new GenericInternalFunction(this,7,exp,iseg,env,globals));}}else{
					return MatchRest(exp,cframe,env,globals);}
					 currentsegment.setEnd(exp);}
					return MatchRest(exp,cframe,env,globals);
		}
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorHead(exp,cframe,env,globals); //patternMatch
		}
		public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRestElements(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same scan as MatchSegmentElements, here binding IsByval to the run of elements MatchTail
		/// accepts, resuming through label 6, then passing the rest to MatchRemainder.
		/// </summary>
		public Flowable MatchRestElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{Flowable matchresult =null;
			
			Frame cframei =cframe;
			SegmentAtom currentsegment=new SegmentAtom(iseg,exp);
			
			cframe=cframe.addBinding(new Binding(MigrationSymbols.IsByval,(Flowable)currentsegment));
			 while (exp != Compound.nil)
			{if ((matchresult= MatchTail(exp.car,cframei,env,globals))!= KStream.theEmptyStream){
				exp = exp.cdr;
				if(matchresult.isSingletonStream()){cframei =(Frame)matchresult.getHead();}else{
					return matchresult.flatmap(new GenericInternalFunction(this,6,exp,iseg,env,globals));}}else{
					return MatchRemainder(exp,cframe,env,globals);}
					 currentsegment.setEnd(exp);}
					return MatchRemainder(exp,cframe,env,globals);
		}
		public Flowable MatchTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTail(exp,cframe,env,globals); //patternMatch
		}
		public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRemainderElements(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same scan again, binding Type to the run of elements CheckType accepts, resuming through
		/// label 5, then passing the rest to MatchCompoundElements.
		/// </summary>
		public Flowable MatchRemainderElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{Flowable matchresult =null;
			
			Frame cframei =cframe;
			SegmentAtom currentsegment=new SegmentAtom(iseg,exp);
			
			cframe=cframe.addBinding(new Binding(MigrationSymbols.Type,(Flowable)currentsegment));
			 while (exp != Compound.nil)
			{if ((matchresult= CheckType(exp.car,cframei,env,globals))!= KStream.theEmptyStream){
				exp = exp.cdr;
				if(matchresult.isSingletonStream()){cframei =(Frame)matchresult.getHead();}else{
					return matchresult.flatmap(new GenericInternalFunction(this,5,exp,iseg,env,globals));}}else{
					return MatchCompoundElements(exp,cframe,env,globals);}
					 currentsegment.setEnd(exp);}
					return MatchCompoundElements(exp,cframe,env,globals);
		}
		public Flowable CheckType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts an element when AMHelper.isType holds for it against VbType; the frame
			// passes through unchanged.
			if (AMHelper.isType(MigrationSymbols.VbType,exp,env,globals))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCompoundElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// At least one element must remain after the three segments, so an empty remainder
			// fails the whole match.
			if (exp != Compound.nil)
			{
				// The first remaining element is bound to Argname and filtered by
				// ApplyMatchResult. Each surviving frame then goes through label 4 to
				// BindSegmentRest with the tail after that element.
				return ApplyMatchResult(BindCurrentTerm(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,4,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Rest to a SegmentAtom from exp to the end of the list; this step cannot fail,
			// so an empty tail gives an empty Rest.
			return cframe =cframe.addBinding(new Binding(MigrationSymbols.Rest,(Flowable)new SegmentAtom(exp,Compound.nil)));
			}
		/// <summary>
		/// Guard step: runs CollectMatches in the environment extended with the candidate frame.
		/// </summary>
		public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable thisresult = null;
				thisresult = CollectMatches(env.adjoin((Frame)matchresult),globals); //conditionCheck
				// A single non-FALSE value keeps the candidate frame, and FALSE or an empty stream
				// rejects it. A multi-value result is checked value by value through call label 3,
				// which keeps the frame once for each non-FALSE value.
				if (thisresult == KStream.theEmptyStream)
				{
					thisresult = KStream.theEmptyStream; //fail
				}
				else if (thisresult.isSingletonStream())
				{
					if (thisresult != Globals.FALSE) //equals
					{
						thisresult = matchresult;
					}
					else
					{
						thisresult = KStream.theEmptyStream; //fail
					}
				}
				else
				{
					thisresult = thisresult.flatmap(new GenericInternalFunction(this,3,matchresult));
				}
				return thisresult;
			}
		}
		public Flowable CollectMatches(Environment env, Globals globals)
		{
			// Applies the IsString function to the Argname just bound by BindCurrentTerm.
			return env.lookupVariable(MigrationSymbols.IsString).apply(env.lookupVariable(MigrationSymbols.Argname).crossCons(Compound.nil),null,globals); //apply
		}
		public Flowable BindCurrentTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe =cframe.addBinding(new Binding(MigrationSymbols.Argname,(Flowable)exp));
			 return cframe;
			}
		/// <summary>
		/// Element test for the IsByval segment: accepts only an AmpByval functor form with no
		/// arguments, which MatchEmptyTail checks.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.AmpByval)) != null)
			{
				return MatchEmptyTail(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Element test for the IsOptional segment: (AmpOptional) is accepted, while (AmpOptional
		/// x) fails in MatchEmptyEnd because its argument list is not nil.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.AmpOptional)) != null)
			{
				return MatchEmptyEnd(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEmptyEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame framebindings = PairFrame.nil;
			// Rule 2 binding: exactly two arguments, bound in order to Type and Name; any other
			// count yields the empty stream.
			if (exp.Length() == 2)
			{
				framebindings = framebindings.addBinding(new Binding(MigrationSymbols.Type,(Flowable)exp.car)); //aux
				exp = exp.cdr;
				framebindings = framebindings.addBinding(new Binding(MigrationSymbols.Name,(Flowable)exp.car)); //aux
				exp = exp.cdr;
				return framebindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateConditionEntry(Environment env, Globals globals)
		{
			return EvaluateCondition(env,globals); //evalPhi
		}
		public Flowable EvaluateCondition(Environment env, Globals globals)
		{
			// Rule 2 body proceeds only when the head of Type is a SegmentAtom; otherwise the else
			// branch returns Type unchanged.
			Sexp condexp = env.lookupVariable(MigrationSymbols.Type).getHead(); Flowable matchresult = null; Frame framebindings = PairFrame.nil;if ((matchresult=MatchSegmentArgument(condexp,framebindings,env,globals))!= KStream.theEmptyStream){env = env.adjoin((Frame)matchresult.getHead());
			// EmptySegment of Type is reduced through label 2, which adds an IsEqual test, and
			// only the head of the result decides. FALSE means both tests returned FALSE, and
			// SegmentFirst of Type is returned; any other value gives ApplyDeftypes of Name.
			// Example: EmptySegment returning a non-FALSE value skips IsEqual and gives
			// ApplyDeftypes of Name.
			return env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction(this,2,env,globals)).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.SegmentFirst).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(Compound.nil),null,globals) : env.lookupVariable(MigrationSymbols.ApplyDeftypes).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil),null,globals); //apply
			}else{ //partial
				framebindings = PairFrame.nil;env = env.adjoin((Frame)framebindings.getHead());
				return env.lookupVariable(MigrationSymbols.Type); //simplelookup
			}
		}
		/// <summary>
		/// A symbolic value cannot be decided, so it throws UnknownErrorException. A FALSE from
		/// EmptySegment leads to IsEqual between SegmentFirst of Type and the result of calling
		/// AmpVoidArg with no arguments, and each of its values goes to ReduceConstantCondition
		/// through label 1. Any other value is returned as the answer.
		/// </summary>
		public Flowable ReduceConditionArgument(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.SegmentFirst).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(MigrationSymbols.AmpVoidArg).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,1,env,globals));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Last step of the condition: it throws on symbolic values and otherwise returns the value
		/// as is, so FALSE stays FALSE.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		public Flowable MatchSegmentArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds Rest to the whole content of a SegmentAtom; any other value fails.
			if (exp is SegmentAtom)
			{
				return MatchSegmentValue(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentValue(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe =cframe.addBinding(new Binding(MigrationSymbols.Rest,(Flowable)new SegmentAtom(exp,Compound.nil)));
			}
		/// <summary>
		/// Rule 1 binding: the first argument goes to ImplicitDeclarations, and exactly one more
		/// must follow, which MatchFirstOperand must accept. An empty list, or three or more
		/// arguments, yields the empty stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame framebindings = PairFrame.nil;
			if (exp != Compound.nil)
			{
				framebindings = framebindings.addBinding(new Binding(MigrationSymbols.ImplicitDeclarations,(Flowable)exp.car)); //aux
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchFirstOperand(exp.car,framebindings,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a SeqKey functor form and binds its argument list as the Stats segment,
			// so (SeqKey s1 s2) binds Stats to [s1 s2].
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.SeqKey)) != null)
			{
				return MatchOperandTail(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOperandTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOperandSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe =cframe.addBinding(new Binding(MigrationSymbols.Stats,(Flowable)new SegmentAtom(exp,Compound.nil)));
			}
		public Flowable ApplyAppend(Environment env, Globals globals)
		{
			// Rebuilds a SeqKey call whose argument list is ImplicitDeclarations joined by
			// crossAppend with the Stats segment.
			return env.lookupVariable(MigrationSymbols.SeqKey).apply(env.lookupVariable(MigrationSymbols.ImplicitDeclarations).crossAppend(env.lookupVariable(MigrationSymbols.Stats).crossAppend(Compound.nil)),null,globals); //apply
		}
		public Flowable BindTemplateArguments(Compound exp, Environment env, Globals globals)
		{
			Frame framebindings = PairFrame.nil;
			// Rule 0 binding: exactly two arguments, bound to ImplicitDeclarations and
			// AnotherBody.
			if (exp.Length() == 2)
			{
				framebindings = framebindings.addBinding(new Binding(MigrationSymbols.ImplicitDeclarations,(Flowable)exp.car)); //aux
				exp = exp.cdr;
				framebindings = framebindings.addBinding(new Binding(MigrationSymbols.AnotherBody,(Flowable)exp.car)); //aux
				exp = exp.cdr;
				return framebindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnTemplateVariable(Environment env, Globals globals)
		{
			// Rule 0 body returns AnotherBody, the second argument, as it is.
			return env.lookupVariable(MigrationSymbols.AnotherBody); //simplelookup
		}
		/// <summary>
		/// Continuation entry for GenericInternalFunction. label picks the step, state holds the
		/// values captured when the continuation was built, in the same order, and arg is the
		/// stream element being processed. That element is a Frame for labels 7 to 4 and 0.
		/// </summary>
		override public Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable resultStream = null; //output
			switch(label)
			{
				case 7:
				    resultStream = MatchSegmentElements((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				    break;
				case 6:
				    resultStream = MatchRestElements((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				    break;
				case 5:
				    resultStream = MatchRemainderElements((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				    break;
				case 4:
				    resultStream = BindSegmentRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				    break;
				case 3:
				    // Label 3 is the ApplyMatchResult filter: state[0] is the candidate frame,
				    // kept only when the guard value is not FALSE.
				    if (arg != Globals.FALSE) //equals
				    {
						resultStream = (Flowable)state[0];
				    }
				    else
				    {
						return KStream.theEmptyStream; //fail
				    }
				    break;
				case 2:
				    resultStream = ReduceConditionArgument(arg,(Environment)state[0],(Globals)state[1]);
				    break;
				case 1:
				    resultStream = ReduceConstantCondition(arg,(Environment)state[0],(Globals)state[1]);
				    break;
				case 0:
					 // Label 0 comes from rule 1 under Callxoperator. It extends the closure's own
					 // environment with the head of the frame, storing that in the static
					 // InternalFunction.addjoinresult, and state[0] holds the globals.
					 InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				    resultStream = ApplyAppend(
					  InternalFunction.addjoinresult,
					(Globals)state[0]);
				    break;
			}
			return resultStream;
		}	public int closureid = 0;
		/// <summary>
		/// cid becomes closureid, the rule that apply runs; only env reaches the base class.
		/// </summary>
		public PatternRuleClosure(int cid,Environment env, Globals globals) : base(env) 
		{ 
			closureid = cid;
		}
		/// <summary>
		/// Runs the binder for closureid on args; on success, the body runs in env extended with
		/// the head of the binding stream.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{Flowable matchresult =null; Flowable resultStream = null; //output
			switch (closureid)
			{
				case 4:
			    matchresult = BindHeadOperand(args,env,globals);if (matchresult != KStream.theEmptyStream){resultStream = DispatchPattern(env.adjoin((Frame)matchresult.getHead()),globals);}
				    break;
				case 3:
			    matchresult = BindFirstOperand(args,env,globals);if (matchresult != KStream.theEmptyStream){resultStream = EvaluateOperator(env.adjoin((Frame)matchresult.getHead()),globals);}
				    break;
				case 2:
			    matchresult = BindTwoArguments(args,env,globals);if (matchresult != KStream.theEmptyStream){resultStream = EvaluateConditionEntry(env.adjoin((Frame)matchresult.getHead()),globals);}
				    break;
				case 1:
			    matchresult = BindPairArguments(args,env,globals);if (matchresult != KStream.theEmptyStream){
				// Outside a Callxoperator call, only the first binding frame is used; under
				// Callxoperator, each frame is handled through call label 0.
				if (exp != MigrationSymbols.Callxoperator)
				{
				resultStream = ApplyAppend(env.adjoin((Frame)matchresult.getHead()),globals);}else{
					resultStream = matchresult.flatmap(new GenericInternalFunction(this,0,globals));}}
				    break;
				case 0:
			    matchresult = BindTemplateArguments(args,env,globals);if (matchresult != KStream.theEmptyStream){resultStream = ReturnTemplateVariable(env.adjoin((Frame)matchresult.getHead()),globals);}
				    break;
			}if (matchresult == KStream.theEmptyStream)
			{
			     // When binding fails, a Callxoperator call yields the empty stream, a symbol in
			     // exp is returned as the result, and anything else raises
			     // OutOfTheLanguageException.
			     if (exp == MigrationSymbols.Callxoperator)
			     {
			        resultStream = KStream.theEmptyStream; //fail
			     }
			     else if (exp is SymbolAtom)
			     {
			        resultStream = exp;
			     }
			     else
			     {
			  throw new OutOfTheLanguageException(exp);
			    	     }
				} return resultStream;
		}
		public override ClosureAtom getcopy(Environment env)
		{
		    // Copies the rule, keeping closureid, onto the given environment; globals are passed
		    // as null, which the constructor does not keep.
		    return new PatternRuleClosure(closureid,env,null);
		}
	}
}
