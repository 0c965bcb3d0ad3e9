/*
 * Defines two closure atoms, MathClosure and PredicateClosure, each holding an integer id that its
 * apply method switches on to pick one of four zero-argument bodies. Every body looks up one
 * variable in an env joined with the head of PairFrame.nil, applies it to Compound.nil with null
 * exp, and returns what that call yields. apply accepts only the empty argument list. With any
 * arguments it skips the body and answers from exp: theEmptyStream for CallXOperatorSymbol, the
 * symbol itself for other SymbolAtoms, and OutOfTheLanguageException otherwise. getcopy rebuilds a
 * closure with the same id over a new env.
 */
using System;using System.IO;using System.Text;using System.Data;using System.Collections.Generic;using System.Collections.Specialized;using System.Text.RegularExpressions;using Microsoft.VisualBasic;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_pckfdu_pckfdu_efdmbsbujpot_mtq
{
    /// <summary>
    /// closureid is set once by the constructor and decides which body apply runs. The env given to
    /// the base constructor is the one every body extends.
    /// </summary>
    [System.Serializable]
    public class MathClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Body for id 3: applies the SharedSymbol value to Compound.nil with null exp, so the
        /// result is whatever that looked-up callable returns.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSum(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         return
         env.lookupVariable(SymbolRegistry.SharedSymbol).apply(
         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals);
        }
        /// <summary>
        /// Body for id 2; it has the same shape, using the OverloadsSymbol value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDifference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         return
         env.lookupVariable(SymbolRegistry.OverloadsSymbol).apply(
         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals);
        }
        /// <summary>
        /// Body for id 1; it has the same shape, using the OverridableSymbol value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         return
         env.lookupVariable(SymbolRegistry.OverridableSymbol).apply(
         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals);
        }
        /// <summary>
        /// Body for id 0; it has the same shape, using the ShadowsSymbol value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuotient(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         return
         env.lookupVariable(SymbolRegistry.ShadowsSymbol).apply(
         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals);
        }
        /// <summary>
        /// Mapping used by apply: 3 is EvaluateSum, 2 is EvaluateDifference, 1 is EvaluateProduct
        /// and 0 is EvaluateQuotient. Other values match only the default case.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is not kept; only cid and env survive construction, so getcopy can pass null for
        /// it.
        /// </summary>
        public MathClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
        {
         closureid = cid;
        }
                     
        /// <summary>
        /// Dispatches on closureid. env1 becomes PairFrame.nil when args is Compound.nil, and
        /// theEmptyStream otherwise. For example, id 2 called with no arguments joins the head of
        /// PairFrame.nil to env and runs EvaluateDifference there. For an id outside 0 to 3, env1
        /// stays null, neither a body nor the fallback runs, and apply returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable env1 = null;
         switch(closureid)
         {
          case 3:
          // This compares by reference with the shared Compound.nil, so only that instance counts
          // as an empty argument list.
          if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
          env1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         result = EvaluateSum((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead())),globals);
          }
          else
          {
           // Marks a mismatch so the fallback below decides the result; until then result stays
           // null.
           env1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
          case 2:
          if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
          env1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         result = EvaluateDifference((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead())),globals);
          }
          else
          {
           env1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
          case 1:
          if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
          env1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         result = EvaluateProduct((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead())),globals);
          }
          else
          {
           env1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
          case 0:
          if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
          env1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         result = EvaluateQuotient((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead())),globals);
          }
          else
          {
           env1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
          default : break;
         }
         // Fallback for a mismatch, keyed on exp. If exp is CallXOperatorSymbol, the result is
         // theEmptyStream. For another symbol, such as y with args (1), the result is y itself. A
         // non-symbol exp throws OutOfTheLanguageException carrying exp.
         if(env1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
         {
          if(exp == SymbolRegistry.CallXOperatorSymbol)
          {
           result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          else if(exp is SymbolAtom)
           {
            result = exp;
           }
          else
          {
           throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
         }
         return result;
        }
        /// <summary>
        /// Copies the closure with its closureid onto the given env; the old env is not carried
        /// over.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
         return new MathClosure(
         closureid,env,null);
        }
    }
/// <summary>
/// Built like MathClosure: closureid picks one of four zero-argument check bodies. Each body
/// applies one looked-up variable to Compound.nil in an env joined with the head of PairFrame.nil.
/// </summary>
[System.Serializable]
public class PredicateClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Body for id 3: applies the OverridesSymbol value to an empty argument list with null
        /// exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         return
         env.lookupVariable(SymbolRegistry.OverridesSymbol).apply(
         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals);
        }
        /// <summary>
        /// Body for id 2: applies the DelegateSymbol value to an empty argument list with null exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPositive(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         return
         env.lookupVariable(SymbolRegistry.DelegateSymbol).apply(
         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals);
        }
        /// <summary>
        /// Body for id 1: applies the DelegateSymbol value to an empty argument list with null exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         return
         env.lookupVariable(SymbolRegistry.DelegateSymbol).apply(
         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals);
        }
        /// <summary>
        /// Body for id 0: applies the MulticastSymbol value to an empty argument list with null
        /// exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEven(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         return
         env.lookupVariable(SymbolRegistry.MulticastSymbol).apply(
         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals);
        }
        /// <summary>
        /// Mapping used by apply: 3 is CheckZero, 2 is CheckPositive, 1 is CheckNegative and 0 is
        /// CheckEven. Any other id falls to the default case, and apply returns null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only cid and env are kept.
        /// </summary>
        public PredicateClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
        {
         closureid = cid;
        }
                     
        /// <summary>
        /// Uses the same protocol as MathClosure.apply. An empty argument list runs the chosen
        /// check in env joined with the head of PairFrame.nil. Any other argument list sets env1 to
        /// theEmptyStream and hands the call to the fallback, which works from exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable env1 = null;
         switch(closureid)
         {
          case 3:
          if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
          env1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         result = CheckZero((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead())),globals);
          }
          else
          {
           env1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
          case 2:
          if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
          env1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         result = CheckPositive((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead())),globals);
          }
          else
          {
           env1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
          case 1:
          if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
          env1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         result = CheckNegative((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead())),globals);
          }
          else
          {
           env1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
          case 0:
          if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
          env1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         result = CheckEven((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead())),globals);
          }
          else
          {
           env1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
          default : break;
         }
         // Reached only after an argument mismatch. It answers theEmptyStream for
         // CallXOperatorSymbol, returns any other SymbolAtom exp unchanged, and throws
         // OutOfTheLanguageException for anything else.
         if(env1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
         {
          if(exp == SymbolRegistry.CallXOperatorSymbol)
          {
           result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          else if(exp is SymbolAtom)
           {
            result = exp;
           }
          else
          {
           throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
         }
         return result;
        }
        /// <summary>
        /// Returns a new PredicateClosure with the same closureid bound to env. globals is passed
        /// as null because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
         return new PredicateClosure(
         closureid,env,null);
        }
    }
}
