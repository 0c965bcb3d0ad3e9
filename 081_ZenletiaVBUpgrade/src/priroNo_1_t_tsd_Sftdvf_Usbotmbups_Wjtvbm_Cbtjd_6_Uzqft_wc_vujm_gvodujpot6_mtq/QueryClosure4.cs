/*
 * Implements four pattern-rewrite rules as one serializable closure, and `closureid` picks which
 * rule `apply` runs. Each rule first tries to match the argument list into a `Frame` of bindings;
 * a failed match is signalled by returning `KStream.theEmptyStream`. On a match, a body method
 * evaluates in the closure's environment extended with that frame. When `exp` is
 * `SymbolCatalog.CallXOperator`, the body runs once per matched frame through `flatmap` and the
 * `call` dispatcher. Otherwise only the first frame is used. The matching chains are nested: a
 * front method checks for a single argument, a functor check follows, then binding steps, and for
 * two of the rules a continuation compares the functor's remaining argument with an earlier
 * binding.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
    [System.Serializable]
    public class QueryClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        

	/// <summary>
	/// Matcher for rule 3. Exactly two arguments bind `ArrayName` to the first and `CurrentSubRef`
	/// to the second, and the frame is returned. Any other length returns the empty stream, which
	/// makes `apply` take its fallback path. Each argument is cast to `Flowable`, so a
	/// non-`Flowable` element throws at the cast.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			// Bindings always start from the empty `PairFrame`, so the resulting frame holds only
			// these two entries.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe999=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
{


    

if ((exp.Length()==2))			
				{
			
					
					//add binding case			
				
	           cframe999=cframe999.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArrayName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					exp=exp.cdr;

					
					//add binding case			
				
	           cframe999=cframe999.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CurrentSubRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					exp=exp.cdr;

	
			return cframe999;
			}


}



 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	/// <summary>
	/// Body of rule 3. It yields `Globals.FALSE` regardless of the bindings that `apply` adjoins to
	/// the environment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{



				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

	}
}


	/// <summary>
	/// Entry matcher for rule 2. The argument list must hold exactly one element, which is then
	/// matched as a `PercentMultiply` functor starting from an empty frame. Zero or two or more
	/// arguments give the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame999=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
{


    

// Checking `exp` against nil first keeps `exp.cdr` from being read on an empty list.
if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
			


	return MatchFunctorExpression(exp.car,frame999,env,globals);
			

}



}
 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{


    

 // `wfeFunctorCheckExpression` returns null unless `exp` is a functor headed by `PercentMultiply`.
 // Its `cdr` is then that functor's argument list, for example `[PercentDivide(a, b), b]` for
 // `PercentMultiply(PercentDivide(a, b), b)`.
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iftest999=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentMultiply);
if (iftest999!=null)
				{
				return ExpandConjunction(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iftest999).cdr,cframe,env,globals);
			}

		}
 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	/// <summary>
	/// Matches the first functor argument and then, for every frame that match yields, checks the
	/// remaining arguments. An empty argument list gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{


    

if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
			


	Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=MatchRuleExpression(exp.car,cframe,env,globals);
	// Label 3 routes each frame to `MatchSingleBinding` through `call`, with the rest of the
	// arguments, the environment and the globals captured in the state array in that order.
	return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object [] {exp.cdr,env,globals}));
			

}



}
 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	/// <summary>
	/// Continuation for rule 2. The remaining list must be exactly one element equal (by `equalp`)
	/// to the value bound to `NSymbol`. It relies on `AddTwoBindings` having already put `NSymbol`
	/// into `cframe`. Tracing `[PercentDivide(a, b), b]`: `N` is `b` and the rest is `[b]`, so the
	/// frame is returned. A rest of `[c]` returns the empty stream instead.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{


    

if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(SymbolCatalog.NSymbol).firstValue().equalp(exp.car))
				{
			


	return cframe;

}



}
 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{


    

 // The first argument of the outer `PercentMultiply` must itself be a `PercentDivide` functor; its
 // own argument list goes on to be bound.
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iftest999=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentDivide);
if (iftest999!=null)
				{
				return AddTwoBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iftest999).cdr,cframe,env,globals);
			}

		}
 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	/// <summary>
	/// Requires exactly two arguments. The first is bound to `XSymbol` and the second to `NSymbol`,
	/// and the extended frame is returned. Any other count gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTwoBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{


    

if ((exp.Length()==2))			
				{
			
					
					//add binding case			
				
	           cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					exp=exp.cdr;

					
					//add binding case			
				
	           cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					exp=exp.cdr;

	
			return cframe;
			}


}



 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	/// <summary>
	/// Body of rule 2: returns whatever `XSymbol` holds in the adjoined environment, for example
	/// `a` in the trace above.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{



				return env.lookupVariable(SymbolCatalog.XSymbol);

	}
}


	/// <summary>
	/// Entry matcher for rule 1. It mirrors rule 2 with the functors swapped: a single argument
	/// must be `PercentDivide` whose first argument is `PercentMultiply`.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame999=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
{


    

if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
			


	return MatchAssertionExpression(exp.car,frame999,env,globals);
			

}



}
 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{


    

 // Rule 1's outer functor is `PercentDivide`, so for `PercentDivide(PercentMultiply(a, b), b)` the
 // list `[PercentMultiply(a, b), b]` is passed on.
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iftest999=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentDivide);
if (iftest999!=null)
				{
				return ExpandAssertionRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iftest999).cdr,cframe,env,globals);
			}

		}
 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAssertionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{


    

if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
			


	Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=MatchDefinitionHead(exp.car,cframe,env,globals);
	// Label 1 sends each frame from the head match to `MatchSingleValue` together with the
	// leftover arguments.
	return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object [] {exp.cdr,env,globals}));
			

}



}
 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	/// <summary>
	/// Continuation for rule 1. It succeeds only if the leftover list is one element equal to
	/// `NSymbol`'s value, which `AddBindingPair` must already have bound.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{


    

if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(SymbolCatalog.NSymbol).firstValue().equalp(exp.car))
				{
			


	return cframe;

}



}
 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{


    

 // Inside rule 1 the first argument must be a `PercentMultiply` functor.
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iftest999=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentMultiply);
if (iftest999!=null)
				{
				return AddBindingPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iftest999).cdr,cframe,env,globals);
			}

		}
 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	/// <summary>
	/// Binds the two inner arguments to `XSymbol` and `NSymbol`. A count other than two makes the
	/// whole rule fail with the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBindingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{


    

if ((exp.Length()==2))			
				{
			
					
					//add binding case			
				
	           cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					exp=exp.cdr;

					
					//add binding case			
				
	           cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					exp=exp.cdr;

	
			return cframe;
			}


}



 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	/// <summary>
	/// Body of rule 1: yields the value bound to `XSymbol`.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupBoundVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{



				return env.lookupVariable(SymbolCatalog.XSymbol);

	}
}


	/// <summary>
	/// Entry matcher for rule 0. A single argument must be a `PercentDivide` functor with the shape
	/// handled by `BindNegatedPattern`.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNegation(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame999=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
{


    

if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
			


	return MatchNegationExpression(exp.car,frame999,env,globals);
			

}



}
 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{


    

 // Only a `PercentDivide` head continues; any other shape fails rule 0.
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iftest999=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentDivide);
if (iftest999!=null)
				{
				return BindNegatedPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iftest999).cdr,cframe,env,globals);
			}

		}
 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	/// <summary>
	/// Requires two arguments. The first is bound to `Exp`, and the second must equal
	/// `VisualBasicNameTable.ImplicitImplicationTag`, or the empty stream is returned even though
	/// the binding was already made. No `NSymbol` binding is involved in this rule.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




{


    

if ((exp.Length()==2))			
				{
			
					
					//add binding case			
				
	           cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					exp=exp.cdr;
{


		// The tag comparison uses `equalp`, so only a value `equalp` treats as equal to the tag
		// passes.
		bool res = exp.car.equalp(VisualBasicNameTable.ImplicitImplicationTag);
        if (!res)
		{
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }else
	    exp = exp.cdr;
	    //At this point the result of the match is stored in cframe



			return cframe;


}


			}


}



 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}


	/// <summary>
	/// Body of rule 0. It looks up the closure bound to `SimplifyArithmeticExpression` and applies
	/// it to a one-element list built by `crossCons` of `Exp`'s value onto nil. It passes a null
	/// `exp`, so that callee takes its own non-`CallXOperator` route.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{




			{



				return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);

	}
}
/// <summary>
/// Continuation dispatcher used by `GenericInternalFunction`. Labels 1 and 3 continue a match with
/// the frame given in `arg`; labels 0, 2 and 4 run a rule body over one matched frame. Any other
/// label returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object [] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
  switch(label)
  {
   case 4:
   		// Body labels adjoin the frame at the head of `arg` to the closure's own `env`. The result
   		// goes into the static `InternalFunction.addjoinresult` before being handed to the body,
   		// so that field always holds the most recent adjoined environment.
   		Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
    return LookupFirstVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
 case 3:
   		
    // For continuation labels the state array is read as leftover arguments, environment and
    // globals, matching the order built in `ExpandConjunction` and `ExpandAssertionRest`.
    return MatchSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
 case 2:
   		Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
    return LookupBoundVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
 case 1:
   		
    return MatchSingleValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
 case 0:
   		Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
    return ApplyToEmptyList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
 default:
  return null;}
}
/// <summary>
/// Selects the rule in `apply`: 0, 1, 2 or 3. `getcopy` carries it over to the copy.
/// </summary>
public int closureid=0;
        public QueryClosure4(int cid, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
	{
	// The `globals` argument is not stored; the environment goes to the `ClosureAtom` base, which
	// `apply` and `call` read as `env`.
	closureid=cid;

	}

	/// <summary>
	/// Runs the rule chosen by `closureid` against `args`. `env1` holds the match result, and `res`
	/// holds the value to return.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;

	Zenletia.Kablok.Runtime.evaluator.streams.Flowable env1 = null;
	
{switch(closureid)
{
case 3:
	
	// Rule 3 has no per-frame route: on a match it returns `FALSE` whatever `exp` is.
	env1=BindPairFrame(args,env,globals);
	
	 
	 
	if(env1!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
	
	res=ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead()),globals);
	}
	 break;

case 2:
	
	env1=EvaluateSingleFunctor(args,env,globals);
	
	 
	 
	if(env1!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
	 
// Without `CallXOperator`, only the first matched frame is used and the body is evaluated
// directly.
if(exp!=SymbolCatalog.CallXOperator)			
			{
		
	res=LookupFirstVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead()),globals);
		}
		else
		{
	// With `CallXOperator`, the body runs for every frame in `env1` via label 4. Only globals need
	// to be captured, because `call` uses the closure's `env`.
	res=env1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object [] {globals}));
		}

	
	}
	 break;

case 1:
	
	env1=ProcessAssertion(args,env,globals);
	
	 
	 
	if(env1!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
	 
if(exp!=SymbolCatalog.CallXOperator)			
			{
		
	res=LookupBoundVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead()),globals);
		}
		else
		{
	// Label 2 is the per-frame body route for rule 1, paralleling label 4 for rule 2.
	res=env1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object [] {globals}));
		}

	
	}
	 break;

case 0:
	
	env1=ProcessNegation(args,env,globals);
	
	 
	 
	if(env1!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
	 
if(exp!=SymbolCatalog.CallXOperator)			
			{
		
	res=ApplyToEmptyList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead()),globals);
		}
		else
		{
	// Label 0 is the per-frame body route for rule 0.
	res=env1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object [] {globals}));
		}

	
	}
	 break;


default :	
	;
	break;
}

	
	 
	// Fallback when the chosen rule did not match. With `CallXOperator` it yields the empty
	// stream; a symbol `exp` is returned unchanged; any other `exp` throws
	// `OutOfTheLanguageException` carrying `exp`.
	if(env1==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	 {
	 
	 	
	if(exp==SymbolCatalog.CallXOperator)			
			{
		
	res=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
	 
	 	
	if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)			
			{
		
	res=exp;
		}
		else
		{
	throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}

	
	}

		
	}

	return res;
}
	}
	/// <summary>
	/// Builds a fresh closure running the same rule over the supplied environment; globals are
	/// passed as null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
	return new QueryClosure4(closureid,env,null);
	}
}
}
