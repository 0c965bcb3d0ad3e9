/*
 * Rewrites parsed expressions that read or assign a window-state member, and routes other
 * form-property expressions to matching goals or a fallback closure. Each matcher returns either a
 * frame of pattern-variable bindings or the empty stream, so a caller tests for the empty stream
 * to choose a branch. Each body method looks up its input under Expression and tries patterns in
 * order. On a match it adjoins only the first frame to the environment and builds the output by
 * applying functions looked up by name there.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using evaluator_environments = Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq
{
    public partial class QueryClosure3 : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for a one-element argument list: the condition rejects nil and anything
        /// with a second element. For (e) it returns a new frame binding Expression to e. An empty
        /// or longer list yields the empty stream.
        /// </summary>
        public Flowable BindExpressionArgument(Compound exp, Environment env, Globals globals)
        {
            Frame __ret0 = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                __ret0 = __ret0.addBinding(new Binding(SymbolRegistry.Expression, exp.car));
                return __ret0;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateWindowState(Environment env, Globals globals)
        {
            return WindowStateBody(env, globals);
        }

        public Flowable WindowStateBody(Environment env, Globals globals)
        {
            // Only the head of the stream bound to Expression is rewritten.
            Sexp expr = env.lookupVariable(SymbolRegistry.Expression).getHead();
            Flowable __ret0 = null;
            Frame cframe = PairFrame.nil;
            // A Dot form with exactly two arguments binds X and Y. Y is bound but this branch
            // never reads it, so the member name is dropped and replaced by the WindowState
            // symbol.
            if ((__ret0 = MatchDotXY(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match result is used. The double cast lets a stream
                // element be treated as a Frame.
                env = env.adjoin((Frame)(object)__ret0.getHead());
                Flowable __exp0 = env.lookupVariable(SymbolRegistry.DotKeyword);
                Flowable __exp1 = env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals);
                Flowable __exp2 = env.lookupVariable(SymbolRegistry.IdKeyword);
                // The one-element compound holding the WindowState symbol is built once and cached
                // in a static slot. Both branches then reuse that same instance.
                Compound __exp3 = FormSymbols.CompoundSlot018 ?? (FormSymbols.CompoundSlot018 = new Compound(FormSymbols.WindowStateSymbol, Compound.nil as Compound));
                // Builds Dot(ArrowRes(X), Id(WindowState)): the target object goes through
                // ArrowRes, and the member becomes the Id of the WindowState compound.
                return __exp0.apply(__exp1.crossCons(__exp2.apply(__exp3, null, globals).crossCons(Compound.nil as Compound)), null, globals);
            }
            // Reached only when the Dot pattern fails, for example when the head is the assignment
            // functor.
            if ((__ret0 = MatchAssignPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)__ret0.getHead());
                Flowable __exp0 = env.lookupVariable(SymbolRegistry.AssignKeyword);
                Flowable __exp1 = env.lookupVariable(SymbolRegistry.DotKeyword);
                Flowable __exp2 = env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals);
                Flowable __exp3 = env.lookupVariable(SymbolRegistry.IdKeyword);
                Compound __exp4 = FormSymbols.CompoundSlot018 ?? (FormSymbols.CompoundSlot018 = new Compound(FormSymbols.WindowStateSymbol, Compound.nil as Compound));
                // Builds Assign(Dot(ArrowRes(X), Id(WindowState)), GetWindowsState(Y)). The target
                // is rewritten as in the Dot branch, and the assigned value Y is wrapped in
                // GetWindowsState. Z from the target is not used.
                return __exp0.apply(__exp1.apply(__exp2.crossCons(__exp3.apply(__exp4, null, globals).crossCons(Compound.nil as Compound)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.GetWindowsState).apply(env.lookupVariable(SymbolRegistry.Y).crossCons(Compound.nil), null, globals).crossCons(Compound.nil as Compound)), null, globals);
            }
            // An expression matching neither pattern yields nil instead of the empty stream.
            return Compound.nil;
        }

        public Flowable MatchAssignPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The functor check returns null when exp is not an assignment form. Otherwise its
            // argument list, the cdr, is matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AssignRef)) != null)
            {
                return MatchAssignArguments((exp as Compound).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchAssignArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first argument must be a two-argument Dot form binding X and Z. Each
                // resulting frame is flat-mapped through the internal function, which is handed
                // the remaining arguments, the environment and the globals.
                return MatchDotXZ(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adds Y to the given frame only when exactly one argument is left. For (v) it binds Y to
        /// v. Zero or several arguments give the empty stream.
        /// </summary>
        public Flowable BindYArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Y, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchDotXZ(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null)
            {
                return BindXZ((exp as Compound).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindXZ(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For (obj, name), X is bound to obj and Z to
            // name. Both one- and three-argument lists are rejected.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Z, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchDotXY(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null)
            {
                return BindXY((exp as Compound).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindXY(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same shape check as BindXZ, but the second argument is bound to Y. For Dot(form,
            // State) this gives X = form and Y = State.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Y, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindExpressionArgument2(Compound exp, Environment env, Globals globals)
        {
            Frame __ret0 = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                __ret0 = __ret0.addBinding(new Binding(SymbolRegistry.Expression, exp.car));
                return __ret0;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateFormProperty(Environment env, Globals globals)
        {
            return FormPropertyBody(env, globals);
        }

        public Flowable FormPropertyBody(Environment env, Globals globals)
        {
            // Patterns are tried in order. AndGoal wins over MatchGoal2, and the catch-all binding
            // comes last.
            Sexp expr = env.lookupVariable(SymbolRegistry.Expression).getHead();
            Flowable __ret0 = null;
            Frame cframe = PairFrame.nil;
            if ((__ret0 = AndGoal(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)__ret0.getHead());
                return Evaluate2(env, globals);
            }
            if ((__ret0 = MatchGoal2(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)__ret0.getHead());
                return RunBody2(env, globals);
            }
            // BindOtherExpression binds the whole expression without any check, so it acts as the
            // fallback for anything the earlier patterns reject.
            if ((__ret0 = BindOtherExpression(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)__ret0.getHead());
                // The fallback creates a fresh closure over the adjoined environment and applies
                // it to a one-element list holding the unmatched expression.
                return new QueryClosure3(2, env, globals).apply(env.lookupVariable(SymbolRegistry.OtherExpression).crossCons(Compound.nil as Compound), null, globals);
            }
            return Compound.nil;
        }

        /// <summary>
        /// Same one-element rule as BindExpressionArgument, but the single argument is bound to
        /// SymbolE. LogNotUpgraded reads that binding.
        /// </summary>
        public Flowable BindSymbolEArgument(Compound exp, Environment env, Globals globals)
        {
            Frame __ret0 = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                __ret0 = __ret0.addBinding(new Binding(SymbolRegistry.SymbolE, exp.car));
                return __ret0;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable LogNotUpgraded(Environment env, Globals globals)
        {
            // The log function is applied in two steps. The first call takes a list starting with
            // the Line symbol, and its result is then applied to a one-element list holding
            // SymbolE. SymbolE must therefore already be bound in env.
            return env.lookupVariable(SymbolRegistry.LogWasNotUpgradedFunc).apply(FormSymbols.LineSymbol.crossAppend(Compound.nil as Compound), null, globals).apply(env.lookupVariable(SymbolRegistry.SymbolE).crossCons(Compound.nil as Compound), null, globals);
        }

        public Flowable BindOtherExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Extends the caller's frame instead of starting from nil, so earlier bindings in
            // cframe stay visible.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.OtherExpression, expr));
            return cframe;
        }
    }
}
