/*
 * Implements four related closures in one class, chosen by closureid: each binds the whole
 * argument list as one segment under ParametersSym, then applies the ResOp closure to those
 * parameters and hands its result to a marker closure (DivMarker, AddSimpMarker, SubSimpMarker or
 * MulSimpMarker for ids 0 to 3). apply builds the binding frame with BindSegmentN. It then either
 * evaluates at once in an environment extended by that frame, or, when the caller passes
 * CallXOperatorSym, defers through flatmap with a GenericInternalFunction that carries the same
 * number as a label. call is the re-entry point for that deferred route and repeats the
 * evaluation, keyed by label instead of closureid. Every named closure is looked up in the
 * environment when the closure runs, so each must be reachable from the environment given to the
 * constructor.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq {
    /// <summary>
    /// Serializable closure whose operation is fixed by closureid; getcopy keeps that id, so a copy
    /// rebound to another environment still performs the same operation.
    /// </summary>
    [System.Serializable]
    public class JoinClosure2: ClosureAtom {
        /// <summary>
        /// Starts from the empty PairFrame so the frame holds only the ParametersSym binding; exp
        /// is passed twice because BindSegmentFrame3 takes it both as the segment source and as
        /// iseg.
        /// </summary>
        public Flowable BindSegment3(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindSegmentFrame3(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds ParametersSym to a SegmentAtom running from exp to Compound.nil, that is, the full
        /// argument list; nothing here checks how many arguments there are. The reassigned cframe
        /// is what gets returned.
        /// </summary>
        public Flowable BindSegmentFrame3(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.ParametersSym, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Makes three lookups in env. ParametersSym is wrapped with crossCons(Compound.nil) and
        /// passed to ResOp, and ResOp's result, after crossAppend(Compound.nil), becomes the
        /// argument of MulSimpMarker; both applies pass null as exp. Example: with arguments (x y)
        /// bound, MulSimpMarker receives ResOp's result for the segment (x y).
        /// </summary>
        public Flowable EvaluateJoin3(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.MulSimpMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.ResOp).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.ParametersSym).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
        }
        /// <summary>
        /// Same frame construction as BindSegment3; variants 0 to 2 differ from variant 3 only in
        /// the marker their EvaluateJoin method applies.
        /// </summary>
        public Flowable BindSegment2(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindSegmentFrame2(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentFrame2(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.ParametersSym, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same chain as EvaluateJoin3, except the outer call goes to SubSimpMarker.
        /// </summary>
        public Flowable EvaluateJoin2(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.SubSimpMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.ResOp).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.ParametersSym).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
        }
        public Flowable BindSegment1(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindSegmentFrame1(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentFrame1(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.ParametersSym, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same chain as EvaluateJoin3, except the outer call goes to AddSimpMarker.
        /// </summary>
        public Flowable EvaluateJoin1(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.AddSimpMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.ResOp).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.ParametersSym).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
        }
        public Flowable BindSegment0(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindSegmentFrame0(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentFrame0(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.ParametersSym, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same chain as EvaluateJoin3, except the outer call goes to DivMarker.
        /// </summary>
        public Flowable EvaluateJoin0(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.DivMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.ResOp).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.ParametersSym).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
        }
        /// <summary>
        /// Deferred path from apply: label is the closureid number given to
        /// GenericInternalFunction, and state[0] is the Globals in the one-element array built
        /// there. The head of arg must be a Frame for the cast to succeed. A label outside 0 to 3
        /// returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable resultingValue=null;

            switch(label) {
                case 3:
                    // The extended environment is stored in the static
                    // InternalFunction.addjoinresult before evaluation, so that field is shared by
                    // all callers and overwritten on each call.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    resultingValue=EvaluateJoin3(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    resultingValue=EvaluateJoin2(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    resultingValue=EvaluateJoin1(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    resultingValue=EvaluateJoin0(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }
            return resultingValue;
        }
        /// <summary>
        /// Selects the variant: 0 DivMarker, 1 AddSimpMarker, 2 SubSimpMarker, 3 MulSimpMarker. It
        /// is set by the constructor.
        /// </summary>
        public int closureid=0;
        /// <summary>
        /// Passes env to the base closure; apply and call read it there as env.
        /// </summary>
        public JoinClosure2(int cid,Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)              : base(env) {closureid=cid;}
        /// <summary>
        /// exp acts as a mode flag. CallXOperatorSym requests the stream route through flatmap, and
        /// any other value evaluates directly; on the empty-stream branch it also decides the
        /// fallback result.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable resultingValue=null;
            Flowable varFlo=null;

            switch(closureid) {
                case 3:
                    varFlo = BindSegment3(args,env,globals);
                    // Only a non-empty binding result is evaluated; an empty stream falls through
                    // to the check after the switch.
                    if(varFlo!=KStream.theEmptyStream) {
                        // Direct route: the frame's head is adjoined to the closure's environment
                        // and the join is evaluated immediately, giving one Flowable instead of a
                        // flatmapped stream.
                        if(exp!=Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.CallXOperatorSym) resultingValue=EvaluateJoin3(
    env.adjoin((Frame)varFlo.getHead()),
    globals);
        else
        resultingValue=(varFlo).flatmap(new GenericInternalFunction(this,3,new object[]{globals})
          );                    }
                    break;
                case 2:
                    varFlo = BindSegment2(args,env,globals);
                    if(varFlo!=KStream.theEmptyStream) {
                        if(exp!=Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.CallXOperatorSym) resultingValue=EvaluateJoin2(
    env.adjoin((Frame)varFlo.getHead()),
    globals);
        else
        resultingValue=(varFlo).flatmap(new GenericInternalFunction(this,2,new object[]{globals})
          );                    }
                    break;
                case 1:
                    varFlo = BindSegment1(args,env,globals);
                    if(varFlo!=KStream.theEmptyStream) {
                        if(exp!=Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.CallXOperatorSym) resultingValue=EvaluateJoin1(
    env.adjoin((Frame)varFlo.getHead()),
    globals);
        else
        resultingValue=(varFlo).flatmap(new GenericInternalFunction(this,1,new object[]{globals})
          );                    }
                    break;
                case 0:
                    varFlo = BindSegment0(args,env,globals);
                    if(varFlo!=KStream.theEmptyStream) {
                        if(exp!=Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.CallXOperatorSym) resultingValue=EvaluateJoin0(
    env.adjoin((Frame)varFlo.getHead()),
    globals);
        else
        resultingValue=(varFlo).flatmap(new GenericInternalFunction(this,0,new object[]{globals})
          );                    }
                    break;
            }
            // With an empty binding result, CallXOperatorSym yields the empty stream, a symbol in
            // exp is returned as it is, and anything else raises OutOfTheLanguageException
            // carrying exp.
            if(varFlo==KStream.theEmptyStream) {
                if(exp==Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq.SymbolCatalog.CallXOperatorSym) resultingValue=KStream.theEmptyStream;
                else if(exp is SymbolAtom) resultingValue=exp;
                else throw new OutOfTheLanguageException(exp);
            }
            // resultingValue is still null here when closureid is outside 0 to 3 and the
            // empty-stream block did not set it.
            return resultingValue;
        }
        /// <summary>
        /// Builds a fresh closure with the same closureid over the given environment; null is
        /// passed for globals because apply and call receive Globals as arguments.
        /// </summary>
        public override ClosureAtom getcopy(Environment env){ 
            return new JoinClosure2(closureid,env,null);
        }
    }
    
}
