/*
 * Evaluates argument lists for a closure whose behavior is picked by closureid in apply. For ids 3
 * and 0, a matcher (BuildHeadFrame or MatchLeadingType) turns the arguments into a binding frame.
 * A builder (BuildJoinResult or BuildMatchResult) then evaluates its expression in the closure
 * environment extended by that frame. Ids 2 and 1 accept only an empty list. When exp is
 * CallXOperatorKeyword, the frame stream is flatmapped through call, which reruns the builder for
 * each frame under labels 1 and 0.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq
{
    [Serializable()]
    public class JoinClosureAtom : ClosureAtom
    {
        /// <summary>
        /// Needs at least one argument. It binds HandleKeyword to the first and ItemsKeyword to the
        /// rest, so args (a b c) give Handle=a and Items=segment (b c). An empty list gives the
        /// empty stream, which apply treats as no match.
        /// </summary>
        public Flowable BuildHeadFrame(Compound exp, Environment env, Globals globals)
        {

            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Compound.nil)
            {
             cframe = cframe.addBinding(new Binding(PrintSymbols.HandleKeyword, (Flowable)exp.car));
             exp = exp.cdr;
            }
             else
            {
             return KStream.theEmptyStream;
            }

          // exp has already moved past the first element, so the segment covers only the remaining
          // arguments.
          return AddSegmentBinding(exp, exp, cframe, env, globals);
         }        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Wraps the remaining list in a SegmentAtom ending at Compound.nil and returns the
            // extended frame as the match result; iseg is not read.
            return cframe= cframe.addBinding(new Binding(PrintSymbols.ItemsKeyword,(Flowable)(new SegmentAtom(exp,Compound.nil))));
                     }


        /// <summary>
        /// Applies the CallMarker value to two arguments. The first is the IdMarker value applied
        /// to CutUnsecureNamespaceKeyword's result on the list (FALSE WriteFunction). The second is
        /// the ParamMarker value applied to a list headed by ResConverter of the handle, followed
        /// by the elements of ResConverter of ProcessPrintExpsKeyword on the items. env must
        /// already hold the HandleKeyword and ItemsKeyword bindings.
        /// </summary>
        public Flowable BuildJoinResult(Environment env, Globals globals)
        {
            // PendingCompound11 is built on first use and reused afterwards; crossCons adds one
            // element to a list, while crossAppend splices a whole list in.
            return env.lookupVariable(PrintSymbols.CallMarker).apply(env.lookupVariable(PrintSymbols.IdMarker).apply(env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword).apply((VbSymbolTable.PendingCompound11 != null) ? VbSymbolTable.PendingCompound11 : (VbSymbolTable.PendingCompound11 =new Compound((Sexp)Globals.FALSE,new Compound((Sexp)VbSymbolTable.WriteFunction,Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PrintSymbols.ParamMarker).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.HandleKeyword).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.ProcessPrintExpsKeyword).apply(env.lookupVariable(PrintSymbols.ItemsKeyword).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)) , null, globals).crossCons(Compound.nil)) , null, globals);
        }
        /// <summary>
        /// Result for id 2 with no arguments; env and globals are not read.
        /// </summary>
        public Flowable EmptyJoinStream(Environment env, Globals globals)
        {
            return VbSymbolTable.EmptyList;
        }        public Flowable EmptyMatchStream(Environment env, Globals globals)
        {
            return VbSymbolTable.EmptyList;
        }

        /// <summary>
        /// Succeeds only when AMHelper.isType reports the first argument as having the
        /// PrintCommaKeyword type; an empty list or any other first element yields the empty
        /// stream.
        /// </summary>
        public Flowable MatchLeadingType(Compound exp, Environment env, Globals globals)
        {

            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Compound.nil)
            {
             if(!AMHelper.isType(PrintSymbols.PrintCommaKeyword, exp.car, env, globals)) {
                return KStream.theEmptyStream;
             }
             exp = exp.cdr;
            }
             else
            {
             return KStream.theEmptyStream;
            }

          return AddRestSegment(exp, exp, cframe, env, globals);
         }        public Flowable AddRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds RestKeyword to every argument after the leading one; exp and iseg are the same
            // list here and only exp is read.
            return cframe= cframe.addBinding(new Binding(PrintSymbols.RestKeyword,(Flowable)(new SegmentAtom(exp,Compound.nil))));
                     }


        public Flowable BuildMatchResult(Environment env, Globals globals)
        {
            // Applies the SegmentKeyword value to a list that starts with EmptyList and continues
            // with the elements ProcessPrintExpsKeyword returns for the rest; env must hold
            // RestKeyword.
            return env.lookupVariable(PrintSymbols.SegmentKeyword).apply(((Sexp)VbSymbolTable.EmptyList).crossCons(env.lookupVariable(PrintSymbols.ProcessPrintExpsKeyword).apply(env.lookupVariable(PrintSymbols.RestKeyword).crossAppend(Compound.nil), null, globals).crossAppend(Compound.nil)) , null, globals);
        }
        public int closureid=0;
        /// <summary>
        /// Keeps only the id and the environment; globals is not stored.
        /// </summary>
        public JoinClosureAtom(int cid, Environment env, Globals globals) : base(env)
        {
         closureid = cid;
                     }

        /// <summary>
        /// Flatmap continuation from apply: label 1 builds a join result and label 0 a match result
        /// for each frame, using the Globals held in state[0]. Other labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable v_return = null;

            switch (label)
            {
                case (int)1:
                    {
                     // The environment extended by this frame is stored in
                     // InternalFunction.addjoinresult before the builder reads it.
                     InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    v_return = BuildJoinResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                    }
                case (int)0:
                    {
                     InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

                    v_return = BuildMatchResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    } 
                     break;
                 default:
                     break;
            }
           return v_return;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable v_return = null;
            Flowable res=null;

            switch(closureid){
                case (int)3:

                    res = BuildHeadFrame(args, env, globals);
                    if(res != KStream.theEmptyStream)
                    {
                   // Without CallXOperatorKeyword only the head frame of res is used; with it,
                   // every frame in the stream goes through call label 1.
                   if(exp != PrintSymbols.CallXOperatorKeyword)
                           v_return = BuildJoinResult(env.adjoin((Frame)res.getHead()), globals);
                   else
                           v_return = res.flatmap(new GenericInternalFunction(this,(int)1, new object[]{globals}));
                      }
                 break;
                case (int)2:
                    if(args == Compound.nil)
                    {
                           // An empty argument list matches with an empty frame; any other list is
                           // a failed match.
                           res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                     v_return = EmptyJoinStream(env.adjoin((Frame)res.getHead()), globals);
                      }
                       else
                         res=KStream.theEmptyStream;
                   break;
                case (int)1:
                    if(args == Compound.nil)
                    {
                           res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                     v_return = EmptyMatchStream(env.adjoin((Frame)res.getHead()), globals);
                      }
                       else
                         res=KStream.theEmptyStream;
                   break;
                case (int)0:

                    res = MatchLeadingType(args, env, globals);
                    if(res != KStream.theEmptyStream)
                    {
                   if(exp != PrintSymbols.CallXOperatorKeyword)
                           v_return = BuildMatchResult(env.adjoin((Frame)res.getHead()), globals);
                   else
                           v_return = res.flatmap(new GenericInternalFunction(this,(int)0, new object[]{globals}));
                      }
                   break;
            }

            // On a failed match, CallXOperatorKeyword callers get the empty stream, a symbol exp
            // is returned as the value, and any other exp raises OutOfTheLanguageException. For
            // example, id 2 with args (x) and a symbol exp returns that symbol.
            if(res==KStream.theEmptyStream) {
                if(exp == PrintSymbols.CallXOperatorKeyword)
                    v_return = KStream.theEmptyStream;
                 else
                     if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                         v_return = exp;
                 else
                    throw new OutOfTheLanguageException(exp);
                      }
            return v_return;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps closureid but binds the given environment; null globals is harmless
            // since the constructor ignores it.
            return new JoinClosureAtom(closureid, env, null);
        }
    }
}
