/*
 * Implements a closure whose behaviour is picked by closureid. apply matches the argument list
 * against that id's pattern, which yields a binding Frame or the empty stream, then runs that id's
 * body in env extended with the frame. Ids 0 and 2 bind their one argument to z1148001. Id 1
 * splits a single compound argument into head and rest, and id 3 branches on the functor of its
 * argument. Id 1 builds an id 2 closure and passes it to the function bound to m148006, and call
 * is the callback GenericInternalFunction invokes during flatmap, keyed by label 0 or 1.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator;

	//Closure Atoms
	[Serializable()]
	public class JoinClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply. Values 0 through 3 are handled, and any other value reaches
		/// the final return null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not kept, so getcopy can pass null for it.
		/// </summary>
		public JoinClosure(int cid, Environment env, Globals globals):base(env){
			closureid=cid;
		}

		/// <summary>
		/// Each case returns as soon as its pattern matches. Every case except case 1 with exp
		/// equal to z1148023 uses only the first frame of the match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
		Flowable match=null;
		switch(closureid){
		
		case 2:
		match=BindFirstOperand(args,env,globals);
		if(match!=KStream.theEmptyStream){
		return ReturnFirstOperand(env.adjoin((Frame)match.getHead()),globals);
		}break;
		case 3:
		match=BindSingleArgument(args,env,globals);
		if(match!=KStream.theEmptyStream){
		return EvaluateClauseSet(env.adjoin((Frame)match.getHead()),globals);
		}break;
		case 1:
		match=ProcessArgumentList(args,env,globals);
		if(match!=KStream.theEmptyStream){
		// For any exp other than z1148023, only the first frame is used. Otherwise every frame of
		// the match is fed through call with label 1, and the results are flattened into one
		// stream.
		if(exp!=Keywords.z1148023){
		return ComputeJoinResult(env.adjoin((Frame)match.getHead()),globals);
		}else{
		return match.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this,1,new Object[]{globals}))); }
		}break;
       	case 0:
		match=ExtractFirstArgument(args,env,globals);
		if(match!=KStream.theEmptyStream){
		return DefineResultVariable(env.adjoin((Frame)match.getHead()),globals);
		}break;}
		// On a failed match, z1148023 gets the empty stream, a symbol is returned unchanged, and
		// any other exp raises OutOfTheLanguageException.
		if(match==KStream.theEmptyStream){
		if(exp==Keywords.z1148023){
		return KStream.theEmptyStream;
		}else if(exp is SymbolAtom){
		return exp;
		}else throw new OutOfTheLanguageException(exp);}
		// Reached for a closureid outside 0 to 3, because match then stays null.
		return null;}

       	/// <summary>
       	/// Keeps the same id but binds it to the given environment.
       	/// </summary>
       	public override ClosureAtom getcopy(Environment env){
		return new JoinClosure(this.closureid, env, null);
		}

		/// <summary>
		/// Label 1 repeats case 1's body for one frame, and label 0 finishes the destructuring
		/// started in FlatMapExpression.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg){
			Flowable result=null;
			switch(label){
			case 1:
			// The extended environment is stored in the static InternalFunction.addjoinresult, so
			// it is shared across instances and overwritten by each frame.
			InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
			result=ComputeJoinResult(InternalFunction.addjoinresult,(Globals)state[0]);
			break;
			case 0:
			// state holds exp, env and globals in the order packed by FlatMapExpression.
			result=BindExpression((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;}
			return result;}

		//Closure BindFirstOperand
		public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals){
			Frame frame=PairFrame.nil;
			// Exactly one argument is accepted. An empty list, or a list with a second element,
			// yields the empty stream.
			if(exp==Compound.nil||exp.cdr!=Compound.nil){
			return KStream.theEmptyStream;}
			frame=frame.addBinding(new Binding(Keywords.z1148001, exp.car));
			return frame;}
		
		//Closure ProcessArgumentList
		public Flowable ProcessArgumentList(Compound exp, Environment env, Globals globals){
			Frame frame=PairFrame.nil;
			// Same single-argument rule as BindFirstOperand.
			if(exp==Compound.nil||exp.cdr!=Compound.nil){
			return KStream.theEmptyStream;}
			// The lone argument is destructured by FlatMapExpression rather than bound whole.
			return FlatMapExpression(exp.car,frame,env,globals);}
		
		//Closure EvaluateClauseSet
		public Flowable EvaluateClauseSet(Environment env, Globals globals){
			return DispatchClauses(env,globals);}
		
		//Closure BindExpression
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			// Adds m148018 bound to the whole unsplit expression, alongside the head and rest
			// bindings already in cframe.
			cframe=cframe.addBinding(new Binding(Keywords.m148018, exp));
			return cframe;}
		
		//Closure ReturnFirstOperand
		public Flowable ReturnFirstOperand(Environment env, Globals globals){
			// Applies the function bound to m147996 to a one-element list holding the z1148001
			// value. This is the body of the id 2 closure that ComputeJoinResult hands to m148006.
			return env.lookupVariable(Keywords.m147996).apply(env.lookupVariable(Keywords.z1148001).crossCons(Compound.nil),null,globals);}
		
		//Closure ComputeJoinResult
		public Flowable ComputeJoinResult(Environment env, Globals globals){	
			((Sexp)env.defineVariable(Keywords.z1148005,env.lookupVariable(Keywords.m148006).apply(new JoinClosure(2,env, globals).crossCons(env.lookupVariable(Keywords.m148010).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Keywords.z1147999,env.lookupVariable(Keywords.m148000).apply(env.lookupVariable(Keywords.z1148011).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null,globals).apply(env.lookupVariable(Keywords.z1148005).crossAppend(Compound.nil),null,globals))).forceAllSolutions();
			// The two definitions above must run in this order. First z1148005 is filled by
			// applying m148006 to a new id 2 closure and the m148010 segment. Then z1147999
			// applies m148000 to z1148011 and env.optimize(), and applies that result to the
			// z1148005 list. forceAllSolutions is called on each defined value before the next
			// step reads it.
			return env.lookupVariable(Keywords.z1147999);}
		
		//Closure BindSingleArgument
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals){
			Frame frame=PairFrame.nil;
			// Same single-argument rule, but the argument is bound to m148056 for DispatchClauses.
			if(exp==Compound.nil||exp.cdr!=Compound.nil){
			return KStream.theEmptyStream;}
			frame=frame.addBinding(new Binding(Keywords.m148056, exp.car));
			return frame;}
		
		//Closure ExtractFirstArgument
		public Flowable ExtractFirstArgument(Compound exp, Environment env, Globals globals){
			Frame frame=PairFrame.nil;
			// Identical to BindFirstOperand; it serves case 0.
			if(exp==Compound.nil||exp.cdr!=Compound.nil){
			return KStream.theEmptyStream;}
			frame=frame.addBinding(new Binding(Keywords.z1148001, exp.car));
			return frame;}
		
		//Closure DefineResultVariable
		public Flowable DefineResultVariable(Environment env, Globals globals){	
			((Sexp)env.defineVariable(Keywords.z1147999,env.lookupVariable(Keywords.m148000).apply(env.lookupVariable(Keywords.z1148001).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			// Same as the second step of ComputeJoinResult, minus the final application: m148000
			// is applied to the z1148001 value and env.optimize().
			return env.lookupVariable(Keywords.z1147999);}
		
		//Closure CollectThirdClauseFrame
		public Flowable CollectThirdClauseFrame(Compound exp, Frame cframe, Environment env, Globals globals){
			// Succeeds only when the functor had no arguments, returning cframe unchanged.
			if(exp==Compound.nil){
			return cframe;}
			return KStream.theEmptyStream;}
		
		//Closure MatchThirdClause
		public Flowable MatchThirdClause(Sexp exp, Frame cframe, Environment env, Globals globals){
			// A non-null result from wfeFunctorCheckExpression with z1148081 is treated as a
			// compound whose cdr must be empty.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148081))!=null){
			return CollectThirdClauseFrame(((Compound)(exp))
			.cdr,cframe,env,globals);
			}return KStream.theEmptyStream;}
		
		//Closure CollectSecondClauseFrame
		public Flowable CollectSecondClauseFrame(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp==Compound.nil){
			return cframe;}
			return KStream.theEmptyStream;}
		
		//Closure MatchSecondClause
		public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m148082))!=null){
			return CollectSecondClauseFrame(((Compound)(exp)).cdr,cframe,env,globals);
			}return KStream.theEmptyStream;}
		
		//Closure CollectFirstClauseFrame
		public Flowable CollectFirstClauseFrame(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp==Compound.nil){
			return cframe;}
			return KStream.theEmptyStream;}
		
		//Closure MatchFirstClause
		public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals){
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m148080))!=null){
		return CollectFirstClauseFrame(((Compound)(exp))
		.cdr,cframe,env,globals);
		}return KStream.theEmptyStream;}
		
		//Closure ValidateExpression
		public Flowable ValidateExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			// Only a non-null result of wfeCheckExpression is destructured; otherwise the empty
			// stream is returned.
			if((exp=WfeHelper.wfeCheckExpression(exp))!=null){
			return BindHeadAndRest((Compound)(exp),cframe,env,globals)
			;
			}return KStream.theEmptyStream;}
		
		//Closure BindHeadAndRest
		public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals){
			Frame frame=cframe;
			// An empty compound yields the empty stream, because there is no head to bind.
			if(exp!=Compound.nil){
			frame=frame.addBinding(new Binding(Keywords.z1148011, exp.car));
			exp=exp.cdr;
			return BindSegment(exp,exp,frame,env,globals)
			;}else{
			return KStream.theEmptyStream;}}
		
		//Closure BindSegment
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame frame=cframe;
			// The rest is wrapped in a SegmentAtom ending at Compound.nil and bound to m148010.
			// For (f a b), f goes under z1148011 and the segment (a b) under m148010.
			return frame=frame
			.addBinding(new Binding(Keywords.m148010, new SegmentAtom(exp, Compound.nil)));}
		
		//Closure FlatMapExpression
		public Flowable FlatMapExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			Flowable flowable=null;
			flowable=ValidateExpression(exp,cframe,env,globals);
			// Each frame from validation is passed to call with label 0, which adds the m148018
			// binding.
			return flowable.flatmap((InternalFunction)(new GenericInternalFunction(this,0,new Object[]{exp,env,globals})));}
		
		//Closure DispatchClauses
		public Flowable DispatchClauses(Environment env, Globals globals){
			Sexp exp;
			Flowable match=null;
			Frame frame=PairFrame.nil;
			// Only the head of the m148056 value is inspected.
			exp=env.lookupVariable(Keywords.m148056).getHead();
			// Clauses are tried in the order m148080, m148082, z1148081. The first one that
			// matches calls its zero-argument function: z1148087, z1148089 or m148088.
			if((match=MatchFirstClause(exp,frame,env,globals))!=KStream.theEmptyStream)
			{env=env.adjoin(((Frame)match.getHead()));
			return env.lookupVariable(Keywords.z1148087).apply(Compound.nil,null,globals);}
			if((match=MatchSecondClause(exp,frame,env,globals))!=KStream.theEmptyStream)
			{env=env.adjoin(((Frame)match.getHead()));
			return env.lookupVariable(Keywords.z1148089).apply(Compound.nil,null,globals);}
			if((match=MatchThirdClause(exp,frame,env,globals))!=KStream.theEmptyStream)
			{env=env.adjoin(((Frame)match.getHead()));
			return env.lookupVariable(Keywords.m148088).apply(Compound.nil,null,globals);}
			// If no clause matches, an empty frame is adjoined and z1148087 is called, so that
			// function serves both the first clause and the default.
			match=PairFrame.nil;
			env=env.adjoin(((Frame)match.getHead()));
			return env.lookupVariable(Keywords.z1148087).apply(Compound.nil,null,globals);}
	}
}
