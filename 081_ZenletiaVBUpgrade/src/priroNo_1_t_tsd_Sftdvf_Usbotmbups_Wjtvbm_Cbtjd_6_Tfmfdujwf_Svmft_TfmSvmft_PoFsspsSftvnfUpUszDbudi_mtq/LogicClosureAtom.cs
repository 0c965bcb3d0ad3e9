/*
 * Implements a rule closure whose behaviour is chosen by a numeric id: it matches argument lists
 * and either returns a bound argument or builds a new expression through operators looked up in
 * the environment. apply picks a matcher by closureid and turns the first match into an
 * environment with env.adjoin, which the builder then reads. When the operator expression is
 * CallXOperatorSymbol, every match is mapped lazily through call instead. The two nested matchers
 * feed frames back in through flatmap, and the labels passed to GenericInternalFunction or
 * GenericPromise choose which method call runs next.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq
{
	[Serializable]
	public class LogicClosureAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts an argument only when the helper accepts it against VbOnErrorResumeNextSymbol
		/// and nothing follows the head; it yields the incoming frame unchanged and adds no
		/// bindings.
		/// </summary>
		[Serializable]
		public class FunctorMatcher:SchMatcherFunc
{
	
	private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
	
	public FunctorMatcher(Environment e)
	{
		env = e;
	}
	public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A non-null result from the helper is cast to Compound, so its cdr holds the items after
		// the head.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.VbOnErrorResumeNextSymbol)) != null)
			{
				return MatchFunctorRest(((Compound) exp).cdr, cframe, env, globals);
			}
		else
			{	
				return KStream.theEmptyStream;
			}
	}
	
	/// <summary>
	/// Succeeds only on an empty rest, so any extra item after the head makes the match fail with
	/// the empty stream.
	/// </summary>
	public Flowable MatchFunctorRest( Compound exp,Frame cframe, Environment env, Globals globals)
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
	public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchFunctor(exp, cframe, env, globals);
	}
}
 /// <summary>
 /// Matches a form headed by UpgradeTodoSymbol whose last item equals ErrNumberText, binding Ewi to
 /// the whole form and Any to the items before that last item.
 /// </summary>
 [Serializable]
 public class SegmentMatcher:SchMatcherFunc
{
	
	private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
	
	public SegmentMatcher(Environment e)
	{
		env = e;
	}
	/// <summary>
	/// Ewi is bound before the body is matched, so ForceAndCollect can later look up the whole
	/// matched form.
	/// </summary>
	public Flowable MatchBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Frame boundFrame = null;
		cframe = cframe.addBinding(new Binding(RuleSymbols.EwiSymbol, exp));
		boundFrame = cframe;		
		// Label 1 sends the one bound frame back through call into MatchDirect.
		return boundFrame.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
	}
	public Flowable MatchDirect(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchEntry(exp, cframe, env, globals);
	}
	public Flowable MatchEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.UpgradeTodoSymbol)) != null)
			{
				return MatchBody(((Compound) exp).cdr, cframe, env, globals);
			}
		else
			{	
				return KStream.theEmptyStream;
			}
	}
	public Flowable MatchBody(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Walks the body one cell at a time and stops at the first position where the end marker
	/// matches. For example, for the body (a b E), where E equals ErrNumberText, positions (a b E)
	/// and (b E) fail because their cdr is not nil, and (E) succeeds, so Any covers a and b.
	/// </summary>
	public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// The frame from before Any was bound is kept so that a retry rebinds Any from a clean
		// frame.
		Frame __store = cframe;
		Flowable exp_ret = null;	
		SegmentAtom  csegbt = new SegmentAtom(iseg, exp); 
		
		cframe = cframe.addBinding( new Binding(RuleSymbols.AnySymbol,csegbt) );
		while (exp != Compound.nil)
		{
			if ((exp_ret = MatchEndMarker(exp, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				// The promise with label 0 resumes the scan one cell further on, so later end
				// positions are produced lazily after this solution.
				return exp_ret.interleave((Forzable) new GenericPromise(this, 0, new object[] { exp, iseg, __store, env, globals }));
			}
			exp = exp.cdr;
			// The same SegmentAtom is moved forward, so the Any binding always ends at the
			// position currently being tried.
			csegbt.setEnd(exp); 
		}
		// Also handles an empty body, which gives the empty stream because the end marker needs
		// exactly one item.
		return MatchEndMarker(exp, cframe, env, globals);
	}
	public Flowable MatchEndMarker(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// The marker must be the only remaining item, so it can only match as the last element of
		// the body.
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) RuleStrings.ErrNumberText))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Label 1 continues from MatchBinding with the bound frame passed as arg, and label 0 is the
	/// deferred retry from MatchSegment.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable ret = null;
		switch(label)
		{
			case 1:
				ret = MatchDirect((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 0:
				ret = MatchSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
		}
		return ret;
	}
	public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchBinding(exp, cframe, env, globals);
	}
}
		 /// <summary>
		 /// Chooses the branch apply takes: 3, 2, 1 or 0. Any other value leaves the result null.
		 /// </summary>
		 public  int closureid = 0;
		/// <summary>
		/// globals is not stored, which is why getcopy can pass null.
		/// </summary>
		public LogicClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
		  closureid = cid;
		} 
		 /// <summary>
		 /// The first argument must match FunctorMatcher, and then BindFirstArgument, reached
		 /// through label 1, requires exactly one more argument. An empty argument list fails at
		 /// once.
		 /// </summary>
		 public  Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Frame emptyFrame = PairFrame.nil;
				if (exp!=Compound.nil)
				{
					return new MatchSchArgs().apply(new SchMatcherFuncList(new FunctorMatcher(env),null), exp.car, emptyFrame, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSymbol,new SchMatcherFuncList(new FunctorMatcher(env),null), exp.car, env))
					.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
				}
				else
				{ 	
					return KStream.theEmptyStream;
				}
		}
	public  Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp!=Compound.nil && exp.cdr==Compound.nil)
		{
			// The second argument is bound to ResumeVarRefSymbol, which BuildResultStream reads
			// back from the adjoined environment.
			cframe = cframe.addBinding(new Binding(RuleSymbols.ResumeVarRefSymbol,exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Builds ^(sch, seq(logged, assign(resumeVar, TRUE))), where logged is LogAndGetEwi applied to
	/// the non-equivalent-handling symbol and the On Error Resume Next text. Each operator is
	/// fetched from env, so it needs an environment that holds the ResumeVarRef binding.
	/// </summary>
	public  Flowable BuildResultStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable loggedEwi = env.lookupVariable(RuleSymbols.LogAndGetEwiSymbol).apply(env.lookupVariable(RuleSymbols.LogErrorHandlingNonEquivalentSymbol).crossCons(((Sexp) RuleStrings.OnErrorResumeNextText).crossCons(Compound.nil)), null, globals);
		Flowable resumeAssignment = env.lookupVariable(RuleSymbols.AssignSymbol).apply(env.lookupVariable(RuleSymbols.ResumeVarRefSymbol).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil)), null, globals);
		Flowable sequence = env.lookupVariable(RuleSymbols.SeqSymbol).apply(loggedEwi.crossCons(resumeAssignment.crossCons(Compound.nil)), null, globals);
		return env.lookupVariable(RuleSymbols.CaretSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(sequence.crossCons(Compound.nil)), null, globals);
	}
	public  Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame emptyFrame = PairFrame.nil; 
		// Exactly two arguments: the first is bound to Block and the second to ResumeVarRef.
		if (exp.Length()==2)
	      {
			emptyFrame = emptyFrame.addBinding(new Binding(RuleSymbols.BlockSymbol,exp.car)); 
			exp = exp.cdr;	
			emptyFrame = emptyFrame.addBinding(new Binding(RuleSymbols.ResumeVarRefSymbol,exp.car)); 
			exp = exp.cdr;	 
			return emptyFrame;
	      }
	    else
	      {
	      	return KStream.theEmptyStream;
	      }
	}
	public  Flowable LookupFirstBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Only the Block value is returned, so the second argument is checked for presence but not
		// used in the result.
		return env.lookupVariable(RuleSymbols.BlockSymbol);
	}
	public  Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		Frame emptyFrame = PairFrame.nil;
		// Exactly one argument, bound to X and returned unchanged by LookupSingleBinding.
		if (exp!=Compound.nil && exp.cdr==Compound.nil)
		{
			emptyFrame = emptyFrame.addBinding(new Binding(RuleSymbols.XSymbol,exp.car)); 
			return emptyFrame;
		}
		else { 	
			return KStream.theEmptyStream;
		}
		
	}
	public  Flowable LookupSingleBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(RuleSymbols.XSymbol);
	}
	public  Flowable MatchSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame emptyFrame = PairFrame.nil;
			if (exp!=Compound.nil && exp.cdr==Compound.nil)
			{
					// Exactly one argument, matched with SegmentMatcher. Its frames then pass
					// through SchMatcherInternalFunction with SchSymbol.
					return new MatchSchArgs().apply(new SchMatcherFuncList(new SegmentMatcher(env),null), exp.car, emptyFrame, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSymbol,new SchMatcherFuncList(new SegmentMatcher(env),null), exp.car, env));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				 
	}
	/// <summary>
	/// The RemoveLog result is forced in full, so its work runs now rather than lazily, before the
	/// result is built. The caller then receives ^(sch, nop()).
	/// </summary>
	public  Flowable ForceAndCollect(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		env.lookupVariable(RuleSymbols.RemoveLogSymbol).apply(env.lookupVariable(RuleSymbols.EwiSymbol).crossCons(Compound.nil), null, globals).forceAllSolutions(); 
		return env.lookupVariable(RuleSymbols.CaretSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.NopSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		
	}
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable ret = null;
		switch(label)
		{
			case 2:
				// The adjoined environment is stored in a static field shared by every
				// InternalFunction before being passed on.
				InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
				ret = BuildResultStream(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 1:
				// The rest of the arguments and the frame from the earlier matching steps go to
				// BindFirstArgument.
				ret = BindFirstArgument((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
				ret = ForceAndCollect(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
		}
		return ret;
	}
	/// <summary>
	/// exp is the operator expression of the call. If it is CallXOperatorSymbol, every solution is
	/// mapped through call; otherwise only the head solution is built directly.
	/// </summary>
	public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Flowable exp,Globals globals)
	{
		Flowable ret = null;
		Flowable solutions = null;
		switch(closureid)
		{
			case 3: 
			solutions = MatchArguments(args, env, globals);
			if(solutions != KStream.theEmptyStream)
			{
				if(exp != RuleSymbols.CallXOperatorSymbol)
				{
					// Only the first frame is used, and env.adjoin makes its bindings visible to
					// the operator lookups in BuildResultStream.
					ret = BuildResultStream(env.adjoin((Frame)(object) solutions.getHead()), globals);
				}
				else
				{
					ret = solutions.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
				}
			}
				
			break;
			case 2: 
			solutions = BindTwoArguments(args, env, globals);
			if(solutions != KStream.theEmptyStream)
			{
				// The Block argument comes back directly, so this case does no building.
				ret = LookupFirstBinding(env.adjoin((Frame)(object) solutions.getHead()), globals);
			}
				
			break;
			case 1: 
			solutions = MatchSegmentArguments(args, env, globals);
			if(solutions != KStream.theEmptyStream)
			{
				if(exp != RuleSymbols.CallXOperatorSymbol)
				{
					ret = ForceAndCollect(env.adjoin((Frame)(object) solutions.getHead()), globals);
				}
				else
				{
					// Label 0 runs ForceAndCollect on each frame as the stream is consumed.
					ret = solutions.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
				}
			}
				
			break;
			case 0: 
			solutions = BindSingleArgument(args, env, globals);
			if(solutions != KStream.theEmptyStream)
			{
				ret = LookupSingleBinding(env.adjoin((Frame)(object) solutions.getHead()), globals);
			}
				
			break;
		}
		// When no match is found, a CallX call yields no solutions, a symbol operator is returned
		// unchanged, and any other operator raises OutOfTheLanguageException.
		if(solutions == KStream.theEmptyStream)
		{
			if(exp == RuleSymbols.CallXOperatorSymbol)
			{
				ret = KStream.theEmptyStream;
			}
			else
			{ 
				if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					ret = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		}
		return ret;
	}
	
	/// <summary>
	/// The copy keeps the branch id but closes over the supplied environment.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new LogicClosureAtom(closureid, env, null); 
	}

	}
	}
