/*
 * Implements four interpreter procedure bodies in one closure class, and the integer closureid
 * picks which one apply runs. apply binds the argument list into a fresh frame, adjoins it onto
 * the captured environment and evaluates the chosen body there. An empty stream from binding means
 * the argument count did not match, and that case is handled after the switch. Bodies 3 and 0 pass
 * a fixed cached argument to ReportErrorToConsole, either directly or, under CallXOperator,
 * through flatmap and the call entry with labels 1 and 0. Body 2 tries up to four map keys built
 * from a type name and an event name, and body 1 picks an event-call rewrite from a declared map,
 * a type-level map or a default migration.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.Closures18
{
    /// <summary>
    /// A closure whose behaviour is fixed by closureid at construction; getcopy keeps that id, so a
    /// copy bound to another environment runs the same body.
    /// </summary>
    [Serializable]
    public class LoopClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the body in apply: 3 and 0 report through ReportErrorToConsole, 2 looks up an
        /// extensibility map, and 1 rewrites an event call. Any other value makes apply return
        /// null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Binds the whole argument list, whatever its length, to Anything as one segment. This
        /// binding therefore never yields the empty stream, and case 3 of apply never takes the
        /// argument-mismatch path.
        /// </summary>
        public Flowable BindSegmentArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // SegmentAtom(exp, Compound.nil) spans from the first argument to the end of the list;
            // for example, args (a b c) give Anything the segment a b c.
            return cframe = cframe.addBinding(new Binding(MappingSymbols.Anything, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// The one-element argument list is built on first use and stored in
        /// AtomTable.HeadErrorArgs, so later calls reuse that same Compound.
        /// </summary>
        public Flowable ApplyCachedHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The reporter is looked up on every call, so a redefinition of ReportErrorToConsole
            // in the environment takes effect here.
            Flowable u = env.lookupVariable(MappingSymbols.ReportErrorToConsole);
            Compound embedArg = (AtomTable.HeadErrorArgs is null) ? (AtomTable.HeadErrorArgs = new Compound(AtomTable.HeadErrorAtom, Compound.nil)) : AtomTable.HeadErrorArgs;
            return u.apply(embedArg, null, globals);
        }

        /// <summary>
        /// Accepts exactly two arguments, binding the first to ObjectTypeName and the second to
        /// EventName. Any other count, including zero, yields the empty stream, and apply then
        /// falls back on its mismatch handling.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(MappingSymbols.ObjectTypeName, exp.car));
                // Each cdr moves to the next argument; for (Form1 Click) the first car is Form1,
                // and after one cdr the car is Click.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MappingSymbols.EventName, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires ObjectTypeName and EventName to be bound in env, as case 2 of apply arranges.
        /// ExtensibilityMap starts as nil. Each of the four steps does its lookup only while
        /// NullPredicate does not return FALSE for the current value, so the first lookup that
        /// makes it return FALSE is kept and the later steps leave the variable unchanged.
        /// </summary>
        public Flowable RunIterationSteps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(MappingSymbols.ExtensibilityMap, Compound.nil)).forceAllSolutions();
            (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.ExtensibilityMap).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MappingSymbols.ExtensibilityMap, env.lookupVariable(MappingSymbols.GetExtensibilityMap).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(env.lookupVariable(MappingSymbols.ObjectTypeName).crossCons(AtomTable.SeparatorAtom.crossCons(env.lookupVariable(MappingSymbols.EventName).crossCons(AtomTable.SuffixAtom.crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.ExtensibilityMap).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MappingSymbols.ExtensibilityMap, env.lookupVariable(MappingSymbols.GetExtensibilityMap).apply(env.lookupVariable(MappingSymbols.GetMapAlias).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(env.lookupVariable(MappingSymbols.ObjectTypeName).crossCons(AtomTable.SeparatorAtom.crossCons(env.lookupVariable(MappingSymbols.EventName).crossCons(AtomTable.SuffixAtom.crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.ExtensibilityMap).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MappingSymbols.ExtensibilityMap, env.lookupVariable(MappingSymbols.GetExtensibilityMap).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(env.lookupVariable(MappingSymbols.ObjectTypeName).crossCons(AtomTable.SeparatorAtom.crossCons(env.lookupVariable(MappingSymbols.EventName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.ExtensibilityMap).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MappingSymbols.ExtensibilityMap, env.lookupVariable(MappingSymbols.GetExtensibilityMap).apply(env.lookupVariable(MappingSymbols.GetMapAlias).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(env.lookupVariable(MappingSymbols.ObjectTypeName).crossCons(AtomTable.SeparatorAtom.crossCons(env.lookupVariable(MappingSymbols.EventName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // The keys are tried in this order: type, separator, event and suffix; the alias of
            // that key; type, separator and event without the suffix; and the alias of that. If
            // every step ran, the fourth lookup's result is returned.
            return env.lookupVariable(MappingSymbols.ExtensibilityMap);
        }

        /// <summary>
        /// Accepts exactly five arguments, bound in order to ObjectType, EventName, CompName, Item
        /// and Exp; any other count yields the empty stream. This binder uses ObjectType, not
        /// ObjectTypeName as BindTwoArguments does, so bodies 1 and 2 read different variables.
        /// </summary>
        public Flowable BindFiveArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame bindframe = PairFrame.nil;
            if (exp.Length() == 5)
            {
                bindframe = bindframe.addBinding(new Binding(MappingSymbols.ObjectType, exp.car));
                exp = exp.cdr;
                bindframe = bindframe.addBinding(new Binding(MappingSymbols.EventName, exp.car));
                exp = exp.cdr;
                bindframe = bindframe.addBinding(new Binding(MappingSymbols.CompName, exp.car));
                exp = exp.cdr;
                bindframe = bindframe.addBinding(new Binding(MappingSymbols.Item, exp.car));
                exp = exp.cdr;
                bindframe = bindframe.addBinding(new Binding(MappingSymbols.Exp, exp.car));
                exp = exp.cdr;
                return bindframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the five bindings made by BindFiveArguments. It first stores the declared
        /// external-event map for ObjectType and EventName in ExtensibilityMap, and the
        /// NullPredicate results on that map and on the type-level map then decide which rewrite
        /// becomes NewExp.
        /// </summary>
        public Flowable EvaluateConditionalStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(MappingSymbols.ExtensibilityMap, env.lookupVariable(MappingSymbols.GetExternalEventDeclMap).apply(env.lookupVariable(MappingSymbols.ObjectType).crossCons(env.lookupVariable(MappingSymbols.EventName).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // envv and exp07 hold the environment and target symbol for the define that follows
            // both branches.
            var envv = env;
            var exp07 = MappingSymbols.NewExp;
            Flowable exp08;
            // When the predicate is not FALSE on the declared map, the code chooses between the
            // default migration and RubyCallEventFunNoMigrate using the type-level map. Otherwise
            // the declared map itself is evaluated by RunWithTrackingFlag.
            if (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.ExtensibilityMap).crossCons(Compound.nil), null, globals).getHead()
                != Globals.FALSE)
            {
                Flowable exp09;
                // exp09 inverts the predicate on the type-level map: it is FALSE when the
                // predicate is not FALSE, and TRUE when the predicate is FALSE.
                if (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.GetExtensibilityMap).apply(env.lookupVariable(MappingSymbols.ObjectType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead()
                   != Globals.FALSE)
                { Flowable exp10 = Globals.FALSE; exp09 = exp10; } else exp09 = Globals.TRUE;
                // When exp09 is FALSE, the default migration receives EventName, CompName, Item
                // and Exp. When it is TRUE, RubyCallEventFunNoMigrate is called with no arguments
                // and the procedure it returns is applied to Exp alone.
                exp08 = exp09.getHead() == Globals.FALSE ? env.lookupVariable(MappingSymbols.DefaultActivexCallEventMigration).apply(env.lookupVariable(MappingSymbols.EventName).crossCons(env.lookupVariable(MappingSymbols.CompName).crossCons(env.lookupVariable(MappingSymbols.Item).crossCons(env.lookupVariable(MappingSymbols.Exp).crossCons(Compound.nil)))), null, globals)
                  : env.lookupVariable(MappingSymbols.RubyCallEventFunNoMigrate).apply(Compound.nil, null, globals).apply(env.lookupVariable(MappingSymbols.Exp).crossCons(Compound.nil), null, globals);
            }
            else
            {
                exp08 = RunWithTrackingFlag(env, globals);
            }
            ((Sexp)envv.defineVariable(exp07, exp08)).forceAllSolutions();
            // A NewExp that makes the predicate return FALSE is returned as it is. Otherwise the
            // default migration is run again on the four bound values, so the branch that already
            // used it computes it twice.
            return env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.NewExp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(MappingSymbols.NewExp) : env.lookupVariable(MappingSymbols.DefaultActivexCallEventMigration).apply(env.lookupVariable(MappingSymbols.EventName).crossCons(env.lookupVariable(MappingSymbols.CompName).crossCons(env.lookupVariable(MappingSymbols.Item).crossCons(env.lookupVariable(MappingSymbols.Exp).crossCons(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Sets MappingExternalMapFlag to TRUE only around the evaluation of Res and back to FALSE
        /// afterwards, so code run inside that evaluation sees TRUE. ExtensibilityMap is applied to
        /// the result of ApplyEventCallArrow, Eval evaluates that in the optimized env, and the
        /// resulting procedure is applied to Exp.
        /// </summary>
        public Flowable RunWithTrackingFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            env.setVariable(MappingSymbols.MappingExternalMapFlag, Globals.TRUE).forceAllSolutions();
            ((Sexp)env.defineVariable(MappingSymbols.Res, env.lookupVariable(MappingSymbols.Eval).apply(env.lookupVariable(MappingSymbols.ExtensibilityMap).apply(env.lookupVariable(MappingSymbols.ApplyEventCallArrow).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(MappingSymbols.Exp).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            env.setVariable(MappingSymbols.MappingExternalMapFlag, Globals.FALSE).forceAllSolutions();
            return env.lookupVariable(MappingSymbols.Res);
        }

        /// <summary>
        /// Works like BindSegmentArguments but binds the whole argument list to SymbolP. It never
        /// yields the empty stream, so case 0 of apply always runs its body.
        /// </summary>
        public Flowable BindSingleSegment(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return BindSingleSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindSingleSegmentFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolP, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same as ApplyCachedHead, but uses the cached AtomTable.TailErrorArgs built from
        /// TailErrorAtom.
        /// </summary>
        public Flowable ApplyCachedTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable u = env.lookupVariable(MappingSymbols.ReportErrorToConsole);
            Compound embedArg = (AtomTable.TailErrorArgs is null) ? (AtomTable.TailErrorArgs = new Compound(AtomTable.TailErrorAtom, Compound.nil)) : AtomTable.TailErrorArgs;
            return u.apply(embedArg, null, globals);
        }

        /// <summary>
        /// The globals argument is not stored; only the captured environment and the body id are
        /// kept.
        /// </summary>
        public LoopClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env) { closureid = cid; }
        /// <summary>
        /// Reached through GenericInternalFunction from the flatmap in apply. Label 1 runs the head
        /// report and label 0 the tail report, with state[0] holding the Globals that apply packed
        /// in. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable value00000 = null;
            switch (label)
            {
                case 1:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult before use, so it is shared state that the
                    // next call overwrites.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    value00000 = ApplyCachedHead(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    value00000 = ApplyCachedTail(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                default:
                    break;
            }
            return value00000;
        }

        /// <summary>
        /// Binds args with the helper that matches closureid, adjoins the head frame of the result
        /// onto the captured environment and runs the body there.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable checkIfNull = null;
            switch (closureid)
            {
                case 3:
                    checkIfNull = BindSegmentArguments(args, env, globals);
                    // This parses as (checkIfNull == theEmptyStream) == false, meaning that
                    // binding succeeded.
                    if (checkIfNull == KStream.theEmptyStream == false)
                    {
                        // Under CallXOperator the frame stream is flatmapped, so the body runs for
                        // each frame through call(1, ...); otherwise only the head frame is used.
                        if (exp != MappingSymbols.CallXOperator)
                        {
                            res = ApplyCachedHead(env.adjoin((Frame)checkIfNull.getHead()), globals);
                        }
                        else
                        {
                            res = checkIfNull.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    checkIfNull = BindTwoArguments(args, env, globals);
                    if (checkIfNull == KStream.theEmptyStream == false)
                    {
                        res = RunIterationSteps(env.adjoin((Frame)checkIfNull.getHead()), globals);
                    }
                    break;
                case 1:
                    checkIfNull = BindFiveArguments(args, env, globals);
                    if (checkIfNull == KStream.theEmptyStream == false)
                    {
                        res = EvaluateConditionalStep(env.adjoin((Frame)checkIfNull.getHead()), globals);
                    }
                    break;
                case 0:
                    checkIfNull = BindSingleSegment(args, env, globals);
                    if (checkIfNull == KStream.theEmptyStream == false)
                    {
                        if (exp != MappingSymbols.CallXOperator)
                        {
                            res = ApplyCachedTail(env.adjoin((Frame)checkIfNull.getHead()), globals);
                        }
                        else
                        {
                            res = checkIfNull.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;
                default:
                    break;
            }
            // Reached only from cases 2 and 1, whose binders reject a wrong argument count. Under
            // CallXOperator a mismatch yields the empty stream, a symbol exp is returned
            // unchanged, and any other exp raises OutOfTheLanguageException.
            if (checkIfNull == KStream.theEmptyStream)
            {
                if (exp == MappingSymbols.CallXOperator)
                {
                    res = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom == true)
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
        /// The copy keeps closureid but captures the given env. The null globals has no effect,
        /// because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { return new LoopClosure(this.closureid, env, null); }
    }
}
