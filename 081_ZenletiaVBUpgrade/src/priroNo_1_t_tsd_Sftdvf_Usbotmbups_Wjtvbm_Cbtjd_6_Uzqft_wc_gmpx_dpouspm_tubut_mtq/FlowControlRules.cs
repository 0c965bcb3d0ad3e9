/*
 * Fills a Kablok evaluator environment with the bindings for the control-flow markers and rules
 * named in VbSymbolAtoms: Do and While loops, For and For Each helpers, Exit, Stop, GoSub, Return
 * and GoTo, On Error and Resume, and the Select Case rules that produce If and ElseIf forms. Each
 * binding is made in one of two ways. Either env.defineVariable receives a closure object built
 * from an integer index plus env and globals, or a static helper receives a marker atom. Every
 * returned Flowable is forced with forceAllSolutions before the next step starts.
 * DefineBaseVariables runs first and sets up the base bindings. Several steps read variables with
 * lookupVariable, so SegmentSymbol and the variables read in the Select Case section must already
 * be bound when initialize runs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using System.Linq.Expressions;
using SegmentPattern = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq.SegmentPattern;
using EnvironmentClosure = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq.EnvironmentClosure;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
    /// <summary>
    /// Declares no fields of its own; everything its two methods read or write goes through the
    /// Environment and Globals arguments, the VbSymbolAtoms atoms and the static helper classes.
    /// </summary>
    [Serializable]
    public class FlowControlRules : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Populates env in one fixed sequence: base variables, loop markers, For helpers, For Each
        /// state, exit and jump markers, the define, interleave and quasiquote forms, On Error and
        /// Resume, then the Select Case rules. Order matters because later steps look up variables
        /// bound earlier, such as SegmentSymbol and ConvertTypenameSwitchToIf. Several symbols also
        /// receive more than one binding, and these happen in the order written. Each intermediate
        /// Flowable is forced at once, so nothing is left pending when the method returns.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // DefineBaseVariables hands back an unforced Flowable from applying SegmentSymbol to
            // an empty list; forcing it here runs that application before any rule below is bound.
            // GetTypedStatement then gets three successive bindings: SolverClosure index 3,
            // followed by RuleClosure6 indices 0 and 1. SolverClosure indices 0 and 1 already
            // belong to EvalDepthFirst.
            DefineBaseVariables(env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.GetTypedStatement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SolverClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.GetTypedStatement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure6(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.GetTypedStatement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure6(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.DoPutElseCode, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure6(3, env, globals))).forceAllSolutions();
            // Loop markers go through static helpers that take the marker, env and globals and
            // return a Flowable, which is forced on the spot just like the defineVariable results
            // above.
            TextProcedure.Define(VbSymbolAtoms.DoWhileMarker, env, globals).forceAllSolutions();
            // DoUntilMarker uses StringProcedure.Define, a different helper from the TextProcedure
            // call that binds DoWhileMarker on the line above.
            StringProcedure.Define(VbSymbolAtoms.DoUntilMarker, env, globals).forceAllSolutions();
            // DoMarker is registered three times in a row, by CharProcedure, NumberProcedure and
            // CheckedPairConstructor.DefineCheckedFunctor, and each call is forced before the next
            // one starts.
            CharProcedure.Define(VbSymbolAtoms.DoMarker, env, globals).forceAllSolutions();
            NumberProcedure.Define(VbSymbolAtoms.DoMarker, env, globals).forceAllSolutions();
            CheckedPairConstructor.DefineCheckedFunctor(VbSymbolAtoms.DoMarker, env, globals).forceAllSolutions();
            // WhileMarker is bound through PairConstructor.DefineFunctor, not through the
            // DefineCheckedFunctor call used for DoMarker just above.
            PairConstructor.DefineFunctor(VbSymbolAtoms.WhileMarker, env, globals).forceAllSolutions();
            // UsingMarker gets a single binding through TableProcedure.Create, before any of the
            // For helper closures below are bound.
            TableProcedure.Create(VbSymbolAtoms.UsingMarker, env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.CreateForControl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertForCondition, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertForUpdate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertForUpdate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.AddDimToTempVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure8(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.AddDimToTempVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure8(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ExtractBasicForValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure8(2, env, globals))).forceAllSolutions();
            // ForMarker receives two registrations, first through ErrorProcedure and then through
            // ListTypeConstructor. Both run after the For helper closures (CreateForControl,
            // ConvertForCondition, ConvertForUpdate, AddDimToTempVar, ExtractBasicForValue) are
            // bound.
            // Second registration for ForMarker; it depends on the one above having been forced.
            ListTypeConstructor.Create(VbSymbolAtoms.ForMarker, env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.CurrentForeachGroupTypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertingForeachId, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.IsCurrentForeachElement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure8(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.IsCurrentForeachElement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ToResArrow, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(1, env, globals))).forceAllSolutions();
            // Exit For and Exit Do use two separate type-constructor helpers. Each marker from
            // here through GotoMarker gets exactly one helper call, forced before the next.
            SecondaryTypeConstructor.DefineTypeConstructor(VbSymbolAtoms.ExitForMarker, env, globals).forceAllSolutions();
            PrimaryTypeConstructor.DefineTypeConstructor(VbSymbolAtoms.ExitDoMarker, env, globals).forceAllSolutions();
            // Exit Function, Exit Sub and Stop go through nil, void and blank helpers
            // respectively; each helper takes only its marker, env and globals.
            NilTypeConstructor.DefineNil(VbSymbolAtoms.ExitFunctionMarker, env, globals).forceAllSolutions();
            VoidTypeConstructor.DefineVoid(VbSymbolAtoms.ExitSubMarker, env, globals).forceAllSolutions();
            BlankTypeConstructor.DefineBlank(VbSymbolAtoms.StopMarker, env, globals).forceAllSolutions();
            // GosubMarker and GotoMarker are both bound by single-argument helpers, but through
            // two different classes, SingleArgTypeConstructor.DefineType and
            // SingleArgConstructor.BindConstructor. ReturnMarker, bound between them, uses
            // NullaryConstructor.BindNullary.
            SingleArgTypeConstructor.DefineType(VbSymbolAtoms.GosubMarker, env, globals).forceAllSolutions();
            NullaryConstructor.BindNullary(VbSymbolAtoms.ReturnMarker, env, globals).forceAllSolutions();
            SingleArgConstructor.BindConstructor(VbSymbolAtoms.GotoMarker, env, globals).forceAllSolutions();
            // DefineForm, InterleaveForm and QuasiquoteProcedure take no marker atom. Constructing
            // each with env and globals and forcing the object is the whole step, so any effect
            // they have on env comes from that construction or forcing.
            new DefineForm(env, globals).forceAllSolutions();
            new InterleaveForm(env, globals).forceAllSolutions();
            new QuasiquoteProcedure(env, globals).forceAllSolutions();
            // On Error GoTo 0 has its own marker, bound once through
            // NullaryTypeConstructor.DefineNullaryType.
            NullaryTypeConstructor.DefineNullaryType(VbSymbolAtoms.OnErrorGotoZeroMarker, env, globals).forceAllSolutions();
            // OnErrorGotoMarker is bound twice: first by SingleTypeConstructor.DefineSingleType,
            // then by defineVariable with QueryClosure2 index 2. The same QueryClosure2 class with
            // indices 0, 1 and 3 serves IsCurrentForeachElement, ToResArrow and
            // DetermineSwitchType.
            SingleTypeConstructor.DefineSingleType(VbSymbolAtoms.OnErrorGotoMarker, env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.OnErrorGotoMarker, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(2, env, globals))).forceAllSolutions();
            // OnErrorResumeNextMarker gets a single binding through
            // NilTypeConstructor2.DefineNilType.
            NilTypeConstructor2.DefineNilType(VbSymbolAtoms.OnErrorResumeNextMarker, env, globals).forceAllSolutions();
            // ResumeMarker receives two bindings in sequence, EmptyConstructor.Define and then
            // SingleArgConstructor2.Define. ResumeNextMarker is a separate marker with one binding
            // through NilConstructor.
            EmptyConstructor.Define(VbSymbolAtoms.ResumeMarker, env, globals).forceAllSolutions();
            SingleArgConstructor2.Define(VbSymbolAtoms.ResumeMarker, env, globals).forceAllSolutions();
            NilConstructor.Define(VbSymbolAtoms.ResumeNextMarker, env, globals).forceAllSolutions();
            // CondMarker is binary and IfMarker is a record constructor. Both are bound before the
            // Select Case section, whose conversions produce If and ElseIf forms.
            // IfMarker is registered before the switch rules that emit If forms.
            // SwitchTypeGlobal and SwitchExpr are assigned with setVariable, not defineVariable,
            // unlike the rule bindings around them. Each gets the result of its own SegmentSymbol
            // application to an empty argument list, so the two variables do not share a single
            // result.
            env.setVariable(VbSymbolAtoms.SwitchTypeGlobal, env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Both setVariable calls run before the Case and Switch registrations below, so
            // SwitchTypeGlobal and SwitchExpr already hold values by the time DetermineSwitchType
            // and the conversion closures are bound.
            env.setVariable(VbSymbolAtoms.SwitchExpr, env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // The Case marker shapes are CaseIs as a two-argument pattern, CaseTo as binary, and
            // CaseMarker as both a segment pattern and a single-item pattern type. SwitchMarker is
            // also registered twice, as a pattern type and a constructor. All of these must be
            // bound before DetermineSwitchType and the switch-to-If conversions below.
            // CaseToMarker is registered as a binary pattern.
            // The segment pattern for CaseMarker is registered first, then the single-item type on
            // the next line.
            SegmentPattern.DefineInstance(VbSymbolAtoms.CaseMarker, env, globals).forceAllSolutions();
            // Second registration for CaseMarker.
            // SwitchMarker gets the pattern type here and its constructor on the next line.
            // Second registration for SwitchMarker, after its pattern type.
            SegmentPatternConstructor.DefineConstructor(VbSymbolAtoms.SwitchMarker, env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.DetermineSwitchType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.DetermineSwitchType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SequenceProcedure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ValidTypenameCases, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SequenceProcedure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ValidTypenameCases, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SequenceProcedure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ValidTypenameCases, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SequenceProcedure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ValidTypenameCases, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SyntaxClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.IsTypenameSwitchConvertibleToElsif, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SyntaxClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.TypeSwitch, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SyntaxClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.TypeSwitch2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SyntaxClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.TypeSwitch2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure5(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.TypeSwitch2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure5(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.TypeSwitch2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure5(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.TypeSwitch2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure5(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.TypeSwitch2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new FilterProcedure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.TypeSwitch2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new FilterProcedure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.TypeSwitch2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new FilterProcedure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.TypeSwitch, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new FilterProcedure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.TypeSwitch, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure10(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.SwitchTypenameConditionsToIfCondition, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure10(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.SwitchTypenameConditionsToIfCondition, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure10(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.SwitchTypenameConditionsToIfCondition, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure10(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertTypeNameCasesToElseif, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure5(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertTypeNameCasesToElseif, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure5(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertTypeNameCasesToElseif, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure5(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertTypeNameCasesToElseif, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure5(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.GetTypeNameCompareExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new EnvironmentClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.GetTypeNameCompareExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new EnvironmentClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.GetTypeNameCompareExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new EnvironmentClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.GetTypeNameCompareExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new EnvironmentClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertTypenameSwitchToIf, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertTypenameSwitchToIf, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertTypenameSwitchToIf, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertTypenameSwitchToIf, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4(3, env, globals))).forceAllSolutions();
            // Unlike the surrounding lines, this is not a defineVariable call. It looks up
            // ConvertTypenameSwitchToIf, bound by the four QueryClosure4 lines just above, and
            // applies it with a null second argument. The argument list is built from
            // TypenameParam at its head, crossCons'd onto InnerExprs crossAppend'ed to a tail of
            // FirstCase crossCons'd onto RestCases, which is crossAppend'ed to nil. The result is
            // forced and then discarded, so only the effects of evaluating it matter. All four
            // argument variables must be bound in env by this point.
            env.lookupVariable(VbSymbolAtoms.ConvertTypenameSwitchToIf).apply(env.lookupVariable(VbSymbolAtoms.TypenameParam).crossCons(env.lookupVariable(VbSymbolAtoms.InnerExprs).crossAppend(env.lookupVariable(VbSymbolAtoms.FirstCase).crossCons(env.lookupVariable(VbSymbolAtoms.RestCases).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertSwitchToElsif, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.SwitchConditionsToIfCondition, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.SwitchConditionsToIfCondition, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.SwitchConditionsToIfCondition, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.SwitchConditionsToIfCondition, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new JoinClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertCasesToElseif, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new JoinClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertCasesToElseif, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new JoinClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertCasesToElseif, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CrossProductClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertCasesToElseif, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CrossProductClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertSwitchToIf, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CrossProductClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertSwitchToIf, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new CrossProductClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertSwitchToIf, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure2(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertSwitchToIf, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure2(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.ConvertSwitchToIf, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure2(2, env, globals))).forceAllSolutions();
            // Reached only after every binding above has been forced; the constant 1 says nothing
            // about what any individual step produced.
            return 1;
        }
        /// <summary>
        /// Binds DeffIdentation to VisualBasicTokens.BlankPlaceholderAtom and gives EvalDepthFirst
        /// two successive SolverClosure bindings, indices 0 and 1, forcing each at once. The
        /// Flowable it returns is not forced here, so the caller must force it, as initialize does
        /// on its first line.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBaseVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.DeffIdentation, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VisualBasicTokens.BlankPlaceholderAtom)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.EvalDepthFirst, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SolverClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.EvalDepthFirst, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SolverClosure(1, env, globals))).forceAllSolutions();
            // Applies whatever value SegmentSymbol holds in env to the empty compound nil, with
            // null as the second argument. SegmentSymbol is not defined by this class, so it must
            // already be bound before this method runs. SwitchTypeGlobal and SwitchExpr in
            // initialize are set from the same kind of application.
            return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
    }
}
