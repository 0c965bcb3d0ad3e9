/*
 * Implements a closure whose numeric id picks one of three behaviours when it is applied to a
 * one-element argument list. Id 1 takes a form such as (foo a b) and binds functor to foo, rest to
 * a segment over (a b), and original-structure to the whole form. It then calls map-segment with
 * an id-2 closure over rest and applies the evaluated functor to the mapped values. Id 2 binds x
 * and calls eval-depth-first on it, and id 0 binds x and evaluates it with eval. Helper methods
 * build frames, and apply adjoins each frame to the closure's environment before the named
 * variables are looked up.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbdspt_mtq
{
#pragma warning disable 1591

    using System;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    [Serializable]
    public class MapSegmentClosure : ClosureAtom
    {

        public MapSegmentClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Selects the branch in apply: 0 evaluates x, 1 expands and maps a form, and 2 calls
        /// eval-depth-first. getcopy carries the id over to the copy.
        /// </summary>
        public int closureid = 0;

        #region methods

        public Flowable ExpandHead(Compound exp, Environment env, Globals globals)
        {
            Frame frame;
            frame = PairFrame.nil;
            // The test passes only for a list of exactly one element. An empty list, or one with
            // two or more elements, yields the empty stream, which apply treats as no match.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                return ExpandExpression(exp.car, frame, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ExpandExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable iteration = null;
            iteration = EvaluateExpression(exp, cframe, env, globals);
            // Each frame from EvaluateExpression goes through call with label 0 to gain the
            // original-structure binding. The state array holds exp, env and globals in that
            // order.
            return iteration.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }

        public Flowable AddOriginalBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolNames.OriginalStructureSymbol, exp));
            return cframe;
        }

        public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeCheckExpression rejects the expression and produces no frame. A
            // non-null result is cast to Compound before binding.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return BindFunctorAndRest((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindFunctorAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // For (foo a b), functor is bound to foo and exp moves on to (a b) for the rest
                // binding.
                cframe = cframe.addBinding(new Binding(SymbolNames.FunctorSymbol, exp.car));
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
            // Rest is wrapped as a SegmentAtom running from exp to nil, which covers the whole
            // remainder. The frame itself is returned as the Flowable.
            return cframe = cframe.addBinding(new Binding(SymbolNames.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Runs in the environment that apply builds from a match frame. New-rest is defined as
        /// map-segment applied to an id-2 closure and the rest segment. Result is then defined as
        /// eval of functor, with env.optimize() as eval's second argument, applied to new-rest
        /// appended to an empty list. Each define is forced before the next, so new-rest exists
        /// when result is computed.
        /// </summary>
        public Flowable MapSegmentsAndEvaluate(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolNames.NewRestSymbol, env.lookupVariable(SymbolNames.MapSegmentSymbol).apply(new MapSegmentClosure(2, env, globals).crossCons(env.lookupVariable(SymbolNames.RestSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.ResultSymbol, env.lookupVariable(SymbolNames.EvalSymbol).apply(env.lookupVariable(SymbolNames.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolNames.NewRestSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolNames.ResultSymbol);
        }

        public Flowable FirstArgFrame(Compound exp, Environment env, Globals globals)
        {
            Frame frame;
            frame = PairFrame.nil;
            // Uses the same one-element test as ExpandHead, but binds the element directly to x
            // without any checking.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                frame = frame.addBinding(new Binding(SymbolNames.XSymbol, exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvalDepthFirstCall(Environment env, Globals globals)
        {
            // This is the id-2 behaviour that MapSegmentsAndEvaluate hands to map-segment.
            return env.lookupVariable(SymbolNames.EvalDepthFirstSymbol).apply(env.lookupVariable(SymbolNames.XSymbol).crossCons(Compound.nil), null, globals);
        }

        public Flowable XArgFrame(Compound exp, Environment env, Globals globals)
        {
            Frame frame;
            frame = PairFrame.nil;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                frame = frame.addBinding(new Binding(SymbolNames.XSymbol, exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvalXAndBind(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolNames.ResultSymbol, env.lookupVariable(SymbolNames.EvalSymbol).apply(env.lookupVariable(SymbolNames.XSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolNames.ResultSymbol);
        }

        /// <summary>
        /// The exp parameter works both as a flag and as a fallback. When it is
        /// CallXOperatorSymbol, id 1 maps over every frame and a failed match yields the empty
        /// stream. Otherwise only the first frame is used, and a failed match returns exp if it is
        /// a symbol or throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            int closureid = this.closureid;
            Flowable header = null;
            switch (closureid)
            {
                case (2):
                    {
                        header = FirstArgFrame(args, env, globals);
                        if (header != KStream.theEmptyStream)
                        {
                            // Only the first frame, taken with getHead, is adjoined to the
                            // environment.
                            result = EvalDepthFirstCall(env.adjoin((Frame)header.getHead()), globals);
                        }
                        break;
                    }
                case (1):
                    {
                        header = ExpandHead(args, env, globals);
                        if (header != KStream.theEmptyStream)
                        {
                            if (exp != SymbolNames.CallXOperatorSymbol)
                            {
                                result = MapSegmentsAndEvaluate(env.adjoin((Frame)header.getHead()), globals);
                                break;
                            }
                            // Each frame in the header stream is processed through call with label
                            // 1 and gives its own result.
                            result = header.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                        break;
                    }
                case (0):
                    {
                        header = XArgFrame(args, env, globals);
                        if (header != KStream.theEmptyStream)
                        {
                            result = EvalXAndBind(env.adjoin((Frame)header.getHead()), globals);
                        }
                        break;
                    }
            }
            // This check runs after every branch, so an empty-stream header replaces result
            // whichever id was used.
            if (header == KStream.theEmptyStream)
            {
                if (exp == SymbolNames.CallXOperatorSymbol)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Globals is passed as null because the constructor stores only cid and passes env to
            // the base.
            return new MapSegmentClosure(closureid, env, null);
        }

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                    {
                        // The adjoined environment is stored in the static
                        // InternalFunction.addjoinresult before use. Being static, it is shared
                        // with any other code that writes it.
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        result = MapSegmentsAndEvaluate(InternalFunction.addjoinresult, (Globals)state[0]);
                        break;
                    }
                case 0:
                    {
                        // The casts follow the index order of the state array built in
                        // ExpandExpression, { exp, env, globals }.
                        result = AddOriginalBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }
            }
            return result;
        }

        #endregion
    }
}
