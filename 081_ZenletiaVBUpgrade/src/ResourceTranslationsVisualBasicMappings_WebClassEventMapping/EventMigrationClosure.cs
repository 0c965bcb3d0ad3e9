/*
 * Implements three matching-and-evaluation rules, chosen by closureid, for the interpreter
 * runtime. Each rule first checks that the argument list has exactly one element and builds a
 * binding frame from it. It then extends the closure's environment with that frame and calls eval,
 * eval-depth-first or map-segment, which it looks up by symbol. call is the re-entry point that
 * flatmap uses through GenericInternalFunction labels, and its state array carries the values
 * captured when the flatmap was set up. When matching fails, the exp argument decides whether the
 * result is an empty stream, the symbol itself or an exception.
 */
namespace Zenletia.VBUpgrade.ResourceTranslationsVisualBasicMappings_WebClassEventMapping
{
    using System;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    [Serializable()]
    public class EventMigrationClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule apply runs: 0 evaluates a declaration, 1 evaluates a call, 2 hands an
        /// argument to eval-depth-first; getcopy passes it to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only the environment goes to the base closure.
        /// </summary>
        public EventMigrationClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                {
                    // Label 1 comes from the callxoperator branch of apply, where flatmap hands
                    // over a stream, so the frame is its head; the adjoined environment is written
                    // to the static InternalFunction.addjoinresult before it is evaluated.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    result = EvaluateCall(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                }
                case 0:
                {
                    // Label 0 comes from MatchOriginalStructure: state holds expression,
                    // environment and globals in that order, and arg is the frame MatchFunctor
                    // built.
                    result = BindOriginalStructure(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
            }
            return result;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable iterResult = null;
            switch (closureid)
            {
                case 2:
                {
                    iterResult = MatchDepthFirstArgument(args, this.env, globals);
                    // Matching failure is signalled by the shared empty stream and checked by
                    // reference.
                    if (!(iterResult == KStream.theEmptyStream))
                    {
                        result = EvaluateDepthFirstArgument(this.env.adjoin(((Frame)iterResult.getHead())), globals);
                    }
                    break;
                }
                case 1:
                {
                    iterResult = MatchCallArguments(args, this.env, globals);
                    if (!(iterResult == KStream.theEmptyStream))
                    {
                        // Outside callxoperator only the first frame is evaluated; with
                        // callxoperator every frame of the stream is evaluated through call label
                        // 1.
                        if (!(exp == EventMigrationSymbols.CallXOperator))
                        {
                            result = EvaluateCall(this.env.adjoin(((Frame)iterResult.getHead())), globals);
                        }
                        else
                        {
                            result = iterResult.flatmap(new GenericInternalFunction(this, 1, new object[] {
                                        globals}));
                        }
                    }
                    break;
                }
                case 0:
                {
                    iterResult = MatchDeclarationArgument(args, this.env, globals);
                    if (!(iterResult == KStream.theEmptyStream))
                    {
                        result = EvaluateDeclaration(this.env.adjoin(((Frame)iterResult.getHead())), globals);
                    }
                    break;
                }
            }
            // A closureid other than 0, 1 or 2 leaves iterResult null, so this block is skipped
            // and null is returned.
            if ((iterResult == KStream.theEmptyStream))
            {
                if ((exp == EventMigrationSymbols.CallXOperator))
                {
                    // Under callxoperator a failed match gives no solutions, while elsewhere a
                    // symbol passes through unchanged and any other expression raises
                    // OutOfTheLanguageException.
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
        
        public override ClosureAtom getcopy(Environment env)
        {
            // Only the id and the new environment carry over; globals is passed as null because
            // the constructor ignores it.
            return new EventMigrationClosure(closureid, env, null);
        }
        
        public Flowable MatchCallArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Exactly one argument is required: (e) goes on to match e, while () or (e1 e2) fail.
            if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
            {
                return MatchOriginalStructure(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable firstResult = null;
            firstResult = MatchCompound(exp, cframe, env, globals);
            // The flatmap re-enters call with label 0, passing exp, env and globals in the order
            // BindOriginalStructure's casts expect.
            return firstResult.flatmap(new GenericInternalFunction(this, 0, new object[] {
                        exp, env, globals}));
        }
        
        public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binding original-structure lets later evaluation see the whole matched expression,
            // e.g. (f a b).
            cframe = cframe.addBinding(new Binding(EventMigrationSymbols.OriginalStructure, ((Flowable)(exp))));
            return cframe;
        }
        
        public Flowable MatchCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The assignment replaces exp with the checked value before it is cast to Compound; a
            // null check result means no match.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchFunctor(((Compound)(exp)), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // For (f a b), functor is bound to f and exp moves on to (a b).
                cframe = cframe.addBinding(new Binding(EventMigrationSymbols.Functor, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchRest(exp, exp, cframe, env, globals);
        }
        
        public Flowable MatchRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // rest is bound to a segment over the remaining list, running up to nil, e.g. (a b);
            // iseg is not read.
            return cframe = cframe.addBinding(new Binding(EventMigrationSymbols.Rest, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        /// <summary>
        /// Expects functor and rest in env. It first calls map-segment with a fresh id-2 closure
        /// and the rest segment and defines the outcome as new-rest. It then calls eval on the list
        /// (functor optimized-env), applies the returned value to new-rest as its argument list,
        /// and defines that as result. Each value is forced with forceAllSolutions before the next
        /// lookup reads it.
        /// </summary>
        public Flowable EvaluateCall(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(EventMigrationSymbols.NewRest, env.lookupVariable(EventMigrationSymbols.MapSegment).apply(new EventMigrationClosure(2, env, globals).crossCons(env.lookupVariable(EventMigrationSymbols.Rest).crossCons(((Flowable)(Compound.nil))))
                        , null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(EventMigrationSymbols.Result, env.lookupVariable(EventMigrationSymbols.Evaluate).apply(env.lookupVariable(EventMigrationSymbols.Functor).crossCons((((Sexp)(env.optimize())).crossCons(((Flowable)(Compound.nil))))), null, globals).apply(env.lookupVariable(EventMigrationSymbols.NewRest).crossAppend(((Flowable)(Compound.nil))), null, globals)))).forceAllSolutions();
            return env.lookupVariable(EventMigrationSymbols.Result);
        }
        
        public Flowable MatchDepthFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(EventMigrationSymbols.ArgumentSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateDepthFirstArgument(Environment env, Globals globals)
        {
            // eval-depth-first is called with the one-element list (x).
            return env.lookupVariable(EventMigrationSymbols.EvaluateDepthFirst).apply(env.lookupVariable(EventMigrationSymbols.ArgumentSymbol).crossCons(((Flowable)(Compound.nil))), null, globals);
        }
        
        public Flowable MatchDeclarationArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(EventMigrationSymbols.ArgumentSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateDeclaration(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(EventMigrationSymbols.Result, env.lookupVariable(EventMigrationSymbols.Evaluate).apply(env.lookupVariable(EventMigrationSymbols.ArgumentSymbol).crossCons((((Sexp)(env.optimize())).crossCons(((Flowable)(Compound.nil))))), null, globals)))).forceAllSolutions();
            return env.lookupVariable(EventMigrationSymbols.Result);
        }
    }
}
