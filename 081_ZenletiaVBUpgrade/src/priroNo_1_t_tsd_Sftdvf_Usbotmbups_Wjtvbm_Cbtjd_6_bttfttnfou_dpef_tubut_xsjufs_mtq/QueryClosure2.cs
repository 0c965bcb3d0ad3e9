/*
 * Implements a closure whose apply behaviour is picked by closureid. Id 0 evaluates a single
 * argument with Eval. Id 2 evaluates a single argument with EvalDepthFirst. Id 1 takes one
 * compound argument, splits it into a functor and the rest, hands the rest to MapSegment together
 * with a new id-2 closure, and applies the evaluated functor to that result. The binding helpers
 * start from PairFrame.nil and add Functor, Rest, OriginalStructure or X; apply then adjoins that
 * frame to the closure's environment before the Run methods look those names up. Deferred steps go
 * through GenericInternalFunction, which calls back into call with a label and a state array.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_xsjufs_mtq
{
    /// <summary>
    /// Apart from the base environment, the only instance state is closureid, so getcopy can
    /// rebuild an equivalent closure from that id and a new environment.
    /// </summary>
    [System.Serializable()]
    public class QueryClosure2: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Only a one-element list passes, since for (x) the cdr is Compound.nil; () or (x y)
            // gives the empty stream, which apply treats as an argument-shape mismatch.
            if (((Compound)exp != Compound.nil && ((Compound)(((Compound)exp).cdr as Compound)) == Compound.nil))
            {
                return ExpandSolutions(((Compound)exp).car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable flep = null;
            flep = CheckAndEvaluate(exp, cframe, env, globals);
            // Each frame from CheckAndEvaluate is routed through call with label 0; the state
            // array holds exp, env and globals in that order, and call reads them back by index,
            // so the two must stay in step.
            return ((Flowable)flep).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp, env, globals }));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Records the whole unsplit expression under OriginalStructure, so the frame carries
            // it next to Functor and Rest.
            cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Binding(KablokSymbols.OriginalStructure, (Flowable)exp));
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The checked expression replaces exp; null ends in the empty stream, and any non-null
            // result is cast to Compound, which throws if it is not one.
            if ((object)(exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return BindFirstAndRest(((Compound)(object)exp), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty compound yields the empty stream instead of a frame.
            if (exp != Compound.nil)
            {
                // For (f a b), Functor is bound to f and exp advances to the cdr (a b).
                cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Binding(KablokSymbols.Functor, (Flowable)exp.car));
                exp = exp.cdr as Compound;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rest is bound to a SegmentAtom built over the remaining elements, so for (f a b) it
            // wraps (a b).
            return cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Binding(KablokSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Runs in the environment extended by the id-1 frame. NewRest is MapSegment applied to a
        /// fresh id-2 closure and the Rest value; Result is Eval of Functor with the optimized
        /// environment, and that result is then applied to NewRest. Each defined value is forced
        /// before the next statement reads it, so NewRest is complete before Result is computed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)env.defineVariable(KablokSymbols.NewRest, (Flowable)env.lookupVariable(KablokSymbols.MapSegment).apply((Flowable)new QueryClosure2(2, env, globals).crossCons((Flowable)env.lookupVariable(KablokSymbols.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KablokSymbols.Result, (Flowable)env.lookupVariable(KablokSymbols.Eval).apply((Flowable)env.lookupVariable(KablokSymbols.Functor).crossCons((Flowable)((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply((Flowable)env.lookupVariable(KablokSymbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            return (Flowable)env.lookupVariable(KablokSymbols.Result);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Same one-element check as EvaluateFirst; the single element is bound to X.
            if (((Compound)exp != Compound.nil && ((Compound)(((Compound)exp).cdr as Compound)) == Compound.nil))
            {
                cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Binding(KablokSymbols.X, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies EvalDepthFirst to the one-element list (X); both names are looked up in the
        /// environment adjoined with BindHead's frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (Flowable)env.lookupVariable(KablokSymbols.EvalDepthFirst).apply((Flowable)env.lookupVariable(KablokSymbols.X).crossCons(Compound.nil), null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (((Compound)exp != Compound.nil && ((Compound)(((Compound)exp).cdr as Compound)) == Compound.nil))
            {
                cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Binding(KablokSymbols.X, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Unlike ApplyTail, this evaluates X through Eval with the optimized environment as a
        /// second argument, then stores the value as Result and returns it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)env.defineVariable(KablokSymbols.Result, (Flowable)env.lookupVariable(KablokSymbols.Eval).apply((Flowable)env.lookupVariable(KablokSymbols.X).crossCons((Flowable)((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return (Flowable)env.lookupVariable(KablokSymbols.Result);
        }
        /// <summary>
        /// Callback target for GenericInternalFunction. Label 0 adds OriginalStructure to each
        /// frame from ExpandSolutions; label 1 runs RunJoin for each frame in the Callxoperator
        /// case of id 1. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable ret = null;
            switch (label)
            {
                case 1:
                    // The adjoined environment is written to the static
                    // InternalFunction.addjoinresult before RunJoin uses it, so this value is
                    // shared beyond this instance.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    ret = RunJoin(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // state here is the three-element array built in ExpandSolutions, while label 1
                // receives only globals at index 0.
                case 0:
                    ret = BindExpression((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
        return ret;
        }
        /// <summary>
        /// Selects the branch taken in apply; it is set by the constructor and carried over by
        /// getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only env reaches the base class.
        /// </summary>
        public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Each branch first builds a frame from args. If that succeeds, the frame is adjoined to
        /// this.env and only its head frame is used, except in the Callxoperator case of id 1.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable ret = null;
            Flowable leps = null;
            switch (closureid)
            {
                case 2:
                    leps = BindHead(args, this.env, globals);
                if ((Flowable)leps != KStream.theEmptyStream)
                {
                    ret = ApplyTail(env.adjoin((Frame)leps.getHead()), globals);
                }
                    break;
                case 1:
                    leps = EvaluateFirst(args, this.env, globals);
                if ((Flowable)leps != KStream.theEmptyStream)
                {
                    // With an ordinary operand only the first frame is joined. With Callxoperator
                    // every frame is handled lazily through flatmap and call label 1.
                    if ((Flowable)exp != KablokSymbols.Callxoperator)
                    {
                        ret = RunJoin(this.env.adjoin((Frame)leps.getHead()), globals);
                    }
                    else
                    {
                        ret = ((Flowable)leps).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { globals }));
                    }
                }
                    break;
                case 0:
                    leps = BindLeadElement(args, this.env, globals);
                if ((Flowable)leps != KStream.theEmptyStream)
                {
                    ret = RunSingle(this.env.adjoin((Frame)leps.getHead()), globals);
                }
                    break;
            }
            // Fallback for a shape mismatch. With args (a b) and id 0, a Callxoperator exp gives
            // the empty stream, a SymbolAtom exp is returned unchanged, and anything else raises
            // OutOfTheLanguageException.
            if ((Flowable)leps == KStream.theEmptyStream)
            {
                if ((Flowable)exp == KablokSymbols.Callxoperator)
                {
                    ret = KStream.theEmptyStream;
                }
                else if ((Flowable)exp is SymbolAtom)
                {
                    ret = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }
        /// <summary>
        /// The copy keeps closureid but binds to the given environment; globals is passed as null,
        /// which the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure2(this.closureid, (Environment)env, null);
        }
    }
}
