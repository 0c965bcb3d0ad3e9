/*
 * RuleClosure4 is a single closure class in which closureid picks which of five bodies apply runs;
 * the bodies and match helpers are in the class's other part. apply matches args against the
 * chosen body's pattern and runs the body on the resulting frame. call resumes a suspended match
 * step. Each label is fixed where a GenericInternalFunction or GenericPromise is created, and call
 * reads that label's saved arguments from state in the order they were captured.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
 #pragma warning disable 0169
 #pragma warning disable 0414

 [System.Serializable]
 public partial class RuleClosure4 : ClosureAtom
 {

 /// <summary>
 /// Set at construction and copied by getcopy; the ids 0 to 4 each select a body in apply.
 /// </summary>
 public int closureid = 0;
 public RuleClosure4(int cid, Environment env, Globals globals) : base(env)
 {
   closureid=cid;
 }

 /// <summary>
 /// arg is the frame or value produced by the previous step. state holds the arguments captured
 /// with the label.
 /// </summary>
 public override Flowable call(int label, object[] state, Sexp arg)
 {
   Flowable res =null;
 switch(label)
 {
   // Adjoins each frame found for closure 1 and yields nil for it; the adjoined env is kept in the
   // shared static InternalFunction.addjoinresult.
   case 13:
     InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
     res = ReturnNilCompound(InternalFunction.addjoinresult, (Globals)state[0]);
   break;
   case 12:
     res = MatchSegmentPrefix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
   break;
   case 11:
     // Guard filter: a FALSE guard value drops the match, and any other value returns the match
     // saved in state[0]. Label 2 does the same.
     if(arg==Globals.FALSE)
     {
       return KStream.theEmptyStream;
     }
     res = (Flowable)state[0];
   break;
   case 10:
     res = AddTermBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
   break;
   case 9:
     res = AddAlternativeBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
   break;
   case 8:
     res = MatchAlternativeFunctor((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
   break;
   case 7:
     res = MatchGoalSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
   break;
   case 6:
     // Resumes the Modifiers split one element further, starting again from the saved original
     // frame.
     res = MatchGoalSegmentBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
   break;
   case 5:
     res = MatchFirstGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
   break;
   case 4:
     res = MatchSecondGoalSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
   break;
   case 3:
     res = MatchThirdGoalSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
   break;
   case 2:
     if(arg==Globals.FALSE)
     {
       return KStream.theEmptyStream;
     }
     res = (Flowable)state[0];
   break;
   case 1:
     res = AddFifthGoalBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
   break;
   case 0:
     res = AddHeadBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
   break;
 }
   return res;
 }

 /// <summary>
 /// Matches args for the body that closureid selects. When the pattern yields a frame, the body
 /// runs in env extended with that first frame.
 /// </summary>
 public override Flowable apply(Compound args, Flowable exp, Globals globals)
 {
   Flowable res =null;
   Flowable result =null;
 switch(closureid)
 { 
   case 0:
     result = BindHeadArgument(args,env, globals);
     if(!( result==KStream.theEmptyStream))
     {
       res =ProveRule(env.adjoin((Frame)result.getHead()),globals);
     }
   break;
   case 1:
     result = MatchArgumentList(args,env, globals);
     if(!( result==KStream.theEmptyStream))
     {
       // Under CallXOperator every frame of closure 1 is kept through label 13; otherwise only the
       // first frame is used.
       if(!( exp==MigrationSymbols.CallXOperator))
       {
         res =ReturnNilCompound(env.adjoin((Frame)result.getHead()),globals);
       }
       else
       {
            res=result.flatmap(new GenericInternalFunction(this,13,globals));
       }
     }
   break;
   case 2:
     result = BindSingleOperand(args,env, globals);
     if(!( result==KStream.theEmptyStream))
     {
       res =StoreOperand(env.adjoin((Frame)result.getHead()),globals);
     }
   break;
   case 3:
     // Closure 3 takes no arguments; any argument counts as a failed match.
     if( args==Compound.nil)
     {
       result = PairFrame.nil;
       res = RunStartGoal(env.adjoin((Frame)result.getHead()),globals);
     }
     else
     {
        result = KStream.theEmptyStream;
     }
   break;
   case 4:
     result = BindSingleArgument(args,env, globals);
     if(!( result==KStream.theEmptyStream))
     {
       res = ResolveBoundArgument(env.adjoin((Frame)result.getHead()),globals);
     }
   break;
 }
   // On a failed match, CallXOperator gets the empty stream. Otherwise a SymbolAtom exp is
   // returned as is, and any other exp raises OutOfTheLanguageException.
   if( result==KStream.theEmptyStream)
   {
     if( exp==MigrationSymbols.CallXOperator)
     {
       res =KStream.theEmptyStream;
     }
     else
     {
       if(exp is SymbolAtom)
       {
         res=exp;
       }
       else
       {
         throw new OutOfTheLanguageException(exp);
       }
     }
   }
   return res;
   }


 /// <summary>
 /// The copy keeps closureid but binds the new env; globals is passed as null, and the constructor
 /// does not store it.
 /// </summary>
 public override ClosureAtom getcopy(Environment env)
 {
   return new RuleClosure4(closureid, env, null);
 }
 }
}
