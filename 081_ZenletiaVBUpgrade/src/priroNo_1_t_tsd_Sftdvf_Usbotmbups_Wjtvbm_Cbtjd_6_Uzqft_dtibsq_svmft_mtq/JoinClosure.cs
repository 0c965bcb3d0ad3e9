/*
 * Rewrites argument lists for one of four rules chosen by closureid: scan for a modifier-keyword
 * form and rebuild the list around it, scan and replace such a form, prepend an item, or rewrite a
 * two-argument object/code pair. Each rule first matches the arguments into frames given as lazy
 * Flowable streams. It then evaluates a body in env extended with the first frame, or with every
 * frame when called through SymbolCallXOperator. The scans and the matching run lazily:
 * GenericPromise and GenericInternalFunction objects carry a label and a state array back into
 * call, which resumes the right step. The static field InternalFunction.addjoinresult is shared
 * scratch space for the environment passed into a body.
 */
using System;
using System.Windows.Forms;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
/// <summary>
/// Instances are copied per environment by getcopy; all four rules share the inherited env and
/// differ only in closureid.
/// </summary>
[Serializable]
public class JoinClosure : ClosureAtom

{	


	
	
	/// <summary>
	/// Resumes deferred work: each label matches one place that created a promise or flatmap
	/// function, and state holds that site's arguments in the same order. Labels 10, 4 and 0 run
	/// the bodies of rules 3, 2 and 1 on one matched frame, and labels 9 and 3 restart a scan one
	/// position further on.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg)
	{
		Flowable rs = null;

		switch (label)
		{
			// The environment is stored in the shared static field and read back on the next line,
			// so nothing may run between the two statements.
			case   10:	InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
			rs=ApplyJoinResult(InternalFunction.addjoinresult,(Globals)state[0]);
			break;
			case   9:	rs=EvaluateJoinSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
			case   8:	rs=BindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			case   7:	rs=BindItem((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			// Rule 3 tries the Private form here, then lazily the Global form through label 5,
			// after the Protected form tried in InterleaveMatch.
			case   6:		Flowable matches = MatchPattern((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
			rs=matches.interleave(new GenericPromise(this,5,new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
			break;
			case   5:	rs=MatchFunctor((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
			break;
			case   4:	InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
			rs=EvaluatePairAppend(InternalFunction.addjoinresult,(Globals)state[0]);
			break;
			case   3:	rs=EvaluateAppendSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
			case   2:	rs=CollectSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			case   1:	rs=BindItemValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			case   0:	InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
			rs=EvaluatePairHeads(InternalFunction.addjoinresult,(Globals)state[0]);
			break;
		}
		return rs;
	}
	/// <summary>
	/// Selects the rule: 3 is the scan with Protected/Private/Global, 2 is the scan with Public, 1
	/// is prepend and 0 is the object/code pair.
	/// </summary>
	public int closureid=0;
	public JoinClosure(int cid,Environment env,Globals globals)
		: base(env)
	{
		this.closureid=cid;
	}
	/// <summary>
	/// For every rule except 0, a call through SymbolCallXOperator yields the body results for all
	/// matching frames. Any other call evaluates only the body for the first frame. Rule 0 always
	/// uses the first frame only.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable outexp=null;
		Flowable rc=null;
		switch(closureid)
		{
			case   3:	rc=EvaluateJoin(args,env,globals);
			if (rc!=KStream.theEmptyStream)
			{
				if (exp!=SymbolCatalog.SymbolCallXOperator)
				{
					outexp=ApplyJoinResult(env.adjoin((Frame)rc.getHead()),globals);
				}
				else
				{
		
					outexp=rc.flatmap(new GenericInternalFunction(this,10,new Object[]{globals}));
				}
			}
			break;
			case   2:	rc=EvaluateAppendFrame(args,env,globals);
			if (rc!=KStream.theEmptyStream)
			{
				if (exp!=SymbolCatalog.SymbolCallXOperator)
				{
					outexp=EvaluatePairAppend(env.adjoin((Frame)rc.getHead()),globals);
				}
				else
				{
		
					outexp=rc.flatmap(new GenericInternalFunction(this,4,new Object[]{globals}));
				}
			}
			break;
			case   1:	rc=EvaluatePairSegments(args,env,globals);
			if (rc!=KStream.theEmptyStream)
			{
				if (exp!=SymbolCatalog.SymbolCallXOperator)
				{
					outexp=EvaluatePairHeads(env.adjoin((Frame)rc.getHead()),globals);
				}
				else
				{
		
					outexp=rc.flatmap(new GenericInternalFunction(this,0,new Object[]{globals}));
				}
			}
			break;
			case   0:	rc=ReadPairFrame(args,env,globals);
			if (rc!=KStream.theEmptyStream)
			{
				outexp=ApplyPairFrame(env.adjoin((Frame)rc.getHead()),globals);
			}
			break;
		}
		// When nothing matches, a SymbolCallXOperator call yields an empty stream. A symbol is
		// returned unchanged, and any other expression raises OutOfTheLanguageException.
		if (rc==KStream.theEmptyStream)
		{
			if (exp==SymbolCatalog.SymbolCallXOperator)
			{
				outexp=KStream.theEmptyStream;
			}
			else
			if (exp is SymbolAtom)
			{
				outexp=exp;
			}
			else
			throw new OutOfTheLanguageException(exp);
		}
		return outexp;
	}
	/// <summary>
	/// Passes null globals, which the constructor does not use.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new JoinClosure(closureid,env,null);
	}
	/// <summary>
	/// Starts the rule-3 scan at the first argument with an empty frame, so the prefix begins where
	/// the list begins.
	/// </summary>
	public Flowable EvaluateJoin(Compound exp, Environment env, Globals globals)
	{
		Frame cframe=PairFrame.nil;
		return EvaluateJoinSegments(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Tries each position of the list in turn and binds S1 to the prefix segment before that
	/// position. The first position whose element matches returns its frames interleaved with a
	/// promise that restarts the scan at the next position. For example, with args (a p b) where
	/// only p matches, a fails with S1 empty, then p succeeds with S1 covering a.
	/// </summary>
	public Flowable EvaluateJoinSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame saveframe=cframe;
		Flowable newframe=null;
		// A fresh SegmentAtom is made on each call, so frames returned earlier keep their own end
		// when the resumed scan moves on.
		SegmentAtom outsegment=new SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolS1,outsegment));
		while (!(exp==Compound.nil))
		{
			if ((newframe=this.ProcessSequence(exp,cframe,env,globals))!=(KStream.theEmptyStream))
			{
				// The promise restarts from saveframe, not from the frame holding this S1, so the
				// next S1 binding does not stack on the old one.
				return newframe.interleave(new GenericPromise(this,9,new Object[]{exp, iseg, saveframe, env, globals}));
			}
			else
			{
				// Advancing the end of the same segment widens the prefix already bound in cframe
				// to include the element that just failed.
				exp=exp.cdr;
				outsegment.setEnd(exp);
			}
		}
		// At this point exp is nil, so this returns the empty stream and an all-miss scan yields
		// no frames.
		return ProcessSequence(exp,cframe,env,globals);
	}
	/// <summary>
	/// Matches the element at the current position; each resulting frame then has S2 bound to the
	/// rest of the list through label 8.
	/// </summary>
	public Flowable ProcessSequence(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp!=Compound.nil)
		{
			return ProcessExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,8,new Object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindSegmentAtom(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds S2 to the suffix running from exp to the end of the list; iseg is unused.
	/// </summary>
	public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolS2,new SegmentAtom(exp ,Compound.nil)));
	}
	/// <summary>
	/// Each frame produced by matching the element gets VisMod bound to that element through label
	/// 7.
	/// </summary>
	public Flowable ProcessExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable cases=null;

		cases=InterleaveMatch(exp,cframe,env,globals);
		return cases.flatmap(new GenericInternalFunction(this,7,new Object[]{exp, env, globals}));
	}
	public Flowable BindItem(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolVisMod,exp));
		return cframe;
	}
	/// <summary>
	/// Tries the element against the Protected form and lazily against the Private and Global
	/// forms, so one element can yield up to three frames.
	/// </summary>
	public Flowable InterleaveMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Frame saveframe=cframe;
		Flowable cases=null;

		cases=MatchSingleArgs(exp,cframe,env,globals);
		return cases.interleave(new GenericPromise(this,6,new Object[]{exp, saveframe, env, globals}));
	}
	public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchFunctorArgs(exp,cframe,env,globals);
	}
	public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchPairArgs(exp,cframe,env,globals);
	}
	/// <summary>
	/// An element matches only when wfeFunctorCheckExpression accepts it for the keyword and the
	/// form has no arguments after the head. The same check applies in the Private, Protected and
	/// Public variants below.
	/// </summary>
	public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolGlobalModifierKeyword))!=null)
		{
			return CheckArgsEnd(((Compound)exp).cdr,cframe,env,globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// A successful match yields cframe itself as a single-frame result; any leftover argument
	/// gives the empty stream.
	/// </summary>
	public Flowable CheckArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp==Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchPairArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolPrivateModifierKeyword))!=null)
		{
			return CheckPairArgsEnd(((Compound)exp).cdr,cframe,env,globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable CheckPairArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp==Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSingleArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolProtectedModifierKeyword))!=null)
		{
			return CheckSingleArgsEnd(((Compound)exp).cdr,cframe,env,globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable CheckSingleArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp==Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Calls the Segment procedure on S1 followed by VisMod and then S2. For (a p b) this is (a p
	/// b), the list rebuilt around the matched item.
	/// </summary>
	public Flowable ApplyJoinResult(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolS1).crossAppend(env.lookupVariable(SymbolCatalog.SymbolVisMod).crossCons(env.lookupVariable(SymbolCatalog.SymbolS2).crossAppend(Compound.nil))),null,globals);
	}
	/// <summary>
	/// Rule 2 scans like rule 3 but accepts only the Public form.
	/// </summary>
	public Flowable EvaluateAppendFrame(Compound exp, Environment env, Globals globals)
	{
		Frame cframe=PairFrame.nil;
		return EvaluateAppendSegments(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Same scan as EvaluateJoinSegments, with label 3 resuming it and ProcessSegments testing each
	/// position.
	/// </summary>
	public Flowable EvaluateAppendSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame saveframe=cframe;
		Flowable newframe=null;
		SegmentAtom outsegment=new SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolS1,outsegment));
		while (!(exp==Compound.nil))
		{
			if ((newframe=this.ProcessSegments(exp,cframe,env,globals))!=(KStream.theEmptyStream))
			{
				return newframe.interleave(new GenericPromise(this,3,new Object[]{exp, iseg, saveframe, env, globals}));
			}
			else
			{
				exp=exp.cdr;
				outsegment.setEnd(exp);
			}
		}
		return ProcessSegments(exp,cframe,env,globals);
	}
	/// <summary>
	/// Matches the element against the Public form, then binds S2 to the remaining list through
	/// label 2.
	/// </summary>
	public Flowable ProcessSegments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp!=Compound.nil)
		{
			return EvaluateHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,new Object[]{exp.cdr, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable CollectSegments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return CollectSegmentsAtom(exp,exp,cframe,env,globals);
	}
	public Flowable CollectSegmentsAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolS2,new SegmentAtom(exp ,Compound.nil)));
	}
	/// <summary>
	/// Each frame that matches gets VisMod bound to the element through label 1.
	/// </summary>
	public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable cases=null;

		cases=MatchHeadPattern(exp,cframe,env,globals);
		return cases.flatmap(new GenericInternalFunction(this,1,new Object[]{exp, env, globals}));
	}
	public Flowable BindItemValue(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolVisMod,exp));
		return cframe;
	}
	public Flowable MatchHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolPublicModifierKeyword))!=null)
		{
			return CheckHeadEnd(((Compound)exp).cdr,cframe,env,globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable CheckHeadEnd(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp==Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Rebuilds the list with the matched item replaced by the result of calling the
	/// FriendModifierKeyword procedure with no arguments. For (a p b) this gives S1 (a), then that
	/// result, then S2 (b).
	/// </summary>
	public Flowable EvaluatePairAppend(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolS1).crossAppend(env.lookupVariable(SymbolCatalog.SymbolFriendModifierKeyword).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolS2).crossAppend(Compound.nil))),null,globals);
	}
	/// <summary>
	/// Rule 1 always matches: Mods is bound to the whole argument list, and an empty list gives an
	/// empty segment.
	/// </summary>
	public Flowable EvaluatePairSegments(Compound exp, Environment env, Globals globals)
	{
		Frame cframe=PairFrame.nil;
		return BindPairSegment(exp,exp,cframe,env,globals);
	}
	public Flowable BindPairSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolMods,new SegmentAtom(exp ,Compound.nil)));
	}
	/// <summary>
	/// Calls Segment on the result of calling FriendModifierKeyword with no arguments, followed by
	/// all of Mods, so that item is prepended.
	/// </summary>
	public Flowable EvaluatePairHeads(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolFriendModifierKeyword).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolMods).crossAppend(Compound.nil)),null,globals);
	}
	/// <summary>
	/// Rule 0 needs exactly two arguments, binding the first to Object and the second to Code. Any
	/// other count gives the empty stream.
	/// </summary>
	public Flowable ReadPairFrame(Compound exp, Environment env, Globals globals)
	{
		Frame cframe=PairFrame.nil;
		if (exp.Length( )==2)
		{
			cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolObject,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolCode,exp.car));
			exp=exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ApplyPairFrame(Environment env, Globals globals)
	{
		return ApplyPairFrameBody(env,globals);
	}
	/// <summary>
	/// Asks GetExpressionWithoutSecondaryEffectsWithDecl to split Object, passing WithVarAtom, and
	/// takes the first result. If that result is an Epair form with a non-nil declaration, the body
	/// calls AndSeq on the declaration and on RemoveWith applied to the inner expression and Code.
	/// Otherwise it calls RemoveWith on Object and Code directly.
	/// </summary>
	public Flowable ApplyPairFrameBody(Environment env, Globals globals)
	{
		Sexp widTokens=env.lookupVariable(SymbolCatalog.SymbolGetExpressionWithoutSecondaryEffectsWithDecl).apply(env.lookupVariable(SymbolCatalog.SymbolObject).crossCons(((Sexp)AtomLiterals.WithVarAtom).crossCons(Compound.nil)),null,globals).getHead();
		Flowable result=null;

		Frame cf=PairFrame.nil;
		if ((result=MatchPairFrame(widTokens,cf,env,globals))!=KStream.theEmptyStream)
		{
			env=env.adjoin((Frame)result.getHead());

			return env.lookupVariable(SymbolCatalog.SymbolAndSeq).apply(env.lookupVariable(SymbolCatalog.SymbolTheDecl).crossCons(env.lookupVariable(SymbolCatalog.SymbolRemoveWith).apply(env.lookupVariable(SymbolCatalog.SymbolTheExpr).crossCons(env.lookupVariable(SymbolCatalog.SymbolCode).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
		}
		else
		{
			// The fallback adjoins an empty frame, so only Object and Code from the outer
			// environment are visible.
			result=PairFrame.nil;
			env=env.adjoin((Frame)result.getHead());

			return env.lookupVariable(SymbolCatalog.SymbolRemoveWith).apply(env.lookupVariable(SymbolCatalog.SymbolObject).crossCons(env.lookupVariable(SymbolCatalog.SymbolCode).crossCons(Compound.nil)),null,globals);
		}
	}
	public Flowable MatchPairFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolEpair))!=null)
		{
			return ReadPairBindings(((Compound)exp).cdr,cframe,env,globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts exactly two Epair arguments and binds TheDecl and TheExpr.
	/// </summary>
	public Flowable ReadPairBindings(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length()==2)
		{
			// CheckEmptyPair succeeds only for a nil declaration, so a nil first argument rejects
			// the match here.
			if (CheckEmptyPair(exp.car,cframe,env,globals)!=KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolTheDecl,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolTheExpr,exp.car));
			exp=exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Returns cframe when exp is nil and the empty stream otherwise; ReadPairBindings uses it in
	/// reverse to require a non-nil declaration.
	/// </summary>
	public Flowable CheckEmptyPair(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp!=Compound.nil)
		{
			return KStream.theEmptyStream;
		}	return cframe;
	}
}// class JoinClosure

}
