/*
 * Matches one expression shape and either rewrites it into a new form or logs it as not upgraded.
 * apply binds the incoming arguments under ExpressionSymbol. EvaluateClauses then tries three
 * clauses in order: a read shape (MatchHeadStage), a compound-assignment shape
 * (MatchPatternStage), and a catch-all that logs the expression under FieldLenKey. Each shape is
 * checked by a chain of Check, MatchRest and Bind methods that walk the expression tree, adding
 * bindings to a frame on success or returning the empty stream on failure. Steps pass from one to
 * the next through flatmap continuations, which come back into call by a numeric label. After a
 * match, the frame's bindings are added to the environment, three derived variables are defined in
 * a fixed order, and the value of IsDesignMode leads to one of two numbered branches in ifmethod.
 */
#pragma warning disable RECS0165
#pragma warning disable 162
using System;
using Object = System.Object;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Serializable closure atom with no instance fields of its own. Every matching method gets the
    /// expression, frame, environment and globals as arguments, so no state carries over between
    /// calls here. The one exception is the lazily created MappingEntry044, which lives on the
    /// shared ConstantValues.
    /// </summary>
    [Serializable()]
    public class SSDataWidgets_B_Column_FieldLen : ClosureAtom
    {
        /// <summary>
        /// Passes the defining environment to ClosureAtom. apply later reads it as env when it
        /// matches the incoming argument list.
        /// </summary>
        public SSDataWidgets_B_Column_FieldLen(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// Entry point when the closure is applied. It binds the argument list to the pattern
        /// variable ExpressionSymbol, then hands the resulting environment to the clause chain and
        /// returns that chain's stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            // mmpat matches args against the single-variable pattern ExpressionSymbol in the
            // closure's environment. EvaluateClauses reads the same symbol back, so both calls
            // must use the same catalog symbol.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, args, env);
            // matchEnv is passed rather than the closure env, so ExpressionSymbol resolves to the
            // arguments just matched.
            return this.EvaluateClauses(matchEnv, globals);
        }

        /// <summary>
        /// Tries three clauses in a fixed order and returns the action of the first whose matcher
        /// gives a non-empty stream: the read shape, then the compound-assignment shape, then
        /// ReturnFrame as a catch-all. Only the head of a matcher's stream is used, so if a shape
        /// could match in more than one way, only the first frame's bindings reach the action. The
        /// assignment shape contains the read shape as its target, but the read matcher rejects it
        /// at the top, because that matcher needs a DotAtom functor rather than CompoundAssign.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the first value bound to ExpressionSymbol. This is the tree every
            // matcher below walks.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).getHead();
            // flag is reassigned inside each condition, so the successful result is still
            // available in the branch body, where its head is cast to a Frame.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // Both pattern clauses start from this empty frame. The third clause passes
            // PairFrame.nil directly.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Read shape: (DotAtom (Call (DotAtom (DotAtom (DotAtom this component) (Identifier
            // ColumnsKey)) (Identifier ItemKey)) (ParamList index)) fieldLen). A successful match
            // binds This, Component, Index, FieldLen and Expression.
            if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(flag = this.MatchHeadStage(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // adjoin adds the first solution frame on top of the match environment, so the
                // action can look up This, Component, Index and the other bindings by symbol.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flag.getHead());
                // Builds the replacement for the read shape. No ValueSymbol is bound on this path,
                // and EvaluateTwoStages never looks one up.
                return this.EvaluateTwoStages(env, globals);
            }
            else if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(flag = this.MatchPatternStage(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The frame from the assignment matcher already holds Expression, because
                // BindExpression runs as its last step.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flag.getHead());
                // DefineAndApply builds an assignment from this environment, so it depends on
                // ValueSymbol being bound here.
                return this.DefineAndApply(env, globals);
            }
            else if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(flag = this.ReturnFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoins the bindingless frame, so the action below still finds ExpressionSymbol
                // through the match environment.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flag.getHead());
                // Calls LogWasNotUpgraded with the two-element list (FieldLenKey expression).
                // crossCons builds the list from the right, ending at Compound.nil. Labels 85 and
                // 83 in ifmethod make the same call.
                return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.FieldLenKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                // Reached only when the catch-all matcher also returns the empty stream. The
                // result is then an empty list, and nothing is logged.
                flag = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }

        }

        /// <summary>
        /// Catch-all matcher: it ignores expr, env and globals and returns cframe itself, which
        /// EvaluateClauses treats as a success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Action for the assignment shape. It defines three variables, each forced with
        /// forceAllSolutions so each definition is complete before the next line reads env.
        /// ComponentRef is DotAtom applied to (this component). FinalComponentName is AstToString
        /// of ResArrow applied to (component). GridColumnName is StringAppend of
        /// FinalComponentName, UltraGridColumnKey and NumberToString of index, so it must be
        /// defined after FinalComponentName. For example, if FinalComponentName is grid1 and index
        /// is 3, GridColumnName is grid1, followed by the UltraGridColumnKey text, followed by the
        /// string form of 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentRefSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraGridColumnKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
            // The IsDesignMode value is flatmapped into an ifinternalfunction that carries labels
            // 86 and 85, which lead back into ifmethod. Label 86 emits an assignment to the column
            // member named by MaxLengthKey, and label 85 logs the expression as not upgraded.
            // Which label runs for which value is decided inside ifinternalfunction.
            return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IsDesignModeSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(86, 85, this, env, globals));
        }

        /// <summary>
        /// Matcher for the assignment shape. CheckExpressionHead walks the whole tree and yields
        /// frames. Label 10 then passes each frame, with the original exp, to BindExpression, so
        /// the root expression is bound last, after all inner bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternStage(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev = null;
            ev = this.CheckExpressionHead(exp, cframe, env, globals);
            // The object array becomes call's state: state[0] is exp, state[1] is env, and
            // state[2] is globals. The frame itself arrives as call's arg.
            return ev.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 10, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 10, the last step of the assignment matcher. It binds ExpressionSymbol to the
        /// whole matched expression and cannot fail. Label 85 reads this binding back when it logs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, exp));
            return cframe;
        }

        /// <summary>
        /// The top-level form must have the functor CompoundAssign. wfeFunctorCheckExpression
        /// returns null when it rejects a form. A non-null result is cast to Compound, and its cdr,
        /// the operand list, goes to MatchRestArgs. Otherwise the empty stream signals that this
        /// shape does not match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpressionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CompoundAssignSymbol)) != null)
            {
                return this.MatchRestArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Splits the assignment's operands. The first, the target, must pass CheckSecondHead.
        /// Label 9 then checks the remaining operands once for each frame the target produced. An
        /// empty operand list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev = this.CheckSecondHead(exp.car, cframe, env, globals);
                // exp.cdr is captured in the state array, so BindFirstArg later sees only the
                // operands after the target.
                return ev.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 9, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Label 9: the operands after the target must be exactly one item, the assigned value,
        /// which is bound to ValueSymbol. A remainder of (v) binds v. A remainder that is empty or
        /// has two or more items, such as (v w), returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValueSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The assignment target must be a DotAtom form. Its operands go to MatchRestSecond, and
        /// any other form fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
            {
                return this.MatchRestSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The DotAtom's first operand must be a Call form, checked by CheckThirdHead. Label 8 then
        /// requires exactly one operand after it, which is bound as FieldLen.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev = this.CheckThirdHead(exp.car, cframe, env, globals);
                return ev.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 8, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Label 8 binds FieldLenSymbol to the only operand after the Call and rejects any other
        /// count. BindFieldLen makes the same binding in the read matcher, so both shapes bind
        /// FieldLen.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FieldLenSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires a Call form. The first operand of its cdr is the callee, checked by
        /// MatchRestThird, and the remaining operands form the argument part, handled by label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol)) != null)
            {
                return this.MatchRestThird(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The callee must pass CheckFifthHead, a DotAtom chain that ends in the ItemKey
        /// identifier. Label 7 then checks that exactly one ParamList follows.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev = this.CheckFifthHead(exp.car, cframe, env, globals);
                return ev.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Label 7: the Call's remaining operands must be a one-element list whose element passes
        /// CheckFourthHead. An empty list or a longer one fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.CheckFourthHead(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires a ParamList form and passes its operands to BindFourthArg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol)) != null)
            {
                return this.BindFourthArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Binds IndexSymbol to the only operand of the ParamList. A ParamList with zero operands
        /// or with two fails. Index later goes through NumberToString when GridColumnName is built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The callee must be a DotAtom form. Its operands go to MatchRestFifth.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFifthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
            {
                return this.MatchRestFifth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The first operand must be another DotAtom, checked by CheckSeventhHead, which holds the
        /// ColumnsKey access. Label 6 then requires the remainder to be a single identifier equal
        /// to ItemKey.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestFifth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev = this.CheckSeventhHead(exp.car, cframe, env, globals);
                return ev.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 6, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Label 6: there must be exactly one operand after the inner DotAtom, and CheckSixthHead
        /// checks it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSixthSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.CheckSixthHead(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires an Identifier form, whose operand list goes to ReturnFrameIfNotKeyword for
        /// comparison with ItemKey.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSixthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol)) != null)
            {
                return this.ReturnFrameIfNotKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Returns the frame unchanged, adding no bindings, only when the operand list has exactly
        /// one element and that element is equalp to ItemKey. Any other name or count gives the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNotKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ItemKey))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires a DotAtom form, the one whose operands are the this-component access and the
        /// ColumnsKey identifier.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSeventhHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
            {
                return this.MatchRestSeventh(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The first operand must pass CheckNinthHead, the innermost DotAtom that carries this and
        /// component. Label 5 then requires the remainder to be the ColumnsKey identifier.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSeventh(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev = this.CheckNinthHead(exp.car, cframe, env, globals);
                return ev.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 5, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Label 5: there must be exactly one operand after the innermost DotAtom, and
        /// CheckEighthHead checks it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEighthSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.CheckEighthHead(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires an Identifier form, whose operand list goes to ReturnFrameIfNotDefine for
        /// comparison with ColumnsKey.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEighthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol)) != null)
            {
                return this.ReturnFrameIfNotDefine(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Returns the frame unchanged only when the single operand is equalp to ColumnsKey. Any
        /// other identifier, or an operand count other than one, fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNotDefine(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The innermost form must be a DotAtom. Its operand list goes whole to BindTwoArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNinthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
            {
                return this.BindTwoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The innermost DotAtom must have exactly two operands. The first is bound to ThisSymbol
        /// and the second to ComponentSymbol, in that order. For operands (a b), the frame gains
        /// this=a and then component=b. One or three operands fail. These two bindings are what
        /// ComponentRef, FinalComponentName and ResArrow applied to this are built from.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (2 == exp.Length())
            {
                // The This binding goes into an intermediate frame, and the Component binding is
                // then added on top of it.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame binding = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol, exp.car));
                exp = exp.cdr;
                cframe = binding.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Action for the read shape. It defines ComponentRef, FinalComponentName and
        /// GridColumnName exactly as DefineAndApply does, in the same dependent order. It differs
        /// only in the labels passed to ifinternalfunction, whose branches build a member access
        /// instead of an assignment, because no value is bound on this path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTwoStages(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentRefSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraGridColumnKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
            // Labels 84 and 83 are handled in ifmethod. Label 84 yields the access to the
            // MaxLengthKey member of the GridColumnName column, and label 83 logs the expression
            // as not upgraded.
            return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IsDesignModeSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(84, 83, this, env, globals));
        }

        /// <summary>
        /// Matcher for the read shape. CheckHeadOfStage walks the tree, then label 4 (BindSelf)
        /// binds ExpressionSymbol to the whole expression in each resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadStage(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev = null;
            ev = this.CheckHeadOfStage(exp, cframe, env, globals);
            // The state array carries the unsplit exp, so BindSelf binds the root expression
            // rather than a sublist.
            return ev.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 4, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 4, the last step of the read matcher. It binds ExpressionSymbol to the whole
        /// expression and cannot fail. Label 83 logs this value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, exp));
            return cframe;
        }

        /// <summary>
        /// The read shape's top level must be DotAtom. An assignment shape fails here, because its
        /// functor is CompoundAssign, and EvaluateClauses then moves on to MatchPatternStage.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadOfStage(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
            {
                return this.MatchRestSixth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The first operand must be a Call form, checked by CheckSeventhStage. Label 3 then binds
        /// the single remaining operand as FieldLen. An empty operand list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSixth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev = this.CheckSeventhStage(exp.car, cframe, env, globals);
                return ev.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Label 3 binds FieldLenSymbol to the only operand after the Call. A remainder that is
        /// empty or has two or more items returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldLen(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FieldLenSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires a Call form. Its callee and argument part are split by MatchRestSeventhStage.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSeventhStage(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol)) != null)
            {
                return this.MatchRestSeventhStage(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The callee must pass CheckTenthStage, a DotAtom ending in ItemKey. Label 2 then checks
        /// that exactly one ParamList argument follows.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSeventhStage(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev = this.CheckTenthStage(exp.car, cframe, env, globals);
                return ev.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Label 2: the Call's remaining operands must be a one-element list whose element passes
        /// CheckNinthStage.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEighthStageSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.CheckNinthStage(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires a ParamList form and passes its operands to BindThirdArgStage.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNinthStage(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol)) != null)
            {
                return this.BindThirdArgStage(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Binds IndexSymbol to the only operand of the ParamList. Any other count fails, which
        /// matches BindFourthArg in the assignment matcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgStage(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The callee must be a DotAtom form. Its operands go to MatchRestTenthStage.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTenthStage(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
            {
                return this.MatchRestTenthStage(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The first operand must pass CheckTwelfthHead, the DotAtom that holds the ColumnsKey
        /// access. Label 1 then requires the remainder to be the ItemKey identifier.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestTenthStage(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev = this.CheckTwelfthHead(exp.car, cframe, env, globals);
                return ev.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Label 1: there must be exactly one operand after the inner DotAtom, and
        /// CheckEleventhHead checks it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEleventhSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.CheckEleventhHead(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires an Identifier form, whose operand list goes to ReturnFrameIfNotTrailing for
        /// comparison with ItemKey.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEleventhHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol)) != null)
            {
                return this.ReturnFrameIfNotTrailing(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Returns the frame unchanged only when the single operand is equalp to ItemKey. It has
        /// the same rule as ReturnFrameIfNotKeyword in the assignment matcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNotTrailing(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ItemKey))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires a DotAtom form whose operands are the this-component access followed by the
        /// ColumnsKey identifier.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTwelfthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
            {
                return this.MatchRestTwelfth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The first operand must pass CheckFourteenthHead, the innermost DotAtom. Label 0 then
        /// requires the remainder to be the ColumnsKey identifier.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestTwelfth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ev = this.CheckFourteenthHead(exp.car, cframe, env, globals);
                return ev.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Label 0: there must be exactly one operand after the innermost DotAtom, and
        /// CheckThirteenthHead checks it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.CheckThirteenthHead(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Requires an Identifier form, whose operand list goes to ReturnFrameIfNotLast for
        /// comparison with ColumnsKey.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirteenthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol)) != null)
            {
                return this.ReturnFrameIfNotLast(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Returns the frame unchanged only when the single operand is equalp to ColumnsKey. It has
        /// the same rule as ReturnFrameIfNotDefine in the assignment matcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNotLast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The innermost form must be a DotAtom. Its operand list goes whole to BindLastTwoArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourteenthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)) != null)
            {
                return this.BindLastTwoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Same rule as BindTwoArgs: exactly two operands, with the first bound to ThisSymbol and
        /// the second to ComponentSymbol. Two operands (a b) give this=a and component=b, and any
        /// other length fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (2 == exp.Length())
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame binding = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol, exp.car));
                exp = exp.cdr;
                cframe = binding.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction objects created above. label
        /// picks the step. state is the object array stored when that object was created, holding
        /// the expression or remaining list, env and globals. arg is the frame produced by the
        /// previous step. Labels 10 to 5 serve the assignment matcher and labels 4 to 0 the read
        /// matcher. An unrecognised label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = null;
            switch (label)
            {
                case 10:
                    // Labels 10 and 4 store the unsplit expression, so state[0] is cast to Sexp.
                    // The other labels store a remaining operand list and cast it to Compound.
                    flag = this.BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 9:
                    flag = this.BindFirstArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 8:
                    flag = this.BindSecondArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 7:
                    flag = this.CheckThirdSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 6:
                    flag = this.CheckSixthSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 5:
                    flag = this.CheckEighthSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 4:
                    flag = this.BindSelf((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 3:
                    flag = this.BindFieldLen((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 2:
                    flag = this.CheckEighthStageSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    flag = this.CheckEleventhSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:
                    flag = this.CheckFirstSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return flag;
        }

        /// <summary>
        /// Branch bodies for the IsDesignMode tests: labels 86 and 85 come from DefineAndApply, and
        /// labels 84 and 83 from EvaluateTwoStages. Each branch reads GridColumnName and the
        /// matched bindings from env, so it only works after the defines in those methods have run.
        /// An unrecognised label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flag = null;
            switch (label)
            {
                case 85:
                    // Same not-upgraded log as the catch-all clause: LogWasNotUpgraded applied to
                    // (FieldLenKey expression).
                    flag = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.FieldLenKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
                case 86:
                    // MappingEntry044 is created on first use as the one-element list
                    // (MaxLengthKey). Labels 84 and 86 then both reuse it through the shared
                    // ConstantValues slot.
                    if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry044 == null)
                    {
                        priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry044 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MaxLengthKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    }
                    // Builds Assign applied to (target converted). The target is
                    // Dot(Dot(ResArrow(this), Id(GridColumnName)), Id(MaxLengthKey)). converted is
                    // ForceType applied to (the result of Integer with no arguments, value), so
                    // the assigned right-hand side is wrapped as an integer-typed form.
                    flag = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AssignSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry044, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ForceTypeSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IntegerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
                case 83:
                    // Same log as label 85, used when the read shape takes the not-upgraded
                    // branch.
                    flag = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.FieldLenKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
                case 84:
                    // Same lazy creation as in label 86, so whichever of labels 84 and 86 runs
                    // first creates the entry.
                    if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry044 == null)
                    {
                        priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry044 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MaxLengthKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    }
                    // Builds only the member access Dot(Dot(ResArrow(this), Id(GridColumnName)),
                    // Id(MaxLengthKey)), with no assignment around it, because the read shape
                    // binds no value.
                    flag = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry044, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
            }
            return flag;
        }

    }


}
