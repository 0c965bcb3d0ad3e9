/*
 * Rewrites one matched expression into one of two output forms, or into nil. apply binds the
 * incoming expression, and ExpandClauses tries two pattern chains in order: a two-operand
 * DotModifier form, then an AndAssignModifier form. Each matcher returns a Frame of bindings on
 * success or the shared empty stream on failure, and callers test for failure by reference. The
 * AndAssignModifier chain runs its final step through flatmap with a GenericInternalFunction,
 * which calls back into call with label 0. The bindings X, Y and Z are then looked up from the
 * adjoined frame when building the output.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure that performs the rewrite, and also serves as the target of the label-0 continuation
    /// dispatched through call.
    /// </summary>
    [System.Serializable]
    public class SSDataWidgets_B_SSDBGrid_Bookmark : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_Bookmark(Environment env) : base(env) { }

        /// <summary>
        /// Entry point: matches args against the single ExpressionSymbol pattern, then hands the
        /// resulting environment to ExpandClauses.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment matched = null;
            matched = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
            return ExpandClauses(matched, globals);
        }

        public Flowable ExpandClauses(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The expression bound by apply is a list, and only its head is examined by the clause
            // matchers.
            Sexp lit1 = (Sexp)((Flowable)env.lookupVariable(SymbolCatalog.ExpressionSymbol)).getHead();
            Flowable guard = null;
            // Every match attempt starts from the empty frame, so bindings from a failed attempt
            // never leak into the next one.
            Frame cframe = (Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            // The DotModifier form is tried first, and the AndAssignModifier form is reached only
            // when this returns theEmptyStream.
            if (((object)(guard = ParseFirstClause(lit1, cframe, env, globals)) != (object)(((Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))))
            {
                // The head of the match result is adjoined as a frame, making X visible to the
                // lookupVariable calls below.
                env = env.adjoin((Frame)(object)((Flowable)guard).getHead());
                // Builds Dot(ToResult(X), Id(m5384)). The one-element m5384 list is created on
                // first use and then reused from the static field.
                return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.m5384 != null ? UpgradeMappings.m5384 : (UpgradeMappings.m5384 = new Compound((Sexp)UpgradeMappings.m636, (Compound)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
            }
            else if (((object)(guard = MatchRestClauses(lit1, cframe, env, globals)) != (object)(((Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))))
            {
                // As above, this adjoins the bindings X, Y and Z gathered by the AndAssignModifier
                // chain.
                env = env.adjoin((Frame)(object)((Flowable)guard).getHead());
                // Builds Assign(Dot(ToResult(X), Id(m5390)), ValInArray(Dot(ToResult(X),
                // Id(m5392)), ForceType(LongModifier(), Z))), with each cached list lazily
                // initialised like m5384.
                return env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.m5390 != null ? UpgradeMappings.m5390 : (UpgradeMappings.m5390 = new Compound((Sexp)UpgradeMappings.z1643, (Compound)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValInArrayKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.m5392 != null ? UpgradeMappings.m5392 : (UpgradeMappings.m5392 = new Compound((Sexp)UpgradeMappings.m424, (Compound)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.LongModifier).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
            }
            else
            {
                // Neither form matched, so the result is nil rather than the empty stream.
                return (Flowable)Compound.nil;
            }
        }

        /// <summary>
        /// Accepts only an expression whose functor is AndAssignModifier and passes its operand
        /// list on.
        /// </summary>
        public Flowable MatchRestClauses(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.AndAssignModifier))) != null))
            {
                // For example, (AndAssignModifier (DotModifier a b) c) passes the operand list
                // ((DotModifier a b) c).
                return FlatMapClauses(((Compound)(object)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty operand list fails. Otherwise the first operand must match ParseVariableClause,
        /// and the remaining operands go to BindSingleVariable via the label-0 continuation.
        /// </summary>
        public Flowable FlatMapClauses(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)(exp) == (object)(Compound.nil)))
            {
                // The captured state array order (rest, env, globals) must match the casts in
                // call.
                return ((Flowable)ParseVariableClause(exp.car, cframe, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one operand remains, binding it to Z in the frame produced by
        /// the first operand.
        /// </summary>
        public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This fails for both an empty list and a list of two or more elements. For (c) it
            // binds Z=c, while () or (c d) return theEmptyStream.
            if (!((((object)(exp) == (object)(Compound.nil))) || !((object)(exp.cdr) == (object)(Compound.nil))))
            {
                cframe = (Frame)(cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, (Flowable)(exp).car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same test as ParseFirstClause, but it is used for the first operand inside the
        /// AndAssignModifier form.
        /// </summary>
        public Flowable ParseVariableClause(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotModifier))) != null))
            {
                return BindPairClause(((Compound)(object)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds X to the first operand and Y to the second. For (a b) this gives X=a and Y=b.
        /// </summary>
        public Flowable BindPairClause(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly two operands are required; any other count fails.
            if (exp.Length() == 2)
            {
                cframe = (Frame)(cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp).car)));
                exp = exp.cdr;
                cframe = (Frame)(cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable)(exp).car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a DotModifier functor and delegates the operand check to BindTwoVariables.
        /// </summary>
        public Flowable ParseFirstClause(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotModifier))) != null))
            {
                return BindTwoVariables(((Compound)(object)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same binding rule as BindPairClause: exactly two operands become X and Y.
        /// </summary>
        public Flowable BindTwoVariables(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = (Frame)(cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp).car)));
                exp = exp.cdr;
                cframe = (Frame)(cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable)(exp).car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation dispatcher invoked by flatmap. Here arg is the frame produced by the
        /// preceding match.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable r;
            switch (label)
            {
                case 0:
                    // state holds the remaining operands, the environment and globals, in the
                    // order stored by FlatMapClauses.
                    r = BindSingleVariable((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                default:
                    // Label 0 is the only continuation label used in this class.
                    r = null;
                    break;
            }
            return r;
        }

    }
}
