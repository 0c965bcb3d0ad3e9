/*
 * Rewrites a member-access expression taken from the call's arguments into target form. A
 * DotModifier form with two operands becomes a dot call on the converted left operand and a fixed
 * id result. An AndAssignModifier form that wraps such a dot form plus one more operand becomes an
 * assign of that dot call to a value resolved from the extra operand. Each matcher returns a Frame
 * of bindings on success or the empty stream on failure. A successful frame is adjoined onto the
 * environment before the builders look up X, Z and the helper functions. Any other expression
 * yields nil.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Kablok.Runtime.evaluator;
    using Kablok.Runtime.evaluator.environments;
    using Kablok.Runtime.evaluator.streams;
    using Kablok.Runtime.exceptions;
    using Kablok.Runtime.matcher;
    using Kablok.Runtime.parser.sexpressions;
    using Kablok.Runtime.parser.sexpressions.atoms;
    using Kablok.Runtime.parser.sexpressions.compounds;
    using Kablok.Runtime.utils;
    
    [System.Serializable()]
    public class SSDataWidgets_B_SSDBGrid_TabNavigation : ClosureAtom
    {
        
        public SSDataWidgets_B_SSDBGrid_TabNavigation(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bound = null;
            // The environment returned by MUtils.mmpat must hold ExpressionSymbol.
            // ExpandTabNavigation reads its head as the expression to rewrite.
            bound = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
            return ExpandTabNavigation(bound, globals);
        }
        
        public Flowable ExpandTabNavigation(Environment env, Globals globals)
        {
            Sexp expression = ((Sexp)(env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead()));
            Flowable match = null;
            Frame frame = ((Frame)(PairFrame.nil));
            // The bare dot form is tried first. An expression whose functor is AndAssignModifier
            // fails this check and falls through to the second matcher.
            if ((match = MatchRootFunctorForm(expression, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(match.getHead())));
                Flowable dot = ((Flowable)(env.lookupVariable(SymbolCatalog.DotKeyword)));
                // ToResult is applied to the one-element list (X) to convert the left operand. Y
                // is bound by the matcher but is not read in this branch.
                Flowable converted = ((Flowable)(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(((Flowable)(Compound.nil))), null, globals)));
                Flowable id = ((Flowable)(env.lookupVariable(SymbolCatalog.IdKeyword)));
                Compound argument;
                // This is the same static cache that DefineAndApplyTabNavigation uses. Whichever
                // path runs first builds the list, and both paths reuse it from then on.
                if ((UpgradeMappings.z15861 != null))
                {
                    argument = UpgradeMappings.z15861;
                }
                else
                {
                    argument = new Compound(((Sexp)(UpgradeMappings.m5860)), ((Compound)(Compound.nil)));
                    UpgradeMappings.z15861 = argument;
                }
                // For a DotModifier form with operands a and b, the result is dot applied to the
                // list (ToResult(a), id-result).
                return dot.apply(converted.crossCons(id.apply(argument, null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals);
            }
            else
            {
                if ((match = MatchTabNavigationForm(expression, frame, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)(match.getHead())));
                    return DefineAndApplyTabNavigation(env, globals);
                }
                else
                {
                    // Neither form matched, so nil is returned instead of throwing.
                    match = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Builds assign(dot(ToResult(X), id(list)), Value) for the compound form. It needs X and Z
        /// already bound in env by MatchTabNavigationForm. Value is defined from ResolveTabTarget
        /// and forced first. The final lookup reads Value back, so the define must stay before the
        /// return.
        /// </summary>
        public Flowable DefineAndApplyTabNavigation(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(SymbolCatalog.ValueSymbol, ResolveTabTarget(env, globals)))).forceAllSolutions();
            Flowable assign = ((Flowable)(env.lookupVariable(SymbolCatalog.AssignKeyword)));
            Flowable dot = ((Flowable)(env.lookupVariable(SymbolCatalog.DotKeyword)));
            Flowable converted = ((Flowable)(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(((Flowable)(Compound.nil))), null, globals)));
            Flowable id = ((Flowable)(env.lookupVariable(SymbolCatalog.IdKeyword)));
            Compound argument;
            if ((UpgradeMappings.z15861 != null))
            {
                argument = UpgradeMappings.z15861;
            }
            else
            {
                argument = new Compound(((Sexp)(UpgradeMappings.m5860)), ((Compound)(Compound.nil)));
                UpgradeMappings.z15861 = argument;
            }
            return assign.apply(dot.apply(converted.crossCons(id.apply(argument, null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Picks the assigned value from Z, testing with equalp in a fixed order. If Z equals
        /// z1461, id is applied to a cached list of z11665. If Z equals m502, id is applied to a
        /// cached list of m1670. Any other Z goes to BindTabValue and is converted with ToResult.
        /// </summary>
        public Flowable ResolveTabTarget(Environment env, Globals globals)
        {
            Sexp target = ((Sexp)(env.lookupVariable(SymbolCatalog.ZSymbol).getHead()));
            Flowable match = null;
            Frame frame = ((Frame)(PairFrame.nil));
            if ((match = CheckSecondaryFlag(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(match.getHead())));
                Flowable id = ((Flowable)(env.lookupVariable(SymbolCatalog.IdKeyword)));
                Compound argument;
                if ((UpgradeMappings.z15871 != null))
                {
                    argument = UpgradeMappings.z15871;
                }
                else
                {
                    argument = new Compound(((Sexp)(UpgradeMappings.z11665)), ((Compound)(Compound.nil)));
                    UpgradeMappings.z15871 = argument;
                }
                return id.apply(argument, null, globals);
            }
            else
            {
                if ((match = CheckPrimaryFlag(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)(match.getHead())));
                    Flowable id = ((Flowable)(env.lookupVariable(SymbolCatalog.IdKeyword)));
                    Compound argument;
                    if ((UpgradeMappings.z15873 != null))
                    {
                        argument = UpgradeMappings.z15873;
                    }
                    else
                    {
                        argument = new Compound(((Sexp)(UpgradeMappings.m1670)), ((Compound)(Compound.nil)));
                        UpgradeMappings.z15873 = argument;
                    }
                    return id.apply(argument, null, globals);
                }
                else
                {
                    // BindTabValue binds the expression to OtherSymbol, but the returned value is
                    // still computed from Z.
                    if ((match = BindTabValue(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                    {
                        env = env.adjoin(((Frame)(match.getHead())));
                        return env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(((Flowable)(Compound.nil))), null, globals);
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(((Flowable)(UpgradeMappings.m788)));
                    }
                }
            }
        }
        
        public Flowable BindTabValue(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol, ((Flowable)(expr))));
            return cframe;
        }
        
        /// <summary>
        /// This is an equality test only. When expr equals m502, the frame is returned unchanged;
        /// otherwise the result is the empty stream. Nothing is bound.
        /// </summary>
        public Flowable CheckPrimaryFlag(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(((Sexp)(UpgradeMappings.m502))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same test as CheckPrimaryFlag, against z1461. ResolveTabTarget runs this check first.
        /// </summary>
        public Flowable CheckSecondaryFlag(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(((Sexp)(UpgradeMappings.z1461))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Accepts only an AndAssignModifier form and passes its operand list on. For example,
        /// (AndAssign (Dot a b) c) passes ((Dot a b) c) to MatchArgumentList.
        /// </summary>
        public Flowable MatchTabNavigationForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AndAssignModifier)))) != null)
            {
                return MatchArgumentList(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first operand must be a two-operand dot form. For each frame that match yields,
        /// flatmap calls back into call with label 0, and the remaining operands are matched there
        /// by BindSingleTabArgument. An empty operand list fails at once.
        /// </summary>
        public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matches = MatchFirstFunctorForm(exp.car, cframe, env, globals);
                SSDataWidgets_B_SSDBGrid_TabNavigation target = this;
                int label = 0;
                // The index order is fixed because call reads them back by position: index 0 holds
                // the remaining operands, 1 holds env and 2 holds globals.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(target)), label, state))));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one operand may follow the dot form. (c) binds Z to c, while () or (c d) give
        /// the empty stream.
        /// </summary>
        public Flowable BindSingleTabArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Uses the same check as MatchRootFunctorForm, but on the first operand of the
        /// AndAssignModifier form rather than on the whole expression.
        /// </summary>
        public Flowable MatchFirstFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.DotModifier)))) != null)
            {
                return BindTwoTabArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindTwoTabArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The dot form needs exactly two operands. (Dot a b) binds X to a and Y to b; one
            // operand or three operands fail.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchRootFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.DotModifier)))) != null)
            {
                return BindTwoRootArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindTwoRootArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// This is the continuation entry that flatmap calls. arg is the frame produced by
        /// MatchFirstFunctorForm. Label 0 is the only case handled, so any other label returns
        /// null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable r = null;
            switch (label)
            {
                case 0:
                    r = BindSingleTabArgument(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return r;
        }
    }
}
