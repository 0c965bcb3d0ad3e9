/*
 * Implements four closures of an interpreted language in one class, chosen by a numeric id. Each
 * closure accepts exactly one argument, builds a binding frame from it, adjoins that frame to the
 * captured environment and runs the body for its id. Id 1 splits its argument into a functor and
 * the remaining elements, passes a new closure 2 and those elements to whatever MapSegment is
 * bound to, then evaluates the functor and applies it to the outcome. Id 2 hands its argument to
 * EvalDepthFirst, id 0 evaluates it in the optimized environment, and id 3 returns it unchanged.
 * Steps deferred over streams of frames come back through call, keyed by a label and a state
 * array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    [Serializable]
    public class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the body apply runs; ids 0 to 3 are handled and other values match no case in
        /// apply.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null.
        /// </summary>
        public QueryClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Each case asks its frame builder for bindings; the empty stream means the argument shape
        /// was rejected, and the fallback after the switch decides the result in that case.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            switch (this.closureid)
            {
                case 2:
                    bindings = this.FirstArgumentFrame(args, this.env, globals);
                    // Only the head frame is used here, so any further frames in the stream are
                    // ignored.
                    if ((bindings != KStream.theEmptyStream))
                    {
                        result = this.ApplyCollectedArguments(this.env.adjoin(((Frame)(bindings.getHead()))), globals);
                    }
                    break;
                case 3:
                    bindings = this.SingleArgumentFrame(args, this.env, globals);
                    if ((bindings != KStream.theEmptyStream))
                    {
                        result = this.LookupArgument(this.env.adjoin(((Frame)(bindings.getHead()))), globals);
                    }
                    break;
                case 1:
                    bindings = this.EvaluateFirstArgument(args, this.env, globals);
                    if ((bindings != KStream.theEmptyStream))
                    {
                        // When called through CallXOperator, every frame is run lazily through
                        // flatmap rather than only the first.
                        if ((exp != Symbols.CallXOperator))
                        {
                            result = this.RunQuery(this.env.adjoin(((Frame)(bindings.getHead()))), globals);
                        }
                        else
                        {
                            Flowable stream = bindings;
                            QueryClosure target = this;
                            int label = 1;
                            // The state holds only globals, which call reads back as state[0]
                            // under label 1.
                            object[] state = new object[1];
                            state[0] = globals;
                            result = stream.flatmap(new GenericInternalFunction(target, label, state));
                        }
                    }
                    break;
                case 0:
                    bindings = this.ArgumentHeadFrame(args, this.env, globals);
                    if ((bindings != KStream.theEmptyStream))
                    {
                        result = this.RunSimpleQuery(this.env.adjoin(((Frame)(bindings.getHead()))), globals);
                    }
                    break;
            }
            // Example: a call with two arguments makes the builder return the empty stream; the
            // call then yields the empty stream for CallXOperator, echoes exp when it is a symbol,
            // and throws for anything else.
            if ((bindings == KStream.theEmptyStream))
            {
                if ((exp == Symbols.CallXOperator))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Runs in two forced steps. NewRest is defined and all its solutions forced before Result
        /// reads it, so the functor is applied only to fully computed values.
        /// </summary>
        public Flowable RunQuery(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)(env.defineVariable(Symbols.NewRest, env.lookupVariable(Symbols.MapSegment).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.Rest).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.NewRest).crossAppend(Compound.nil), null, globals)))).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        }
        
        /// <summary>
        /// Evaluates the bound X in the optimized environment, forces every solution and returns
        /// what Result now holds.
        /// </summary>
        public Flowable RunSimpleQuery(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)(env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.X).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        }
        
        /// <summary>
        /// Body of closure 2, which RunQuery passes to MapSegment; X is the one element bound by
        /// FirstArgumentFrame.
        /// </summary>
        public Flowable ApplyCollectedArguments(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.EvalDepthFirst).apply(env.lookupVariable(Symbols.X).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Body of closure 3: returns its argument unchanged.
        /// </summary>
        public Flowable LookupArgument(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.X);
        }
        
        /// <summary>
        /// Keeps the same id so the copy runs the same body against the new environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure(this.closureid, env, null);
        }
        
        public Flowable EvaluateFirstArgument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Accepts exactly one argument: an empty list or a list with a second element both
            // give the empty stream.
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            return this.EvaluateAndFlatMap(exp.car, cframe, env, globals);
        }
        
        /// <summary>
        /// Example: a checked expression (f a b) binds Functor to f and leaves (a b) for
        /// BindSegment; an empty expression gives the empty stream instead of a frame.
        /// </summary>
        public Flowable BindArgumentList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.Functor, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Runs once per frame from the flatmap in EvaluateAndFlatMap, recording the whole checked
        /// expression beside Functor and Rest.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.OriginalStructure, ((Flowable)(exp))));
            return cframe;
        }
        
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The assignment's value is the extended frame, so the caller receives the frame with
            // Rest bound to the remaining elements.
            return cframe = cframe.addBinding(new Binding(Symbols.Rest, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        public Flowable CheckExpressionAndBind(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeCheckExpression returns null to reject an expression; an accepted one is treated
            // as a list.
            if (((exp = WfeHelper.wfeCheckExpression(exp))!= null))
            {
                return this.BindArgumentList(((Compound)(exp)), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The deferred step uses label 0, and the state order exp, env, globals must match the
        /// casts in call.
        /// </summary>
        public Flowable EvaluateAndFlatMap(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable flow1 = null;
            flow1 = this.CheckExpressionAndBind(exp, cframe, env, globals);
            Flowable stream = flow1;
            QueryClosure target = this;
            int label = 0;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return stream.flatmap(new GenericInternalFunction(target, label, state));
        }
        
        public Flowable ArgumentHeadFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Identical in shape to FirstArgumentFrame and SingleArgumentFrame: one argument is
            // bound to X, and any other count gives the empty stream.
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.X, ((Flowable)(exp.car))));
            return cframe;
        }
        
        public Flowable FirstArgumentFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.X, ((Flowable)(exp.car))));
            return cframe;
        }
        
        /// <summary>
        /// Entry point for GenericInternalFunction callbacks created in this class; the label picks
        /// the step and state carries the values captured when the callback was built.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                    // The adjoined environment is also written to a static field on
                    // InternalFunction before RunQuery uses it.
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    result = this.RunQuery(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 0:
                    // arg is a single frame produced by CheckExpressionAndBind.
                    result = this.BindExpression(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return result;
        }
        
        public Flowable SingleArgumentFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Used by closure 3, whose body simply returns X.
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.X, ((Flowable)(exp.car))));
            return cframe;
        }
    }
}
