/*
 * Implements four closures on a single argument, picked by a numeric id, plus callbacks that a
 * flatmap uses to continue per solution. Each id first matches the argument list and builds a
 * binding frame. Id 0 and id 2 bind the argument to XSymbol and then evaluate it. Id 3 accepts
 * only a PointAmpSymbol form and rebinds its arguments. Id 1 splits a checked expression into
 * functor and rest, maps id 2 closures over the rest, and then evaluates the functor with the
 * mapped arguments. For a CallXOperatorSymbol call, ids 1 and 3 flatmap over all frames, and call
 * finishes each frame by label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
{
    [System.Serializable()]
    public class QueryClosure : ClosureAtom
    {
        /// Constructor of the Closure
        public QueryClosure(int cid, Environment env, Globals globals) 
		: base(env)
        {
            // The globals argument is not stored; only the id and the base environment are kept.
            closureid = cid;
        }
        /// Closure dispatcher
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable expr = null;
            switch (closureid)
            {
                case 2:
                    // Id 2 evaluates the single argument depth-first. It never checks for
                    // CallXOperatorSymbol because its match yields one frame, not a stream.
                    expr = BindCarFrame(args, env, globals);
                    if (expr != KStream.theEmptyStream)
                    	result = ApplyBoundHead(env.adjoin((Frame)expr.getHead()), globals);			
                    break;
                case 3:
                    expr = this.ApplyToHead(args, env, globals);
                    if (expr != KStream.theEmptyStream)
                    	if (exp != Symbols.CallXOperatorSymbol)
                    		result = InvokeWithNoArguments(env.adjoin((Frame)expr.getHead()), globals);
                    	else
                    		result = expr.flatmap((InternalFunction)new GenericInternalFunction(this, 2, new object []{globals}));
                    break;
                case 1:
                    expr = ProcessHead(args, env, globals);
                    if (expr != KStream.theEmptyStream)
                    	if (exp != Symbols.CallXOperatorSymbol)
                    		result = this.DefineAndForce(env.adjoin((Frame)expr.getHead()), globals);
                    	else
                    		result = expr.flatmap((InternalFunction)new GenericInternalFunction(this, 1, new object []{globals}));
                    break;
                case 0:
                    expr = BindHeadFrame(args, env, globals);
                    if (expr != KStream.theEmptyStream)
                    	result = this.DefineOptimized(env.adjoin((Frame)expr.getHead()), globals);
                    break;
            }
            // Reached when the match failed. CallXOperatorSymbol yields the empty stream, any
            // other symbol is returned unchanged, and anything else throws
            // OutOfTheLanguageException.
            if (expr == KStream.theEmptyStream)        {
                if (exp == Symbols.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }
        public int closureid = 0;
        public Flowable ApplyToHead(Compound exp, Environment env, Globals globals)
        {
            Frame thenv = PairFrame.nil;
            // This accepts exactly one argument. For example, (a) goes on, while () and (a b) give
            // the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                return EvaluateFunctor(exp.car, thenv, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable EvaluateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The check returns null unless the expression is a form headed by PointAmpSymbol. On
            // success it is treated as a Compound and its tail is bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PointAmpSymbol)) != null)
                return EvaluateArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds BoundsSymbol to a segment from exp to the end of the list and returns the
            // extended frame, which serves as a one-frame result.
            return cframe = cframe.addBinding(new Binding(Symbols.BoundsSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable InvokeWithNoArguments(Environment env, Globals globals)
        {
            // PointAmpSymbol is called with the elements of the Bounds segment spliced in as its
            // arguments.
            return env.lookupVariable(Symbols.PointAmpSymbol).apply(env.lookupVariable(Symbols.BoundsSymbol).crossAppend(Compound.nil), null, globals);
        }
        public Flowable ProcessHead(Compound exp, Environment env, Globals globals)
        {
            Frame thenv = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                return FlatMapResults(exp.car, thenv, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable FlatMapResults(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable expr = null;
            expr = CheckAndEvaluate(exp, cframe, env, globals);
            // Every frame produced by the check is passed to call label 0, which records the
            // original argument through BindValue. The state array order (exp, env, globals) must
            // match the casts used in call.
            return expr.flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object []{exp, env, globals}));
        }
        public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.OriginalStructureSymbol, exp));
            return cframe;
        }
        public Flowable CheckAndEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from the check means the expression is not acceptable, so no frames are
            // produced.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return BindFirstAndRest((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty list cannot supply a functor, so it yields the empty stream.
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.FunctorSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return BindRemainder(exp, exp, cframe, env, globals);
        }
        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable DefineAndForce(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.NewRestSymbol, env.lookupVariable(Symbols.MapSegmentSymbol).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.RestSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.ResultSymbol, env.lookupVariable(Symbols.EvalSymbol).apply(env.lookupVariable(Symbols.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.NewRestSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(Symbols.ResultSymbol);
        }
        public Flowable BindCarFrame(Compound exp, Environment env, Globals globals)
        {
            Frame thenv = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                // Same single-argument rule as ApplyToHead. Here the lone argument is bound to
                // XSymbol in a new frame.
                thenv = thenv.addBinding(new Binding(Symbols.XSymbol, exp.car));
                return thenv;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable ApplyBoundHead(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.EvalDepthFirstSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons(Compound.nil), null, globals);
        }
        public Flowable BindHeadFrame(Compound exp, Environment env, Globals globals)
        {
            Frame thenv = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                thenv = thenv.addBinding(new Binding(Symbols.XSymbol, exp.car));
                return thenv;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable DefineOptimized(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.ResultSymbol, env.lookupVariable(Symbols.EvalSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(Symbols.ResultSymbol);
        }
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            // The labels match the numbers given to GenericInternalFunction in apply and
            // FlatMapResults, so renumbering one side breaks the other.
            switch (label)
            {
                case 2:
                    // The adjoined environment is written to the static
                    // InternalFunction.addjoinresult before use, so the last call from any closure
                    // overwrites it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = InvokeWithNoArguments(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = this.DefineAndForce(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    // Here arg is a frame from CheckAndEvaluate, and state[0] is the original
                    // argument bound to OriginalStructureSymbol.
                    result = BindValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
    }
}
