/*
 * Implements four pattern clauses of a rewriting predicate over an argument list, and apply picks
 * one by closureid. Each clause matches the list into frames of variable bindings, returned as a
 * lazy stream. Deferred steps are queued as GenericInternalFunction or GenericPromise objects
 * carrying a numeric label, and they re-enter through call, so the label numbers in the helpers
 * and in call must stay in step. Clauses 3 and 2 split the list around one matching element and
 * pass a rebuilt list back to ConvertIfCasesPredicate. Clause 1 gives TRUE for a one-element list,
 * and clause 0 gives FALSE for any list.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq	{
	[Serializable]
	public class SequenceClosure: ClosureAtom {
		/// <summary>
		/// Selects the clause: 3 and 2 rewrite, 1 yields TRUE and 0 yields FALSE. Any other value
		/// leaves both e1 and result null, so apply returns null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is not stored, and getcopy passes null for it.
		/// </summary>
		public SequenceClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid=cid;
		}
		/// <summary>
		/// Under CallxOperatorAtom every matching frame is expanded through a continuation label,
		/// so all answers are produced. Otherwise only the first frame is adjoined to the closure's
		/// own environment and the body runs once.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable e1=null;
			switch (this.closureid)
			{
				case 3:
					e1=this.MatchLeadingBinding(args,env,globals);
					if (e1!=KStream.theEmptyStream)
					{
						if (exp!=VbStatementSymbols.CallxOperatorAtom)
							result=ApplyFinalBindings(env.adjoin(e1.getHead()),globals);
						else
							result=e1.flatmap(new GenericInternalFunction(this,8,globals));
					}
					break;
				case 2:
					e1=this.MatchLeadingBindingAlt(args,env,globals);
					if (e1!=KStream.theEmptyStream)
					{
						if (exp!=VbStatementSymbols.CallxOperatorAtom)
							result=ApplyFinalBindingsAlt(env.adjoin(e1.getHead()),globals);
						else
							result=e1.flatmap(new GenericInternalFunction(this,5,globals));
					}
					break;
				case 1:
					e1=this.MatchSingleBinding(args,env,globals);
					if (e1!=KStream.theEmptyStream)
					{
						result=this.ReturnTrue(env.adjoin(e1.getHead()),globals);
					}
					break;
				case 0:
					e1=this.MatchEmptyFrame(args,env,globals);
					if (e1!=KStream.theEmptyStream)
					{
						if (exp!=VbStatementSymbols.CallxOperatorAtom)
							result=this.ReturnFalse(env.adjoin(e1.getHead()),globals);
						else
							result=e1.flatmap(new GenericInternalFunction(this,0,globals));
					}
					break;
			}
			// On a failed match, a CallxOperatorAtom call gives the empty stream and a symbol exp
			// is returned unchanged. Any other exp throws OutOfTheLanguageException.
			if (e1==KStream.theEmptyStream)
			{
				if (exp==VbStatementSymbols.CallxOperatorAtom)
					return KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					return exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// Resumes a deferred step by its label. state holds the values given to
		/// GenericInternalFunction or GenericPromise, in order, and arg is the frame or stream from
		/// the previous step. Labels 8, 5 and 0 run the bodies of clauses 3, 2 and 0. Labels 7 and
		/// 4 retry the split one element further on, and 6 and 3 bind the tail. Label 2 tries the
		/// statement alternative, and label 1 checks the rest of an EpairAtom list.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result=null;
			switch (label)
			{
				case 8:
					// Only the head frame of arg is used, and it is adjoined to this closure's env
					// rather than the caller's.
					InternalFunction.addjoinresult=env.adjoin(arg.getHead());
					result=ApplyFinalBindings(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 7:
					result=MatchRemainingSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 6:
					result=MatchAllFromStart((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 5:
					InternalFunction.addjoinresult=env.adjoin(arg.getHead());
					result=ApplyFinalBindingsAlt(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 4:
					result=MatchRemainingSegmentsAlt(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 3:
					result=MatchAllFromStartAlt((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 2:
					result=MatchTypedElement((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				case 1:
					result=CheckEndOfList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 0:
					InternalFunction.addjoinresult=env.adjoin(arg.getHead());
					result=ReturnFalse(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Creates a closure for the same clause, bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SequenceClosure(closureid,env,null);
		}
		/// <summary>
		/// Fails on an empty list. Otherwise it binds ExpAtom to the first argument and searches
		/// the rest for an element to split on.
		/// </summary>
		public Flowable MatchLeadingBinding(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			if (exp!=Compound.nil)
			{
				frame=frame.addBinding(new Binding(VbStatementSymbols.ExpAtom,(Flowable)exp.car));
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return MatchRemainingSegments(exp,exp,frame,env,globals);
		}
		/// <summary>
		/// Walks the list for the first element that MatchEachElement accepts. For args (x a (paren
		/// c) b), position a fails, then (paren c) matches with S1 = (a), Condition = c and S2 =
		/// (b).
		/// </summary>
		public Flowable MatchRemainingSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe=cframe;
			Flowable ic=null;
			// ooseg is the S1 prefix running from iseg up to the current element. Its end moves
			// forward on each miss, so S1 always holds exactly the elements skipped so far.
			SegmentAtom ooseg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(VbStatementSymbols.S1Atom,ooseg));
			while (exp!=Compound.nil)
			{
				if ((ic=MatchEachElement(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					// Interleaves the found matches with a promise under label 7. The promise
					// restarts one element later from the original frame without S1, so later
					// split points also yield answers, computed only on demand.
					Flowable result=ic.interleave(new GenericPromise(this,7,exp,iseg,oframe,env,globals));
					return result;
				}
				exp=exp.cdr;
				ooseg.setEnd(exp);
			}
			// exp is nil here, so this returns the empty stream, meaning no element matched.
			return MatchEachElement(exp,cframe,env,globals);
		}
		public Flowable MatchEachElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				// Label 6 binds S2 to the elements after the matched one.
				Flowable result=MatchOptionalFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,exp.cdr,env,globals));
				return result;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchAllFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindWholeSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S2 to all of exp as a segment that runs to the end of the list. The extended
			// frame itself is the result.
			return cframe=cframe.addBinding(new Binding(VbStatementSymbols.S2Atom,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable MatchOptionalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The element must be a ParenKeyword form, and its argument list goes on to
			// BindSingleElement.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbStatementSymbols.ParenKeyword))!=null)
				return BindSingleElement(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument and binds it to ConditionAtom, so (paren c) gives
			// Condition = c.
			if (exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(VbStatementSymbols.ConditionAtom,(Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ApplyFinalBindings(Environment env, Globals globals)
		{
			// Calls ConvertIfCasesPredicate on ExpAtom followed by S1, then ConditionAtom, then
			// S2. In the example above it receives (x a c b), with the wrapper around c removed.
			return env.lookupVariable(VbStatementSymbols.ConvertIfCasesPredicate).apply(env.lookupVariable(VbStatementSymbols.ExpAtom).crossCons(env.lookupVariable(VbStatementSymbols.S1Atom).crossAppend(env.lookupVariable(VbStatementSymbols.ConditionAtom).crossCons(env.lookupVariable(VbStatementSymbols.S2Atom).crossAppend(Compound.nil)))),null,globals);
		}
		/// <summary>
		/// Same start as MatchLeadingBinding, but the split element is matched by
		/// MatchSequenceHead.
		/// </summary>
		public Flowable MatchLeadingBindingAlt(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			if (exp!=Compound.nil)
			{
				frame=frame.addBinding(new Binding(VbStatementSymbols.ExpAtom,(Flowable)exp.car));
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return MatchRemainingSegmentsAlt(exp,exp,frame,env,globals);
		}
		/// <summary>
		/// Works like MatchRemainingSegments, but uses MatchEachElementAlt and continuation label
		/// 4.
		/// </summary>
		public Flowable MatchRemainingSegmentsAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe=cframe;
			Flowable ic=null;
			SegmentAtom ooseg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(VbStatementSymbols.S1Atom,ooseg));
			while (exp!=Compound.nil)
			{
				if ((ic=MatchEachElementAlt(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					Flowable result=ic.interleave(new GenericPromise(this,4,exp,iseg,oframe,env,globals));
					return result;
				}
				exp=exp.cdr;
				ooseg.setEnd(exp);
			}
			return MatchEachElementAlt(exp,cframe,env,globals);
		}
		public Flowable MatchEachElementAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				// Label 3 binds S2 to the elements after the matched one.
				Flowable result=MatchSequenceHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
				return result;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchAllFromStartAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindWholeSegmentAlt(exp,exp,cframe,env,globals);
		}
		public Flowable BindWholeSegmentAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(VbStatementSymbols.S2Atom,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// An element matches either as an EpairAtom form or, through promise label 2, as an
		/// RStatement-typed value. Both alternatives are interleaved, so one element can give two
		/// frames.
		/// </summary>
		public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe=cframe;
			Flowable te1=null;
			te1=this.MatchFunctorHead(exp,cframe,env,globals);
			Flowable result=te1.interleave(new GenericPromise(this,2,exp,oframe,env,globals));
			return result;
		}
		public Flowable MatchTypedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the element to StmtAtom only when it has type RStatement.
			if (AMHelper.isType(VbStatementSymbols.RStatementAtom,exp,env,globals))
				cframe=cframe.addBinding(new Binding(VbStatementSymbols.StmtAtom,(Flowable)exp));
			else
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument of the EpairAtom form is checked by MatchFunctorHeadAlt. Through
			// label 1, exactly one more argument must follow it.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbStatementSymbols.EpairAtom))!=null)
				return this.MatchArgumentList(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				Flowable result=this.MatchFunctorHeadAlt(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,exp.cdr,env,globals));
				return result;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable CheckEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is what follows the first EpairAtom argument. It must hold exactly one element,
			// which is neither inspected nor bound.
			if (exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorHeadAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The first EpairAtom argument must itself be an EqualityKeyword form.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbStatementSymbols.EqualityKeyword))!=null)
				return this.MatchPairOfTwo(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchPairOfTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two operands and binds nothing new. The first must be equalp to the
			// value already bound to ExpAtom, and the second must have type RConstantExpression.
			// With Exp = x, operands x and 5 pass when 5 has that type, while y and 5 fail.
			if (exp.Length()==2)
			{
				if (!cframe.getBinding(VbStatementSymbols.ExpAtom).firstValue().equalp(exp.car))
					return KStream.theEmptyStream;
				exp=exp.cdr;
				if (!AMHelper.isType(VbStatementSymbols.RConstantExpressionAtom,exp.car,env,globals))
					return KStream.theEmptyStream;
				exp=exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ApplyFinalBindingsAlt(Environment env, Globals globals)
		{
			// Unlike ApplyFinalBindings, the matched element is dropped, so (x a m b) is rebuilt
			// as (x a b).
			return env.lookupVariable(VbStatementSymbols.ConvertIfCasesPredicate).apply(env.lookupVariable(VbStatementSymbols.ExpAtom).crossCons(env.lookupVariable(VbStatementSymbols.S1Atom).crossAppend(env.lookupVariable(VbStatementSymbols.S2Atom).crossAppend(Compound.nil))),null,globals);
		}
		public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			// Matches only a list of exactly one element and binds that element to ExpAtom.
			if (!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				frame=frame.addBinding(new Binding(VbStatementSymbols.ExpAtom,(Flowable)exp.car));
				return frame;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of clause 1, which ignores its bindings.
		/// </summary>
		public Flowable ReturnTrue(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		/// <summary>
		/// Never fails: it binds AnythingAtom to the whole list, including an empty one.
		/// </summary>
		public Flowable MatchEmptyFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame=PairFrame.nil;
			return BindWholeSegmentSecond(exp,exp,frame,env,globals);
		}
		public Flowable BindWholeSegmentSecond(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(VbStatementSymbols.AnythingAtom,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Body of clause 0, which ignores its bindings.
		/// </summary>
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
	}
}
