/*
 * Runs as a closure in the Kablok evaluator, with three modes chosen by closureid. Mode 1 checks
 * the first argument as an expression, binds its functor, rest segment and original structure in a
 * frame, maps the rest through map-segment using a mode-2 closure, then evaluates the functor and
 * applies it to the mapped rest. Mode 2 evaluates its first argument depth first, and mode 0
 * evaluates it with eval against the optimized environment. Work that continues after a flatmap
 * comes back through call, whose label says which step resumes. Results pass between steps as
 * variables defined in the adjoined environment.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.ExtensibilityRules
{
    [Serializable]

    public class MapSegmentClosure : ClosureAtom
    { 
        /// <summary>
        /// Selects the mode for apply, one of 0, 1 or 2. With any other value no case runs, pframe
        /// stays null, and apply returns null.
        /// </summary>
        public  int closureid = 0;
        public  MapSegmentClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Serves as the continuation for GenericInternalFunction: label 0 comes from
        /// FlatMapEvaluated with state {exp, env, globals}, and label 1 comes from the callx path
        /// in apply with state {globals}. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult field before use, so that field keeps the
                    // last environment built on this path.
                    InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                    result = RunMapSegment(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    result = BindOriginalStructure((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// All three modes bind from args only when it has at least two elements. If it has none or
        /// one, the binding step returns the empty stream and the fallback at the end of this
        /// method decides the result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable pframe = null;
            bool tmp;
            switch (closureid)
            {
                case 2:
                    pframe = BindFirstX(args, env, globals);
                    tmp = pframe == KStream.theEmptyStream;
                    if(!tmp)
                    {
                        res = EvalXSegment(env.adjoin((Frame)pframe.getHead()), globals);
                    }
                    break;
                case 1:
                    pframe = EvalHead(args, env, globals);
                    tmp = pframe == KStream.theEmptyStream;
                    if(!tmp)
                    {
                        tmp = exp == EvaluatorSymbols.CallxOperatorSymbol;
                        if(!tmp)
                        {
                            // Outside callx, only the first frame of the stream is used. The callx
                            // branch below flatmaps so that every frame runs through
                            // RunMapSegment.
                            res = RunMapSegment(env.adjoin((Frame)pframe.getHead()), globals);
                        }
                        else
                        {
                            res = pframe.flatmap(new GenericInternalFunction(this,1,new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    pframe = BindFirstXFrame(args, env, globals);
                    tmp = pframe == KStream.theEmptyStream;
                    if(!tmp)
                    {
                        res = EvalXResult(env.adjoin((Frame)pframe.getHead()), globals);
                    }
                    break;
            }
            // This fallback runs only when no frame was produced. For callxoperator it returns the
            // empty stream, for any other SymbolAtom it returns that symbol unchanged, and for
            // anything else it throws OutOfTheLanguageException.
            tmp = !(pframe == KStream.theEmptyStream);
            if(!tmp)
            {
                tmp = !(exp == EvaluatorSymbols.CallxOperatorSymbol);
                if(!tmp)
                {
                    res = KStream.theEmptyStream;
                }
                else
                {
                    tmp = !(exp is SymbolAtom);
                    if(!tmp)
                    {
                        res = exp;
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
        /// Starts from the empty PairFrame and works only on the first argument. For args ((f a b)
        /// e), exp.car is (f a b).
        /// </summary>
        public Flowable EvalHead(Compound exp, Environment env, Globals globals)
        {
            Frame pframe = PairFrame.nil;
            if(!(exp == Compound.nil || exp.cdr == Compound.nil))
            {
                return FlatMapEvaluated(exp.car, pframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable FlatMapEvaluated(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp = null;
            tmp = EvalCheckedCompound(exp, cframe, env, globals);
            return tmp.flatmap(new GenericInternalFunction(this,0,new object[] { exp, env, globals }));
        }
        public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the whole checked head, for example (f a b), next to its parts, so that later
            // steps can still reach it.
            cframe = cframe.addBinding(new Binding(EvaluatorSymbols.OriginalStructureSymbol, (Flowable)exp));
            return cframe;
        }
        public Flowable EvalCheckedCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The assignment replaces exp with what wfeCheckExpression returns, and that value is
            // cast to Compound. A null return means the check failed and gives the empty stream.
            if((exp= WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return BindFunctorAndRest((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the head into functor and rest. For (f a b), functor binds to f, rest binds to a
        /// segment over (a b), and an empty compound gives the empty stream.
        /// </summary>
        public Flowable BindFunctorAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(EvaluatorSymbols.FunctorSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Wraps the tail in a SegmentAtom ending at Compound.nil, so rest covers the whole
            // remaining list.
            return cframe = cframe.addBinding(new Binding(EvaluatorSymbols.RestSymbol, (Flowable)new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Runs in an environment that already holds functor and rest. It stores new-rest as
        /// map-segment applied to a mode-2 closure and rest, evaluates the functor with eval
        /// against the optimized environment, and applies that to new-rest. forceAllSolutions is
        /// called on each defined value before the next step reads it.
        /// </summary>
        public Flowable RunMapSegment(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(EvaluatorSymbols.NewRestSymbol, env.lookupVariable(EvaluatorSymbols.MapSegmentSymbol).apply(new MapSegmentClosure(2,env,globals).crossCons((Flowable)env.lookupVariable(EvaluatorSymbols.RestSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(EvaluatorSymbols.ResultSymbol, env.lookupVariable(EvaluatorSymbols.EvalSymbol).apply(env.lookupVariable(EvaluatorSymbols.FunctorSymbol).crossCons((Flowable)((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(EvaluatorSymbols.NewRestSymbol).crossAppend((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            return env.lookupVariable(EvaluatorSymbols.ResultSymbol);
        }
        /// <summary>
        /// Binds x to the first argument for mode 2, in the same way BindFirstXFrame does for mode
        /// 0.
        /// </summary>
        public Flowable BindFirstX(Compound exp, Environment env, Globals globals)
        {
            Frame pframe = PairFrame.nil;
            if(!(exp == Compound.nil || exp.cdr == Compound.nil))
            {
                pframe = pframe.addBinding(new Binding(EvaluatorSymbols.XSymbol, (Flowable)exp.car));
                return pframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvalXSegment(Environment env, Globals globals)
        {
            // Calls eval-depth-first from the environment with the one-element list (x).
            return env.lookupVariable(EvaluatorSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(EvaluatorSymbols.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }
        public Flowable BindFirstXFrame(Compound exp, Environment env, Globals globals)
        {
            Frame pframe = PairFrame.nil;
            if(!(exp == Compound.nil || exp.cdr == Compound.nil))
            {
                pframe = pframe.addBinding(new Binding(EvaluatorSymbols.XSymbol, (Flowable)exp.car));
                return pframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvalXResult(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(EvaluatorSymbols.ResultSymbol, env.lookupVariable(EvaluatorSymbols.EvalSymbol).apply(env.lookupVariable(EvaluatorSymbols.XSymbol).crossCons((Flowable)((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            return env.lookupVariable(EvaluatorSymbols.ResultSymbol);
        }
        /// <summary>
        /// Keeps the mode and takes the new environment. The constructor never stores globals, so
        /// passing null changes nothing.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MapSegmentClosure(closureid,env,null);
        }
    }
}
