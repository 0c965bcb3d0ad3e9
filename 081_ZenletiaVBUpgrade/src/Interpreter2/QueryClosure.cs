/*
 * Runs query evaluation in one of three roles chosen by closureid. Id 1 takes one expression,
 * checks it with WfeHelper, and binds its functor, rest and original form in a frame. RunQuery
 * then passes a QueryClosure with id 2 and the rest segment to the MapSegmentSymbol function; that
 * id-2 closure sends its single argument to the EvalDepthFirstSymbol function. The evaluated
 * functor is then applied to the mapped results. Id 0 evaluates its single argument against the
 * optimized environment and stores it as ResultSymbol. Values move between steps as frame bindings
 * and adjoined-environment variables rather than as parameters.
 */
using System;
using Zenletia.Kablok.Runtime;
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
namespace Zenletia.VBUpgrade.Interpreter2
{
    [Serializable]
    public class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// Exactly one argument is accepted. For example, ((f a b)) continues with (f a b) and an
        /// empty starting frame, while nil or a longer list gives the empty stream.
        /// </summary>
        public Flowable EvaluateFirst(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                return this.EvaluateExpression(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            result = this.CheckAndEvaluate(exp, cframe, env, globals);
            // Each candidate frame is extended through label 0 of call. The state array holds exp,
            // env and globals in the index order that call reads.
            return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }

        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Here exp is the expression given to EvaluateExpression before WfeHelper's check. So
            // OriginalStructureSymbol keeps the unchecked form, while the functor and rest come
            // from the checked form.
            cframe = cframe.addBinding(new Binding(SymbolTable2.OriginalStructureSymbol, exp));
            return cframe;
        }

        public Flowable CheckAndEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from the check rejects the expression and gives no frames. Otherwise the
            // checked value is cast to Compound, and a non-list value would fail that cast.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return this.EvaluateCompound((Compound) exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Example: for (f a b), FunctorSymbol binds f and (a b) goes on to BindSegment.
                // The empty list has no functor and gives no frames.
                cframe = cframe.addBinding(new Binding(SymbolTable2.FunctorSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The remaining arguments are wrapped in a SegmentAtom with a nil tail under
            // RestSymbol, and the extended frame itself is returned as the result.
            return cframe = cframe.addBinding(new Binding(SymbolTable2.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable RunQuery(Environment env, Globals globals)
        {
            // Step one must run first, because step two reads NewRestSymbol. The QueryClosure with
            // id 2 captures this adjoined environment, so each mapped element sees the functor and
            // rest bindings.
            env.defineVariable(SymbolTable2.NewRestSymbol, env.lookupVariable(SymbolTable2.MapSegmentSymbol).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(SymbolTable2.RestSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // Step two evaluates the functor against the optimized environment, applies the result
            // to the new rest list, binds that under ResultSymbol, and then returns it by lookup.
            env.defineVariable(SymbolTable2.ResultSymbol, env.lookupVariable(SymbolTable2.EvalSymbol).apply(env.lookupVariable(SymbolTable2.FunctorSymbol).crossCons(env.optimize().crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolTable2.NewRestSymbol).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolTable2.ResultSymbol);
        }

        /// <summary>
        /// Same one-argument rule as MatchFirst; the single argument is bound to VariableSymbol.
        /// </summary>
        public Flowable MatchHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolTable2.VariableSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ContinueQuery(Environment env, Globals globals)
        {
            // The bound value is the only argument passed to the EvalDepthFirstSymbol function
            // found in the adjoined environment.
            return env.lookupVariable(SymbolTable2.EvalDepthFirstSymbol).apply(env.lookupVariable(SymbolTable2.VariableSymbol).crossCons(Compound.nil), null, globals);
        }

        public Flowable MatchFirst(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolTable2.VariableSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable OptimizeAndStore(Environment env, Globals globals)
        {
            // The VariableSymbol value is evaluated through the EvalSymbol function against the
            // optimized environment, stored as ResultSymbol, and returned by lookup.
            env.defineVariable(SymbolTable2.ResultSymbol, env.lookupVariable(SymbolTable2.EvalSymbol).apply(env.lookupVariable(SymbolTable2.VariableSymbol).crossCons(env.optimize().crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolTable2.ResultSymbol);
        }

        public QueryClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Continuation for the flatmaps. Label 0 comes from EvaluateExpression with state {exp,
        /// env, globals} and a frame as arg. Label 1 comes from apply case 1 with state {globals},
        /// and the head of arg is adjoined. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                // The adjoined environment is stored in the static InternalFunction.addjoinresult
                // before RunQuery receives it.
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                return this.RunQuery(InternalFunction.addjoinresult, (Globals) state[0]);
                case 0:
                return this.BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            }
            return result;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable cframe = null;
            switch (closureid)
            {
                case 2:
                
                {
                    // Id 2 is the id that RunQuery gives to the closure it passes to the map
                    // function.
                    cframe = this.MatchHead(args, env, globals);
                    if ((!object.ReferenceEquals(cframe, KStream.theEmptyStream)))
                    {
                        result = this.ContinueQuery(env.adjoin((Frame) cframe.getHead()), globals);
                    }
                    break;
                }
                
                case 1:
                
                {
                    cframe = this.EvaluateFirst(args, env, globals);
                    if ((!object.ReferenceEquals(cframe, KStream.theEmptyStream)))
                    {
                        // Without CallXOperatorSymbol, only the head frame is run. Through
                        // CallXOperatorSymbol, every frame is run with RunQuery via label 1 of
                        // call, which yields a stream of results.
                        if ((!object.ReferenceEquals(exp, SymbolTable2.CallXOperatorSymbol)))
                        {
                            result = this.RunQuery(env.adjoin((Frame) cframe.getHead()), globals);
                        }
                        else
                        {
                            result = cframe.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                }
                
                case 0:
                
                {
                    cframe = this.MatchFirst(args, env, globals);
                    if ((!object.ReferenceEquals(cframe, KStream.theEmptyStream)))
                    {
                        result = this.OptimizeAndStore(env.adjoin((Frame) cframe.getHead()), globals);
                    }
                    break;
                }
                
            }
            // On a failed match, a call through CallXOperatorSymbol gets the empty stream, a
            // symbol exp is returned as is, and anything else throws OutOfTheLanguageException. An
            // unknown closureid leaves cframe null, skips this block, and returns null.
            if (object.ReferenceEquals(cframe, KStream.theEmptyStream))
            {
                if (object.ReferenceEquals(exp, SymbolTable2.CallXOperatorSymbol))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        public int closureid = 0;

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the id and takes the new environment; globals is null because the
            // constructor ignores it.
            return new QueryClosure(closureid, env, null);
        }
    }
}
