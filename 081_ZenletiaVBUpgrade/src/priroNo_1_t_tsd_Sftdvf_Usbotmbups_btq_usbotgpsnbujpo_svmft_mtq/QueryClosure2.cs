/*
 * Runs one of four behaviours, chosen by a numeric id. Id 2 evaluates a single argument depth
 * first. Id 0 evaluates it through the evaluation symbol in an optimized environment. Id 1 applies
 * a compound's evaluated functor to its arguments after mapping id-2 closures over them. Id 3
 * matches a class-like argument list and rebuilds it. Matching runs through chains of small
 * methods: they extend a frame via addBinding, split lists into segments at every position, and
 * test bindings with predicates looked up in the environment. Each step hands on its remaining
 * work under a numeric label, and call routes each label back to the method that created it.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	/// <summary>
	/// A closure atom whose behaviour is fixed by closureid; the environment passed to the
	/// constructor is captured by the base class and is what every match result is adjoined to.
	/// </summary>
	[Serializable]
	public class QueryClosure2:ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply: 0, 1, 2 and 3 each have a case, and any other value leaves
		/// env1 and the result null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is not kept; only the id and the captured environment are stored.
		/// </summary>
		public QueryClosure2(int cid, Environment env, Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Each case first matches args into a frame stream (env1), then runs a body in the
		/// captured environment extended with a matched frame. An empty match falls through to the
		/// fallback block after the switch.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable result=null;
			Flowable env1=null;
			switch(closureid)
			{
				// Id 2: exactly one argument is bound to XSymbol and evaluated depth first.
				case 2:
					env1=this.ExtractFirstArgument(args,env,globals);
					if(!(env1==KStream.theEmptyStream))
					{
						// Only the head of the match stream is used; the cast assumes the match
						// methods return a Frame as the stream head.
						result=this.ApplyFirstArgument(env.adjoin((Frame)env1.getHead()),globals);
					}
				 break;
				// Id 3 matches arguments of the shape className, C1..., SubDecl(S11..., subName,
				// ArgList(Args1...), S12...), C2..., SubDecl(S21..., same subName,
				// ArgList(Args2...), S22...), C3..., lastStatement, where each dotted name is a
				// segment found by trying every split point.
				case 3:
					env1=this.EvaluateConjunction(args,env,globals);
					if(!(env1==KStream.theEmptyStream))
					{
						// Unless exp is the CallX operator symbol, only the first successful match
						// is rebuilt; with that symbol, every match is rebuilt via label 18 and
						// the results are combined by flatmap.
						if(!(exp==SymbolCatalog.CallXOperatorSymbol))
						{
							result=this.BuildRuleSet(env.adjoin((Frame)env1.getHead()),globals);
						}
						else
						{
							result=env1.flatmap((InternalFunction)new GenericInternalFunction(this,18,new object[]{globals}));
						}
					}
				 break;
				// Id 1: exactly one argument, which must pass wfeCheckExpression, is split into
				// functor and rest and then evaluated by DefineCompiledRules.
				case 1:
					env1=this.EvaluateSingleGoal(args,env,globals);
					if(!(env1==KStream.theEmptyStream))
					{
						if(!(exp==SymbolCatalog.CallXOperatorSymbol))
						{
							result=this.DefineCompiledRules(env.adjoin((Frame)env1.getHead()),globals);
						}
						else
						{
							// Label 1 in call adjoins each matched frame and runs
							// DefineCompiledRules, so every match contributes to the result
							// stream.
							result=env1.flatmap((InternalFunction)new GenericInternalFunction(this,1,new object[]{globals}));
						}
					}
				 break;
				// Id 0 shares the single-argument extraction of id 2 but evaluates X with
				// EvalSymbol against the optimized environment.
				case 0:
					env1=this.ExtractSecondArgument(args,env,globals);
					if(!(env1==KStream.theEmptyStream))
					{
						result=this.DefineOptimizedRules(env.adjoin((Frame)env1.getHead()),globals);
					}
				 break;
			}
			// Fallback for a failed match: the CallX operator symbol yields no solutions, a plain
			// symbol is returned unchanged, and any other expression raises
			// OutOfTheLanguageException.
			if(env1==KStream.theEmptyStream)
			{
				if(exp==SymbolCatalog.CallXOperatorSymbol)
				{
					result=KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					result=exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps the id but binds to the given environment; passing null for globals is
		/// harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure2(this.closureid,env,null);
		}
		/// <summary>
		/// Continuation dispatcher: each label number is the one passed to GenericInternalFunction
		/// or GenericPromise elsewhere in this class, and state holds the array built there in the
		/// same order. Changing a label or a state layout on one side requires the matching change
		/// here.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable result=null;
			switch(label)
			{
				// Label 18 receives a whole match result as arg, so its head frame is adjoined
				// before the rule set is built. The adjoined environment is also stored in the
				// shared InternalFunction.addjoinresult field.
				case 18:
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					result=this.BuildRuleSet(InternalFunction.addjoinresult,(Globals)state[0]);
				 break;
				case 17:
					result=this.EvaluateConjunctionBody((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				 break;
				// Segment-resume labels (16, 14, 12, 10, 6) restart the split search one element
				// further on, by passing the cdr of the saved position and the frame from before
				// the segment binding.
				case 16:
					result=this.EvaluateConjunctionSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				 break;
				case 15:
					result=this.EvaluateDisjunction((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				 break;
				case 14:
					result=this.EvaluateDisjunctionSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				 break;
				case 13:
					result=this.EvaluateNegation((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				 break;
				case 12:
					result=this.EvaluateNegationSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				 break;
				case 10:
					result=this.EvaluateGoalSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				 break;
				case 9:
					result=this.EvaluateCallBody((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				 break;
				case 8:
					result=this.EvaluateCallArguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				 break;
				case 6:
					result=this.EvaluateMatchSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				 break;
				case 5:
					result=this.EvaluateSearchBody((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				 break;
				case 4:
					result=this.EvaluateSearchArguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				 break;
				// Filter labels used by the Apply*Result methods when a predicate returns several
				// values: a FALSE value drops the candidate, and any other value keeps the saved
				// frame in state[0].
				case 11:
				case 7:
				case 3:
				case 2:
					if(arg==Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					result=(Flowable)state[0];
				 break;
				case 1:
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					result=this.DefineCompiledRules(InternalFunction.addjoinresult,(Globals)state[0]);
				 break;
				case 0:
					result=this.AddSingleBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				 break;
			}
			return result;
		}
		/// <summary>
		/// Entry for id 3. The first argument is bound as the class name and kept only if the Asp
		/// predicate, called with no arguments, is not FALSE. The remaining arguments are then
		/// searched through label 17.
		/// </summary>
		public Flowable EvaluateConjunction(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if(!(exp==Compound.nil))
			{
				return this.ApplyFirstResult(this.AddFirstBinding(exp.car,cframe,env,globals),env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,17,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateConjunctionBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return this.EvaluateConjunctionSegments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds C1 to a segment from iseg to exp and tries each split point in turn. At the first
		/// split whose remainder matches, it returns those solutions interleaved with a promise
		/// (label 16) for the later splits. Example: for (a b c) it tries C1=() first, then (a),
		/// then (a b), then (a b c).
		/// </summary>
		public Flowable EvaluateConjunctionSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame cframe1=cframe;
			Flowable result=null;
			// The same segAtom stays bound in cframe while setEnd moves its end, so each retry
			// sees the longer prefix without re-adding the binding.
			SegmentAtom segAtom = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.C1Symbol,segAtom));
			while(!(exp==Compound.nil))
			{
				if(!((result=this.EvaluateConjunctionRest(exp,cframe,env,globals))==KStream.theEmptyStream))
				{
					// The promise captures cframe1, the frame without the C1 binding, because the
					// resumed call adds its own new segment binding.
					return result.interleave(new GenericPromise(this,16,new object[]{exp,iseg,cframe1,env,globals}));
				}
				exp=exp.cdr;
				segAtom.setEnd(exp);
			}
			// Reached only after every split failed; with exp now nil, the rest match returns the
			// empty stream.
			return this.EvaluateConjunctionRest(exp,cframe,env,globals);
		}
		public Flowable EvaluateConjunctionRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil))
			{
				// The element after the C1 segment must be the first SubDecl form; its
				// continuation (label 15) then searches the remaining list for the C2 segment.
				return this.EvaluateMatchGoal(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,15,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateDisjunction(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return this.EvaluateDisjunctionSegments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same split search as the conjunction, binding C2 (the elements between the two SubDecl
		/// forms) and resuming through label 14.
		/// </summary>
		public Flowable EvaluateDisjunctionSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame cframe1=cframe;
			Flowable result=null;
			SegmentAtom segAtom = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.C2Symbol,segAtom));
			while(!(exp==Compound.nil))
			{
				if(!((result=this.EvaluateDisjunctionRest(exp,cframe,env,globals))==KStream.theEmptyStream))
				{
					return result.interleave(new GenericPromise(this,14,new object[]{exp,iseg,cframe1,env,globals}));
				}
				exp=exp.cdr;
				segAtom.setEnd(exp);
			}
			return this.EvaluateDisjunctionRest(exp,cframe,env,globals);
		}
		public Flowable EvaluateDisjunctionRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil))
			{
				// The element after C2 must be a second SubDecl form; label 13 then matches C3 and
				// the final statement over what follows.
				return this.EvaluateGoalExpression(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,13,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateNegation(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return this.EvaluateNegationSegments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Split search binding C3; with EvaluateNegationTail, this accepts a split only when
		/// exactly one element remains after the C3 segment.
		/// </summary>
		public Flowable EvaluateNegationSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame cframe1=cframe;
			Flowable result=null;
			SegmentAtom segAtom = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.C3Symbol,segAtom));
			while(!(exp==Compound.nil))
			{
				if(!((result=this.EvaluateNegationTail(exp,cframe,env,globals))==KStream.theEmptyStream))
				{
					return result.interleave(new GenericPromise(this,12,new object[]{exp,iseg,cframe1,env,globals}));
				}
				exp=exp.cdr;
				segAtom.setEnd(exp);
			}
			return this.EvaluateNegationTail(exp,cframe,env,globals);
		}
		public Flowable EvaluateNegationTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Fails on an empty list and on a list with more than one element, so the last
			// argument is always the sole element left.
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				return this.ApplyNegationResult(this.AddNegationBinding(exp.car,cframe,env,globals),env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Keeps the frame holding the last statement only when NegationFailed does not return
		/// FALSE; a stream of several values is filtered through label 11.
		/// </summary>
		public Flowable ApplyNegationResult(Flowable matchresult,Environment env,Globals globals)
		{
			Flowable result;
			if(matchresult==KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			result=null;
			result=this.NegationFailed(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			{
				result=KStream.theEmptyStream;
			}
			else if(result.isSingletonStream())
			{
				if(result!=Globals.FALSE)
				{
					result=matchresult;
				}
				else
				{
					result=KStream.theEmptyStream;
				}
			}
			else
			{
				result=result.flatmap((InternalFunction)new GenericInternalFunction(this,11,new object[]{matchresult}));
			}
			return result;
		}
		/// <summary>
		/// Inverts BetweenIncludesRule applied to C2 and C3: the candidate is rejected (FALSE) when
		/// the rule holds and accepted (TRUE) otherwise.
		/// </summary>
		public Flowable NegationFailed(Environment env,Globals globals)
		{
			Flowable result;
			if(env.lookupVariable(SymbolCatalog.BetweenIncludesRule).apply(env.lookupVariable(SymbolCatalog.C2Symbol).crossCons(env.lookupVariable(SymbolCatalog.C3Symbol).crossCons((Flowable)Compound.nil)),null,globals).getHead()!=Globals.FALSE)
			{
				Flowable y = Globals.FALSE;
				result=y;
			}
			else result=Globals.TRUE;
			return result;
		}
		public Flowable AddNegationBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(SymbolCatalog.LastStatementSymbol,exp));
			return cframe;
		}
		/// <summary>
		/// Checks that the second goal has the SubDecl functor and then matches its arguments for
		/// S21, the sub name and its argument list.
		/// </summary>
		public Flowable EvaluateGoalExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SubDeclMarker))!=null)
			{
				return this.EvaluateGoalArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateGoalArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return this.EvaluateGoalSegments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Split search binding S21, the elements before the sub name inside the second SubDecl
		/// form; resumes through label 10.
		/// </summary>
		public Flowable EvaluateGoalSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame cframe1=cframe;
			Flowable result=null;
			SegmentAtom segAtom = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.S21Symbol,segAtom));
			while(!(exp==Compound.nil))
			{
				if(!((result=this.EvaluateGoalRest(exp,cframe,env,globals))==KStream.theEmptyStream))
				{
					return result.interleave(new GenericPromise(this,10,new object[]{exp,iseg,cframe1,env,globals}));
				}
				exp=exp.cdr;
				segAtom.setEnd(exp);
			}
			return this.EvaluateGoalRest(exp,cframe,env,globals);
		}
		public Flowable EvaluateGoalRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil))
			{
				// The element after S21 must equal the sub name already bound by the first SubDecl
				// match, and CheckCallCondition must pass; label 9 then expects the argument list.
				return this.ApplyCallResult(this.MatchFirstValue(exp.car,cframe,env,globals),env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The element after the name must be an ArgList form; label 8 binds everything after it as
		/// S22.
		/// </summary>
		public Flowable EvaluateCallBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil))
			{
				return this.EvaluateCallGoal(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCallArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return this.EvaluateCallSegments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// No split search here: S22 takes the whole remaining list as a single segment, because
		/// nothing after it needs to be matched.
		/// </summary>
		public Flowable EvaluateCallSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.S22Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Requires the ArgList functor and binds all of its arguments as Args2.
		/// </summary>
		public Flowable EvaluateCallGoal(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ArgListMarker))!=null)
			{
				return this.EvaluateCallTail(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCallTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return this.EvaluateCallTailSegments(exp,exp,cframe,env,globals);
		}
		public Flowable EvaluateCallTailSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.Args2Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Keeps the frame only when CheckCallCondition is not FALSE; a stream of several values is
		/// filtered through label 7.
		/// </summary>
		public Flowable ApplyCallResult(Flowable matchresult,Environment env,Globals globals)
		{
			Flowable result;
			if(matchresult==KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			result=null;
			result=this.CheckCallCondition(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			{
				result=KStream.theEmptyStream;
			}
			else if(result.isSingletonStream())
			{
				if(result!=Globals.FALSE)
				{
					result=matchresult;
				}
				else
				{
					result=KStream.theEmptyStream;
				}
			}
			else
			{
				result=result.flatmap((InternalFunction)new GenericInternalFunction(this,7,new object[]{matchresult}));
			}
			return result;
		}
		/// <summary>
		/// Returns TRUE only when StringPredicate holds for the sub name and BetweenIncludesRule
		/// does not hold for C1 and C2. Either of the other outcomes gives FALSE: the first else
		/// belongs to the inner if and the last else to the outer one.
		/// </summary>
		public Flowable CheckCallCondition(Environment env,Globals globals)
		{
			Flowable result;
			if(env.lookupVariable(SymbolCatalog.StringPredicate).apply(env.lookupVariable(SymbolCatalog.SubNameSymbol).crossCons((Flowable)Compound.nil),null,globals).getHead()!=Globals.FALSE)if(env.lookupVariable(SymbolCatalog.BetweenIncludesRule).apply(env.lookupVariable(SymbolCatalog.C1Symbol).crossCons(env.lookupVariable(SymbolCatalog.C2Symbol).crossCons((Flowable)Compound.nil)),null,globals).getHead()!=Globals.FALSE)
			{
				Flowable y = Globals.FALSE;
				result=y;
			}
			else result=Globals.TRUE;
			else result=Globals.FALSE;
			return result;
		}
		/// <summary>
		/// Compares with equalp against the first value bound to SubNameSymbol, so the second
		/// SubDecl must repeat the name that the first one matched.
		/// </summary>
		public Flowable MatchFirstValue(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!cframe.getBinding(SymbolCatalog.SubNameSymbol).firstValue().equalp(exp))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Checks that the first goal has the SubDecl functor and then matches its arguments for
		/// S11, the sub name and its argument list.
		/// </summary>
		public Flowable EvaluateMatchGoal(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SubDeclMarker))!=null)
			{
				return this.EvaluateMatchArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateMatchArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return this.EvaluateMatchSegments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Split search binding S11, the elements before the sub name in the first SubDecl form;
		/// resumes through label 6.
		/// </summary>
		public Flowable EvaluateMatchSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame cframe1=cframe;
			Flowable result=null;
			SegmentAtom segAtom = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.S11Symbol,segAtom));
			while(!(exp==Compound.nil))
			{
				if(!((result=this.EvaluateMatchRest(exp,cframe,env,globals))==KStream.theEmptyStream))
				{
					return result.interleave(new GenericPromise(this,6,new object[]{exp,iseg,cframe1,env,globals}));
				}
				exp=exp.cdr;
				segAtom.setEnd(exp);
			}
			return this.EvaluateMatchRest(exp,cframe,env,globals);
		}
		public Flowable EvaluateMatchRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil))
			{
				// The element after S11 is bound as the sub name and kept only if StringPredicate
				// accepts it; label 5 then expects the argument list.
				return this.ApplySearchResult(this.AddSearchBinding(exp.car,cframe,env,globals),env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The element after the sub name must be an ArgList form; label 4 binds everything after
		/// it as S12.
		/// </summary>
		public Flowable EvaluateSearchBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil))
			{
				return this.EvaluateSearchGoal(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSearchArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return this.EvaluateSearchSegments(exp,exp,cframe,env,globals);
		}
		public Flowable EvaluateSearchSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.S12Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Requires the ArgList functor and binds all of its arguments as Args1.
		/// </summary>
		public Flowable EvaluateSearchGoal(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ArgListMarker))!=null)
			{
				return this.EvaluateSearchTail(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSearchTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return this.EvaluateSearchTailSegments(exp,exp,cframe,env,globals);
		}
		public Flowable EvaluateSearchTailSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.Args1Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Keeps the frame only when StringPredicate is not FALSE for the bound sub name; a stream
		/// of several values is filtered through label 3.
		/// </summary>
		public Flowable ApplySearchResult(Flowable matchresult,Environment env,Globals globals)
		{
			Flowable result;
			if(matchresult==KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			result=null;
			result=this.LookupSearchRule(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			{
				result=KStream.theEmptyStream;
			}
			else if(result.isSingletonStream())
			{
				if(result!=Globals.FALSE)
				{
					result=matchresult;
				}
				else
				{
					result=KStream.theEmptyStream;
				}
			}
			else
			{
				result=result.flatmap((InternalFunction)new GenericInternalFunction(this,3,new object[]{matchresult}));
			}
			return result;
		}
		public Flowable LookupSearchRule(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.StringPredicate).apply(env.lookupVariable(SymbolCatalog.SubNameSymbol).crossCons((Flowable)Compound.nil),null,globals);
		}
		public Flowable AddSearchBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(SymbolCatalog.SubNameSymbol,exp));
			return cframe;
		}
		/// <summary>
		/// Keeps the class-name frame only when the Asp predicate is not FALSE; a stream of several
		/// values is filtered through label 2.
		/// </summary>
		public Flowable ApplyFirstResult(Flowable matchresult,Environment env,Globals globals)
		{
			Flowable result;
			if(matchresult==KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			result=null;
			result=this.LookupFirstRule(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream)
			{
				result=KStream.theEmptyStream;
			}
			else if(result.isSingletonStream())
			{
				if(result!=Globals.FALSE)
				{
					result=matchresult;
				}
				else
				{
					result=KStream.theEmptyStream;
				}
			}
			else
			{
				result=result.flatmap((InternalFunction)new GenericInternalFunction(this,2,new object[]{matchresult}));
			}
			return result;
		}
		public Flowable LookupFirstRule(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.AspSymbol).apply((Compound)Compound.nil,null,globals);
		}
		public Flowable AddFirstBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(SymbolCatalog.ClassNameSymbol,exp));
			return cframe;
		}
		/// <summary>
		/// Rebuilds the matched structure under VbClassMarker. Segments (C1, S11, Args1, S12, C2,
		/// S21, Args2, S22, C3) are spliced with crossAppend, and single values with crossCons. The
		/// only change is that the first SubDecl's name becomes the sub name joined by StringAppend
		/// with SuffixLiteral; the second SubDecl keeps the original name.
		/// </summary>
		public Flowable BuildRuleSet(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.VbClassMarker).apply(env.lookupVariable(SymbolCatalog.ClassNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.C1Symbol).crossAppend(env.lookupVariable(SymbolCatalog.SubDeclMarker).apply(env.lookupVariable(SymbolCatalog.S11Symbol).crossAppend(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.SubNameSymbol).crossCons(((Sexp)SerializableMarker.SuffixLiteral).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ArgListMarker).apply(env.lookupVariable(SymbolCatalog.Args1Symbol).crossAppend((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.S12Symbol).crossAppend((Flowable)Compound.nil)))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.C2Symbol).crossAppend(env.lookupVariable(SymbolCatalog.SubDeclMarker).apply(env.lookupVariable(SymbolCatalog.S21Symbol).crossAppend(env.lookupVariable(SymbolCatalog.SubNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgListMarker).apply(env.lookupVariable(SymbolCatalog.Args2Symbol).crossAppend((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.S22Symbol).crossAppend((Flowable)Compound.nil)))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.C3Symbol).crossAppend(env.lookupVariable(SymbolCatalog.LastStatementSymbol).crossCons((Flowable)Compound.nil))))))),null,globals);
		}
		/// <summary>
		/// Accepts exactly one argument; an empty list or one with more than one element gives the
		/// empty stream.
		/// </summary>
		public Flowable EvaluateSingleGoal(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				return this.EvaluateSingleGoalWith(exp.car,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// After the functor and rest are bound, label 0 adds the whole original argument as
		/// OriginalStructureSymbol on each resulting frame.
		/// </summary>
		public Flowable EvaluateSingleGoalWith(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable flow=null;
			flow=this.CheckSingleGoal(exp,cframe,env,globals);
			return flow.flatmap((InternalFunction)new GenericInternalFunction(this,0,new object[]{exp,env,globals}));
		}
		public Flowable AddSingleBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(SymbolCatalog.OriginalStructureSymbol,exp));
			return cframe;
		}
		/// <summary>
		/// wfeCheckExpression returning null means the argument is not a usable compound, and the
		/// match fails with the empty stream.
		/// </summary>
		public Flowable CheckSingleGoal(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
			{
				return this.ExtractHeadGoal((Compound)exp,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty compound has no functor, so it fails here before any binding is made.
		/// </summary>
		public Flowable ExtractHeadGoal(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.FunctorSymbol,exp.car));
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.AddTailBinding(exp,exp,cframe,env,globals);
		}
		public Flowable AddTailBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.RestSymbol,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Two steps, in order. First NewRest is defined as the rest arguments, each mapped through
		/// a fresh id-2 closure, so each is evaluated depth first. Then the functor is evaluated in
		/// the optimized environment and applied to NewRest spliced as arguments. forceAllSolutions
		/// runs each definition fully before the next lookup reads it.
		/// </summary>
		public Flowable DefineCompiledRules(Environment env,Globals globals)
		{
			env.defineVariable(SymbolCatalog.NewRestSymbol,env.lookupVariable(SymbolCatalog.MapSegmentSymbol).apply(new QueryClosure2(2,env,globals).crossCons(env.lookupVariable(SymbolCatalog.RestSymbol).crossCons((Flowable)Compound.nil)),null,globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.ResultSymbol,env.lookupVariable(SymbolCatalog.EvalSymbol).apply(env.lookupVariable(SymbolCatalog.FunctorSymbol).crossCons(env.optimize().crossCons((Flowable)Compound.nil)),null,globals).apply(env.lookupVariable(SymbolCatalog.NewRestSymbol).crossAppend((Flowable)Compound.nil),null,globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.ResultSymbol);
		}
		/// <summary>
		/// Binds the sole argument to XSymbol; zero or several arguments give the empty stream.
		/// </summary>
		public Flowable ExtractFirstArgument(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.XSymbol,exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyFirstArgument(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EvalDepthFirstSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil),null,globals);
		}
		/// <summary>
		/// Identical to ExtractFirstArgument; it is the id-0 counterpart.
		/// </summary>
		public Flowable ExtractSecondArgument(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.XSymbol,exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Evaluates X with EvalSymbol against the optimized environment, forces all solutions into
		/// ResultSymbol, and returns that variable's value.
		/// </summary>
		public Flowable DefineOptimizedRules(Environment env,Globals globals)
		{
			env.defineVariable(SymbolCatalog.ResultSymbol,env.lookupVariable(SymbolCatalog.EvalSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(env.optimize().crossCons((Flowable)Compound.nil)),null,globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.ResultSymbol);
		}
	}
}
