/*
 * Rewrites one expression by pattern matching. apply binds the incoming arguments to
 * ExpressionSymbol, and EvaluateMatchedRule tries two rule shapes on its head, in order. A
 * two-argument Dot form becomes a Dot of ToResult(X) and the target property identifier. An
 * AndAssign form, whose first argument is such a Dot form and which has exactly one more argument,
 * becomes an Assign to that same member of a value chosen by DispatchKeywordForm. Every Match/Bind
 * helper returns either a binding frame or KStream.theEmptyStream, and callers compare against the
 * empty stream to pick the branch.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// NativeVBMethodsMapping for the  Native VB Method SSDataWidgets_B.SSDBGrid.AllowColumnMoving
    /// </summary>
    [Serializable()]
    public class SSDataWidgets_B_SSDBGrid_AllowColumnMoving : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The environment passed here is kept by ClosureAtom; apply later reads it as the
        /// inherited env.
        /// </summary>
        public SSDataWidgets_B_SSDBGrid_AllowColumnMoving(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }

        /// <summary>
        /// The whole argument list is matched against ExpressionSymbol, giving an environment where
        /// that symbol is bound. The result is whatever EvaluateMatchedRule yields, including
        /// Compound.nil when neither rule fits.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment mm = null;
            mm = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
            return EvaluateMatchedRule(mm, globals);
        }

        /// <summary>
        /// Tries the Dot rule first and the AndAssign rule second on the head of the
        /// ExpressionSymbol value. The first rule whose matcher returns a non-empty stream decides
        /// the result.
        /// </summary>
        public Flowable EvaluateMatchedRule(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp e0 = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
            Flowable cls = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            // Matching starts from the empty PairFrame, so the frame that comes back holds only
            // the bindings this rule adds.
            bool cond = (cls = MatchBindingForm(e0, frame, env, globals)) != KStream.theEmptyStream;
            if (cond)
            {
                // The matched frame is adjoined so the XSymbol lookup below sees the bound
                // operand.
                env = env.adjoin(cls.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
                // For the input (Dot a b), X is a, and the result is Dot applied to (ToResult(a)
                // Id(target-property list)). The target-property list is built on first use,
                // stored in the static UpgradeMappings field, and reused on later calls.
                return (env.lookupVariable(SymbolCatalog.DotKeyword)).apply((env.lookupVariable(SymbolCatalog.ToResult)).apply((env.lookupVariable(SymbolCatalog.XSymbol)).crossCons(Compound.nil), null, globals).crossCons((env.lookupVariable(SymbolCatalog.IdKeyword)).apply((UpgradeMappings.TargetPropertyArgs != null ? UpgradeMappings.TargetPropertyArgs : UpgradeMappings.TargetPropertyArgs = new Compound(UpgradeMappings.TargetPropertyName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // Reached only when the head is not a two-argument Dot form.
                cond = (cls = MatchWhenForm(e0, frame, env, globals)) != KStream.theEmptyStream;
                if (cond)
                {
                    env = env.adjoin(cls.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
                    return BuildDefinitionResult(env, globals);
                }
                else
                {
                    // Neither shape matched, so nil is returned rather than an exception.
                    cls = null;
                    return Compound.nil;
                }
            }
        }

        /// <summary>
        /// ValueSymbol is defined in env before the Assign is built, because the return expression
        /// reads it back with lookupVariable. The same Dot member expression as in the first rule
        /// forms the Assign target.
        /// </summary>
        public Flowable BuildDefinitionResult(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.ValueSymbol, DispatchKeywordForm(env, globals))).forceAllSolutions();
            // For (AndAssign (Dot a b) c), this yields Assign applied to (Dot(ToResult(a)
            // Id(target-property list)) value), where value is the dispatched form of c.
            return ((env.lookupVariable(SymbolCatalog.AssignKeyword)).apply((env.lookupVariable(SymbolCatalog.DotKeyword)).apply((env.lookupVariable(SymbolCatalog.ToResult)).apply((env.lookupVariable(SymbolCatalog.XSymbol)).crossCons(Compound.nil), null, globals).crossCons((env.lookupVariable(SymbolCatalog.IdKeyword)).apply((UpgradeMappings.TargetPropertyArgs != null ? UpgradeMappings.TargetPropertyArgs : UpgradeMappings.TargetPropertyArgs = new Compound(UpgradeMappings.TargetPropertyName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil)), null, globals));
        }

        /// <summary>
        /// Chooses the right-hand side from Z. FirstKeyword, SecondKeyword and TerminalKeyword,
        /// checked in that order, map to fixed replacement identifiers. Any other Z falls through
        /// to BindExpression.
        /// </summary>
        public Flowable DispatchKeywordForm(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp e0 = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
            Flowable cls = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            bool cond = (cls = MatchFirstKeyword(e0, PairFrame.nil, env, globals)) != KStream.theEmptyStream;
            if (cond)
            {
                env = env.adjoin(cls.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
                // Replacement argument lists use the same build-once static caching as the target
                // property list.
                return (env.lookupVariable(SymbolCatalog.IdKeyword)).apply((UpgradeMappings.FirstReplacementArgs != null ? UpgradeMappings.FirstReplacementArgs : UpgradeMappings.FirstReplacementArgs = new Compound(UpgradeMappings.FirstReplacementName, Compound.nil)), null, globals);
            }
            else
            {
                cond = (cls = MatchSecondKeyword(e0, PairFrame.nil, env, globals)) != KStream.theEmptyStream;
                if (cond)
                {
                    env = env.adjoin(cls.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
                    return (env.lookupVariable(SymbolCatalog.IdKeyword)).apply((UpgradeMappings.SecondReplacementArgs != null ? UpgradeMappings.SecondReplacementArgs : UpgradeMappings.SecondReplacementArgs = new Compound(UpgradeMappings.SecondReplacementName, Compound.nil)), null, globals);
                }
                else
                {
                    cond = (cls = MatchTerminalKeyword(e0, PairFrame.nil, env, globals)) != KStream.theEmptyStream;
                    if (cond)
                    {
                        env = env.adjoin(cls.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
                        return (env.lookupVariable(SymbolCatalog.IdKeyword)).apply((UpgradeMappings.TerminalReplacementArgs != null ? UpgradeMappings.TerminalReplacementArgs : UpgradeMappings.TerminalReplacementArgs = new Compound(UpgradeMappings.TerminalReplacementName, Compound.nil)), null, globals);
                    }
                    else
                    {
                        // BindExpression adds a binding and returns the frame without testing
                        // expr. A Z that is none of the three keywords is therefore converted
                        // through ToResult.
                        cond = (cls = BindExpression(e0, PairFrame.nil, env, globals)) != KStream.theEmptyStream;
                        if (cond)
                        {
                            env = env.adjoin(cls.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame);
                            return (env.lookupVariable(SymbolCatalog.ToResult)).apply((env.lookupVariable(SymbolCatalog.ZSymbol)).crossCons(Compound.nil), null, globals);
                        }
                        else
                        {
                            throw new OutOfTheLanguageException(UpgradeMappings.NoMatchingRuleValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Binds OtherSymbol to the whole expression and returns the extended frame.
        /// </summary>
        public Flowable BindExpression(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol, expr));
            return cframe;
        }

        /// <summary>
        /// Succeeds, returning the frame unchanged, only when expr is equalp to TerminalKeyword. No
        /// binding is added.
        /// </summary>
        public Flowable MatchTerminalKeyword(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(UpgradeMappings.TerminalKeyword))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Same test as MatchTerminalKeyword, against SecondKeyword.
        /// </summary>
        public Flowable MatchSecondKeyword(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(UpgradeMappings.SecondKeyword))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Same test as MatchTerminalKeyword, against FirstKeyword.
        /// </summary>
        public Flowable MatchFirstKeyword(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(UpgradeMappings.FirstKeyword))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns non-null when exp has the AndAssign functor. Its
        /// argument list (the cdr) is then matched by MapExpressionList.
        /// </summary>
        public Flowable MatchWhenForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier)) != null)
            {
                return MapExpressionList(((Compound)exp).cdr as Compound, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches a list whose first element is a Dot pair form and whose remainder is exactly one
        /// item. An empty list fails at once.
        /// </summary>
        public Flowable MapExpressionList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Each frame produced for the first element is passed through flatmap to call with
                // label 0. State carries the rest of the list, env and globals in that order. For
                // ((Dot a b) c), X=a and Y=b are bound first, then Z=c is added.
                return MatchPairForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one remaining element. For (c) it binds Z to c; for () or (c d) it
        /// returns the empty stream, and the AndAssign rule fails.
        /// </summary>
        public Flowable BindSingleItem(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The Dot check used for the first AndAssign argument. It binds into the frame passed from
        /// MapExpressionList.
        /// </summary>
        public Flowable MatchPairForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
            {
                return BindTwoItems(((Compound)exp).cdr as Compound, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindTwoItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only exactly two operands match. (Dot a) or (Dot a b c) returns the empty stream.
            if (exp.Length() == 2)
            {
                // Operands are bound positionally: the first to XSymbol and the second to YSymbol,
                // each on the frame returned by the previous addBinding.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                exp = exp.cdr as Compound;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, exp.car));
                exp = exp.cdr as Compound;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Top-level Dot check for the first rule. Its logic is the same as MatchPairForm's, but it
        /// is reached from EvaluateMatchedRule.
        /// </summary>
        public Flowable MatchBindingForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
            {
                return BindTwoItemsFromList(((Compound)exp).cdr as Compound, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindTwoItemsFromList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same two-operand requirement and X/Y binding order as BindTwoItems.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                exp = exp.cdr as Compound;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, exp.car));
                exp = exp.cdr as Compound;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation entry used by flatmap: arg is the frame produced so far. Only label 0 is
        /// handled, and any other label returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable grc = null;
            switch (label)
            {
                case 0:
                        // Indexes 0, 1 and 2 must line up with the object array built in
                        // MapExpressionList: remaining list, env, globals.
                        grc = BindSingleItem(state[0] as Compound, arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, state[1] as Environment, state[2] as Zenletia.Kablok.Runtime.evaluator.Globals);
                    break;
            }
            return grc;
        }
    }
}
