/*
 * Implements a closure whose body is picked by an integer id and which evaluates over streams of
 * binding frames. apply first unifies the call arguments through one of four binding methods. On
 * success it extends the captured environment with the first frame and evaluates the matching
 * body. For ids 0 and 1, a call made with Symbols.CallXOperator instead flatmaps over every frame,
 * passing a GenericInternalFunction labelled 7 or 22 that calls back into call. call sends each
 * label and its saved state array to the matching step method, so every label and state layout
 * created for this closure must match the casts there.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
    public partial class FlatmapClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Selects the body that apply evaluates; only 0 to 3 are handled, and getcopy passes it on
        /// so a copy keeps the same body.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored: apply and call receive globals on each invocation
        /// instead, which is why getcopy can pass null here.
        /// </summary>
        public FlatmapClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        : base(env)
        {
            this.closureid = cid; 
        }
                
        /// <summary>
        /// Resumes a suspended step: label picks the method, state holds the values captured when
        /// the continuation was made, and arg is what the stream delivers. For most labels arg is
        /// the current Frame. For 7 and 22 arg is a stream whose head is a frame. For 4, 8, 10, 12,
        /// 14 and 17 arg is ignored and the frame comes from state[2].
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // Stays null when no case matches the label, so an unknown label makes call return
            // null rather than throw.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            switch (label)
            {
                case 22 :
                        // Label 22 is the continuation that apply builds for closure id 1 under
                        // CallXOperator, and state[0] is the globals captured there. The adjoined
                        // environment passes through the static field
                        // InternalFunction.addjoinresult, which all instances share, so this write
                        // and the read on the next line must stay together.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        r = this.Solve((Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                        break;
                    case 21 : {
                        // Labels 0, 1, 2, 3, 5, 6, 18, 19, 20 and 21 share one layout: state[0] is
                        // the pattern or expression being matched, arg is the current frame,
                        // state[1] is the environment and state[2] is the globals.
                        r = this.BindPairFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 20 : {
                        r = this.BindSingleExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 19 : {
                        r = this.BindTripleFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 18 : {
                        r = this.BindRawAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 17 : {
                        // Labels 4, 8, 10, 12, 14 and 17 walk a list. state[0] is the current
                        // cell, and its cdr is passed so the next step works on the rest. state[1]
                        // is a second compound passed as is, state[2] is the frame, state[3] the
                        // environment and state[4] the globals.
                        r = this.InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                    }
                    case 16 : {
                        // Labels 9, 13, 15 and 16 carry two compounds in state[0] and state[1] and
                        // take the frame from arg, with the environment in state[2] and the
                        // globals in state[3].
                        r = this.ProcessSequenceBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                    case 15 : {
                        r = this.ProcessBodyStep((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                    case 14 : {
                        r = this.EvaluateBodySegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                    }
                    case 13 : {
                        r = this.EvaluateStepBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                    case 12 : {
                        r = this.EvaluateLoopSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                    }
                    case 11 : {
                        r = this.EvaluateLoopStep((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                    case 10 : {
                        r = this.EvaluateSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                    }
                    case 9 : {
                        r = this.EvaluateSequenceSteps((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                    case 8 : {
                        r = this.EvaluateSegmentInterleave(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                    }
                    case 7 :
                        // Label 7 mirrors label 22 for closure id 0: the head frame of arg extends
                        // the captured env through the same static field, and Run evaluates the
                        // body with globals from state[0].
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        r = this.Run((Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                        break;
                    case 6 : {
                        r = this.BindArgumentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 5 : {
                        r = this.BindAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 4 : {
                        r = this.BindSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                    }
                    case 3 : {
                        r = this.BindSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 2 : {
                        r = this.BindSecondFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 1 : {
                        r = this.BindFirstFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 0 : {
                        r = this.BindArgumentHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
            }
            return r;
        }
        
        /// <summary>
        /// Only the id is carried over; env becomes the captured environment, and globals is null
        /// because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.FlatmapClosure(closureid, env, null);
        }

        /// <summary>
        /// Unifies args against the parameters of the body chosen by closureid, then evaluates that
        /// body in the captured environment extended with a bound frame. exp sets the mode: the
        /// CallXOperator marker asks for a stream over every solution, and otherwise exp decides
        /// what a failed binding returns.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Holds the stream of frames from binding. It stays null if closureid matches no case,
            // and then the failure branch below is skipped and null is returned.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable unified = null;
            
            switch (closureid)
            {
                // Id 2 binds with BindHead and runs Execute on success; unlike ids 0 and 1 it has
                // no per-frame path even when exp is the marker.
                case 2 :
                {
                    unified = this.BindHead(args, env, globals);
                    // Compared by reference with the shared empty-stream instance; only the first
                    // frame, taken by getHead, is used.
                    if (unified != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = this.Execute(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)unified.getHead()), globals);
                    }
                    break;
                }
                // Id 3 likewise ignores the marker and evaluates ApplyCrossProduct on the first
                // frame produced by BindSixArguments.
                case 3 :
                {
                    unified = this.BindSixArguments(args, env, globals);
                    if (unified != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = this.ApplyCrossProduct(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)unified.getHead()), globals);
                    }
                    break;
                }
                case 1 :
                {
                    unified = this.EvaluateSequence(args, env, globals);
                    if (unified != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The test is by reference against the marker; without it, only the first
                        // frame of the binding stream is evaluated, and any further solutions are
                        // dropped.
                        if ((object)exp != (object)Symbols.CallXOperator)
                        {
                            result = this.Solve(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)unified.getHead()), globals);
                        }
                        else
                        {
                            // With the marker, each frame of unified later reaches call with label
                            // 22 and state {globals}, so Solve runs once per frame and flatmap
                            // combines the resulting streams.
                            result = unified.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[] {globals}));
                        }
                    }
                    break;
                }
                // Id 0 follows the same scheme as id 1, with BindArguments for binding and Run as
                // the body.
                case 0 :
                {
                    unified = this.BindArguments(args, env, globals);
                    if (unified != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if ((object)exp != (object)Symbols.CallXOperator)
                        {
                            result = this.Run(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)unified.getHead()), globals);
                        }
                        else
                        {
                            // Label 7 sends each frame to Run through call, matching the
                            // single-frame path above.
                            result = unified.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {globals}));
                        }
                    }
                    break;
                }
            }
            
            // Reached only when binding produced no frame. A CallXOperator call yields the empty
            // stream, so the caller sees zero solutions. A plain call whose exp is a symbol gets
            // that symbol back. Any other exp raises OutOfTheLanguageException carrying exp.
            if (unified == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if ((object)exp == (object)Symbols.CallXOperator)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A SymbolAtom passes this check while exp is typed as Flowable, so it is
                    // returned unchanged as the result.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        result = exp;                        
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            
            // On success this is the body's stream, built from the first frame only, except for
            // ids 0 and 1 under the marker, where it covers every frame.
            return result;
        }
    }
}
