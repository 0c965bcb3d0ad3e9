/*
 * Evaluates expressions for the rule machinery through three closure ids that share one apply. Id
 * 0 evaluates its single argument with Eval against the optimized environment, and id 2 evaluates
 * its single argument with EvalDepthFirst. Id 1 checks that its single argument is well formed and
 * splits it into Functor and Rest. It then evaluates each Rest element through an id 2 closure
 * mapped by MapSegment, evaluates the functor, and applies it to the mapped arguments. Matching
 * produces frames of bindings that are adjoined to the closure's environment before each body
 * runs, and call resumes the binding step or the body for every solution of a stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;




namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
    [Serializable]
    public class RuleClosure : ClosureAtom
	{
 /// <summary>
 /// Selects which match and body apply uses: 0 eval, 1 segment, 2 map; any other value leaves res
 /// null.
 /// </summary>
 public int closureid=0; 
 public RuleClosure(int cid,Environment env,Globals globals):base(env)
 {
 	closureid=cid;
 }
 public override Flowable apply(Compound args,Flowable exp,Globals globals) {
	    Flowable res=null;
            Flowable temp_exp=null;
            switch (closureid)
            {
                case 2: 
                      temp_exp=MatchMapArgs(args, env, globals);
                  
                      if (temp_exp!=KStream.theEmptyStream)
                       { res =ApplyMapBody(env.adjoin((Frame)temp_exp.getHead()), globals);}
                    break;

                   

                case 1: 
                      temp_exp=MatchSegmentArgs(args, env, globals);
                  
                      if (temp_exp!=KStream.theEmptyStream)
                       {
                       // Without CallXOperator only the first solution frame is used; with it
                       // every frame is adjoined and evaluated through call label 1, so the result
                       // is a stream of all outcomes.
                       if (exp!=ParserSymbols.CallXOperator)
                      {
                       res = ApplySegmentBody(env.adjoin((Frame)temp_exp.getHead()), globals);
                       }
                      else
                      {
                        res =temp_exp.flatmap(new GenericInternalFunction(this, 1, globals));
                     
                       }
                       }
                       
                    break;

                   

                case 0: 
                      temp_exp=MatchEvalArgs(args, env, globals);
                  
                      if (temp_exp!=KStream.theEmptyStream)
                       { res =ApplyEvalBody(env.adjoin((Frame)temp_exp.getHead()), globals);}
                    break;

                   
            }
           
         // A failed argument match falls back: empty stream for CallXOperator, the symbol itself
         // when exp is a SymbolAtom, otherwise an exception.
         if (temp_exp==KStream.theEmptyStream)
            {
               if(exp== ParserSymbols.CallXOperator)
                {
                  res =  KStream.theEmptyStream ;
                }
                else if(exp is SymbolAtom)
                {
                res = exp;
                }
                else
                {
                   throw new OutOfTheLanguageException(exp);
                }
            }


            return res;
		}
public override ClosureAtom getcopy( Environment env)
        {
            return new RuleClosure(closureid,env,null);
         }

public   Flowable MatchSegmentArgs(Compound exp,Environment env, Globals globals )
{
   
          Frame cframe=PairFrame.nil;
          if((exp!= Compound.nil)&&(exp.cdr==Compound.nil))
          {
              return MatchStructure(exp.car, cframe, env, globals);
          }
          else
          {
             return KStream.theEmptyStream;
          }
         

}

public   Flowable MatchStructure(Sexp exp,Frame cframe,Environment env, Globals globals )
{
        Flowable _exp;


            _exp= MatchWellFormed(exp, cframe, env, globals);
	   
	    // Each frame from the well-formedness check goes through call label 0, which binds
	    // OriginalStructure to exp as given here, not to the value wfeCheckExpression returned
	    // inside MatchWellFormed.
	    return  _exp.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
}

public   Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
{
   cframe = cframe.addBinding(new  Binding(ParserSymbols.OriginalStructure, (Flowable)exp));
    return cframe;
}

public   Flowable MatchWellFormed(Sexp exp,Frame cframe,Environment env, Globals globals )
{
		

		    		
			// A null result from wfeCheckExpression rejects the expression with the empty stream;
			// a non-null result is cast to Compound.
			if ((exp=WfeHelper.wfeCheckExpression(exp))!=null)
		  	{
			 
			    return  MatchFunctor((Compound)exp, cframe, env, globals);
                        }
                        else
                        {
                         return KStream.theEmptyStream;
                        } 
	
}

public   Flowable MatchFunctor(Compound exp,Frame cframe,Environment env, Globals globals )
{
    	 
			if (exp!=Compound.nil)
			{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Functor, (Flowable)exp.car));
			exp= exp.cdr;
			}
			else
			{
			  return KStream.theEmptyStream;
			}
			
	return BindRest(exp, exp, cframe, env, globals);
}

public   Flowable BindRest(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals )
{


		   // Rest is a SegmentAtom over the arguments after the functor, ending at Compound.nil;
		   // for (f a b) Functor = f and Rest covers a b.
		   return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, (Flowable)
                     (new SegmentAtom(exp, Compound.nil))));
}

/// <summary>
/// Maps an id 2 closure over Rest with MapSegment, so each argument is evaluated with
/// EvalDepthFirst, and stores that as NewRest. It then evaluates Functor with Eval against
/// env.optimize(), applies the result to NewRest appended onto Compound.nil, and stores that as
/// Result. Both definitions are forced with forceAllSolutions before the next step reads them, so
/// NewRest is complete before the application and Result before it is returned.
/// </summary>
public   Flowable ApplySegmentBody(Environment env, Globals globals )
{
 
     
      
     ((env.defineVariable(ParserSymbols.NewRest, env.lookupVariable(ParserSymbols.MapSegment).apply((new RuleClosure(2, env, globals)).crossCons((env.lookupVariable(ParserSymbols.Rest)).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
    
      
   ((env.defineVariable(ParserSymbols.Result, env.lookupVariable(ParserSymbols.Eval).apply(
  env.lookupVariable(ParserSymbols.Functor).crossCons
      (env.optimize().crossCons(Compound.nil)),  null, globals).apply(
  env.lookupVariable(ParserSymbols.NewRest).crossAppend(Compound.nil),  null, globals)))).forceAllSolutions();
 
      return  (env.lookupVariable(ParserSymbols.Result));
}

public   Flowable MatchMapArgs(Compound exp,Environment env, Globals globals )
{

 	 Frame cframe = PairFrame.nil;

		// Exactly one argument is required; zero, two or more arguments return the empty stream so
		// apply takes the fallback path.
		if ((exp != Compound.nil)
				&& (exp.cdr == Compound.nil)) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, (Flowable)exp.car));
			return cframe;
		}
		return
				KStream.theEmptyStream;
}

public   Flowable ApplyMapBody(Environment env, Globals globals )
{
 
       return env.lookupVariable(ParserSymbols.EvalDepthFirst).apply(
                             env.lookupVariable(ParserSymbols.XSymbol).crossCons(Compound.nil),  null, globals);
}

public   Flowable MatchEvalArgs(Compound exp,Environment env, Globals globals )
{

 	 Frame cframe = PairFrame.nil;

		if ((exp != Compound.nil)
				&& (exp.cdr == Compound.nil)) {
			cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, (Flowable)exp.car));
			return cframe;
		}
		return
				KStream.theEmptyStream;
}

public   Flowable ApplyEvalBody(Environment env, Globals globals )
{
 
  ((env.defineVariable(ParserSymbols.Result, env.lookupVariable(ParserSymbols.Eval).apply((env.lookupVariable(ParserSymbols.XSymbol).crossCons
      (env.optimize().crossCons(Compound.nil))),  null, globals)))).forceAllSolutions();
 
        return env.lookupVariable(ParserSymbols.Result);
}

    public override Flowable call(int label,object[] state,Sexp arg)
            
    {
		Flowable _exp = null;
		 switch (label)
		{
		case 1:
		    // The adjoined environment is stored in the static InternalFunction.addjoinresult
		    // before the body runs on it.
		    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
		    _exp = ApplySegmentBody(InternalFunction.addjoinresult, (Globals)state[0]);
		    break;
		// state is read in the order the values were given to GenericInternalFunction: for label 0
		// the expression, environment and globals from MatchStructure; for label 1 only globals.
		case 0:
		    _exp = BindOriginalStructure(
               (Sexp)state[0], 
            (Frame)arg, 
            (Environment)state[1], 
            (Globals)state[2]); 
		    break;
		}
 return _exp;
        }
			}
}
