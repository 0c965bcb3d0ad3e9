/*
 * Matches s-expressions against functor-headed patterns and returns a lazy stream of binding
 * frames. A success returns the current Frame itself as a one-result stream, and a failure returns
 * KStream.theEmptyStream. Alternatives are joined with interleave: the first matcher runs at once,
 * and a GenericPromise holding the expression and the original frame supplies the rest later. List
 * walks match the car and then flatmap each resulting frame through a GenericInternalFunction
 * continuation that carries the cdr. Most checks compare against the first value bound to
 * RuleSymbols.m161484, so that symbol must already be bound in the incoming frame.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq
{
	public partial class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Walks a list argument. The car is matched through InterleaveRest, and every frame that
		/// comes out is passed to continuation 28 together with the cdr, env and globals. An empty
		/// list gives no results rather than an empty-match success.
		/// </summary>
		public Flowable EvaluateFirstThenRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!((Object)exp==(Object)Compound.nil))
				return this.InterleaveRest(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,28,new object[]{exp.cdr,env,globals}));
			else
				return(KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the entire list, not a suffix of it, as the segment. It does this by passing the
		/// same list as both the start and the segment arguments.
		/// </summary>
		public Flowable BindWholeExpression(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return this.BindSegmentFrame(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Adds a binding of RuleSymbols.z1161379 to a SegmentAtom that runs from exp up to nil,
		/// which covers every remaining element. The extended frame is the single result.
		/// </summary>
		public Flowable BindSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return(cframe=cframe.addBinding(new Binding(RuleSymbols.z1161379,new SegmentAtom(exp,(Compound)Compound.nil))));
		}
		/// <summary>
		/// fparm keeps the frame as it was on entry. The deferred branch then starts from the same
		/// bindings as the first branch.
		/// </summary>
		public Flowable InterleaveRest(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame fparm=cframe;
			Flowable first=null;
			first=this.MatchLeadingTail(exp,cframe,env,globals);
			// interleave merges the immediate results with the promise's results. The promise is
			// only forced when the consumer asks for more than the first branch gives.
			return first.interleave(new GenericPromise(this,27,new object[]{exp,fparm,env,globals}));
		}
		public Flowable MatchLeadingForm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return this.MatchFunctorTail(exp,cframe,env,globals);
		}
		/// <summary>
		/// Accepts only forms headed by RuleSymbols.m161550. The argument list after the functor,
		/// which is the cdr, is walked by ApplyTailSequence.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.m161550))!=null)
				return this.ApplyTailSequence(((Compound)(Object)exp).cdr,cframe,env,globals);
			else
				return(KStream.theEmptyStream);
		}
		/// <summary>
		/// Works like EvaluateFirstThenRest, but each element goes through InterleaveTail and the
		/// continuation is number 26.
		/// </summary>
		public Flowable ApplyTailSequence(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!((Object)exp==(Object)Compound.nil))
				return this.InterleaveTail(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,26,new object[]{exp.cdr,env,globals}));
			else
				return(KStream.theEmptyStream);
		}
		/// <summary>
		/// Splits a list into its head and its tail. For example, (a b c) binds m161488 to a and
		/// m161486 to the segment (b c). An empty list cannot supply a head, so it yields no
		/// frames.
		/// </summary>
		public Flowable BindHeadAndSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!((Object)exp==(Object)Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(RuleSymbols.m161488,(Flowable)exp.car));
				exp=exp.cdr;
			}
			else
				return(KStream.theEmptyStream);
			return this.BindSegmentOnly(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds RuleSymbols.m161486 to the segment from exp to nil. If the head was the only
		/// element, exp is nil here, and the segment is empty.
		/// </summary>
		public Flowable BindSegmentOnly(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return(cframe=cframe.addBinding(new Binding(RuleSymbols.m161486,new SegmentAtom(exp,(Compound)Compound.nil))));
		}
		/// <summary>
		/// Same interleave pattern as InterleaveRest. Here the immediate branch is MatchLiteralTail
		/// and the deferred branch is promise 25.
		/// </summary>
		public Flowable InterleaveTail(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame fparm=cframe;
			Flowable first=null;
			first=this.MatchLiteralTail(exp,cframe,env,globals);
			return first.interleave(new GenericPromise(this,25,new object[]{exp,fparm,env,globals}));
		}
		/// <summary>
		/// The four Match*Form methods below each delegate straight to one functor/argument check.
		/// They exist so that alternative branches can be reached by a single name.
		/// </summary>
		public Flowable MatchSecondForm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return this.MatchTrueLiteral(exp,cframe,env,globals);
		}
		public Flowable MatchThirdForm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return this.MatchBoundThenTrue(exp,cframe,env,globals);
		}
		public Flowable MatchFourthForm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return this.MatchFalseForm(exp,cframe,env,globals);
		}
		public Flowable MatchFifthForm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return this.MatchBoundThenFalse(exp,cframe,env,globals);
		}
		/// <summary>
		/// Requires the functor RuleSymbols.z1161537 and then checks its arguments in the order
		/// (TRUE value).
		/// </summary>
		public Flowable MatchTrueLiteral(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.z1161537))!=null)
				return this.CheckTrueBinding(((Compound)(Object)exp).cdr,cframe,env,globals);
			else
				return(KStream.theEmptyStream);
		}
		public Flowable CheckTrueBinding(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The form must have exactly two arguments. For example, (TRUE x) passes this length
			// test, but (TRUE) or (TRUE x y) yields the empty stream.
			if(exp.Length()==2==true)
			{
				if(!exp.car.equalp(Globals.TRUE))
					return(KStream.theEmptyStream);
				else
				{
					exp=exp.cdr;
					// The second argument must equal, by equalp, the first value bound to m161484.
					// Only then is the frame returned unchanged, with no new bindings.
					if(!cframe.getBinding(RuleSymbols.m161484).firstValue().equalp(exp.car))
						return(KStream.theEmptyStream);
					else
					{
						exp=exp.cdr;
						return(cframe);
					}
				}
			}
			else
				return(KStream.theEmptyStream);
		}
		public Flowable MatchBoundThenTrue(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.z1161537))!=null)
				return this.CheckBoundTrue(((Compound)(Object)exp).cdr,cframe,env,globals);
			else
				return(KStream.theEmptyStream);
		}
		/// <summary>
		/// Same two-argument test as CheckTrueBinding, with the order reversed: the bound value
		/// comes first and TRUE second, as in (x TRUE).
		/// </summary>
		public Flowable CheckBoundTrue(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length()==2==true)
			{
				if(!cframe.getBinding(RuleSymbols.m161484).firstValue().equalp(exp.car))
					return(KStream.theEmptyStream);
				else
				{
					exp=exp.cdr;
					if(!exp.car.equalp(Globals.TRUE))
						return(KStream.theEmptyStream);
					else
					{
						exp=exp.cdr;
						return(cframe);
					}
				}
			}
			else
				return(KStream.theEmptyStream);
		}
		public Flowable MatchFalseForm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.m161532))!=null)
				return this.CheckFalseBinding(((Compound)(Object)exp).cdr,cframe,env,globals);
			else
				return(KStream.theEmptyStream);
		}
		/// <summary>
		/// Checks that the arguments are exactly (FALSE value) after the functor
		/// RuleSymbols.m161532. The value must equal the first value bound to m161484.
		/// </summary>
		public Flowable CheckFalseBinding(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length()==2==true)
			{
				if(!exp.car.equalp(Globals.FALSE))
					return(KStream.theEmptyStream);
				else
				{
					exp=exp.cdr;
					if(!cframe.getBinding(RuleSymbols.m161484).firstValue().equalp(exp.car))
						return(KStream.theEmptyStream);
					else
					{
						exp=exp.cdr;
						return(cframe);
					}
				}
			}
			else
				return(KStream.theEmptyStream);
		}
		public Flowable MatchBoundThenFalse(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.m161532))!=null)
				return this.CheckBoundFalse(((Compound)(Object)exp).cdr,cframe,env,globals);
			else
				return(KStream.theEmptyStream);
		}
		/// <summary>
		/// Mirror of CheckFalseBinding: the bound value comes first and FALSE second.
		/// </summary>
		public Flowable CheckBoundFalse(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length()==2==true)
			{
				if(!cframe.getBinding(RuleSymbols.m161484).firstValue().equalp(exp.car))
					return(KStream.theEmptyStream);
				else
				{
					exp=exp.cdr;
					if(!exp.car.equalp(Globals.FALSE))
						return(KStream.theEmptyStream);
					else
					{
						exp=exp.cdr;
						return(cframe);
					}
				}
			}
			else
				return(KStream.theEmptyStream);
		}
		/// <summary>
		/// Requires the functor RuleSymbols.m161554, whose arguments are then handed to
		/// CheckSingleBound.
		/// </summary>
		public Flowable MatchLiteralTail(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.m161554))!=null)
				return this.CheckSingleBound(((Compound)(Object)exp).cdr,cframe,env,globals);
			else
				return(KStream.theEmptyStream);
		}
		public Flowable CheckSingleBound(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Succeeds only when the list has exactly one element and that element equals the
			// first value bound to m161484. For example, (v) with m161484 bound to v returns the
			// frame, while () or (v w) gives no result.
			if(!((Object)exp==(Object)Compound.nil||(Object)exp.cdr!=(Object)Compound.nil||!cframe.getBinding(RuleSymbols.m161484).firstValue().equalp(exp.car)))
				return(cframe);
			else
				return(KStream.theEmptyStream);
		}
		/// <summary>
		/// Matches the same functor as MatchFunctorTail, but walks the arguments with
		/// EvaluateRemaining and continuation 21.
		/// </summary>
		public Flowable MatchLeadingTail(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.m161550))!=null)
				return this.EvaluateRemaining(((Compound)(Object)exp).cdr,cframe,env,globals);
			else
				return(KStream.theEmptyStream);
		}
		public Flowable EvaluateRemaining(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!((Object)exp==(Object)Compound.nil))
				return this.InterleaveHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,21,new object[]{exp.cdr,env,globals}));
			else
				return(KStream.theEmptyStream);
		}
		/// <summary>
		/// Mirror of BindHeadAndSegment with the symbols swapped. m161486 receives the head and
		/// m161488 receives the tail segment.
		/// </summary>
		public Flowable BindHeadSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!((Object)exp==(Object)Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(RuleSymbols.m161486,(Flowable)exp.car));
				exp=exp.cdr;
			}
			else
				return(KStream.theEmptyStream);
			return this.BindSegmentTail(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return(cframe=cframe.addBinding(new Binding(RuleSymbols.m161488,new SegmentAtom(exp,(Compound)Compound.nil))));
		}
		/// <summary>
		/// Here the immediate branch is a direct equality test of the whole expression. Promise 20
		/// supplies the other alternatives.
		/// </summary>
		public Flowable InterleaveHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame fparm=cframe;
			Flowable first=null;
			first=CheckBindingEquals(exp,cframe,env,globals);
			return first.interleave(new GenericPromise(this,20,new object[]{exp,fparm,env,globals}));
		}
		/// <summary>
		/// The four Resolve methods forward to one matcher each and take no action of their own.
		/// </summary>
		public Flowable ResolveDirect(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return this.MatchFunctorHead(exp,cframe,env,globals);
		}
		public Flowable ResolveForwarded(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return this.m161536(exp,cframe,env,globals);
		}
		public Flowable ResolveMatched(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return this.m161534(exp,cframe,env,globals);
		}
		public Flowable ResolveSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return this.z1161531(exp,cframe,env,globals);
		}
		/// <summary>
		/// Succeeds when exp as a whole equals the first value bound to m161484. The frame passes
		/// through unchanged.
		/// </summary>
		public Flowable CheckBindingEquals(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!cframe.getBinding(RuleSymbols.m161484).firstValue().equalp(exp))
				return(KStream.theEmptyStream);
			else
				return(cframe);
		}
		public Flowable MatchFunctorHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.z1161537))!=null)
				return this.CheckNegatedBound(((Compound)(Object)exp).cdr,cframe,env,globals);
			else
				return(KStream.theEmptyStream);
		}
		/// <summary>
		/// Takes the same z1161537 functor as CheckTrueBinding, but requires FALSE as the first of
		/// the two arguments. The second argument must still equal the m161484 value.
		/// </summary>
		public Flowable CheckNegatedBound(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length()==2==true)
			{
				if(!exp.car.equalp(Globals.FALSE))
					return(KStream.theEmptyStream);
				else
				{
					exp=exp.cdr;
					if(!cframe.getBinding(RuleSymbols.m161484).firstValue().equalp(exp.car))
						return(KStream.theEmptyStream);
					else
					{
						exp=exp.cdr;
						return(cframe);
					}
				}
			}
			else
				return(KStream.theEmptyStream);
		}
	}
}
