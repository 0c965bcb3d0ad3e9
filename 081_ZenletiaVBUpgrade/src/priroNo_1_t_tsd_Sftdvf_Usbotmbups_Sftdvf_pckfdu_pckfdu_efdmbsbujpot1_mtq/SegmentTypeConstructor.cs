/*
 * Matches a name followed by any number of generic type constraints, binding the first element as
 * Name and the remaining ones as a Constraints segment. For an uninitialized environment it
 * installs a LookupClosure as the ResTo method. Each constraint is checked with AMHelper.isType
 * against RuleGenericTypeConstraint, and one failing element makes the whole match fail. When a
 * check yields more than one frame, matching resumes for each through call label 0 with the
 * remaining list. The constructor also registers the instance under RuleGenericConstraintWhere,
 * besides the functor Define binds it to.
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
    public class SegmentTypeConstructor : TypeConstructor
	{
 
        public SegmentTypeConstructor(Environment e, Globals g)
            : base(ParserSymbols.GenericConstraintWhere)
        {
            env = e;
            globals = g;
            type = ParserSymbols.RuleGenericConstraintWhere;
           
            e.defineVariable(ParserSymbols.RuleGenericConstraintWhere, (Flowable)this);
        }




 public static  Flowable Define(SymbolAtom functor, Environment env, Globals globals )
 {
		return env.defineVariable(functor,
				new SegmentTypeConstructor( env, globals));
 }

   

   public override void execbody(Environment env, Globals globals)
    
    {
        if (!env.IsInitialized()) {
            env.defineMethod(ParserSymbols.ResTo,
                    (Flowable)new
                            LookupClosure(0, env, globals));
        }
    }
  
    
   
    
    public override Flowable match(Compound exp,Environment env,Globals globals)
    {
     Frame cframe = PairFrame.nil;
      // An empty list cannot match since a name is required; (T) alone matches with an empty
      // Constraints segment.
      if (exp != Compound.nil)
      {
      cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)exp.car));
      exp = exp.cdr;
      }
      else
      {
                return KStream.theEmptyStream;
                }
	   
                // exp is passed twice: as the position to scan and as iseg, the start of the
                // Constraints segment.
                return MatchConstraints(exp, exp, cframe, env, globals);
      
	}
    	

    public  Flowable MatchConstraints(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
                
    {
                 Flowable _exp = null;
Frame tcframe = cframe;
            SegmentAtom segmentAtom;

			segmentAtom = new  SegmentAtom(iseg , exp);
			cframe = cframe.addBinding(new
			       Binding(ParserSymbols.Constraints, (Flowable)segmentAtom));
		 // Example (T c1 c2): c1 and c2 each pass isType, setEnd moves the segment past each, and
		 // at Compound.nil MatchEnd returns the frame holding Name and Constraints.
		 while (exp!=Compound.nil)
		 {
		        if ((_exp=MatchConstraint(exp.car, tcframe, env, globals)) != KStream.theEmptyStream) 
	   	        {
			 exp=  exp.cdr;
			
			 if(_exp.isSingletonStream()) { tcframe=(Frame)_exp.getHead();
			 }
			
			   else return _exp.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
			}
			else 
                        {  
			
                           // An element that is not a constraint leaves exp non-empty, so MatchEnd
                           // returns the empty stream.
                           return MatchEnd(exp, cframe, env, globals); 
			}	
                        segmentAtom.setEnd(exp);
		 }
			 return MatchEnd(exp, cframe, env, globals) ;
        }

		

    public  Flowable MatchConstraint(Sexp exp, Frame cframe, Environment env, Globals globals )
                
    {
      if (!AMHelper.isType(ParserSymbols.RuleGenericTypeConstraint, exp, env, globals))
			{
				return KStream.theEmptyStream;
		}
		
        return cframe;
        }

   
    public  Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals )
                
    {
      if (exp == Compound.nil)
			{
				return cframe;
		}
		return KStream.theEmptyStream;
        }

   

    public override Flowable call(int label,object[] state,Sexp arg)
            
    {
		Flowable _exp = null;
		 switch (label)
		{
		// state holds the remaining list, segment start, environment and globals in the order
		// given to GenericInternalFunction; any other label returns null.
		case 0: return MatchConstraints(
               (Compound)state[0], 
            (Compound)state[1], 
            (Frame)arg, 
            (Environment)state[2], 
            (Globals)state[3]); 
                
		}
 return _exp;
       
	
        }
}
}
