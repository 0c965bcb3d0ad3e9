/*
 * Evaluates one argument expression against two pattern shapes and returns a stream of results
 * built from runtime functions looked up in the environment. A two-argument DotModifier form gives
 * a Dot call on ToResult of its first argument and on Id of a cached constant. An
 * AndAssignModifier form holding such a Dot form plus one more expression stores that Dot value in
 * DotXDock, then assigns DotXDock a value chosen from the extra expression. Matchers return a
 * binding frame or KStream.theEmptyStream, and a frame is adjoined to the environment before X, Y
 * or Z is looked up. Continuations re-enter through call (label 0) and ifmethod (labels 153 to
 * 156), so those numbers must match where they are created.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using parser = Zenletia.Kablok.Runtime.parser;
using evaluator = Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Maps
{

    /// <summary>
    /// Marked serializable so instances, and the captured environment passed to the base
    /// constructor, can be serialized along with the closure.
    /// </summary>
    [System.Serializable()]
    public class SSDataWidgets_B_SSDBGrid_Align : ClosureAtom
    {
        /// <summary>
        /// The environment is handed to ClosureAtom and read back as the field env in apply, so
        /// every evaluation starts from the scope captured when the closure was made.
        /// </summary>
        public SSDataWidgets_B_SSDBGrid_Align(Environment env) : base(env) { }

        /// <summary>
        /// Entry point for a call. The argument list is matched by MUtils.mmpat against a pattern
        /// keyed on ExpressionSymbol, giving an environment where that symbol holds the arguments;
        /// exp is not used here.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, evaluator.streams.Flowable exp, evaluator.Globals globals)
        {
            Environment tempvar1;
            tempvar1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
            return EvaluateClause(tempvar1, globals);
        }

        /// <summary>
        /// Tries two shapes in a fixed order. The plain Dot form is tested first and the AndAssign
        /// form second; if neither matches, the result is Compound.nil rather than the empty
        /// stream.
        /// </summary>
        public Flowable EvaluateClause(Environment env, evaluator.Globals globals)
        {
            parser.sexpressions.Sexp tempvar2;
            Flowable tempvar3;
            evaluator.environments.Frame tempvar4;
            // getHead takes the first argument, so only one argument is examined and any later
            // ones are ignored.
            tempvar2 = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
            tempvar3 = null;
            tempvar4 = evaluator.environments.PairFrame.nil;
            // Any result other than the empty-stream sentinel is a success; its head is the frame
            // holding the X and Y bindings.
            if(((tempvar3 = MatchPrimaryForm(tempvar2, tempvar4, env, globals)) != KStream.theEmptyStream))
            {
                // Adjoining must happen before the lookups below, because XSymbol only exists in
                // the new frame. Y is bound as well but is not read on this path.
                env = env.adjoin((evaluator.environments.Frame)tempvar3.getHead());
                Flowable tempvar5;
                Flowable tempvar6;
                Flowable tempvar7;
                parser.sexpressions.compounds.Compound tempvar8;
                tempvar5 = env.lookupVariable(SymbolCatalog.DotKeyword);
                // ToResult is applied to a one-element list holding X's value, which is built by
                // crossCons onto Compound.nil.
                tempvar6 = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals);
                tempvar7 = env.lookupVariable(SymbolCatalog.IdKeyword);
                // The single-element list wrapping m5254 is built once and cached in a static
                // field, so later calls reuse the same object. EvaluateBody reads the same cache.
                tempvar8 = (UpgradeMappings.z15255 == null ? UpgradeMappings.z15255 = new parser.sexpressions.compounds.Compound(UpgradeMappings.m5254, parser.sexpressions.compounds.Compound.nil) : UpgradeMappings.z15255);
                // Builds the two-element argument list (ToResult(X), Id(constant)) and applies Dot
                // to it; the stream Dot returns is the result.
                return tempvar5.apply(tempvar6.crossCons(tempvar7.apply(tempvar8, (Flowable)null, globals).crossCons(parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            }
            else
            {
                parser.sexpressions.Sexp tempvar9;
                Flowable tempvar10;
                evaluator.environments.Frame tempvar11;
                tempvar9 = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
                tempvar10 = null;
                tempvar11 = evaluator.environments.PairFrame.nil;
                // Only reached when the first argument is not a two-argument Dot form. A match
                // needs an AndAssign form whose first operand is a two-argument Dot form and which
                // has exactly one more operand.
                if(((tempvar10 = MatchFormBody(tempvar9, tempvar11, env, globals)) != KStream.theEmptyStream))
                {
                    env = env.adjoin((evaluator.environments.Frame)tempvar10.getHead());
                    // The adjoined frame binds X and Y from the inner Dot form and Z from the
                    // trailing operand, and EvaluateBody depends on all three being present.
                    return EvaluateBody(env, globals);
                }
            }
            tempvar3 = evaluator.environments.PairFrame.nil;
            // Fallback when no shape matches: an empty list is returned as an ordinary value.
            return parser.sexpressions.compounds.Compound.nil;
        }

        /// <summary>
        /// Runs in two stages that share the environment. The Dot value is first defined under
        /// DotXDock, then Z decides what gets assigned back to DotXDock.
        /// </summary>
        public Flowable EvaluateBody(Environment env, evaluator.Globals globals)
        {
            Environment tempvar12;
            parser.sexpressions.atoms.SymbolAtom tempvar13;
            Flowable tempvar14;
            Flowable tempvar15;
            Flowable tempvar16;
            parser.sexpressions.compounds.Compound tempvar17;
            tempvar12 = env;
            // Computes the same Dot(ToResult(X), Id(constant)) value as the plain form and defines
            // it as DotXDock in env. Calling forceAllSolutions on it makes that value fully
            // evaluated before Z is looked at.
            tempvar13 = SymbolCatalog.DotXDock;
            tempvar14 = env.lookupVariable(SymbolCatalog.DotKeyword);
            tempvar15 = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals);
            tempvar16 = env.lookupVariable(SymbolCatalog.IdKeyword);
            tempvar17 = (UpgradeMappings.z15255 == null ? UpgradeMappings.z15255 = new parser.sexpressions.compounds.Compound(UpgradeMappings.m5254, parser.sexpressions.compounds.Compound.nil) : UpgradeMappings.z15255);
            ((parser.sexpressions.Sexp)tempvar12.defineVariable(tempvar13, tempvar14.apply(tempvar15.crossCons(tempvar16.apply(tempvar17, (Flowable)null, globals).crossCons(parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            // NumberPredicate is applied to Z, and its stream passes through two
            // ifinternalfunction stages. The label pairs 154/153 and 156/155 are resolved in
            // ifmethod, so the first stage yields Globals.FALSE or TRUE and the second stage
            // yields either EvaluateCases or a direct assignment of ToResult(Z).
            return env.lookupVariable(SymbolCatalog.NumberPredicate).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals).flatmap(new ifinternalfunction(154, 153, this, env, globals)).flatmap(new ifinternalfunction(156, 155, this, env, globals));
        }

        /// <summary>
        /// Picks the value assigned to DotXDock by comparing the head of Z with five fixed
        /// expressions in order: Start, End, Otherwise, Then, Else. The first match wins, and each
        /// match assigns Id of its own cached constant.
        /// </summary>
        public Flowable EvaluateCases(Environment env, evaluator.Globals globals)
        {
            parser.sexpressions.Sexp tempvar18;
            Flowable tempvar19;
            evaluator.environments.Frame tempvar20;
            tempvar18 = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
            tempvar19 = null;
            tempvar20 = evaluator.environments.PairFrame.nil;
            // The matchers are handed PairFrame.nil and return it unchanged on a match, so
            // adjoining adds no bindings; the branch is chosen only by equality.
            if(((tempvar19 = MatchStartClause(tempvar18, evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin((evaluator.environments.Frame)tempvar19.getHead());
                Flowable tempvar21;
                Flowable tempvar22;
                Flowable tempvar23;
                parser.sexpressions.compounds.Compound tempvar24;
                tempvar21 = env.lookupVariable(SymbolCatalog.AssignKeyword);
                tempvar22 = env.lookupVariable(SymbolCatalog.DotXDock);
                tempvar23 = env.lookupVariable(SymbolCatalog.IdKeyword);
                // Each branch caches a one-element list around its own constant in a static field,
                // built on first use and reused afterwards.
                tempvar24 = (UpgradeMappings.z15267 == null ? UpgradeMappings.z15267 = new parser.sexpressions.compounds.Compound(UpgradeMappings.m5266, parser.sexpressions.compounds.Compound.nil) : UpgradeMappings.z15267);
                return tempvar21.apply(tempvar22.crossCons(tempvar23.apply(tempvar24, (Flowable)null, globals).crossCons(parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            }
            else
            {
                parser.sexpressions.Sexp tempvar25;
                Flowable tempvar26;
                evaluator.environments.Frame tempvar27;
                tempvar25 = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
                tempvar26 = null;
                tempvar27 = evaluator.environments.PairFrame.nil;
                // Tried only after the Start comparison fails, so if two of these constants
                // compare equal the earlier branch is the one taken.
                if(((tempvar26 = MatchEndClause(tempvar25, evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream))
                {
                    env = env.adjoin((evaluator.environments.Frame)tempvar26.getHead());
                    Flowable tempvar28;
                    Flowable tempvar29;
                    Flowable tempvar30;
                    parser.sexpressions.compounds.Compound tempvar31;
                    tempvar28 = env.lookupVariable(SymbolCatalog.AssignKeyword);
                    tempvar29 = env.lookupVariable(SymbolCatalog.DotXDock);
                    tempvar30 = env.lookupVariable(SymbolCatalog.IdKeyword);
                    // The cached field and the wrapped constant use the opposite naming pattern
                    // from the other branches: m5270 holds the list and z15269 is its element.
                    tempvar31 = (UpgradeMappings.m5270 == null ? UpgradeMappings.m5270 = new parser.sexpressions.compounds.Compound(UpgradeMappings.z15269, parser.sexpressions.compounds.Compound.nil) : UpgradeMappings.m5270);
                    return tempvar28.apply(tempvar29.crossCons(tempvar30.apply(tempvar31, (Flowable)null, globals).crossCons(parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
                }
                else
                {
                    parser.sexpressions.Sexp tempvar32;
                    Flowable tempvar33;
                    evaluator.environments.Frame tempvar34;
                    tempvar32 = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
                    tempvar33 = null;
                    tempvar34 = evaluator.environments.PairFrame.nil;
                    // Same shape as the previous branches, comparing with z1567 and assigning Id
                    // applied to the list cached in z15273.
                    if(((tempvar33 = MatchOtherwiseClause(tempvar32, evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream))
                    {
                        env = env.adjoin((evaluator.environments.Frame)tempvar33.getHead());
                        Flowable tempvar35;
                        Flowable tempvar36;
                        Flowable tempvar37;
                        parser.sexpressions.compounds.Compound tempvar38;
                        tempvar35 = env.lookupVariable(SymbolCatalog.AssignKeyword);
                        tempvar36 = env.lookupVariable(SymbolCatalog.DotXDock);
                        tempvar37 = env.lookupVariable(SymbolCatalog.IdKeyword);
                        tempvar38 = (UpgradeMappings.z15273 == null ? UpgradeMappings.z15273 = new parser.sexpressions.compounds.Compound(UpgradeMappings.m5272, parser.sexpressions.compounds.Compound.nil) : UpgradeMappings.z15273);
                        return tempvar35.apply(tempvar36.crossCons(tempvar37.apply(tempvar38, (Flowable)null, globals).crossCons(parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
                    }
                    else
                    {
                        parser.sexpressions.Sexp tempvar39;
                        Flowable tempvar40;
                        evaluator.environments.Frame tempvar41;
                        tempvar39 = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
                        tempvar40 = null;
                        tempvar41 = evaluator.environments.PairFrame.nil;
                        // Compares with m840 and assigns Id of the cached list around z15275.
                        if(((tempvar40 = MatchThenClause(tempvar39, evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream))
                        {
                            env = env.adjoin((evaluator.environments.Frame)tempvar40.getHead());
                            Flowable tempvar42;
                            Flowable tempvar43;
                            Flowable tempvar44;
                            parser.sexpressions.compounds.Compound tempvar45;
                            tempvar42 = env.lookupVariable(SymbolCatalog.AssignKeyword);
                            tempvar43 = env.lookupVariable(SymbolCatalog.DotXDock);
                            tempvar44 = env.lookupVariable(SymbolCatalog.IdKeyword);
                            tempvar45 = (UpgradeMappings.m5276 == null ? UpgradeMappings.m5276 = new parser.sexpressions.compounds.Compound(UpgradeMappings.z15275, parser.sexpressions.compounds.Compound.nil) : UpgradeMappings.m5276);
                            return tempvar42.apply(tempvar43.crossCons(tempvar44.apply(tempvar45, (Flowable)null, globals).crossCons(parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
                        }
                        else
                        {
                            parser.sexpressions.Sexp tempvar46;
                            Flowable tempvar47;
                            evaluator.environments.Frame tempvar48;
                            tempvar46 = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
                            tempvar47 = null;
                            tempvar48 = evaluator.environments.PairFrame.nil;
                            // Last fixed comparison, against m844. If this also fails, the
                            // fallback below assigns a value derived from Z itself.
                            if(((tempvar47 = MatchElseClause(tempvar46, evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream))
                            {
                                env = env.adjoin((evaluator.environments.Frame)tempvar47.getHead());
                                Flowable tempvar49;
                                Flowable tempvar50;
                                Flowable tempvar51;
                                parser.sexpressions.compounds.Compound tempvar52;
                                tempvar49 = env.lookupVariable(SymbolCatalog.AssignKeyword);
                                tempvar50 = env.lookupVariable(SymbolCatalog.DotXDock);
                                tempvar51 = env.lookupVariable(SymbolCatalog.IdKeyword);
                                tempvar52 = (UpgradeMappings.z15279 == null ? UpgradeMappings.z15279 = new parser.sexpressions.compounds.Compound(UpgradeMappings.m5278, parser.sexpressions.compounds.Compound.nil) : UpgradeMappings.z15279);
                                return tempvar49.apply(tempvar50.crossCons(tempvar51.apply(tempvar52, (Flowable)null, globals).crossCons(parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
                            }
                            else
                            {
                                tempvar19 = evaluator.environments.PairFrame.nil;
                                env = env.adjoin((evaluator.environments.Frame)tempvar19.getHead());
                                // When Z's head matches none of the five constants, DotXDock is
                                // assigned ToResult(Z), the same value ifmethod label 156
                                // produces.
                                return env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotXDock).crossCons(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals).crossCons(parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Equality test used as a matcher. On a match the caller's frame is returned unchanged, so
        /// the frame works as the success value; otherwise the empty stream means no match.
        /// </summary>
        public Flowable MatchElseClause(parser.sexpressions.Sexp expr, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
        {
            if(!expr.equalp(UpgradeMappings.m844))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchThenClause(parser.sexpressions.Sexp expr, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
        {
            if(!expr.equalp(UpgradeMappings.m840))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchOtherwiseClause(parser.sexpressions.Sexp expr, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
        {
            if(!expr.equalp(UpgradeMappings.z1567))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchEndClause(parser.sexpressions.Sexp expr, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
        {
            if(!expr.equalp(UpgradeMappings.m502))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchStartClause(parser.sexpressions.Sexp expr, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
        {
            if(!expr.equalp(UpgradeMappings.z1461))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Matches an AndAssign form. wfeFunctorCheckExpression returns null when the functor
        /// differs, and its non-null result is cast to Compound so the operand list can be taken
        /// from cdr.
        /// </summary>
        public Flowable MatchFormBody(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
        {
            // exp is reassigned to the checked result, so the cast on the next line acts on what
            // the helper returned and not on the original argument.
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier)) != null)
            {
                return MapBodyExpressions(((parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the operand list of an AndAssign form: the first operand must be a Dot form and
        /// the remainder is matched afterwards. An empty operand list fails at once.
        /// </summary>
        public Flowable MapBodyExpressions(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
        {
            if(!((exp == parser.sexpressions.compounds.Compound.nil)))
            {
                Flowable tempvar53;
                SSDataWidgets_B_SSDBGrid_Align tempvar54;
                int tempvar57;
                object[] tempvar58;
                // Binds X and Y from the first operand. If that fails, the empty stream has
                // nothing to flatmap and the whole match fails.
                tempvar53 = MatchHeadForm(exp.car, cframe, env, globals);
                tempvar54 = this;
                tempvar57 = 0;
                // The rest of the operand list, the environment and the globals are packed in this
                // order because call casts state[0], state[1] and state[2] back to these types.
                object[] tempvartmp10 = new object[3];
                tempvartmp10[0] = exp.cdr;
                tempvartmp10[1] = env;
                tempvartmp10[2] = globals;
                tempvar58 = tempvartmp10;
                // For each frame produced by the head match, GenericInternalFunction calls back
                // into this object with label 0, so BindSingleVariable receives that frame as its
                // argument.
                return tempvar53.flatmap(new GenericInternalFunction(tempvar54, tempvar57, tempvar58));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only if exactly one operand is left. For example (a) binds Z to a, while an
        /// empty list or (a b) gives the empty stream.
        /// </summary>
        public Flowable BindSingleVariable(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
        {
            // The double negation reduces to this: the list is non-empty and its tail is nil.
            if(!((exp == parser.sexpressions.compounds.Compound.nil ? true : !((exp.cdr == parser.sexpressions.compounds.Compound.nil)))))
            {
                cframe = cframe.addBinding(new evaluator.environments.Binding(SymbolCatalog.ZSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same shape test as MatchPrimaryForm: a Dot form whose operands are bound to X and Y. It
        /// is used for the first operand inside an AndAssign form.
        /// </summary>
        public Flowable MatchHeadForm(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
        {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
            {
                return BindHeadPair(((parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two operands, which are bound to X and Y in order. A form such as (Dot
        /// a b) gives X = a and Y = b; one or three operands give the empty stream.
        /// </summary>
        public Flowable BindHeadPair(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
        {
            // The length is checked first, so the two car reads below cannot run past the end of
            // the list.
            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator.environments.Binding(SymbolCatalog.YSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Tests whether the whole first argument is a Dot form with exactly two operands, which
        /// EvaluateClause handles first.
        /// </summary>
        public Flowable MatchPrimaryForm(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
        {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
            {
                return BindTailPair(((parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same binding logic as BindHeadPair: two operands go to X and Y, and any other count
        /// fails with the empty stream.
        /// </summary>
        public Flowable BindTailPair(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, Environment env, evaluator.Globals globals)
        {
            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new evaluator.environments.Binding(SymbolCatalog.YSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation target used by GenericInternalFunction. The label chooses the step, and arg
        /// carries the frame produced by the previous stage.
        /// </summary>
        public override Flowable call(int label, object[] state, parser.sexpressions.Sexp arg)
        {
            Flowable tempvar59 = null;
            switch(label)
            {
                case 0:
                    // state must hold the remaining operands, the environment and the globals in
                    // the order packed by MapBodyExpressions.
                    tempvar59 = BindSingleVariable((parser.sexpressions.compounds.Compound)state[0], (evaluator.environments.Frame)arg, (Environment)state[1], (evaluator.Globals)state[2]);
                    break;
                // Labels without a case return null, not the empty stream.
                default:
                    break;
            }
            return tempvar59;
        }

        /// <summary>
        /// Continuation target for the two ifinternalfunction stages created in EvaluateBody. Each
        /// label stands for one branch result computed in the given environment.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, evaluator.Globals globals)
        {
            Flowable tempvar60;
            switch(label)
            {
                // Checks Z against the fixed clause constants to pick what is assigned to
                // DotXDock.
                case 155:
                    tempvar60 = EvaluateCases(env, globals);
                    break;
                // Assigns ToResult(Z) to DotXDock directly, without checking Z against the fixed
                // constants.
                case 156:
                    tempvar60 = env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotXDock).crossCons(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals).crossCons(parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
                    break;
                // Labels 153 and 154 return constant truth values, which form the outcome of the
                // first stage in EvaluateBody.
                case 153:
                    tempvar60 = evaluator.Globals.TRUE;
                    break;
                case 154:
                    tempvar60 = evaluator.Globals.FALSE;
                    break;
                // Unknown labels give null, so any new label created elsewhere needs a matching
                // case here.
                default:
                    tempvar60 = null;
                    break;
            }
            return tempvar60;
        }
    }

}
