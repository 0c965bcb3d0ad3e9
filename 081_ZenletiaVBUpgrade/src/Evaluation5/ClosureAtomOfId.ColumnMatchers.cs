/*
 * Pattern matchers and predicates used by the upgrade rules for grid column, group and data-widget
 * types, plus builders for a renamed-name assignment and for translated properties. Each Match
 * method takes an expression and a frame of bindings and returns either the empty stream for no
 * match or a result holding frames. Atom matchers return the incoming frame unchanged, while the
 * DotKeyword/IdKeyword chain adds bindings for LeftSide and RName. The Is predicates read a
 * variable from the environment, run a matcher from an empty frame and turn the outcome into
 * Globals.TRUE or Globals.FALSE. GetRenamedName uses the same matcher chain to pull an identifier
 * out of an evaluated expression, and BuildNameAssignment and BuildTempProps assemble nested calls
 * of functions looked up in the environment.
 */
namespace Zenletia.VBUpgrade.Evaluation5
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;
    public partial class ClosureAtomOfId : ClosureAtom
    {
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTrueOleDBGrid70ValueItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Success is signalled by returning the incoming frame itself as a one-solution
            // result, with no new bindings. Any expression not equal to
            // TrueOleDBGrid70ValueItemName yields KStream.theEmptyStream, which callers test for
            // by reference.
            if (!exp.equalp(SExpressionAtoms.TrueOleDBGrid70ValueItemName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTrueDBGrid50CheckBoxColumn(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an exact equalp match against TrueDBGrid50CheckBoxColumnName passes, so a 60,
            // 70 or 80 variant name fails here and is handled by its own matcher.
            if (!exp.equalp(SExpressionAtoms.TrueDBGrid50CheckBoxColumnName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTrueDBGrid60CheckBoxColumn(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SExpressionAtoms.TrueDBGrid60CheckBoxColumnName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTrueDBGrid70CheckBoxColumn(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SExpressionAtoms.TrueDBGrid70CheckBoxColumnName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTrueDBGrid80CheckBoxColumn(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SExpressionAtoms.TrueDBGrid80CheckBoxColumnName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTrueOleDBGrid80CheckBoxColumn(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SExpressionAtoms.TrueOleDBGrid80CheckBoxColumnName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTrueOleDBGrid70CheckBoxColumn(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SExpressionAtoms.TrueOleDBGrid70CheckBoxColumnName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTrueDBGrid50Column(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Each matcher checks exactly one atom, with no fallback between versions or between
            // the plain and CheckBox column names.
            if (!exp.equalp(SExpressionAtoms.TrueDBGrid50ColumnName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTrueDBGrid60Column(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SExpressionAtoms.TrueDBGrid60ColumnName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTrueDBGrid70Column(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SExpressionAtoms.TrueDBGrid70ColumnName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTrueDBGrid80Column(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SExpressionAtoms.TrueDBGrid80ColumnName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTrueOleDBGrid80Column(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SExpressionAtoms.TrueOleDBGrid80ColumnName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTrueOleDBGrid70Column(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SExpressionAtoms.TrueOleDBGrid70ColumnName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque consequent
        /// </summary>
        public Flowable IsSsGroupObjectType(Environment env, Globals globals)
        {
            // Only the first element of the variable's value is tested; any further values it
            // holds are ignored.
            Sexp arg1 = env.lookupVariable(MigrationSymbols.ObjectType).getHead();
            Flowable result = null;
            Frame initialFrame = PairFrame.nil;
            // Only emptiness matters here. The predicate is TRUE when the matcher yields anything
            // other than the empty stream, and the bindings it produced are discarded.
            if (!(((result = MatchTypeAmpersand(arg1, initialFrame, env, globals)) == KStream.theEmptyStream)))
            {
                return Globals.TRUE;
            }
            else
            {
                result = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTypeAmpersand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The helper returns null unless exp has the TypeAmpersand functor. On success exp is
            // replaced by the helper's return value, which is cast to Compound so that cdr gives
            // the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)
            {
                return MatchTypeAmpersandArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchTypeAmpersandArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required, so an empty list or a list with a second element
            // fails. For example, (TypeAmpersand SsGroup) passes SsGroup on, while (TypeAmpersand
            // SsGroup x) returns the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return MatchSsGroupAlternatives(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchSsGroupAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The incoming frame is saved so that the deferred alternative starts from the same
            // bindings as the first one.
            Frame restore = cframe;
            Flowable flowableValue = null;
            flowableValue = MatchSsGroup(exp, cframe, env, globals);
            Flowable fr1 = flowableValue;
            ClosureAtomOfId function = this;
            Object[] _params = new Object[] { exp, restore, env, globals };
            // The other alternative is not run here. It is wrapped in a promise that calls back
            // into this closure with selector 13 and the saved arguments, and interleave merges
            // its results with those of the SsGroup match.
            return fr1.interleave((Forzable)new GenericPromise(function, 13, _params));
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchSsListItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches the SsListItemName atom and returns the frame unchanged on success.
            if (!exp.equalp(SExpressionAtoms.SsListItemName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchSsGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SExpressionAtoms.SsGroupName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque consequent
        /// </summary>
        public Flowable IsSsDataWidgetsColumn(Environment env, Globals globals)
        {
            // Unlike IsSsGroupObjectType, this reads ObjectTypeCompleteName and tests it against a
            // plain atom rather than a TypeAmpersand wrapper.
            Sexp arg1 = env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).getHead();
            Flowable result = null;
            Frame initialFrame = PairFrame.nil;
            if (!(((result = MatchSsDataWidgetsColumn(arg1, PairFrame.nil, env, globals)) == KStream.theEmptyStream)))
            {
                return Globals.TRUE;
            }
            else
            {
                result = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchSsDataWidgetsColumn(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(SExpressionAtoms.SsDataWidgetsColumnName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque consequent
        /// </summary>
        public Flowable IsSsDataWidgetsColumnType(Environment env, Globals globals)
        {
            // Reads the same ObjectTypeCompleteName value as IsSsDataWidgetsColumn and gives TRUE
            // or FALSE by the same emptiness test.
            Sexp arg1 = env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).getHead();
            Flowable result = null;
            Frame initialFrame = PairFrame.nil;
            if (!(((result = MatchSsDataWidgetsColumnType(arg1, PairFrame.nil, env, globals)) == KStream.theEmptyStream)))
            {
                return Globals.TRUE;
            }
            else
            {
                result = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchSsDataWidgetsColumnType(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // The comparison is against SsDataWidgetsColumnName, the same atom used by
            // MatchSsDataWidgetsColumn.
            if (!expr.equalp(SExpressionAtoms.SsDataWidgetsColumnName)) { return KStream.theEmptyStream; }
            return cframe;
        }
        /// <summary>
        /// Ejecuta el código del bloque consequent
        /// </summary>
        public Flowable BuildNameAssignment(Environment env, Globals globals)
        {
            // RenName has to be defined first, because the final expression reads it through
            // RemoveSubstr. Forcing all solutions makes the definition take effect before the
            // lookups below.
            env.defineVariable(MigrationSymbols.RenName, GetRenamedName(env, globals)).forceAllSolutions();
            Flowable arg9 = env.lookupVariable(MigrationSymbols.Segment);
            Flowable arg8 = env.lookupVariable(MigrationSymbols.ResultArrow);
            Flowable arg7 = env.lookupVariable(MigrationSymbols.AmpersandEquals);
            Flowable arg6 = env.lookupVariable(MigrationSymbols.DotAmpersand);
            // Evaluates the member-access expression built from MeAmpersand() and IdAmpersand
            // applied to the current value of Name; GetRenamedName evaluates the same DotAmpersand
            // expression.
            Flowable arg5 = env.lookupVariable(MigrationSymbols.DotAmpersand).apply(env.lookupVariable(MigrationSymbols.MeAmpersand).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable arg4 = env.lookupVariable(MigrationSymbols.IdAmpersand);
            Compound arg3;
            // The one-element argument list holding the NameName atom is built on first use and
            // stored in the shared SExpressionAtoms.CachedCompound44 field, so later calls reuse
            // the same Compound.
            if (SExpressionAtoms.CachedCompound44 != null)
                arg3 = SExpressionAtoms.CachedCompound44;
            else
            {
                arg3 = new Compound(SExpressionAtoms.NameName, Compound.nil);
                SExpressionAtoms.CachedCompound44 = arg3;
            }
            // Builds, innermost first: DotAmpersand(arg5, IdAmpersand(NameName)) as the target and
            // RemoveSubstr(RenName, UnderscoreAtText) as the value. AmpersandEquals combines these
            // two, then ResultArrow and finally Segment wrap the result. Each crossCons ending in
            // Compound.nil builds an argument list.
            return arg9.apply(arg8.apply(arg7.apply(arg6.apply(arg5.crossCons(arg4.apply(arg3, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.RemoveSubstr).apply(env.lookupVariable(MigrationSymbols.RenName).crossCons(((Sexp)SExpressionAtoms.UnderscoreAtText).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Ejecuta el código del bloque consequent
        /// </summary>
        public Flowable GetRenamedName(Environment env, Globals globals)
        {
            // Evaluates ResultArrow over DotAmpersand(MeAmpersand(), IdAmpersand(Name)) and keeps
            // only the first result for matching.
            Sexp arg4 = env.lookupVariable(MigrationSymbols.ResultArrow).apply(env.lookupVariable(MigrationSymbols.DotAmpersand).apply(env.lookupVariable(MigrationSymbols.MeAmpersand).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead();
            Flowable result = null;
            Frame initialFrame = PairFrame.nil;
            // The pattern is (DotKeyword LeftSide (IdKeyword RName)). For example, for a head of
            // (DotKeyword a (IdKeyword b)) the matcher binds LeftSide to a and RName to b, and the
            // method returns b.
            if (!(((result = MatchDotKeyword(arg4, initialFrame, env, globals)) == KStream.theEmptyStream)))
            {
                // Only the first solution frame is adjoined. The extended environment is held in
                // the local variable, so the caller's environment does not receive these bindings.
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(MigrationSymbols.RName);
            }
            else
            {
                // When there is no match, the value of Name is returned unchanged as the fallback.
                result = PairFrame.nil;
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(MigrationSymbols.Name);
            }
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchDotKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // As with TypeAmpersand, a null from the helper means the functor differs, and no
            // bindings are made.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotKeyword)) != null)
            {
                return MatchDotKeywordArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Ejecuta el código del bloque consequent
        /// </summary>
        public Flowable MatchDotKeywordArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool noMatch = (exp == Compound.nil);
            if (!(noMatch))
            {
                // The first argument is bound to LeftSide with no check on its shape.
                cframe = cframe.addBinding(new Binding(MigrationSymbols.LeftSide, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // After the first argument, exactly one more must remain. If this check fails, the
            // frame extended with LeftSide is not passed on and the empty stream is returned.
            noMatch = (exp == Compound.nil || exp.cdr != Compound.nil);
            if (!(noMatch))
            {
                // The second argument must itself be an IdKeyword expression, which supplies the
                // RName binding.
                return MatchIdKeyword(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchIdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdKeyword)) != null)
            {
                return MatchIdKeywordArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Ejecuta el código del bloque expression
        /// </summary>
        public Flowable MatchIdKeywordArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required, as in MatchTypeAmpersandArgs.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                // The sole argument is bound to RName, which GetRenamedName reads after adjoining
                // the frame.
                cframe = cframe.addBinding(new Binding(MigrationSymbols.RName, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Ejecuta el código del bloque consequent
        /// </summary>
        public Flowable BuildTempProps(Environment env, Globals globals)
        {
            // TranslatingPropsFromForm is TRUE only while TempProps is being defined and is set
            // back to FALSE afterwards. Forcing all solutions on the definition makes it run
            // before the reset.
            env.setVariable(MigrationSymbols.TranslatingPropsFromForm, Globals.TRUE).forceAllSolutions();
            // TempProps holds the result of ResultArrow(SeqAmpersand(ChangeArrow(Self, Properties,
            // ObjectType, NameForProps))), with each argument list built by crossCons onto
            // Compound.nil.
            env.defineVariable(MigrationSymbols.TempProps, env.lookupVariable(MigrationSymbols.ResultArrow).apply(env.lookupVariable(MigrationSymbols.SeqAmpersand).apply(env.lookupVariable(MigrationSymbols.ChangeArrow).apply(env.lookupVariable(MigrationSymbols.Self).crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(env.lookupVariable(MigrationSymbols.NameForProps).crossCons(Compound.nil)))), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            env.setVariable(MigrationSymbols.TranslatingPropsFromForm, Globals.FALSE).forceAllSolutions();
            // Returns the value just stored in TempProps.
            return env.lookupVariable(MigrationSymbols.TempProps);
        }
    }
}
