/*
 * Matches two-element expressions as a type constructor: the first element is bound as Exp and the
 * second as TypeSymbol in a fresh frame. For an uninitialized environment it installs a
 * ResetClosure as the ResTo method. The constructor also registers the instance under
 * RuleExpression in the given environment, so Define leaves it bound under both that symbol and
 * the functor it is given.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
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

public class BinaryTypeConstructor : TypeConstructor
{
 
    public BinaryTypeConstructor (Environment e,Globals g):base(ParserSymbols.IsType)
    {
      env=e;
      globals=g;
      type=ParserSymbols.RuleExpression;
      e.defineVariable(ParserSymbols.RuleExpression, (Flowable)this);
    }



    public static  Flowable Define(SymbolAtom functor, Environment env, Globals globals )
    {
        return env.defineVariable(functor,
                new BinaryTypeConstructor( env, globals));
    }
  public override void execbody(Environment env, Globals globals)
    
    {
        if (!env.IsInitialized()) {
            env.defineMethod(ParserSymbols.ResTo,
                    (Flowable)new
                            ResetClosure(0, env, globals));
        }
    }
 public override Flowable match(Compound exp,Environment env,Globals globals)
    {
      
    Frame cframe = PairFrame.nil;

    // Only a list of exactly two elements matches, e.g. (x T) gives Exp = x and TypeSymbol = T;
    // any other length yields the empty stream, which callers treat as no match.
    if (exp.Length() == 2) {cframe = cframe.addBinding(new Binding(ParserSymbols.Exp, (Flowable)exp.car));
exp=exp.cdr;
     cframe=cframe.addBinding(new Binding(ParserSymbols.TypeSymbol, (Flowable)exp.car));
exp=exp.cdr;

      return cframe;


      }
	    else{
	   return KStream.theEmptyStream;
	   }
	}
}
}
