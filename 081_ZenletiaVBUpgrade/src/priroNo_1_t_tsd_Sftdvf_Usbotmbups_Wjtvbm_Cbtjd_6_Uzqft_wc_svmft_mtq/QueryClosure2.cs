/*
 * Implements a rewrite rule over lists of s-expressions as a closure whose closureid picks one of
 * six clauses. Clauses 3 and 0 scan an argument list for an element that is a DimList form. That
 * form's leading items must pass the VbModifier type check, and at least two DimArray forms must
 * follow them. The pieces are bound into frames as Stmt1, Modifiers, Dim1, Decl1, Dim2, Decl2,
 * OtherDecls and Stmt2. The proof steps then define GetDecls from clause pairs 4/5 or 1/2, which
 * walk a declaration list and apply DimList to the captured Modifiers plus each item, and finally
 * apply SeqRef or VbModule to the rebuilt list. Deferred steps are GenericInternalFunction and
 * GenericPromise objects that re-enter through call with a numeric label and a captured state
 * array.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq
{
#region Bridge Implementation
/// <summary>
/// One class serves all six clauses; closureid picks the clause in apply, and the label passed to
/// deferred objects picks the continuation in call.
/// </summary>
[System.Serializable]
public class QueryClosure2 : ClosureAtom
{
	/// <summary>
	/// The globals argument is not stored. env goes to the base class, and it is the environment
	/// that apply adjoins match frames to and that the Prove methods read.
	/// </summary>
	public QueryClosure2 (int cid, Environment env, Globals globals):base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Selects the clause apply runs: 0 and 3 match the outer pattern, 1 and 4 accept only an empty
	/// argument list, and 2 and 5 split off the first argument. Any other value leaves pargs and
	/// solutions null, so apply returns null.
	/// </summary>
	public int closureid=0;
	/// <summary>
	/// Matches args for the chosen clause, producing pargs, a stream of binding frames, or
	/// theEmptyStream when the pattern fails. When exp is anything but CallxOperator, only the
	/// first frame is proved. When it is CallxOperator, every frame is proved through flatmap and
	/// the results form one stream.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
		Flowable solutions=null;Flowable pargs=null;
		switch(closureid){
			// Non-empty list clause: binds Dim to the first item and Others to the rest, then
			// builds the DimList call for Dim and continues on Others through GetDecls.
			case 5:
				pargs =BindRuleHeadArgs(args,env,globals);
				if(pargs!=KStream.theEmptyStream){
					// Outside Callx mode the environment is extended with just the head frame;
					// later frames are ignored.
					if((exp!=SymbolCatalog.CallxOperator)){
						solutions =ProveSecondRule(env.adjoin((Frame)pargs.getHead()),globals);
					} else {
						// Label 9 in call repeats the ProveSecondRule step for each frame.
						solutions=pargs.flatmap(new GenericInternalFunction(this,9,new object[]{globals}));
					}
				}
				break;
			// Matches only an empty list, using the empty frame as its one match, and yields
			// Segment applied to nil; a non-empty list fails here.
			case 4:
				if(args==Compound.nil){
					pargs=PairFrame.nil;
					solutions =ProveEmptyRule(env.adjoin((Frame)pargs.getHead()),globals);
				} else {
					pargs=KStream.theEmptyStream;
				}
				break;
			// Same as clause 5, for the pair that ProveLeftRule defines; label 0 is its per-frame
			// continuation.
			case 2:
				pargs =BindLeftRuleHead(args,env,globals);
				if(pargs!=KStream.theEmptyStream){
					if((exp!=SymbolCatalog.CallxOperator)){
						solutions =ProveLeftRuleTail(env.adjoin((Frame)pargs.getHead()),globals);
					} else {
						solutions=pargs.flatmap(new GenericInternalFunction(this,0,new object[]{globals}));
					}
				}
				break;
			// Same as clause 4, for the pair that ProveLeftRule defines.
			case 1:
				if(args==Compound.nil){
					pargs=PairFrame.nil;
					solutions =ProveEmptyLeft(env.adjoin((Frame)pargs.getHead()),globals);
				} else {
					pargs=KStream.theEmptyStream;
				}
				break;
			// Outer match feeding ProveFirstRule, whose result is built with SeqRef; label 17 is
			// the per-frame form.
			case 3:
				pargs =Solve(args,env,globals);
				if(pargs!=KStream.theEmptyStream){
					if((exp!=SymbolCatalog.CallxOperator)){
						solutions =ProveFirstRule(env.adjoin((Frame)pargs.getHead()),globals);
					} else {
						solutions=pargs.flatmap(new GenericInternalFunction(this,17,new object[]{globals}));
					}
				}
				break;
			// Outer match feeding ProveLeftRule, whose result is built with VbModule; label 8 is
			// the per-frame form.
			case 0:
				pargs =SolveList(args,env,globals);
				if(pargs!=KStream.theEmptyStream){
					if((exp!=SymbolCatalog.CallxOperator)){
						solutions =ProveLeftRule(env.adjoin((Frame)pargs.getHead()),globals);
					} else {
						solutions=pargs.flatmap(new GenericInternalFunction(this,8,new object[]{globals}));
					}
				}
				break;
		}
		// Failure handling is shared by every clause. In Callx mode a failed match gives an empty
		// stream, a symbol expression is returned as it is, and any other expression raises
		// OutOfTheLanguageException.
		if(pargs==KStream.theEmptyStream){
			if(exp==SymbolCatalog.CallxOperator){
				solutions=KStream.theEmptyStream;
			} else if(exp is SymbolAtom){
				solutions=exp;
			} else {
				throw new OutOfTheLanguageException(exp);
			}
		}
		return solutions;
	}

	/// <summary>
	/// Rebinds the same clause to another environment; globals is passed as null, which the
	/// constructor ignores anyway.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new QueryClosure2(closureid,env,null);
	}
	/// <summary>
	/// Resumes a deferred step. state holds the arguments captured when the step was created, in
	/// the same order as the object[] at the creating site. arg is the frame to extend; for labels
	/// 17, 9, 8 and 0, its head cast to Frame is adjoined instead. Labels 16 and 7 are promises and
	/// use only state.
	/// </summary>
	public override Flowable call(int label,object[] state,Sexp arg){
	Flowable value = null;
	switch(label){
		case 17:
			// The adjoined environment is also written to the static
			// InternalFunction.addjoinresult, which is shared by all closures, before the proof
			// runs.
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			value=ProveFirstRule(InternalFunction.addjoinresult,(Globals)state[0]);
			break;
		case 16:
			// Restarts the segment scan one element past where the earlier match was found, using
			// the frame from before Stmt1 was bound.
			value=SolveSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			break;
		case 15:
			value=BindRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		case 14:
			value=SolveGoalList((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
			break;
		case 13:
			value=SolveTermList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		case 12:
			value=SolveTermListFrom((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		case 11:
			value=BindTerm((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		case 10:
			value=BindTermValue((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		case 9:
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			value=ProveSecondRule(InternalFunction.addjoinresult,(Globals)state[0]);
			break;
		case 8:
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			value=ProveLeftRule(InternalFunction.addjoinresult,(Globals)state[0]);
			break;
		case 7:
			// Same restart as label 16, for SolveListSegment.
			value=SolveListSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			break;
		case 6:
			value=SolveListRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		case 5:
			value=SolveListItemsSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
			break;
		case 4:
			value=SolveListHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		case 3:
			value=BindLeftArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		case 2:
			value=BindLeft((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		case 1:
			value=BindRightTerm((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		case 0:
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			value=ProveLeftRuleTail(InternalFunction.addjoinresult,(Globals)state[0]);
			break;
	 }
	return value;
	}

 /// <summary>
 /// Starts the outer scan from an empty frame, with the whole list as both the original list and
 /// the current position.
 /// </summary>
 public Flowable Solve(Compound v_args,Environment env, Globals globals){ 
	Frame v_localFrame = PairFrame.nil;
	return SolveSegment(v_args,v_args,v_localFrame,env,globals);
}
 /// <summary>
 /// Finds an element at which SolveFirstGoal succeeds, with Stmt1 bound to the elements before it.
 /// For args (a b c) where only b is a matching DimList form, a fails and the end moves to (b c),
 /// so Stmt1 covers (a). Then b succeeds, and Stmt2 later covers (c).
 /// </summary>
 public Flowable SolveSegment(Compound v_args,Compound v_orgargs,Frame v_cframe,Environment env, Globals globals){ 
	Frame orgFrame = v_cframe;Frame localFrame = v_cframe;
	Flowable v_tmp=null;
	// Stmt1 is the slice of v_orgargs up to the current position. The atom is mutable and setEnd
	// below moves its end, but the scan returns as soon as a match is found, so the end is fixed
	// for the frames returned.
	SegmentAtom inextra = new SegmentAtom(v_orgargs,v_args);
	localFrame=localFrame.addBinding(new Binding(SymbolCatalog.Stmt1,inextra));
	while(v_args!=Compound.nil){
		if((v_tmp=SolveFirstGoal(v_args,localFrame,env,globals))!=KStream.theEmptyStream){
			// Returns this match first and interleaves matches at later positions, produced lazily
			// by label 16 with a fresh SegmentAtom, since the one bound here must keep its end.
			return v_tmp.interleave(
			new GenericPromise(this,16,new object[]{v_args,v_orgargs,orgFrame,env,globals}));
		}
		v_args=v_args.cdr;inextra.setEnd(v_args);
	}
	// Reached only when no position matched; with v_args nil this yields theEmptyStream.
	return SolveFirstGoal(v_args,localFrame,env,globals);
}
 /// <summary>
 /// Matches the head element as a DimList form and then, for each resulting frame, binds the rest
 /// of the list through label 15.
 /// </summary>
 public Flowable SolveFirstGoal(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	if(v_terms!=Compound.nil){
		return SolveFunctorGoal(v_terms.car,v_localFrame,env,globals).flatmap(new GenericInternalFunction(this,15,new object[]{v_terms.cdr,env,globals}));
	} else {
		return KStream.theEmptyStream;
	}
}
 public Flowable BindRest(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	return BindRestSegment(v_terms,v_terms,v_localFrame,env,globals);
}
 /// <summary>
 /// Stmt2 covers everything after the matched element, up to the end of the list.
 /// </summary>
 public Flowable BindRestSegment(Compound v_terms,Compound v_orgterms,Frame v_cframe,Environment env, Globals globals){ 
	return v_cframe.addBinding(new Binding(SymbolCatalog.Stmt2,new SegmentAtom(v_terms,Compound.nil)));
}
 /// <summary>
 /// A null result from the functor check is treated as no match. Otherwise the cdr of the returned
 /// Compound, its elements after the first, is matched.
 /// </summary>
 public Flowable SolveFunctorGoal(Sexp v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	Sexp exp = WfeHelper.wfeFunctorCheckExpression(v_terms,SymbolCatalog.DimList);
	if(exp==null){
		return KStream.theEmptyStream;
	} else {
		return SolveGoalArgs(((Compound)exp).cdr,v_localFrame,env,globals);
	}
}
 public Flowable SolveGoalArgs(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	return SolveGoalList(v_terms,v_terms,v_localFrame,env,globals);
}
 /// <summary>
 /// Binds Modifiers to the longest leading run of arguments that pass CheckGoalType, then requires
 /// the rest to match the declaration pattern. The run is greedy: for (m1 m2 d1 d2), where m1 and
 /// m2 pass and d1 fails, Modifiers is (m1 m2) and SolveRemainingGoals gets (d1 d2). A shorter run
 /// is never tried.
 /// </summary>
 public Flowable SolveGoalList(Compound v_terms,Compound v_orgenv,Frame v_cframe,Environment env, Globals globals){ 
	Flowable v_tmp=null;Frame localFrame = v_cframe;
	SegmentAtom inextra = new SegmentAtom(v_orgenv,v_terms);
	// The binding goes on v_cframe, which is what gets passed on; localFrame only carries the
	// frames returned by the type check.
	v_cframe=v_cframe.addBinding(new Binding(SymbolCatalog.Modifiers,inextra));
	while(v_terms!=Compound.nil){
		if((v_tmp=CheckGoalType(v_terms.car,localFrame,env,globals))==KStream.theEmptyStream){
			return SolveRemainingGoals(v_terms,v_cframe,env,globals);
		}
		v_terms=v_terms.cdr;
		// A single frame continues the loop in place. Several frames hand the rest of the list to
		// label 14, which resumes this method for each frame with the same original list.
		if(v_tmp.isSingletonStream()){
			localFrame=(Frame)v_tmp.getHead();
		} else {
			return v_tmp.flatmap(new GenericInternalFunction(this,14,new object[]{v_terms,v_orgenv,env,globals}));
		}
		inextra.setEnd(v_terms);
	}
	return SolveRemainingGoals(v_terms,v_cframe,env,globals);
}
 /// <summary>
 /// Succeeds with the incoming frame unchanged when the term is of type VbModifier, and binds
 /// nothing.
 /// </summary>
 public Flowable CheckGoalType(Sexp v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	if(!AMHelper.isType(SymbolCatalog.VbModifier,v_terms,env,globals)){
		return KStream.theEmptyStream;
	}
	return v_localFrame;
}
 /// <summary>
 /// After the modifiers, the first remaining item must be a DimArray form, bound as Dim1 with its
 /// arguments as Decl1. The rest go to SolveTermList through label 13, and an empty remainder
 /// fails.
 /// </summary>
 public Flowable SolveRemainingGoals(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	if(v_terms!=Compound.nil){
		return SolveTermListItem(v_terms.car,v_localFrame,env,globals).flatmap(new GenericInternalFunction(this,13,new object[]{v_terms.cdr,env,globals}));
	} else {
		return KStream.theEmptyStream;
	}
}
 /// <summary>
 /// Requires a second DimArray form, bound as Dim2 and Decl2, and binds the items after it as
 /// OtherDecls through label 12. Fewer than two DimArray forms after the modifiers means no match.
 /// </summary>
 public Flowable SolveTermList(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	if(v_terms!=Compound.nil){
		return SolveTerm(v_terms.car,v_localFrame,env,globals).flatmap(new GenericInternalFunction(this,12,new object[]{v_terms.cdr,env,globals}));
	} else {
		return KStream.theEmptyStream;
	}
}
 public Flowable SolveTermListFrom(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	return BindTermListSegment(v_terms,v_terms,v_localFrame,env,globals);
}
 /// <summary>
 /// OtherDecls is empty when the second DimArray form is the last argument.
 /// </summary>
 public Flowable BindTermListSegment(Compound v_terms,Compound v_orgterms,Frame v_cframe,Environment env, Globals globals){ 
	return v_cframe.addBinding(new Binding(SymbolCatalog.OtherDecls,new SegmentAtom(v_terms,Compound.nil)));
}
 /// <summary>
 /// Matches the functor first so that Decl2 is bound, then label 11 adds Dim2 as the whole term.
 /// </summary>
 public Flowable SolveTerm(Sexp v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	Flowable solutions = SolveTermFunctor(v_terms,v_localFrame,env,globals);
	return solutions.flatmap(new GenericInternalFunction(this,11,new object[]{v_terms,env,globals}));
}
 public Flowable BindTerm(Sexp v_terms,Frame v_cframe,Environment env, Globals globals){ 
	Frame localFrame = v_cframe.addBinding(new Binding(SymbolCatalog.Dim2,v_terms));
	return localFrame;
}
 /// <summary>
 /// Null from the functor check is a failed match.
 /// </summary>
 public Flowable SolveTermFunctor(Sexp v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	Sexp exp = WfeHelper.wfeFunctorCheckExpression(v_terms,SymbolCatalog.DimArray);
	if(exp==null){
		return KStream.theEmptyStream;
	} else {
		return SolveTermArgs(((Compound)exp).cdr,v_localFrame,env,globals);
	}
}
 public Flowable SolveTermArgs(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	return BindTermArgsSegment(v_terms,v_terms,v_localFrame,env,globals);
}
 /// <summary>
 /// Decl2 spans all arguments of the DimArray form.
 /// </summary>
 public Flowable BindTermArgsSegment(Compound v_terms,Compound v_orgterms,Frame v_cframe,Environment env, Globals globals){ 
	return v_cframe.addBinding(new Binding(SymbolCatalog.Decl2,new SegmentAtom(v_terms,Compound.nil)));
}
 /// <summary>
 /// Like SolveTerm, but binds Decl1 and then Dim1 through label 10.
 /// </summary>
 public Flowable SolveTermListItem(Sexp v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	Flowable solutions = SolveTermListFunctor(v_terms,v_localFrame,env,globals);
	return solutions.flatmap(new GenericInternalFunction(this,10,new object[]{v_terms,env,globals}));
}
 /// <summary>
 /// Dim1 holds the whole DimArray term, not just its arguments.
 /// </summary>
 public Flowable BindTermValue(Sexp v_terms,Frame v_cframe,Environment env, Globals globals){ 
	Frame localFrame = v_cframe.addBinding(new Binding(SymbolCatalog.Dim1,v_terms));
	return localFrame;
}
 public Flowable SolveTermListFunctor(Sexp v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	Sexp exp = WfeHelper.wfeFunctorCheckExpression(v_terms,SymbolCatalog.DimArray);
	if(exp==null){
		return KStream.theEmptyStream;
	} else {
		return SolveTermListArgs(((Compound)exp).cdr,v_localFrame,env,globals);
	}
}
 public Flowable SolveTermListArgs(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	return BindTermListArgsSegment(v_terms,v_terms,v_localFrame,env,globals);
}
 public Flowable BindTermListArgsSegment(Compound v_terms,Compound v_orgterms,Frame v_cframe,Environment env, Globals globals){ 
	return v_cframe.addBinding(new Binding(SymbolCatalog.Decl1,new SegmentAtom(v_terms,Compound.nil)));
}
 /// <summary>
 /// Rewrites the matched list. GetDecls is defined in this environment from clauses 4 and 5, which
 /// capture env and so see its Modifiers binding, and each definition's value has all its solutions
 /// forced. The result applies SeqRef to Stmt1, then GetDecls applied to (Dim1 Dim2 OtherDecls...),
 /// then Stmt2.
 /// </summary>
 public Flowable ProveFirstRule(Environment env, Globals globals){ 
	((Sexp)env.defineVariable(SymbolCatalog.GetDecls,new QueryClosure2(4,env,globals))).forceAllSolutions();
	((Sexp)env.defineVariable(SymbolCatalog.GetDecls,new QueryClosure2(5,env,globals))).forceAllSolutions();
	// crossAppend and crossCons build the argument list from the looked-up values; each apply call
	// passes null as exp.
	return env.lookupVariable(SymbolCatalog.SeqRef).apply(env.lookupVariable(SymbolCatalog.Stmt1).crossAppend(env.lookupVariable(SymbolCatalog.GetDecls).apply(env.lookupVariable(SymbolCatalog.Dim1).crossCons(env.lookupVariable(SymbolCatalog.Dim2).crossCons(env.lookupVariable(SymbolCatalog.OtherDecls).crossAppend(Compound.nil))),null,globals).crossAppend(env.lookupVariable(SymbolCatalog.Stmt2).crossAppend(Compound.nil))),null,globals);
}
 /// <summary>
 /// Splits a non-empty list into Dim, its first item, and Others, the rest; an empty list fails
 /// here.
 /// </summary>
 public Flowable BindRuleHeadArgs(Compound v_args,Environment env, Globals globals){ 
	Frame v_localFrame = PairFrame.nil;
	if((v_args != Compound.nil)) {
	v_localFrame = v_localFrame.addBinding(new Binding(SymbolCatalog.Dim,v_args.car));
	v_args=v_args.cdr;
	} else {
	 return KStream.theEmptyStream;}
	return BindRuleHeadSegment(v_args,v_args,v_localFrame,env,globals);
}
 public Flowable BindRuleHeadSegment(Compound v_args,Compound v_orgargs,Frame v_cframe,Environment env, Globals globals){ 
	return v_cframe.addBinding(new Binding(SymbolCatalog.Others,new SegmentAtom(v_args,Compound.nil)));
}
 /// <summary>
 /// Applies Segment to a list. Its head is DimList applied to the captured Modifiers followed by
 /// Dim, and its tail is GetDecls applied to Others, which continues the recursion. For Others (x
 /// y), the DimList call for Dim is followed by the GetDecls result for (x y).
 /// </summary>
 public Flowable ProveSecondRule(Environment env, Globals globals){ 
	return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.DimList).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.Dim).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.GetDecls).apply(env.lookupVariable(SymbolCatalog.Others).crossAppend(Compound.nil),null,globals).crossAppend(Compound.nil)),null,globals);
}
 /// <summary>
 /// End of the recursion: Segment applied to the empty list.
 /// </summary>
 public Flowable ProveEmptyRule(Environment env, Globals globals){ 
	return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals);
}
 /// <summary>
 /// Mirrors Solve and its helpers step for step, using labels 7, 6, 5, 4, 3, 2 and 1; the patterns
 /// and bindings are the same, and only ProveLeftRule at the end differs.
 /// </summary>
 public Flowable SolveList(Compound v_args,Environment env, Globals globals){ 
	Frame v_localFrame = PairFrame.nil;
	return SolveListSegment(v_args,v_args,v_localFrame,env,globals);
}
 /// <summary>
 /// Same scan as SolveSegment, with label 7 resuming at later positions.
 /// </summary>
 public Flowable SolveListSegment(Compound v_args,Compound v_orgargs,Frame v_cframe,Environment env, Globals globals){ 
	Frame orgFrame = v_cframe;Frame localFrame = v_cframe;
	Flowable v_tmp=null;
	SegmentAtom inextra = new SegmentAtom(v_orgargs,v_args);
	localFrame=localFrame.addBinding(new Binding(SymbolCatalog.Stmt1,inextra));
	while(v_args!=Compound.nil){
		if((v_tmp=SolveListGoals(v_args,localFrame,env,globals))!=KStream.theEmptyStream){
			return v_tmp.interleave(
			new GenericPromise(this,7,new object[]{v_args,v_orgargs,orgFrame,env,globals}));
		}
		v_args=v_args.cdr;inextra.setEnd(v_args);
	}
	return SolveListGoals(v_args,localFrame,env,globals);
}
 /// <summary>
 /// Matches a DimList form at the head, then binds the tail as Stmt2 through label 6.
 /// </summary>
 public Flowable SolveListGoals(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	if(v_terms!=Compound.nil){
		return SolveListItem(v_terms.car,v_localFrame,env,globals).flatmap(new GenericInternalFunction(this,6,new object[]{v_terms.cdr,env,globals}));
	} else {
		return KStream.theEmptyStream;
	}
}
 public Flowable SolveListRest(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	return BindListRest(v_terms,v_terms,v_localFrame,env,globals);
}
 public Flowable BindListRest(Compound v_terms,Compound v_orgterms,Frame v_cframe,Environment env, Globals globals){ 
	return v_cframe.addBinding(new Binding(SymbolCatalog.Stmt2,new SegmentAtom(v_terms,Compound.nil)));
}
 /// <summary>
 /// Null from the functor check fails the match.
 /// </summary>
 public Flowable SolveListItem(Sexp v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	Sexp exp = WfeHelper.wfeFunctorCheckExpression(v_terms,SymbolCatalog.DimList);
	if(exp==null){
		return KStream.theEmptyStream;
	} else {
		return SolveListItemArgs(((Compound)exp).cdr,v_localFrame,env,globals);
	}
}
 public Flowable SolveListItemArgs(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	return SolveListItemsSegment(v_terms,v_terms,v_localFrame,env,globals);
}
 /// <summary>
 /// Same greedy modifier run as SolveGoalList; label 5 resumes when the type check yields several
 /// frames.
 /// </summary>
 public Flowable SolveListItemsSegment(Compound v_terms,Compound v_orgenv,Frame v_cframe,Environment env, Globals globals){ 
	Flowable v_tmp=null;Frame localFrame = v_cframe;
	SegmentAtom inextra = new SegmentAtom(v_orgenv,v_terms);
	v_cframe=v_cframe.addBinding(new Binding(SymbolCatalog.Modifiers,inextra));
	while(v_terms!=Compound.nil){
		if((v_tmp=CheckListItemType(v_terms.car,localFrame,env,globals))==KStream.theEmptyStream){
			return SolveListTail(v_terms,v_cframe,env,globals);
		}
		v_terms=v_terms.cdr;
		if(v_tmp.isSingletonStream()){
			localFrame=(Frame)v_tmp.getHead();
		} else {
			return v_tmp.flatmap(new GenericInternalFunction(this,5,new object[]{v_terms,v_orgenv,env,globals}));
		}
		inextra.setEnd(v_terms);
	}
	return SolveListTail(v_terms,v_cframe,env,globals);
}
 public Flowable CheckListItemType(Sexp v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	if(!AMHelper.isType(SymbolCatalog.VbModifier,v_terms,env,globals)){
		return KStream.theEmptyStream;
	}
	return v_localFrame;
}
 /// <summary>
 /// The first item after the modifiers must be a DimArray form, bound as Decl1 and Dim1 through
 /// label 1; SolveListHead then takes the rest through label 4.
 /// </summary>
 public Flowable SolveListTail(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	if(v_terms!=Compound.nil){
		return SolveListElement(v_terms.car,v_localFrame,env,globals).flatmap(new GenericInternalFunction(this,4,new object[]{v_terms.cdr,env,globals}));
	} else {
		return KStream.theEmptyStream;
	}
}
 /// <summary>
 /// The second DimArray form is bound as Decl2 and Dim2 through label 2, and the items after it
 /// become OtherDecls through label 3.
 /// </summary>
 public Flowable SolveListHead(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	if(v_terms!=Compound.nil){
		return SolveLeft(v_terms.car,v_localFrame,env,globals).flatmap(new GenericInternalFunction(this,3,new object[]{v_terms.cdr,env,globals}));
	} else {
		return KStream.theEmptyStream;
	}
}
 public Flowable BindLeftArgs(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	return BindLeftSegment(v_terms,v_terms,v_localFrame,env,globals);
}
 public Flowable BindLeftSegment(Compound v_terms,Compound v_orgterms,Frame v_cframe,Environment env, Globals globals){ 
	return v_cframe.addBinding(new Binding(SymbolCatalog.OtherDecls,new SegmentAtom(v_terms,Compound.nil)));
}
 public Flowable SolveLeft(Sexp v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	Flowable solutions = SolveLeftFunctor(v_terms,v_localFrame,env,globals);
	return solutions.flatmap(new GenericInternalFunction(this,2,new object[]{v_terms,env,globals}));
}
 public Flowable BindLeft(Sexp v_terms,Frame v_cframe,Environment env, Globals globals){ 
	Frame localFrame = v_cframe.addBinding(new Binding(SymbolCatalog.Dim2,v_terms));
	return localFrame;
}
 public Flowable SolveLeftFunctor(Sexp v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	Sexp exp = WfeHelper.wfeFunctorCheckExpression(v_terms,SymbolCatalog.DimArray);
	if(exp==null){
		return KStream.theEmptyStream;
	} else {
		return SolveLeftArgs(((Compound)exp).cdr,v_localFrame,env,globals);
	}
}
 public Flowable SolveLeftArgs(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	return BindLeftArgsSegment(v_terms,v_terms,v_localFrame,env,globals);
}
 public Flowable BindLeftArgsSegment(Compound v_terms,Compound v_orgterms,Frame v_cframe,Environment env, Globals globals){ 
	return v_cframe.addBinding(new Binding(SymbolCatalog.Decl2,new SegmentAtom(v_terms,Compound.nil)));
}
 public Flowable SolveListElement(Sexp v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	Flowable solutions = SolveRightTerm(v_terms,v_localFrame,env,globals);
	return solutions.flatmap(new GenericInternalFunction(this,1,new object[]{v_terms,env,globals}));
}
 public Flowable BindRightTerm(Sexp v_terms,Frame v_cframe,Environment env, Globals globals){ 
	Frame localFrame = v_cframe.addBinding(new Binding(SymbolCatalog.Dim1,v_terms));
	return localFrame;
}
 public Flowable SolveRightTerm(Sexp v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	Sexp exp = WfeHelper.wfeFunctorCheckExpression(v_terms,SymbolCatalog.DimArray);
	if(exp==null){
		return KStream.theEmptyStream;
	} else {
		return SolveRightArgs(((Compound)exp).cdr,v_localFrame,env,globals);
	}
}
 public Flowable SolveRightArgs(Compound v_terms,Frame v_localFrame,Environment env, Globals globals){ 
	return BindRightSegment(v_terms,v_terms,v_localFrame,env,globals);
}
 public Flowable BindRightSegment(Compound v_terms,Compound v_orgterms,Frame v_cframe,Environment env, Globals globals){ 
	return v_cframe.addBinding(new Binding(SymbolCatalog.Decl1,new SegmentAtom(v_terms,Compound.nil)));
}
 /// <summary>
 /// Same rewrite as ProveFirstRule, with GetDecls built from clauses 1 and 2 and VbModule applied
 /// in place of SeqRef.
 /// </summary>
 public Flowable ProveLeftRule(Environment env, Globals globals){ 
	((Sexp)env.defineVariable(SymbolCatalog.GetDecls,new QueryClosure2(1,env,globals))).forceAllSolutions();
	((Sexp)env.defineVariable(SymbolCatalog.GetDecls,new QueryClosure2(2,env,globals))).forceAllSolutions();
	return env.lookupVariable(SymbolCatalog.VbModule).apply(env.lookupVariable(SymbolCatalog.Stmt1).crossAppend(env.lookupVariable(SymbolCatalog.GetDecls).apply(env.lookupVariable(SymbolCatalog.Dim1).crossCons(env.lookupVariable(SymbolCatalog.Dim2).crossCons(env.lookupVariable(SymbolCatalog.OtherDecls).crossAppend(Compound.nil))),null,globals).crossAppend(env.lookupVariable(SymbolCatalog.Stmt2).crossAppend(Compound.nil))),null,globals);
}
 /// <summary>
 /// Same split into Dim and Others as BindRuleHeadArgs.
 /// </summary>
 public Flowable BindLeftRuleHead(Compound v_args,Environment env, Globals globals){ 
	Frame v_localFrame = PairFrame.nil;
	if((v_args != Compound.nil)) {
	v_localFrame = v_localFrame.addBinding(new Binding(SymbolCatalog.Dim,v_args.car));
	v_args=v_args.cdr;
	} else {
	 return KStream.theEmptyStream;}
	return BindLeftRuleSegment(v_args,v_args,v_localFrame,env,globals);
}
 public Flowable BindLeftRuleSegment(Compound v_args,Compound v_orgargs,Frame v_cframe,Environment env, Globals globals){ 
	return v_cframe.addBinding(new Binding(SymbolCatalog.Others,new SegmentAtom(v_args,Compound.nil)));
}
 /// <summary>
 /// Same as ProveSecondRule: one DimList call for Dim, then the GetDecls result for Others.
 /// </summary>
 public Flowable ProveLeftRuleTail(Environment env, Globals globals){ 
	return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.DimList).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.Dim).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.GetDecls).apply(env.lookupVariable(SymbolCatalog.Others).crossAppend(Compound.nil),null,globals).crossAppend(Compound.nil)),null,globals);
}
 /// <summary>
 /// Base case of the clause 1/2 recursion.
 /// </summary>
 public Flowable ProveEmptyLeft(Environment env, Globals globals){ 
	return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals);
}
}
#endregion
}
