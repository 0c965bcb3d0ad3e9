/*
 * Rewrites a list by searching it for an element that wfeCheckExpression accepts as a list and
 * whose head is the AndOperator or AndAlsoOperator symbol, bare or as a typed expression, then
 * rebuilding the whole list around that element through one of four operator variables. apply runs
 * the search: ExpandCompound walks the split points, ExpandElements and ExpandExpression check the
 * element at a split, ExpandTerm matches its head, and the Bind methods record S1 (elements before
 * it), S3 (its arguments), Func2 (its head) and S2 (elements after it) in a frame. The search
 * yields a lazy stream of frames. Each later alternative is wrapped in a GenericPromise or
 * GenericInternalFunction that carries a label and a state array and comes back through call.
 * BuildProjection then reads the bindings from an environment adjoined with a frame and applies
 * the chosen operator.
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
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
/// <summary>
/// Holds four behaviours in one class: closureid 3, 2, 1 and 0 select the Primary, Secondary,
/// Tertiary and Quaternary method sets, which differ only in the operator BuildProjection applies
/// and in the labels they pass to call.
/// </summary>
[Serializable()]
public class QueryClosure17:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Resumes a deferred step. Labels come in blocks of six per variant: 23–18 Primary, 17–12
	/// Secondary, 11–6 Tertiary, 5–0 Quaternary. Within a block, offsets 5 down to 0 mean
	/// projection, next split point, S2 binding, S3 binding, Func2 binding and the AndAlsoOperator
	/// alternative. state is the array given when the step was created, so its layout must match
	/// that creator. arg is the frame produced upstream, except in the split-point and lead-marker
	/// steps, which read only state.
	/// </summary>
	public override Flowable call(int label,object[] state,Sexp arg) {
		// Stays null for a label outside 0–23.
		Flowable result=null;
		switch(label) {
		case 23:  {
			// The frame is taken from arg's head, not from arg itself as in the binding labels.
			// The adjoined environment passes through the static InternalFunction.addjoinresult,
			// which every projection label overwrites.
			InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
			result=BuildProjectionPrimary((Environment)InternalFunction.addjoinresult,(Globals)state[0]);
			break;
		}
		case 22: {
			// Restarts the split search one element later. state[0] is the list position that last
			// matched, and state[2] is the frame as it was before S1 was added, so the next
			// attempt adds its own S1 to that earlier frame.
			result=ExpandSegmentsPrimary(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			break;
		}
		case 21: {
			// state[0] is the part of the list after the matched element; it becomes S2.
			result=BindRemainderPrimary((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		}
		case 20: {
			// state[0] is the matched element's list without its head; it becomes S3.
			result=BindArgumentListPrimary((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		}
		case 19: {
			// state[0] is the head term itself, bound as Func2 on each frame the marker match
			// yielded.
			result=BindTermPrimary((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		}
		case 18: {
			// Second alternative for a term, tried after the AndOperator match and starting from
			// the frame the term arrived with.
			result=MatchLeadMarkerPrimary((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		}
		// Labels 17–12 repeat the steps of 23–18 for the Secondary methods, whose projection
		// applies SubtractOperator.
		case 17: {
			InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
			result=BuildProjectionSecondary((Environment)InternalFunction.addjoinresult,(Globals)state[0]);
			break;
		}
		case 16: {
			result=ExpandSegmentsSecondary(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			break;
		}
		case 15: {
			result=BindRemainderSecondary((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		}
		case 14: {
			result=BindArgumentListSecondary((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		}
		case 13: {
			result=BindTermSecondary((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		}
		case 12: {
			result=MatchLeadMarkerSecondary((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		}
		// Labels 11–6 repeat the same steps for the Tertiary methods, whose projection applies
		// AddOperator.
		case 11: {
			InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
			result=BuildProjectionTertiary((Environment)InternalFunction.addjoinresult,(Globals)state[0]);
			break;
		}
		case 10: {
			result=ExpandSegmentsTertiary(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			break;
		}
		case 9: {
			result=BindRemainderTertiary((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		}
		case 8: {
			result=BindArgumentListTertiary((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		}
		case 7: {
			result=BindTermTertiary((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		}
		case 6: {
			result=MatchLeadMarkerTertiary((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		}
		// Labels 5–0 repeat the same steps for the Quaternary methods, whose projection applies
		// ConcatOperator.
		case 5: {
			InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
			result=BuildProjectionQuaternary((Environment)InternalFunction.addjoinresult,(Globals)state[0]);
			break;
		}
		case 4: {
			result=ExpandSegmentsQuaternary(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			break;
		}
		case 3: {
			result=BindRemainderQuaternary((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		}
		case 2: {
			result=BindArgumentListQuaternary((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		}
		case 1: {
			result=BindTermQuaternary((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		}
		case 0: {
			result=MatchLeadMarkerQuaternary((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			break;
		}
		}
		return result;
	}
	/// <summary>
	/// Selects the method set in apply, and getcopy passes it on unchanged. Values other than 0–3
	/// match no case in apply.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// env goes to the base ClosureAtom and is what call and apply later read as env.
	/// </summary>
	public  QueryClosure17(int cid, Environment env,Globals globals):base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Runs the search over args in the closure's environment. If the search yields at least one
	/// frame and exp is not CallXOperator, only the first frame is projected. If exp is
	/// CallXOperator, every frame is projected lazily through flatmap with the variant's projection
	/// label. If the search yields nothing, CallXOperator gives the empty stream, any other
	/// SymbolAtom is returned unchanged, and anything else raises OutOfTheLanguageException.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals) {
		Flowable result=null;
		Flowable q=null;
		bool ifcond;
		switch(closureid) {
		case 3:  {
			q=ExpandCompoundPrimary(args,env,globals);
			// Emptiness is a reference comparison with KStream.theEmptyStream, which every failing
			// Expand path in this class returns.
			ifcond=q!=(Flowable)KStream.theEmptyStream;
			if(ifcond)  {
				ifcond=exp==(Flowable)Symbols.CallXOperator;
				if(!ifcond)  {
					// Projects only the head frame; the later frames in q are not used on this
					// path.
					result=BuildProjectionPrimary(env.adjoin((Frame)q.getHead()),globals);
				}
				else   {
					// Label 23 later adjoins each frame and projects it; globals travels in
					// state[0].
					result=q.flatmap(new GenericInternalFunction(this, 23,new Object[]{globals}));
				}
			}
			break;
		}
		case 2: {
			// Same as the closureid 3 branch, with the Secondary methods and projection label 17.
			q=ExpandCompoundSecondary(args,env,globals);
			ifcond=q!=(Flowable)KStream.theEmptyStream;
			if(ifcond)  {
				ifcond=exp==(Flowable)Symbols.CallXOperator;
				if(!ifcond)  {
					result=BuildProjectionSecondary(env.adjoin((Frame)q.getHead()),globals);
				}
				else   {
					result=q.flatmap(new GenericInternalFunction(this, 17,new Object[]{globals}));
				}
			}
			break;
		}
		case 1: {
			// Same as the closureid 3 branch, with the Tertiary methods and projection label 11.
			q=ExpandCompoundTertiary(args,env,globals);
			ifcond=q!=(Flowable)KStream.theEmptyStream;
			if(ifcond)  {
				ifcond=exp==(Flowable)Symbols.CallXOperator;
				if(!ifcond)  {
					result=BuildProjectionTertiary(env.adjoin((Frame)q.getHead()),globals);
				}
				else   {
					result=q.flatmap(new GenericInternalFunction(this, 11,new Object[]{globals}));
				}
			}
			break;
		}
		case 0: {
			// Same as the closureid 3 branch, with the Quaternary methods and projection label 5.
			q=ExpandCompoundQuaternary(args,env,globals);
			ifcond=q!=(Flowable)KStream.theEmptyStream;
			if(ifcond)  {
				ifcond=exp==(Flowable)Symbols.CallXOperator;
				if(!ifcond)  {
					result=BuildProjectionQuaternary(env.adjoin((Frame)q.getHead()),globals);
				}
				else   {
					result=q.flatmap(new GenericInternalFunction(this, 5,new Object[]{globals}));
				}
			}
			break;
		}
		}
		// Runs after every branch. For a closureid outside 0–3, q is still null, which is not
		// theEmptyStream, so result stays null and is returned.
		ifcond=q!=(Flowable)KStream.theEmptyStream;
		if(!ifcond)  {
			ifcond=exp!=(Flowable)Symbols.CallXOperator;
			if(!ifcond)  {
				result=KStream.theEmptyStream;
			}
			else   {
				ifcond=exp is SymbolAtom;
				if(ifcond)  {
					result=exp;
				}
				else   {
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Starts with an empty frame, passing exp both as the current position and as the start of
	/// segment S1.
	/// </summary>
	public Flowable ExpandCompoundPrimary(Compound exp,Environment env,Globals globals){
		Frame cframe=PairFrame.nil;
			return ExpandSegmentsPrimary(exp,exp,cframe, env, globals);
	}
	/// <summary>
	/// Tries each split point from exp onward. S1 is a SegmentAtom from iseg up to, but not
	/// including, the current position; each failed position advances exp and moves S1's end along.
	/// At the first position whose element matches, its frames are interleaved with a label 22
	/// promise that resumes one element further on. Example: for args (p q (T r s) u), with p and q
	/// failing and T equal to AndOperator, S1 covers p q, Func2 is T, S3 covers r s and S2 covers
	/// u.
	/// </summary>
	public Flowable ExpandSegmentsPrimary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		Frame start=cframe;
		Flowable result=null;
		SegmentAtom segexpr = new SegmentAtom(iseg,exp);
		// S1 is bound to segexpr before the loop; the loop then moves segexpr's end with setEnd
		// rather than binding a new atom.
		cframe = cframe.addBinding(new Binding(Symbols.S1,(Flowable)(segexpr)));
		{
			while(exp!=Compound.nil){
				{
					if((result = ExpandElementsPrimary(exp, cframe, env, globals))!=(Flowable)KStream.theEmptyStream){
						// The promise keeps start, the frame before S1 was bound. Because label 22
						// resumes at exp.cdr, later alternatives include the matched element in
						// their S1.
						return result.interleave(new GenericPromise(this, 22,new Object[]{exp,iseg,start,env,globals}));
					}else{
					exp = exp.cdr;
					segexpr.setEnd(exp);
					}
				}
			}
			// exp is nil here, either because the input was empty or because every position
			// failed, so this yields KStream.theEmptyStream.
			return ExpandElementsPrimary(exp, cframe, env, globals);
		}
	}
	/// <summary>
	/// Checks the element at the split point and hands each resulting frame to label 21 with the
	/// elements after it, which become S2. At the end of the list there is no element, so the
	/// result is empty.
	/// </summary>
	public Flowable ExpandElementsPrimary(Compound exp, Frame cframe, Environment env, Globals globals){
		if(exp!=Compound.nil){
			return ExpandExpressionPrimary(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 21,new Object[]{exp.cdr, env, globals}));
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindRemainderPrimary(Compound exp, Frame cframe, Environment env, Globals globals){
		return BindSegmentRemainderPrimary(exp,exp,cframe, env, globals);
	}
	/// <summary>
	/// S2 is the segment from exp to the list's end, so a match at the last element gives an empty
	/// segment.
	/// </summary>
	public Flowable BindSegmentRemainderPrimary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		return cframe = cframe.addBinding(new Binding(Symbols.S2, (Flowable) (new SegmentAtom(exp, Compound.nil))));
	}
	/// <summary>
	/// A null result from wfeCheckExpression rejects the element with the empty stream. Otherwise
	/// the returned value, not the original element, is cast to Compound and searched.
	/// </summary>
	public Flowable ExpandExpressionPrimary(Sexp exp, Frame cframe, Environment env, Globals globals){
		if((exp = WfeHelper.wfeCheckExpression(exp))!=null){
			return ExpandExpressionListPrimary((Compound)exp, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The first item of the element list must match as a term; label 20 then binds S3 to the items
	/// after it. An empty list fails.
	/// </summary>
	public Flowable ExpandExpressionListPrimary(Compound exp, Frame cframe, Environment env, Globals globals){
		if(exp != Compound.nil){
			return ExpandTermPrimary(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 20,new Object[]{exp.cdr, env, globals}));
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindArgumentListPrimary(Compound exp, Frame cframe, Environment env, Globals globals){
		return BindArgumentSegmentPrimary(exp,exp,cframe, env, globals);
	}
	/// <summary>
	/// S3 is the segment from exp to the end, for example r s for the element (T r s).
	/// </summary>
	public Flowable BindArgumentSegmentPrimary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		return cframe = cframe.addBinding(new Binding(Symbols.S3, (Flowable) (new SegmentAtom(exp, Compound.nil))));
	}
	/// <summary>
	/// Collects frames from the two head-marker matches and, through label 19, binds the head
	/// itself as Func2 in each.
	/// </summary>
	public Flowable ExpandTermPrimary(Sexp exp, Frame cframe, Environment env, Globals globals){
		Flowable firstpart=null;
		firstpart=ExpandTermWithPrefixPrimary(exp,cframe, env, globals);
		return firstpart.flatmap(new GenericInternalFunction(this, 19,new Object[]{exp, env, globals}));
	}
	/// <summary>
	/// Func2 holds the head exactly as it appears in the input, so a typed expression stays typed.
	/// </summary>
	public Flowable BindTermPrimary(Sexp exp, Frame cframe, Environment env, Globals globals){
		cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
		return cframe;
	}
	/// <summary>
	/// The AndOperator match comes first and the AndAlsoOperator match follows as a label 18
	/// alternative, both starting from the same frame.
	/// </summary>
	public Flowable ExpandTermWithPrefixPrimary(Sexp exp, Frame cframe, Environment env, Globals globals){
		Frame start=cframe;
		Flowable firstpart=null;
		firstpart=MatchTrailMarkerPrimary(exp,cframe, env, globals);
		return firstpart.interleave(new GenericPromise(this, 18, new Object[]{exp,start, env, globals}));
	}
	/// <summary>
	/// Succeeds when exp is AndAlsoOperator or a typed expression whose expression is
	/// AndAlsoOperator, and then returns cframe unchanged, since the marker binds nothing. Any
	/// other term gives the empty stream.
	/// </summary>
	public Flowable MatchLeadMarkerPrimary(Sexp exp, Frame cframe, Environment env, Globals globals){
		if(!exp.equalp((Sexp)Symbols.AndAlsoOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndAlsoOperator))){
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Same test against AndOperator, again returning cframe unchanged.
	/// </summary>
	public Flowable MatchTrailMarkerPrimary(Sexp exp, Frame cframe, Environment env, Globals globals){
		if(!exp.equalp((Sexp)Symbols.AndOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndOperator))){
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Rebuilds the list from the bindings in env. S3 is cross-appended with nil and passed to
	/// Func2's value; that result is crossConsed onto nil and passed to ParenOperator's value; that
	/// result is crossConsed onto S2; S1 is cross-appended in front; and MultiplyOperator's value
	/// is applied to the whole. For the earlier example the argument runs p q, then ParenOperator's
	/// result for T applied to r s, then u. Each apply passes null as exp.
	/// </summary>
	public Flowable BuildProjectionPrimary(Environment env, Globals globals){
		return env.lookupVariable(Symbols.MultiplyOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null,globals).crossCons((Flowable)Compound.nil), null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null,globals);
	}
	/// <summary>
	/// Secondary entry; identical to ExpandCompoundPrimary apart from the labels its steps use.
	/// </summary>
	public Flowable ExpandCompoundSecondary(Compound exp, Environment env, Globals globals){
		Frame cframe=PairFrame.nil;
			return ExpandSegmentsSecondary(exp,exp,cframe, env, globals);
	}
	/// <summary>
	/// Same split search as ExpandSegmentsPrimary; label 16 resumes it one element further on.
	/// </summary>
	public Flowable ExpandSegmentsSecondary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		Frame start=cframe;
		Flowable result=null;
		SegmentAtom segexpr = new SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Binding(Symbols.S1,(Flowable)(segexpr)));
		{
			while(exp!=Compound.nil){
				{
					if((result = ExpandElementsSecondary(exp, cframe, env, globals))!=(Flowable)KStream.theEmptyStream){
						return result.interleave(new GenericPromise(this, 16,new Object[]{exp,iseg,start,env,globals}));
					}else{
					exp = exp.cdr;
					segexpr.setEnd(exp);
					}
				}
			}
			return ExpandElementsSecondary(exp, cframe, env, globals);
		}
	}
	public Flowable ExpandElementsSecondary(Compound exp, Frame cframe, Environment env, Globals globals){
		if(exp!=Compound.nil){
			// Label 15 binds S2 for each frame, as label 21 does for Primary.
			return ExpandExpressionSecondary(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 15,new Object[]{exp.cdr, env, globals}));
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindRemainderSecondary(Compound exp, Frame cframe, Environment env, Globals globals){
		return BindSegmentRemainderSecondary(exp,exp,cframe, env, globals);
	}
	public Flowable BindSegmentRemainderSecondary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		return cframe = cframe.addBinding(new Binding(Symbols.S2, (Flowable) (new SegmentAtom(exp, Compound.nil))));
	}
	public Flowable ExpandExpressionSecondary(Sexp exp, Frame cframe, Environment env, Globals globals){
		if((exp = WfeHelper.wfeCheckExpression(exp))!=null){
			return ExpandExpressionListSecondary((Compound)exp, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ExpandExpressionListSecondary(Compound exp, Frame cframe, Environment env, Globals globals){
		if(exp != Compound.nil){
			// Label 14 binds S3 for each frame.
			return ExpandTermSecondary(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 14,new Object[]{exp.cdr, env, globals}));
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindArgumentListSecondary(Compound exp, Frame cframe, Environment env, Globals globals){
		return BindArgumentSegmentSecondary(exp,exp,cframe, env, globals);
	}
	public Flowable BindArgumentSegmentSecondary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		return cframe = cframe.addBinding(new Binding(Symbols.S3, (Flowable) (new SegmentAtom(exp, Compound.nil))));
	}
	public Flowable ExpandTermSecondary(Sexp exp, Frame cframe, Environment env, Globals globals){
		Flowable firstpart=null;
		firstpart=ExpandTermWithPrefixSecondary(exp,cframe, env, globals);
		// Label 13 binds the head as Func2.
		return firstpart.flatmap(new GenericInternalFunction(this, 13,new Object[]{exp, env, globals}));
	}
	public Flowable BindTermSecondary(Sexp exp, Frame cframe, Environment env, Globals globals){
		cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
		return cframe;
	}
	public Flowable ExpandTermWithPrefixSecondary(Sexp exp, Frame cframe, Environment env, Globals globals){
		Frame start=cframe;
		Flowable firstpart=null;
		firstpart=MatchTrailMarkerSecondary(exp,cframe, env, globals);
		// Label 12 is the AndAlsoOperator alternative.
		return firstpart.interleave(new GenericPromise(this, 12, new Object[]{exp,start, env, globals}));
	}
	public Flowable MatchLeadMarkerSecondary(Sexp exp, Frame cframe, Environment env, Globals globals){
		if(!exp.equalp((Sexp)Symbols.AndAlsoOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndAlsoOperator))){
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchTrailMarkerSecondary(Sexp exp, Frame cframe, Environment env, Globals globals){
		if(!exp.equalp((Sexp)Symbols.AndOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndOperator))){
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Same shape as BuildProjectionPrimary, with SubtractOperator's value applied to the rebuilt
	/// list.
	/// </summary>
	public Flowable BuildProjectionSecondary(Environment env, Globals globals){
		return env.lookupVariable(Symbols.SubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null,globals).crossCons((Flowable)Compound.nil), null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null,globals);
	}
	/// <summary>
	/// Tertiary entry; identical to ExpandCompoundPrimary apart from the labels its steps use.
	/// </summary>
	public Flowable ExpandCompoundTertiary(Compound exp, Environment env, Globals globals){
		Frame cframe=PairFrame.nil;
			return ExpandSegmentsTertiary(exp,exp,cframe, env, globals);
	}
	/// <summary>
	/// Same split search as ExpandSegmentsPrimary; label 10 resumes it one element further on.
	/// </summary>
	public Flowable ExpandSegmentsTertiary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		Frame start=cframe;
		Flowable result=null;
		SegmentAtom segexpr = new SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Binding(Symbols.S1,(Flowable)(segexpr)));
		{
			while(exp!=Compound.nil){
				{
					if((result = ExpandElementsTertiary(exp, cframe, env, globals))!=(Flowable)KStream.theEmptyStream){
						return result.interleave(new GenericPromise(this, 10,new Object[]{exp,iseg,start,env,globals}));
					}else{
					exp = exp.cdr;
					segexpr.setEnd(exp);
					}
				}
			}
			return ExpandElementsTertiary(exp, cframe, env, globals);
		}
	}
	public Flowable ExpandElementsTertiary(Compound exp, Frame cframe, Environment env, Globals globals){
		if(exp!=Compound.nil){
			// Label 9 binds S2 for each frame.
			return ExpandExpressionTertiary(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 9,new Object[]{exp.cdr, env, globals}));
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindRemainderTertiary(Compound exp, Frame cframe, Environment env, Globals globals){
		return BindSegmentRemainderTertiary(exp,exp,cframe, env, globals);
	}
	public Flowable BindSegmentRemainderTertiary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		return cframe = cframe.addBinding(new Binding(Symbols.S2, (Flowable) (new SegmentAtom(exp, Compound.nil))));
	}
	public Flowable ExpandExpressionTertiary(Sexp exp, Frame cframe, Environment env, Globals globals){
		if((exp = WfeHelper.wfeCheckExpression(exp))!=null){
			return ExpandExpressionListTertiary((Compound)exp, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ExpandExpressionListTertiary(Compound exp, Frame cframe, Environment env, Globals globals){
		if(exp != Compound.nil){
			// Label 8 binds S3 for each frame.
			return ExpandTermTertiary(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 8,new Object[]{exp.cdr, env, globals}));
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindArgumentListTertiary(Compound exp, Frame cframe, Environment env, Globals globals){
		return BindArgumentSegmentTertiary(exp,exp,cframe, env, globals);
	}
	public Flowable BindArgumentSegmentTertiary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		return cframe = cframe.addBinding(new Binding(Symbols.S3, (Flowable) (new SegmentAtom(exp, Compound.nil))));
	}
	public Flowable ExpandTermTertiary(Sexp exp, Frame cframe, Environment env, Globals globals){
		Flowable firstpart=null;
		firstpart=ExpandTermWithPrefixTertiary(exp,cframe, env, globals);
		// Label 7 binds the head as Func2.
		return firstpart.flatmap(new GenericInternalFunction(this, 7,new Object[]{exp, env, globals}));
	}
	public Flowable BindTermTertiary(Sexp exp, Frame cframe, Environment env, Globals globals){
		cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
		return cframe;
	}
	public Flowable ExpandTermWithPrefixTertiary(Sexp exp, Frame cframe, Environment env, Globals globals){
		Frame start=cframe;
		Flowable firstpart=null;
		firstpart=MatchTrailMarkerTertiary(exp,cframe, env, globals);
		// Label 6 is the AndAlsoOperator alternative.
		return firstpart.interleave(new GenericPromise(this, 6, new Object[]{exp,start, env, globals}));
	}
	public Flowable MatchLeadMarkerTertiary(Sexp exp, Frame cframe, Environment env, Globals globals){
		if(!exp.equalp((Sexp)Symbols.AndAlsoOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndAlsoOperator))){
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchTrailMarkerTertiary(Sexp exp, Frame cframe, Environment env, Globals globals){
		if(!exp.equalp((Sexp)Symbols.AndOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndOperator))){
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Same shape as BuildProjectionPrimary, with AddOperator's value applied to the rebuilt list.
	/// </summary>
	public Flowable BuildProjectionTertiary(Environment env, Globals globals){
		return env.lookupVariable(Symbols.AddOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null,globals).crossCons((Flowable)Compound.nil), null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null,globals);
	}
	/// <summary>
	/// Quaternary entry; identical to ExpandCompoundPrimary apart from the labels its steps use.
	/// </summary>
	public Flowable ExpandCompoundQuaternary(Compound exp, Environment env, Globals globals){
		Frame cframe=PairFrame.nil;
			return ExpandSegmentsQuaternary(exp,exp,cframe, env, globals);
	}
	/// <summary>
	/// Same split search as ExpandSegmentsPrimary; label 4 resumes it one element further on.
	/// </summary>
	public Flowable ExpandSegmentsQuaternary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		Frame start=cframe;
		Flowable result=null;
		SegmentAtom segexpr = new SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Binding(Symbols.S1,(Flowable)(segexpr)));
		{
			while(exp!=Compound.nil){
				{
					if((result = ExpandElementsQuaternary(exp, cframe, env, globals))!=(Flowable)KStream.theEmptyStream){
						return result.interleave(new GenericPromise(this, 4,new Object[]{exp,iseg,start,env,globals}));
					}else{
					exp = exp.cdr;
					segexpr.setEnd(exp);
					}
				}
			}
			return ExpandElementsQuaternary(exp, cframe, env, globals);
		}
	}
	public Flowable ExpandElementsQuaternary(Compound exp, Frame cframe, Environment env, Globals globals){
		if(exp!=Compound.nil){
			// Label 3 binds S2 for each frame.
			return ExpandExpressionQuaternary(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 3,new Object[]{exp.cdr, env, globals}));
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindRemainderQuaternary(Compound exp, Frame cframe, Environment env, Globals globals){
		return BindSegmentRemainderQuaternary(exp,exp,cframe, env, globals);
	}
	public Flowable BindSegmentRemainderQuaternary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		return cframe = cframe.addBinding(new Binding(Symbols.S2, (Flowable) (new SegmentAtom(exp, Compound.nil))));
	}
	public Flowable ExpandExpressionQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals){
		if((exp = WfeHelper.wfeCheckExpression(exp))!=null){
			return ExpandExpressionListQuaternary((Compound)exp, cframe, env, globals);
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ExpandExpressionListQuaternary(Compound exp, Frame cframe, Environment env, Globals globals){
		if(exp != Compound.nil){
			// Label 2 binds S3 for each frame.
			return ExpandTermQuaternary(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 2,new Object[]{exp.cdr, env, globals}));
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindArgumentListQuaternary(Compound exp, Frame cframe, Environment env, Globals globals){
		return BindArgumentSegmentQuaternary(exp,exp,cframe, env, globals);
	}
	public Flowable BindArgumentSegmentQuaternary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
		return cframe = cframe.addBinding(new Binding(Symbols.S3, (Flowable) (new SegmentAtom(exp, Compound.nil))));
	}
	public Flowable ExpandTermQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals){
		Flowable firstpart=null;
		firstpart=ExpandTermWithPrefixQuaternary(exp,cframe, env, globals);
		// Label 1 binds the head as Func2.
		return firstpart.flatmap(new GenericInternalFunction(this, 1,new Object[]{exp, env, globals}));
	}
	public Flowable BindTermQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals){
		cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
		return cframe;
	}
	public Flowable ExpandTermWithPrefixQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals){
		Frame start=cframe;
		Flowable firstpart=null;
		firstpart=MatchTrailMarkerQuaternary(exp,cframe, env, globals);
		// Label 0 is the AndAlsoOperator alternative.
		return firstpart.interleave(new GenericPromise(this, 0, new Object[]{exp,start, env, globals}));
	}
	public Flowable MatchLeadMarkerQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals){
		if(!exp.equalp((Sexp)Symbols.AndAlsoOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndAlsoOperator))){
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchTrailMarkerQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals){
		if(!exp.equalp((Sexp)Symbols.AndOperator) && !(exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndOperator))){
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Same shape as BuildProjectionPrimary, with ConcatOperator's value applied to the rebuilt
	/// list.
	/// </summary>
	public Flowable BuildProjectionQuaternary(Environment env, Globals globals){
		return env.lookupVariable(Symbols.ConcatOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null,globals).crossCons((Flowable)Compound.nil), null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null,globals);
	}
	/// <summary>
	/// Builds a new closure over the given environment with the same closureid, so it keeps the
	/// same method set; globals passes as null.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new QueryClosure17(this.closureid,env, null);
	}
}
}
