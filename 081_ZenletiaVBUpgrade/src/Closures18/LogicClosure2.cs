/*
 * Turns a matched input expression into a new expression built by keyword procedures that it looks
 * up in the environment, such as AssignKeyword, DotKeyword, IdKeyword and ConstructorKeyword. One
 * class serves as five curried closures, and closureid picks which one apply runs. Id 0 binds a
 * type name and returns closure 1, which builds a constructor call. Id 2 binds a field name and
 * returns closure 3, which rewrites an expression. Id 4 applies a GetType lookup. Each matcher
 * returns either a frame of bindings or KStream.theEmptyStream; callers adjoin the head frame to
 * the environment before looking up the bound names, and stream callbacks come back in through
 * call, whose labels must agree with the ones created in this class.
 */
using System;
using Zenletia.VBUpgrade.Closures18;

namespace Zenletia.VBUpgrade.Closures18
{
    /// <summary>
    /// Serializable lets instances take part in .NET serialization; the only field this class adds
    /// is closureid.
    /// </summary>
    [Serializable()]
    public class LogicClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matcher for closure id 4: binds the single argument to Expr in a fresh frame. The test
        /// means "not (empty or has a tail)", so (x) matches, while () and (x y) both give
        /// KStream.theEmptyStream, which apply treats as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The cast requires exp.car to be a Flowable. The returned frame is itself a
                // Flowable, which is why apply can call getHead on it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure id 4: takes the callable that MUtils.the_sexecuting returns for GetType
        /// on the SymbolTable value and applies it to a one-element list holding Expr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Calling crossCons(Compound.nil) on a value wraps it into a one-element argument
            // list. The same idiom builds every argument list in this class.
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.GetType, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Matcher for closure id 2 with the same one-element rule as BindOneArgument, binding
        /// NewFieldName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.NewFieldName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure id 2: returns a closure with id 3 over the environment that already
        /// holds NewFieldName. Example: applying id 2 to (n) and then the result to (e) leaves
        /// NewFieldName = n and Expression = e visible to EvaluateClause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateNestedClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return new LogicClosure2(3, env, globals);
        }

        /// <summary>
        /// Matcher for closure id 3 with the same one-element rule, binding its argument to
        /// Expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry for closure id 3; it forwards unchanged to EvaluateClause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateClause(env, globals);
        }

        /// <summary>
        /// Tests the head of Expression against four shapes in a fixed order and builds the result
        /// of the first one that matches. The shapes are an AmpEquals pair, an AmpDot pair (bare or
        /// wrapped in AmpCall), an AmpId with one argument, and a fallback. Once a test succeeds,
        /// the later tests are never tried, so reordering the branches changes which output an
        /// ambiguous input gets. Each matcher starts from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the first value bound to Expression, and all four matchers work on
            // that single Sexp.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MappingSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // First shape: AmpEquals with exactly two arguments, which BindTwoArguments binds to
            // Var and Value.
            if ((temp = ParseNegatedGoal(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the head frame of the match is adjoined, so the bindings from any later
                // solutions are never seen.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead());
                // Applies AssignKeyword to two arguments in order: ArrowRes applied to Var, then
                // ArrowRes applied to Value.
                return env.lookupVariable(MappingSymbols.AssignKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Var).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else if ((temp = InterleaveClauses(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Second shape, from InterleaveClauses: either a bare AmpDot with two arguments,
                // or an AmpCall whose arguments are such an AmpDot followed by an AmpParamList
                // with no arguments. Both forms bind SymbolA and SymbolB.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead());
                // Has three outcomes. If IsAEnum accepts the type of SymbolA (GetType on the
                // SymbolTable value), the result is IdKeyword of NewFieldName alone. Otherwise, if
                // IsMigratingAWebclass is not FALSE and ProveNegation succeeds, the result is
                // again IdKeyword of NewFieldName. In every other case it is DotKeyword of
                // ArrowRes of SymbolA and IdKeyword of NewFieldName. ProveNegation runs only when
                // the webclass flag is set.
                return env.lookupVariable(MappingSymbols.IsAEnum).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.GetType, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(MappingSymbols.IsMigratingAWebclass).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : ProveNegation(env, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else if ((temp = FlatMapClause(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Third shape: AmpId with one argument. FlatMapClause binds SymbolX and binds Id
                // to the whole AmpId expression, and DefineTruthBinding builds the result from Id.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead());
                return DefineTruthBinding(env, globals);
            }
            else
            {
                // Fallback when no shape matched. Adjoining PairFrame.nil adds no bindings, so
                // only the names already in env are used below.
                temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead());
                // Applies ArrowRes to two arguments: the Expression value, and the result of
                // calling WithoutMapArrow with an empty argument list.
                return env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
        }

        /// <summary>
        /// Computes the output for an AmpId expression, stores it under Result in env with
        /// defineVariable, and then returns a fresh lookup of Result. The definition must come
        /// before the MarkConstant step, because that step reads Result. Both steps are driven
        /// through forceAllSolutions before the final lookup.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineTruthBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment temp_00001 = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom temp_00002 = MappingSymbols.Result;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_00003;
            // temp_00003 is the negation of IsMigratingAForm: it is TRUE when that flag is FALSE
            // and FALSE otherwise.
            if (env.lookupVariable(MappingSymbols.IsMigratingAForm).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                temp_00003 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            else
                temp_00003 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_00004;
            // temp_00004 becomes TRUE only when the form flag is off and the lookup below finds an
            // entry. In every other case it is FALSE.
            if (temp_00003.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // The key is GetLeftSide of the module that GetModule on the SymbolTable value
                // gives for Id, and Gethash looks that key up in FormsTable. A NullPredicate
                // result other than FALSE means nothing was found, which yields FALSE.
                if (env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Gethash).apply(env.lookupVariable(MappingSymbols.GetLeftSide).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.GetModule, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.FormsTable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    temp_00004 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                else
                    temp_00004 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
                temp_00004 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)temp_00001.defineVariable(temp_00002, temp_00004.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.GetLeftSide).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.GetModule, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            (env.lookupVariable(MappingSymbols.IsEnumElement).apply(env.lookupVariable(MappingSymbols.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(MappingSymbols.MarkConstant).apply(env.lookupVariable(MappingSymbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // By this point Result is one of two values. When temp_00004 is FALSE it is IdKeyword
            // of NewFieldName; otherwise it is DotKeyword of IdKeyword of that module left side
            // and IdKeyword of NewFieldName. MarkConstant has been applied to Result whenever
            // IsEnumElement of Id is not FALSE.
            return env.lookupVariable(MappingSymbols.Result);
        }

        /// <summary>
        /// Runs ParseFunctorArguments and, for each frame it yields, calls back through call with
        /// label 2 so that Id is added to that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
            results = ParseFunctorArguments(exp, cframe, env, globals);
            // The exp stored in the state array is this method's own parameter, the whole AmpId
            // expression. ParseFunctorArguments narrows only its own by-value copy, so Id ends up
            // bound to the full form rather than its argument list.
            return results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp, env, globals}));
        }

        /// <summary>
        /// Target of label 2: extends the frame produced by the stream with Id bound to exp and
        /// returns it as the result for that solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Requires the AmpId functor. On a match, the argument list (the cdr) goes to
        /// BindHeadArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null when the functor does not match, and that
            // null selects the theEmptyStream branch. The same convention holds in every functor
            // check below.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId)) != null)
            {
                return BindHeadArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds SymbolX when the argument list has exactly one element. With zero or several
        /// arguments, the AmpId shape fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns TRUE when GetDotLeftSide applied to SymbolA gives an AmpId form with one
        /// argument, and FALSE otherwise. EvaluateClause reaches this only after IsAEnum failed and
        /// the webclass flag was set.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MappingSymbols.GetDotLeftSide).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The frame built during matching, which holds ProjectName, is never adjoined, so only
            // whether the match succeeded matters.
            if ((temp = ProveExpression(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Performs the same AmpId functor check as ParseFunctorArguments, but sends the single
        /// argument to BindProveArgument instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpId)) != null)
            {
                return BindProveArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds ProjectName for a one-element argument list and fails otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProveArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.ProjectName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Combines two ways of matching the second shape: ParseGoalPair for a bare AmpDot pair,
        /// and a GenericPromise with label 1 that reaches ParseAlternatives through call. cframet
        /// keeps the incoming frame so that the alternative starts from the same bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveClauses(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframet = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
            results = ParseGoalPair(exp, cframe, env, globals);
            // The state array order (exp, frame, env, globals) must match the indices that call
            // reads for label 1.
            return results.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, cframet, env, globals}));
        }

        /// <summary>
        /// Target of label 1; forwards to ParseAlternativesExpression with the frame taken from the
        /// promise state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ParseAlternativesExpression(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires the AmpCall functor and passes its argument list to ParseAlternativeList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAlternativesExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall)) != null)
            {
                return ParseAlternativeList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// For a non-empty list, matches the first argument with ParseFirstGoal, then checks the
        /// rest of the list through call label 0 for each frame that match yields. An empty list
        /// fails. Example: arguments (p q) match when p is an AmpDot pair and the remainder (q)
        /// holds one AmpParamList form with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAlternativeList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The state array passes exp.cdr, the remaining arguments, while the frame from
                // ParseFirstGoal arrives as arg in call.
                return ParseFirstGoal(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Target of label 0: the remaining arguments must be exactly one element. That element
        /// goes to ParseGoalExpression together with the frame that already holds SymbolA and
        /// SymbolB.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ParseGoalExpression(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the AmpParamList functor; its own arguments are then checked by
        /// ParseEmptyArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseGoalExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList)) != null)
            {
                return ParseEmptyArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only on an empty argument list and returns the incoming frame unchanged, so the
        /// SymbolA and SymbolB bindings from earlier carry through.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseEmptyArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the AmpDot form inside the AmpCall arguments and binds its two operands through
        /// BindPairArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
            {
                return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two arguments, binding the first to SymbolA and the second to SymbolB
        /// while stepping along cdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Checking Length first means the second car is only read when a second element
            // exists.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches a bare AmpDot form for InterleaveClauses, with the same two-argument rule as
        /// ParseFirstGoal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseGoalPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
            {
                return BindPairArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Uses the same rule as BindPairArguments: exactly two arguments, bound to SymbolA and
        /// then SymbolB.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Functor check for the first shape that EvaluateClause tests: AmpEquals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseNegatedGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpEquals)) != null)
            {
                return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first of exactly two arguments to Var and the second to Value. AssignKeyword
        /// in EvaluateClause consumes them in this order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Var, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matcher for closure id 0, binding its single argument to NewTypeName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.NewTypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure id 0: returns a closure with id 1 over the environment that holds
        /// NewTypeName, so a later call with a type can build the constructor expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateClosureOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return new LogicClosure2(1, env, globals);
        }

        /// <summary>
        /// Matcher for closure id 1, binding its single argument to Type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure id 1: applies ConstructorKeyword either to NewTypeName alone or to
        /// NewTypeName with CoclassSuffixStr appended by StringAppend.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardedGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_00042;
            // The appended form needs three checks to pass in sequence: Type is a VbUserType;
            // IsAClassWithInterface, taken from the InterfacesManager value, accepts
            // GetCompleteName of Type; and RequiresAClass on the Type value is not FALSE. Each
            // later check runs only if the earlier one passed.
            if (TestGoalSucceeds(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                temp_00042 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.IsAClassWithInterface, env.lookupVariable(MappingSymbols.InterfacesManager)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.GetCompleteName, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.RequiresAClass, env.lookupVariable(MappingSymbols.Type));
            else
                temp_00042 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            // Example: a VbUserType whose complete name passes the interface check and that
            // requires a class gives ConstructorKeyword of the appended string. Failing any of the
            // checks gives ConstructorKeyword of NewTypeName.
            if (temp_00042.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                return env.lookupVariable(MappingSymbols.ConstructorKeyword).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(env.lookupVariable(MappingSymbols.NewTypeName).crossCons(env.lookupVariable(MappingSymbols.CoclassSuffixStr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            else
                return env.lookupVariable(MappingSymbols.ConstructorKeyword).apply(env.lookupVariable(MappingSymbols.NewTypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Converts the CheckTypeMatch result on the head of Type into TRUE or FALSE. Any frame
        /// produced by the match is not passed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestGoalSucceeds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MappingSymbols.Type).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((res = CheckTypeMatch(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Returns the incoming frame unchanged when AMHelper.isType says expr is a VbUserType, and
        /// theEmptyStream otherwise. No bindings are added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MappingSymbols.VbUserType, expr, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Dispatches the stream callbacks created in this class: label 2 from FlatMapClause, label
        /// 1 from the promise in InterleaveClauses, and label 0 from ParseAlternativeList. For
        /// labels 2 and 0, arg is the frame from the earlier matcher; for label 1 the frame travels
        /// in state[1]. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 2:
                // state[0..2] hold exp, env and globals as FlatMapClause stored them.
                result = AddExpressionBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 1:
                result = ParseAlternatives((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
                case 0:
                // state[0] is the remaining argument list, which the cast requires to be a
                // Compound.
                result = ParseSingleGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            return result;
        }

        /// <summary>
        /// Selects which body apply runs. The handled values are 0 through 4, and ids 0 and 2
        /// create closures with ids 1 and 3.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is passed to the ClosureAtom base; globals is not stored, so each body receives
        /// globals from apply instead.
        /// </summary>
        public LogicClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args against the one-element pattern for this closure's id, adjoins the
        /// resulting frame to the captured env, and runs the matching body. The frame is adjoined
        /// to a new environment for this call only, so repeated calls do not see one another's
        /// bindings.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
            // An id outside 0 to 4 matches no case: temp stays null, the fallback below is
            // skipped, and null is returned.
            switch (closureid)
            {
                case 3:
                if ((temp = BindThirdArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Closure 3 gets Expression here alongside the NewFieldName captured when
                    // closure 2 created it.
                    result = EvaluateClauseEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
                }
                break;
                case 1:
                if ((temp = BindNegationArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Closure 1 gets Type here alongside the NewTypeName captured when closure 0
                    // created it.
                    result = EvaluateGuardedGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
                }
                break;
                case 4:
                if ((temp = BindOneArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = ResolveAndApply(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
                }
                break;
                case 2:
                if ((temp = BindSecondArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The new closure captures the adjoined environment, so NewFieldName lives on
                    // in it.
                    result = CreateNestedClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
                }
                break;
                case 0:
                if ((temp = BindAlternativeArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = CreateClosureOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()), globals);
                }
                break;
            }
            // Reached only when a case ran and its matcher failed, for example with args () or (x
            // y).
            if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // exp is compared with the CallXOperator symbol by reference. A match makes the
                // call yield theEmptyStream instead of a value.
                if (exp == MappingSymbols.CallXOperator)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // Any other symbol passed as exp is returned as the result unchanged.
                    result = exp;
                }
                else
                {
                    // A non-symbol exp that fails the argument match ends the call with
                    // OutOfTheLanguageException carrying exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Makes a closure with the same id over a different environment. The null globals is
        /// harmless because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new LogicClosure2(closureid, env, null);
        }
    }
}
