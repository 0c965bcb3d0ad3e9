/*
 * Rewrites an expression that reads or assigns a column's style into a new output expression. It
 * matches the expression tree against four clauses in order and runs the body of the first one
 * that matches. apply binds the argument list to the expression symbol, and applysetarg then
 * tries, in this order, a style getter on an indexed column, the matching compound assignment, any
 * two-part dot access, and any compound assignment to a two-part dot. The matcher methods walk
 * each tree from the outside in; whenever a step must continue with the rest of a list, it hands
 * that rest, the environment and the globals to call under a numbered label. The getter and setter
 * bodies define helper names in the environment and then pick an ifmethod branch from the
 * design-mode flag. Numeric and scrollbar literals in assignments are mapped to column style names
 * through one-element lists that are built lazily and cached on ConstantValues.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;




namespace Zenletia.VBUpgrade.Maps
{


    #region Internal Function 

    /// <summary>
    /// The match logic is split into many small methods so that call and ifmethod can resume them
    /// by label. The labels passed to GenericInternalFunction and ifinternalfunction must stay in
    /// step with the switch cases in those two methods.
    /// </summary>
    [Serializable()]
    public class SSDataWidgets_B_Column_Style : ClosureAtom
    {
        /// <summary> 
        /// Constructor of the class
        /// </summary>
        /// <param name="env">The environment where the atom is executed.</param>
        public SSDataWidgets_B_Column_Style(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// This method is the trampoline for calling all the internal clauses of the function 
        /// </summary>
        /// <param name="label">Integer representing the clause to continue with</param>
        /// <param name="arg">The frame produced by the previous match</param>
        /// <param name="state">The local state variables of the clause (if any)</param>
        /// <returns>The result of calling the next clause</returns>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // In this file, every continuation's state holds three things: the unmatched rest of a
            // list (for labels 4 and 10, the whole expression), the environment, and the globals.
            // arg is the frame built by the steps already matched.
            Flowable R = null;
            switch (label)
            {
                // Innermost getter step: this.component has already matched, so the rest of that
                // dot must be the single Columns identifier.
                case 0:
                    {
                        R = MatchGetterColumnsRest((Compound)state[0],
                                           (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                                           (Environment)state[1],
                                           (Globals)state[2]);
                        break;
                    }
                // After the Columns dot, the rest must be the single Item identifier.
                case 1:
                    {
                        R = MatchGetterItemRest((Compound)state[0],
                                           (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                                           (Environment)state[1],
                                           (Globals)state[2]);
                        break;
                    }
                // After the Item dot, which is the callee, the call's remaining operand must be a
                // parameter list holding one index.
                case 2:
                    {
                        R = MatchGetterIndexRest((Compound)state[0],
                                           (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                                           (Environment)state[1],
                                           (Globals)state[2]);
                        break;
                    }
                // After the Item call, the one remaining member of the outer dot is bound to
                // Style.
                case 3:
                    {
                        R = BindGetterStyle((Compound)state[0],
                                           (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                                           (Environment)state[1],
                                           (Globals)state[2]);
                        break;
                    }
                // Here state[0] is the whole getter expression, not a rest list, which is why it
                // is cast to Sexp. It gets bound to Expression.
                case 4:
                    {
                        R = BindGetterExpression((Sexp)state[0],
                                           (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                                           (Environment)state[1],
                                           (Globals)state[2]);
                        break;
                    }
                // Setter counterpart of label 0: the rest after this.component must be the Columns
                // identifier.
                case 5:
                    {
                        R = MatchSetterColumnsRest((Compound)state[0],
                                           (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                                           (Environment)state[1],
                                           (Globals)state[2]);
                        break;
                    }
                // Setter counterpart of label 1: the rest after the Columns dot must be the Item
                // identifier.
                case 6:
                    {
                        R = MatchSetterItemRest((Compound)state[0],
                                           (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                                           (Environment)state[1],
                                           (Globals)state[2]);
                        break;
                    }
                // Setter counterpart of label 2: the call's arguments must be a parameter list
                // holding one index.
                case 7:
                    {
                        R = MatchSetterIndexRest((Compound)state[0],
                                           (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                                           (Environment)state[1],
                                           (Globals)state[2]);
                        break;
                    }
                // The single member after the Item call, on the left side of the assignment, is
                // bound to Style.
                case 8:
                    {
                        R = BindSetterStyle((Compound)state[0],
                                           (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                                           (Environment)state[1],
                                           (Globals)state[2]);
                        break;
                    }
                // The single operand after the assignment target is bound to Value.
                case 9:
                    {
                        R = BindSetterValue((Compound)state[0],
                                           (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                                           (Environment)state[1],
                                           (Globals)state[2]);
                        break;
                    }
                // As with label 4, state[0] is the whole assignment expression, bound to
                // Expression for the body and for the log branch.
                case 10:
                    {
                        R = BindSetterExpression((Sexp)state[0],
                                           (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                                           (Environment)state[1],
                                           (Globals)state[2]);
                        break;
                    }
                // The general dot-assign clause: the single operand after the x.y target is bound
                // to Z.
                case 11:
                    {
                        R = BindDotAssignValue((Compound)state[0],
                                           (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                                           (Environment)state[1],
                                           (Globals)state[2]);
                        break;
                    }
                // An unknown label leaves R as null, and null is what is returned.
                default: break;
            }
            return R;
        }

        /// <summary>
        /// This method is the trampoline for calling all the internal tests of the function 
        /// </summary>
        /// <param name="label">Integer representing the branch to execute</param>
        /// <param name="env">The environment where the tests are executed</param>
        /// <param name="globals">The global variables of the actual execution</param>
        /// <returns>The return value of the corresponding test</returns>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            // Labels 113 to 116 come from the ifinternalfunction objects created in GetterBody
            // (114, 113) and SetterBody (116, 115).
            Flowable R = null;
            switch (label)
            {
                // Fallback for the getter: calls LogWasNotUpgraded with the two-element list
                // (StyleKey, Expression), where Expression is the whole matched getter bound by
                // label 4.
                case 113:
                    {
                        R = env.lookupVariable(SymbolCatalog.LogWasNotUpgradedSymbol).apply(
                                ((Sexp)ConstantValues.StyleKey).crossCons(
                                    env.lookupVariable(SymbolCatalog.ExpressionSymbol).crossCons((Flowable)Compound.nil)),
                                (Flowable)null, globals);
                        break;
                    }
                case 114:
                    {
                        // Emits the style access on the generated grid column. It depends on
                        // GridColumnName, which DefineGridColumnName must already have defined in
                        // this env.
                        R = GridColumnStyleTarget(env, globals);
                        break;
                    }
                // Setter fallback; it is identical to label 113, except that Expression here holds
                // the whole assignment bound by label 10.
                case 115:
                    {
                        R = env.lookupVariable(SymbolCatalog.LogWasNotUpgradedSymbol).apply(
                                ((Sexp)ConstantValues.StyleKey).crossCons(
                                    env.lookupVariable(SymbolCatalog.ExpressionSymbol).crossCons((Flowable)Compound.nil)),
                                (Flowable)null, globals);
                        break;
                    }
                // Builds an Assign whose target is the grid-column style access and whose value is
                // StyleValue. SetterBody must define StyleValue before branching, or this lookup
                // has nothing to find.
                case 116:
                    {
                        R = env.lookupVariable(SymbolCatalog.AssignSymbol).apply(
                                GridColumnStyleTarget(env, globals).crossCons(
                                    env.lookupVariable(SymbolCatalog.StyleValueSymbol).crossCons((Flowable)Compound.nil)),
                                (Flowable)null, globals);
                        break;
                    }
            }
            // Labels outside 113 to 116 fall through and return null.
            return R;
        }

        /// <summary>
        /// This is the entry point of the function. It matches the arguments against
        /// the expression pattern and runs the clauses of the function.
        /// </summary>
        /// <param name="args">The compound containing all the arguments</param>
        /// <param name="exp">Continuation of the execution</param>
        /// <param name="globals">The global variables of the actual execution</param>
        /// <returns></returns>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
                             Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                             Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
                             Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Holds the environment produced by matching the incoming arguments.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment argsEnv = null;

            // The arguments are matched against the expression-symbol pattern in the closure's own
            // env field, which is inherited state and not a parameter. The resulting environment
            // is the only input that applysetarg reads.
            argsEnv = MUtils.mmpat(SymbolCatalog.ExpressionSymbol,
                         args,
                         env);

            // The body chosen by applysetarg produces the whole result.
            return applysetarg(argsEnv, globals);
        }

        /// <summary> 
        /// Tries each clause of the function in order and runs the body
        /// of the first one whose head matches the expression.
        /// </summary>
        /// <param name="env">The actual environment containing the variables in the clause's calling arguments</param>
        /// <param name="globals">The global variables of the current running program</param>
        public Flowable applysetarg(Environment env, Globals globals)
        {
            // The first element of the value bound to the expression symbol is the subject of all
            // four clauses.
            Sexp set = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
            // Receives each clause's result stream in turn; the empty stream means that clause did
            // not match.
            Flowable temp = null;
            // Every clause starts from the same empty frame, PairFrame.nil, and gathers its own
            // bindings from it.
            Frame cframe = (Frame)PairFrame.nil;
            // Order matters here. A style getter is itself a dot with exactly two operands, so
            // MatchDotAccess would also accept it; testing the getter first keeps the grid-column
            // rewrite. Only the first frame of a successful stream is used.
            if ((temp = MatchStyleGetter(set, cframe, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // Puts the getter bindings This, Component, Index, Style and Expression on top of
                // env, where the body looks them up.
                env = env.adjoin((Frame)temp.getHead());
                // Runs the getter body against the extended environment.
                return GetterBody(env, globals);
            }
            else if ((temp = MatchStyleSetter(set, cframe, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // The setter is tested before the general dot-assign clause, because
                // MatchDotAssign would also accept an assignment whose target is the two-operand
                // style dot.
                env = env.adjoin((Frame)temp.getHead());
                // Runs the setter body, which will also define StyleValue.
                return SetterBody(env, globals);
            }
            else if ((temp = MatchDotAccess(set, cframe, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // Only X and Y are bound for a plain two-part dot.
                env = env.adjoin((Frame)temp.getHead());
                // Any remaining x.y is rewritten as the style member of the resolved X; the output
                // is built from X and the style key only.
                return StyleColumnTarget(env, globals);
            }
            else if ((temp = MatchDotAssign(set, cframe, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // Adds X, Y and Z from the general assignment match.
                env = env.adjoin((Frame)temp.getHead());
                // Maps the right-hand side Z to a style name, or passes it through.
                return DotAssignBody(env, globals);
            }
            // When no clause matches, the empty compound is returned rather than an exception
            // being thrown.
            return (Compound.nil);
        }

        /// <summary>
        /// Returns the cached compound holding the style key.
        /// </summary>
        private static Compound StyleKeyEntry()
        {
            // Built the first time it is needed and stored on ConstantValues. Later calls from any
            // instance reuse the same one-element list (StyleKey) as the argument list for Id.
            return ConstantValues.MappingEntry013 ?? (ConstantValues.MappingEntry013 =
                       new Compound((Sexp)ConstantValues.StyleKey, (Compound)Compound.nil));
        }

        /// <summary>
        /// Builds the style member access on the bound target expression.
        /// </summary>
        private Flowable StyleColumnTarget(Environment env, Globals globals)
        {
            // Output shape: Dot applied to (ResArrow(X), Id(StyleKey)). X must already be in env,
            // so this is valid only after the dot-access or dot-assign match; AssignStyle also
            // relies on it.
            return env.lookupVariable(SymbolCatalog.DotSymbol).apply(
                       env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(
                           env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil),
                           (Flowable)null, globals).crossCons(
                           env.lookupVariable(SymbolCatalog.IdSymbol).apply(StyleKeyEntry(), (Flowable)null, globals)
                               .crossCons((Flowable)Compound.nil)),
                       (Flowable)null, globals);
        }

        /// <summary>
        /// Builds the style member access on the generated grid column.
        /// </summary>
        private Flowable GridColumnStyleTarget(Environment env, Globals globals)
        {
            // Output shape: Dot(Dot(ResArrow(This), Id(GridColumnName)), Id(StyleKey)). This comes
            // from the getter or setter match, and GridColumnName from DefineGridColumnName.
            return env.lookupVariable(SymbolCatalog.DotSymbol).apply(
                       env.lookupVariable(SymbolCatalog.DotSymbol).apply(
                           env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(
                               env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons((Flowable)Compound.nil),
                               (Flowable)null, globals).crossCons(
                               env.lookupVariable(SymbolCatalog.IdSymbol).apply(
                                   env.lookupVariable(SymbolCatalog.GridColumnNameSymbol).crossCons((Flowable)Compound.nil),
                                   (Flowable)null, globals).crossCons((Flowable)Compound.nil)),
                           (Flowable)null, globals).crossCons(
                           env.lookupVariable(SymbolCatalog.IdSymbol).apply(StyleKeyEntry(), (Flowable)null, globals)
                               .crossCons((Flowable)Compound.nil)),
                       (Flowable)null, globals);
        }

        /// <summary>
        /// Assigns the given style name to the style member of the bound target expression.
        /// </summary>
        private Flowable AssignStyle(Environment env, Compound styleName, Globals globals)
        {
            // Output shape: Assign(StyleColumnTarget, Id(styleName)). styleName is one of the
            // cached one-element lists, and it is passed to Id as that function's argument list.
            return env.lookupVariable(SymbolCatalog.AssignSymbol).apply(
                       StyleColumnTarget(env, globals).crossCons(
                           env.lookupVariable(SymbolCatalog.IdSymbol).apply(styleName, (Flowable)null, globals)
                               .crossCons((Flowable)Compound.nil)),
                       (Flowable)null, globals);
        }

        /// <summary>
        /// Defines the component reference and the generated grid column name.
        /// </summary>
        private void DefineGridColumnName(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.ComponentRefSymbol,
                env.lookupVariable(SymbolCatalog.DotAtomSymbol).apply(
                    env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(
                        env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons((Flowable)Compound.nil)),
                    (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.FinalComponentNameSymbol,
                env.lookupVariable(SymbolCatalog.AstToStringSymbol).apply(
                    env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(
                        env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons((Flowable)Compound.nil),
                        (Flowable)null, globals).crossCons((Flowable)Compound.nil),
                    (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.GridColumnNameSymbol,
                env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(
                    env.lookupVariable(SymbolCatalog.FinalComponentNameSymbol).crossCons(
                        ((Sexp)ConstantValues.UltraGridColumnKey).crossCons(
                            env.lookupVariable(SymbolCatalog.NumberToStringSymbol).apply(
                                env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons((Flowable)Compound.nil),
                                (Flowable)null, globals).crossCons((Flowable)Compound.nil))),
                    (Flowable)null, globals))).forceAllSolutions();
        }

        /// <summary>
        /// Body of the clause that reads the style of an indexed column.
        /// </summary>
        public Flowable GetterBody(Environment env, Globals globals)
        {
            // This must run before the branch. GridColumnName is FinalComponentName, then
            // UltraGridColumnKey, then NumberToString of Index; for an index bound to 3, the text
            // ends in "3". FinalComponentName is defined first because the GridColumnName
            // definition reads it.
            DefineGridColumnName(env, globals);
            // The design-mode value is handed to ifinternalfunction together with labels 114 and
            // 113. ifmethod runs one of them: 114 returns the grid-column style access and 113
            // logs the expression as not upgraded.
            return env.lookupVariable(SymbolCatalog.IsDesignModeSymbol).flatmap(new ifinternalfunction(114, 113, (Ifable)this, env, globals));
        }

        /// <summary>
        /// Body of the clause that assigns the style of an indexed column.
        /// </summary>
        public Flowable SetterBody(Environment env, Globals globals)
        {
            // Defines the same component and grid-column names as the getter does. StyleValue is
            // defined next, and that order matters because label 116 reads both.
            DefineGridColumnName(env, globals);
            ((Sexp)env.defineVariable(SymbolCatalog.StyleValueSymbol, StyleValueOf(env, globals))).forceAllSolutions();
            // Labels 116 and 115 are the assignment to the grid-column style and the log call,
            // chosen from the design-mode value.
            return env.lookupVariable(SymbolCatalog.IsDesignModeSymbol).flatmap(new ifinternalfunction(116, 115, (Ifable)this, env, globals));
        }

        /// <summary>
        /// Translates the assigned value into the matching column style name.
        /// </summary>
        public Flowable StyleValueOf(Environment env, Globals globals)
        {
            // Holds each test's result stream; the empty stream means no match.
            Flowable temp = null;
            // The literal form of Value that every test compares against.
            Sexp expr;

            // GetLiteralValue reduces the bound Value to a literal, and only the head of its
            // result is kept. That literal is what the equalp tests below compare.
            expr = env.lookupVariable(SymbolCatalog.GetLiteralValueSymbol).apply(
                       env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons((Flowable)Compound.nil),
                       (Flowable)null, globals).getHead();

            // Tested in order: ZeroValue gives EditColumnStyleName, OneValue gives
            // EditButtonColumnStyleName, TwoValue gives CheckBoxColumnStyleName,
            // ScrollbarsVerticalValue gives DropDownColumnStyleName, and ScrollbarsAutomaticValue
            // gives ButtonColumnStyleName. Each result is Id applied to a cached one-element list
            // that DotAssignBody also uses.
            if ((temp = MatchZeroValue(expr, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // These value matchers return the empty incoming frame, so the adjoin adds no
                // bindings; it keeps every branch in the same form.
                env = env.adjoin((Frame)temp.getHead());
                return env.lookupVariable(SymbolCatalog.IdSymbol).apply(
                           ConstantValues.MappingEntry012 ?? (ConstantValues.MappingEntry012 =
                               new Compound((Sexp)ConstantValues.EditColumnStyleName, (Compound)Compound.nil)),
                           (Flowable)null, globals);
            }
            else if ((temp = MatchOneValue(expr, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // OneValue maps to EditButtonColumnStyleName through MappingEntry011.
                env = env.adjoin((Frame)temp.getHead());
                return env.lookupVariable(SymbolCatalog.IdSymbol).apply(
                           ConstantValues.MappingEntry011 ?? (ConstantValues.MappingEntry011 =
                               new Compound((Sexp)ConstantValues.EditButtonColumnStyleName, (Compound)Compound.nil)),
                           (Flowable)null, globals);
            }
            else if ((temp = MatchTwoValue(expr, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // TwoValue maps to CheckBoxColumnStyleName through MappingEntry010.
                env = env.adjoin((Frame)temp.getHead());
                return env.lookupVariable(SymbolCatalog.IdSymbol).apply(
                           ConstantValues.MappingEntry010 ?? (ConstantValues.MappingEntry010 =
                               new Compound((Sexp)ConstantValues.CheckBoxColumnStyleName, (Compound)Compound.nil)),
                           (Flowable)null, globals);
            }
            else if ((temp = MatchScrollbarsVerticalValue(expr, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // ScrollbarsVerticalValue maps to DropDownColumnStyleName through MappingEntry009.
                env = env.adjoin((Frame)temp.getHead());
                return env.lookupVariable(SymbolCatalog.IdSymbol).apply(
                           ConstantValues.MappingEntry009 ?? (ConstantValues.MappingEntry009 =
                               new Compound((Sexp)ConstantValues.DropDownColumnStyleName, (Compound)Compound.nil)),
                           (Flowable)null, globals);
            }
            else if ((temp = MatchScrollbarsAutomaticValue(expr, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // ScrollbarsAutomaticValue maps to ButtonColumnStyleName through MappingEntry008.
                env = env.adjoin((Frame)temp.getHead());
                return env.lookupVariable(SymbolCatalog.IdSymbol).apply(
                           ConstantValues.MappingEntry008 ?? (ConstantValues.MappingEntry008 =
                               new Compound((Sexp)ConstantValues.ButtonColumnStyleName, (Compound)Compound.nil)),
                           (Flowable)null, globals);
            }
            else if ((temp = BindValueOther(expr, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // Catch-all for literals that match none of the five constants.
                env = env.adjoin((Frame)temp.getHead());
                // The output is the resolved Value expression itself, not the reduced literal.
                return env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(
                           env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons((Flowable)Compound.nil),
                           (Flowable)null, globals);
            }
            // Raised with MatchCaseKey when no branch returned a non-empty result.
            throw new OutOfTheLanguageException((Flowable)ConstantValues.MatchCaseKey);
        }

        /// <summary>
        /// Binds the literal itself to OtherSymbol. The pass-through output uses Value, not this
        /// binding.
        /// </summary>
        public Flowable BindValueOther(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Compares nothing and accepts any literal, which is why it is tested last.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol,
                                                   (Flowable)(expr)));
            return cframe;
        }

        /// <summary>
        /// Returns the incoming frame untouched when the literal equals ScrollbarsAutomaticValue
        /// under equalp, and the empty stream otherwise.
        /// </summary>
        public Flowable MatchScrollbarsAutomaticValue(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr.equalp((Sexp)ConstantValues.ScrollbarsAutomaticValue) == false)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Accepts only the literal ScrollbarsVerticalValue; on a match no binding is added.
        /// </summary>
        public Flowable MatchScrollbarsVerticalValue(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr.equalp((Sexp)ConstantValues.ScrollbarsVerticalValue) == false)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Accepts only TwoValue, passing the caller's frame back unchanged.
        /// </summary>
        public Flowable MatchTwoValue(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr.equalp((Sexp)ConstantValues.TwoValue) == false)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Accepts only OneValue; the empty stream returned on failure tells StyleValueOf to try
        /// the next case.
        /// </summary>
        public Flowable MatchOneValue(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr.equalp((Sexp)ConstantValues.OneValue) == false)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// First test in StyleValueOf, accepting only ZeroValue, so a zero literal never reaches
        /// the later cases.
        /// </summary>
        public Flowable MatchZeroValue(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr.equalp((Sexp)ConstantValues.ZeroValue) == false)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Body of the clause that assigns a value to the style member of any expression.
        /// </summary>
        /// <param name="env">The actual environment, containing the available variables and their values</param>
        /// <param name="globals">The global variables of the current program's execution</param>
        /// <returns></returns>
        public Flowable DotAssignBody(Environment env, Globals globals)
        {
            // Holds each test's result stream; the empty stream means no match.
            Flowable temp = null;
            // The literal form of Z that the tests compare against.
            Sexp expr;

            // Z is the right-hand side bound by BindDotAssignValue. Only the head of its literal
            // form is compared against the constants.
            expr = env.lookupVariable(SymbolCatalog.GetLiteralValueSymbol).apply(
                       env.lookupVariable(SymbolCatalog.ZSymbol).crossCons((Flowable)Compound.nil),
                       (Flowable)null, globals).getHead();

            // Uses the same five-way table as StyleValueOf. Each hit here emits an Assign to X's
            // style member through AssignStyle, using the same cached entries MappingEntry008 to
            // MappingEntry012.
            if ((temp = MatchAssignZero(expr, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // The matchers add no bindings, so env keeps X, Y and Z from the dot-assign match.
                env = env.adjoin((Frame)temp.getHead());
                return AssignStyle(env,
                           ConstantValues.MappingEntry012 ?? (ConstantValues.MappingEntry012 =
                               new Compound((Sexp)ConstantValues.EditColumnStyleName, (Compound)Compound.nil)),
                           globals);
            }
            else if ((temp = MatchAssignOne(expr, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // OneValue assigns EditButtonColumnStyleName.
                env = env.adjoin((Frame)temp.getHead());
                return AssignStyle(env,
                           ConstantValues.MappingEntry011 ?? (ConstantValues.MappingEntry011 =
                               new Compound((Sexp)ConstantValues.EditButtonColumnStyleName, (Compound)Compound.nil)),
                           globals);
            }
            else if ((temp = MatchAssignTwo(expr, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // TwoValue assigns CheckBoxColumnStyleName.
                env = env.adjoin((Frame)temp.getHead());
                return AssignStyle(env,
                           ConstantValues.MappingEntry010 ?? (ConstantValues.MappingEntry010 =
                               new Compound((Sexp)ConstantValues.CheckBoxColumnStyleName, (Compound)Compound.nil)),
                           globals);
            }
            else if ((temp = MatchAssignScrollbarsVertical(expr, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // ScrollbarsVerticalValue assigns DropDownColumnStyleName.
                env = env.adjoin((Frame)temp.getHead());
                return AssignStyle(env,
                           ConstantValues.MappingEntry009 ?? (ConstantValues.MappingEntry009 =
                               new Compound((Sexp)ConstantValues.DropDownColumnStyleName, (Compound)Compound.nil)),
                           globals);
            }
            else if ((temp = MatchAssignScrollbarsAutomatic(expr, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // ScrollbarsAutomaticValue assigns ButtonColumnStyleName.
                env = env.adjoin((Frame)temp.getHead());
                return AssignStyle(env,
                           ConstantValues.MappingEntry008 ?? (ConstantValues.MappingEntry008 =
                               new Compound((Sexp)ConstantValues.ButtonColumnStyleName, (Compound)Compound.nil)),
                           globals);
            }
            else if ((temp = BindAssignOther(expr, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // Catch-all for any other literal.
                env = env.adjoin((Frame)temp.getHead());
                // The style member of X is assigned the resolved original Z expression, so an
                // unmapped value is carried across as it was written.
                return env.lookupVariable(SymbolCatalog.AssignSymbol).apply(
                           StyleColumnTarget(env, globals).crossCons(
                               env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(
                                   env.lookupVariable(SymbolCatalog.ZSymbol).crossCons((Flowable)Compound.nil),
                                   (Flowable)null, globals).crossCons((Flowable)Compound.nil)),
                           (Flowable)null, globals);
            }
            // Raised with MatchCaseKey when no branch returned a non-empty result.
            throw new OutOfTheLanguageException((Flowable)ConstantValues.MatchCaseKey);
        }

        /// <summary>
        /// Default branch of DotAssignBody. It binds the literal to OtherSymbol and accepts any
        /// input.
        /// </summary>
        public Flowable BindAssignOther(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol,
                                                   (Flowable)(expr)));
            return cframe;
        }

        /// <summary>
        /// Same check as MatchScrollbarsAutomaticValue, used by the assignment table.
        /// </summary>
        public Flowable MatchAssignScrollbarsAutomatic(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr.equalp((Sexp)ConstantValues.ScrollbarsAutomaticValue) == false)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Accepts only ScrollbarsVerticalValue for the assignment table.
        /// </summary>
        public Flowable MatchAssignScrollbarsVertical(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr.equalp((Sexp)ConstantValues.ScrollbarsVerticalValue) == false)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Accepts only TwoValue for the assignment table.
        /// </summary>
        public Flowable MatchAssignTwo(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr.equalp((Sexp)ConstantValues.TwoValue) == false)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Accepts only OneValue for the assignment table.
        /// </summary>
        public Flowable MatchAssignOne(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr.equalp((Sexp)ConstantValues.OneValue) == false)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Checks that the value expression is the literal zero.
        /// </summary>
        /// <param name="expr">Element to compare</param>
        /// <param name="cframe">Actual frame being manipulated</param>
        /// <param name="env">Actual environment being used during the interpretation</param>
        /// <param name="globals">The globals variables of the current running program</param>
        /// <returns></returns>
        public Flowable MatchAssignZero(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Gives back the incoming frame without adding bindings, so a match only selects the
            // branch.
            if (expr.equalp((Sexp)ConstantValues.ZeroValue) == false)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Entry to the general assignment clause.
        /// </summary>
        public Flowable MatchDotAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from wfeFunctorCheckExpression rejects the expression. Otherwise the
            // result is treated as a compound, and its cdr holds the assignment's operands.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CompoundAssignSymbol)) != null)
            {
                return MatchDotAssignArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first operand must be a two-part dot target. Label 11 then requires exactly one
        /// remaining operand, the value. An empty operand list fails at once.
        /// </summary>
        public Flowable MatchDotAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil)
            {
                // The continuation carries exp.cdr, the operands after the target.
                return (MatchDotAssignTarget(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 11, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// For (assign (dot a b) v), the rest here is (v), so Z is bound to v. A rest that is empty
        /// or holds two or more operands yields the empty stream.
        /// </summary>
        public Flowable BindDotAssignValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol,
                                                       (Flowable)(exp.car)));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The assignment target must have the dot functor.
        /// </summary>
        public Flowable MatchDotAssignTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotAtomSymbol)) != null)
            {
                return BindDotAssignTarget(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two dot operands. The first is bound to X and the second to Y, so both
        /// the one-operand and the three-operand forms are rejected.
        /// </summary>
        public Flowable BindDotAssignTarget(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,
                                                       (Flowable)(exp.car)));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,
                                                       (Flowable)(exp.car)));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry to the plain dot-access clause, which is tried after the getter and setter
        /// clauses.
        /// </summary>
        public Flowable MatchDotAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotAtomSymbol)) != null)
            {
                return BindDotAccess(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same binding rule as BindDotAssignTarget: exactly two operands, bound to X and then Y.
        /// </summary>
        public Flowable BindDotAccess(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,
                                                       (Flowable)(exp.car)));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,
                                                       (Flowable)(exp.car)));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the assignment structure first. Label 10 then binds Expression to the whole,
        /// unmodified expression, which the setter log branch (115) reports.
        /// </summary>
        public Flowable MatchStyleSetter(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (MatchSetterAssign(exp, cframe, env, globals)).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 10, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Adds the whole setter expression under Expression to the frame built by the structural
        /// match.
        /// </summary>
        public Flowable BindSetterExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ExpressionSymbol,
                                                   (Flowable)(exp)));
            return cframe;
        }

        /// <summary>
        /// The outermost setter form must have the compound-assign functor.
        /// </summary>
        public Flowable MatchSetterAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CompoundAssignSymbol)) != null)
            {
                return MatchSetterAssignArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first operand must be the style dot on the left side; label 9 then requires the
        /// single value operand.
        /// </summary>
        public Flowable MatchSetterAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil)
            {
                return (MatchSetterStyleDot(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 9, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one value operand is allowed, and it is bound to Value. SetterBody later maps it
        /// through StyleValueOf.
        /// </summary>
        public Flowable BindSetterValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ValueSymbol,
                                                       (Flowable)(exp.car)));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The assignment target must have the dot functor.
        /// </summary>
        public Flowable MatchSetterStyleDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotAtomSymbol)) != null)
            {
                return MatchSetterStyleDotArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The dot's first operand must be the Item call. Label 8 then takes the single trailing
        /// member as Style.
        /// </summary>
        public Flowable MatchSetterStyleDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil)
            {
                return (MatchSetterItemCall(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 8, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The member is not compared with any constant: any single member after the Item call is
        /// accepted and bound to Style.
        /// </summary>
        public Flowable BindSetterStyle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.StyleSymbol,
                                                       (Flowable)(exp.car)));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The object of the style dot must be a call form.
        /// </summary>
        public Flowable MatchSetterItemCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CallSymbol)) != null)
            {
                return MatchSetterItemCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The callee must be the component.Columns.Item dot; label 7 then checks the call's
        /// arguments.
        /// </summary>
        public Flowable MatchSetterItemCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil)
            {
                return (MatchSetterItemDot(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The call must have exactly one operand after its callee, and it must be a parameter
        /// list.
        /// </summary>
        public Flowable MatchSetterIndexRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                return (MatchSetterParamList(exp.car, cframe, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The argument must have the ParamList functor.
        /// </summary>
        public Flowable MatchSetterParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListSymbol)) != null)
            {
                return BindSetterIndex(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one parameter is allowed, and it is bound to Index. An Item call with two
        /// parameters, or with none, fails the whole setter clause.
        /// </summary>
        public Flowable BindSetterIndex(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IndexSymbol,
                                                       (Flowable)(exp.car)));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The callee of the call must have the dot functor.
        /// </summary>
        public Flowable MatchSetterItemDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotAtomSymbol)) != null)
            {
                return MatchSetterItemDotArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The dot's object must be the Columns dot; label 6 then checks for the Item identifier.
        /// </summary>
        public Flowable MatchSetterItemDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil)
            {
                return (MatchSetterColumnsDot(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 6, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The callee dot must have a single member after its object.
        /// </summary>
        public Flowable MatchSetterItemRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                return (MatchSetterItemIdentifier(exp.car, cframe, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That member must have the identifier functor.
        /// </summary>
        public Flowable MatchSetterItemIdentifier(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.IdentifierSymbol)) != null)
            {
                return MatchSetterItemName(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches only an identifier whose single element equals ItemKey under equalp, and adds no
        /// binding.
        /// </summary>
        public Flowable MatchSetterItemName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil &&
                exp.cdr == (Compound)Compound.nil &&
                exp.car.equalp((Sexp)ConstantValues.ItemKey))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The object of the Item dot must have the dot functor.
        /// </summary>
        public Flowable MatchSetterColumnsDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotAtomSymbol)) != null)
            {
                return MatchSetterColumnsDotArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Its object must be this.component; label 5 then checks for the Columns identifier.
        /// </summary>
        public Flowable MatchSetterColumnsDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil)
            {
                return (MatchSetterComponentDot(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The Columns dot must have a single member after its object.
        /// </summary>
        public Flowable MatchSetterColumnsRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                return (MatchSetterColumnsIdentifier(exp.car, cframe, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That member must have the identifier functor.
        /// </summary>
        public Flowable MatchSetterColumnsIdentifier(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.IdentifierSymbol)) != null)
            {
                return MatchSetterColumnsName(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches only an identifier whose single element equals ColumnsKey.
        /// </summary>
        public Flowable MatchSetterColumnsName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil &&
                exp.cdr == (Compound)Compound.nil &&
                exp.car.equalp((Sexp)ConstantValues.ColumnsKey))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The innermost form, this.component, must have the dot functor.
        /// </summary>
        public Flowable MatchSetterComponentDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotAtomSymbol)) != null)
            {
                return BindSetterComponent(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two operands: the first is bound to This and the second to Component.
        /// DefineGridColumnName builds the column name from both.
        /// </summary>
        public Flowable BindSetterComponent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ThisSymbol,
                                                       (Flowable)(exp.car)));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ComponentSymbol,
                                                       (Flowable)(exp.car)));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// For (dot (call (dot (dot (dot t c) (identifier ColumnsKey)) (identifier ItemKey))
        /// (paramlist 2)) s), the chain binds This=t, Component=c, Index=2 and Style=s. Label 4
        /// then binds Expression to the whole tree.
        /// </summary>
        public Flowable MatchStyleGetter(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (MatchGetterStyleDot(exp, cframe, env, globals)).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 4, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Adds the whole getter expression under Expression, for the log branch (113).
        /// </summary>
        public Flowable BindGetterExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ExpressionSymbol,
                                                   (Flowable)(exp)));
            return cframe;
        }

        /// <summary>
        /// The outermost getter form must have the dot functor, because a getter reads a member of
        /// the Item call.
        /// </summary>
        public Flowable MatchGetterStyleDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotAtomSymbol)) != null)
            {
                return MatchGetterStyleDotArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first operand must be the Item call; label 3 then binds the single trailing member
        /// to Style.
        /// </summary>
        public Flowable MatchGetterStyleDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil)
            {
                return (MatchGetterItemCall(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// As in the setter, the member is not compared with StyleKey; any single member is bound
        /// to Style.
        /// </summary>
        public Flowable BindGetterStyle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.StyleSymbol,
                                                       (Flowable)(exp.car)));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The object of the style dot must be a call form.
        /// </summary>
        public Flowable MatchGetterItemCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CallSymbol)) != null)
            {
                return MatchGetterItemCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The callee must be the Columns.Item dot; label 2 then matches the call's parameter list.
        /// </summary>
        public Flowable MatchGetterItemCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil)
            {
                return (MatchGetterItemDot(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The call must have exactly one operand after its callee.
        /// </summary>
        public Flowable MatchGetterIndexRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                return MatchGetterParamList(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That operand must have the ParamList functor.
        /// </summary>
        public Flowable MatchGetterParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListSymbol)) != null)
            {
                return BindGetterIndex(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one parameter is allowed, and it is bound to Index, which becomes the numeric
        /// suffix of GridColumnName.
        /// </summary>
        public Flowable BindGetterIndex(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IndexSymbol,
                                                       (Flowable)(exp.car)));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The callee of the call must have the dot functor.
        /// </summary>
        public Flowable MatchGetterItemDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotAtomSymbol)) != null)
            {
                return MatchGetterItemDotArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Its object must be the Columns dot; label 1 then checks for the Item identifier.
        /// </summary>
        public Flowable MatchGetterItemDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil)
            {
                return (MatchGetterColumnsDot(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one member must follow the Columns dot.
        /// </summary>
        public Flowable MatchGetterItemRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                return MatchGetterItemIdentifier(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That member must have the identifier functor.
        /// </summary>
        public Flowable MatchGetterItemIdentifier(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.IdentifierSymbol)) != null)
            {
                return MatchGetterItemName(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches only an identifier whose single element equals ItemKey under equalp, and adds no
        /// binding.
        /// </summary>
        public Flowable MatchGetterItemName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil &&
                exp.cdr == (Compound)Compound.nil &&
                exp.car.equalp((Sexp)ConstantValues.ItemKey))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The Item dot's object must have the dot functor.
        /// </summary>
        public Flowable MatchGetterColumnsDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotAtomSymbol)) != null)
            {
                return MatchGetterColumnsDotArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Its object must be this.component; label 0 then checks for the Columns identifier.
        /// </summary>
        public Flowable MatchGetterColumnsDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil)
            {
                return (MatchGetterComponentDot(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one member must follow this.component.
        /// </summary>
        public Flowable MatchGetterColumnsRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil && exp.cdr == (Compound)Compound.nil)
            {
                return MatchGetterColumnsIdentifier(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That member must have the identifier functor.
        /// </summary>
        public Flowable MatchGetterColumnsIdentifier(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.IdentifierSymbol)) != null)
            {
                return MatchGetterColumnsName(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches only an identifier whose single element equals ColumnsKey.
        /// </summary>
        public Flowable MatchGetterColumnsName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != (Compound)Compound.nil &&
                exp.cdr == (Compound)Compound.nil &&
                exp.car.equalp((Sexp)ConstantValues.ColumnsKey))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The innermost dot, this.component, starts every getter binding chain.
        /// </summary>
        public Flowable MatchGetterComponentDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotAtomSymbol)) != null)
            {
                return BindGetterComponent(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two operands: the first is bound to This and the second to Component. Label 114
        /// uses This, and the grid column name is built from Component.
        /// </summary>
        public Flowable BindGetterComponent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ThisSymbol,
                                                       (Flowable)(exp.car)));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ComponentSymbol,
                                                       (Flowable)(exp.car)));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    } // Class
       #endregion Internal Function
} // Package
