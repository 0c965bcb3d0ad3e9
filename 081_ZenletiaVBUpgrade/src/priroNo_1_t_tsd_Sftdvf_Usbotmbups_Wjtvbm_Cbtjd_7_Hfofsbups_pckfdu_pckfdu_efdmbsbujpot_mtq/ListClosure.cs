/*
 * Defines a closure atom whose behaviour is fixed by an integer id given at construction. Its
 * apply method switches on that id to pick one of four bodies, builds a frame for that body, and
 * evaluates the body in the closure's env joined with that frame. Id 3 takes exactly two
 * arguments, binds them in a new frame to ExpressionSymbol and TypeSymbol, and passes both through
 * the ResultArrowSymbol and TypeofIsSymbol values. Ids 0 to 2 take no arguments, and each applies
 * one looked-up variable to an empty list. When the arguments don't match, apply answers from its
 * exp argument instead of running a body.
 */
using System;using System.IO;using System.Text;using System.Data;using System.Collections.Generic;using System.Collections.Specialized;using System.Text.RegularExpressions;using Microsoft.VisualBasic;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_pckfdu_pckfdu_efdmbsbujpot_mtq
{
    /// <summary>
    /// The env passed to the ClosureAtom base constructor is the env that apply extends before
    /// running a body.
    /// </summary>
    [System.Serializable]
    public class ListClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Builds the parameter frame for id 3 and accepts only a compound of length 2. For args (a
        /// b), the frame starts from PairFrame.nil, binds ExpressionSymbol to a and then TypeSymbol
        /// to b, and is returned. Any other length, including zero or three, returns
        /// theEmptyStream, which apply reads as a mismatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         if (exp.Length() == 2)
         {
             fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ExpressionSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
             // Moving to cdr makes the following car the second argument.
             exp = exp.cdr;
             fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
             exp = exp.cdr;
             return fr;
         }
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for id 3, evaluated in env joined with the frame from BindArguments. The
        /// ResultArrowSymbol value is applied twice: once to a one-element list holding the
        /// ExpressionSymbol value, and once to a list holding the TypeSymbol value. The two results
        /// are chained with crossCons, ending in Compound.nil, and that compound is the argument
        /// list passed to the TypeofIsSymbol value. Every inner apply gets null as exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         return
         env.lookupVariable(SymbolRegistry.TypeofIsSymbol).apply(
         env.lookupVariable(SymbolRegistry.ResultArrowSymbol).apply(
         env.lookupVariable(SymbolRegistry.ExpressionSymbol).crossCons(
         (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        ,null, globals).crossCons(
         env.lookupVariable(SymbolRegistry.ResultArrowSymbol).apply(
         env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(
         (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        ,null, globals).crossCons(
         (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        ,null, globals);
        }
        /// <summary>
        /// Body for id 2: applies the PublicSymbol value to Compound.nil with null exp. ResolveTail
        /// (id 1, FinalSymbol) and ResolveRest (id 0, FriendSymbol) follow the same shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         return
         env.lookupVariable(SymbolRegistry.PublicSymbol).apply(
         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         return
         env.lookupVariable(SymbolRegistry.FinalSymbol).apply(
         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         return
         env.lookupVariable(SymbolRegistry.FriendSymbol).apply(
         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals);
        }
        /// <summary>
        /// Picks the body that apply runs: 3 is ComposeResult, 2 is ResolveHead, 1 is ResolveTail
        /// and 0 is ResolveRest. Any other value reaches only the default case.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only cid and env are kept.
        /// </summary>
        public ListClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
        {
         closureid = cid;
        }
                     
        /// <summary>
        /// env1 records the outcome of argument matching. A frame means the arguments fit, and the
        /// body ran in env joined with that frame's head. theEmptyStream means they did not fit. If
        /// closureid is outside 0 to 3, env1 stays null, the fallback is skipped, and null is
        /// returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable env1 = null;
         switch(closureid)
         {
          case 3:
          env1 = BindArguments(args, env, globals);
          // This is a reference comparison with the shared empty-stream instance, so only a frame
          // from BindArguments reaches ComposeResult.
          if(!(env1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
          {
         result = ComposeResult((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead())),globals);
          }
          break;
          // Ids 0 to 2 accept only Compound.nil as args, and any argument counts as a mismatch. On
          // a match, env1 becomes PairFrame.nil, and its head is joined to env before the body
          // runs.
          case 2:
          if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          {
          env1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         result = ResolveHead((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead())),globals);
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
         result = ResolveTail((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead())),globals);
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
         result = ResolveRest((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env1.getHead())),globals);
          }
          else
          {
           env1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
          default : break;
         }
         // Fallback for a mismatch, decided by exp. CallXOperatorSymbol yields theEmptyStream, any
         // other SymbolAtom is returned unchanged, and anything else throws
         // OutOfTheLanguageException. For example, id 2 called with args (a) and exp being symbol
         // x returns x.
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
        /// Returns a fresh closure with the same closureid over the given env. Passing null for
        /// globals loses nothing, because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
         return new ListClosure(
         closureid,env,null);
        }
    }
}
