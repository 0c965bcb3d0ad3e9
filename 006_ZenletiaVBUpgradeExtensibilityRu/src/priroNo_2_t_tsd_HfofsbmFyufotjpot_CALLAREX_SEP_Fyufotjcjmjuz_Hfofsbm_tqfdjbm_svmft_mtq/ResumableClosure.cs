using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq
{//Begin namespace

public partial class ResumableClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{


public partial class BindingMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc       
{
   public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals)
   {
         // Matches only a one-element list: non-nil with a nil tail. Nil, or a list of two or more
         // elements, gives the empty stream, meaning no match.
         if (exp != Compound.nil && exp.cdr == Compound.nil)
         {
            // A non-null value means RsName is already bound, so the element must agree with it
            // rather than rebind it.
            if (cframe.getValue(RdoSymbols.RsName) != null)
            {
               if (!cframe.getBinding(RdoSymbols.RsName).firstValue().equalp(exp.car))
               {
                  // An element that is not equalp to the bound value rejects this frame.
                  return KStream.theEmptyStream;
               }
      exp = exp.cdr;
            }
            else
            {
               // The new frame carries the binding and is returned as the single match result.
               cframe = cframe.addBinding(new Binding(RdoSymbols.RsName, (Flowable)exp.car));
      exp = exp.cdr;
            }
            return cframe;
         }
         else
         {
            return KStream.theEmptyStream;
         }
      
   }

   public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      // Matching is done by z14049, not by MatchCompound.
      return z14049(exp, cframe, env, globals);
   }
}
}
}//End block namespace
