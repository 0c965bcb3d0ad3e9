/*
 * Implements four closures of a pattern-matching rule language in one class, selected by
 * closureid. Closure 1 applies the environment's RemoveRefOrOutMark to one value, closure 0 hands
 * a segment's contents to MapSegment together with a closure 1, closure 2 maps a type keyword to
 * one of the And... thunks, and closure 3 builds a temporary variable definition from a
 * pre-statements object, an optional type segment and a trailing triple. Each apply first binds
 * its arguments into a Frame, getting KStream.theEmptyStream when the shape does not fit, then
 * runs a body in the closure environment adjoined with that frame. When the caller passes
 * SymbolCallXOperator, the body is deferred through flatmap and call, which dispatches by label
 * back into the same methods. Closure 3's body defines and sets variables in the adjoined
 * environment step by step, so each step reads what the earlier ones stored.
 */
using System;
using System.Xml.Serialization;
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq {
    /// <summary>
    /// One class serves several closures: closureid picks which argument pattern apply matches and
    /// which body runs, and getcopy keeps that id when the closure is rebound to another
    /// environment.
    /// </summary>
    [Serializable()]
    public class QueryClosure2:ClosureAtom {
        
        /// <summary>
        /// Binds the first argument as PreStatements and hands the rest to InterleaveGoals; an
        /// empty argument list fails at once with the empty stream. Example: for (P T A B C),
        /// PreStatements is P and InterleaveGoals searches (T A B C).
        /// </summary>
        public Flowable BindFirstGoal(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolPreStatements, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // exp is passed twice, as the start of the optional segment and as the current scan
            // position, so the segment starts out empty.
            return InterleaveGoals(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Splits exp into an optional leading segment, bound as Vb6TypeOpt, and a trailing triple.
        /// It scans forward and grows the segment by one element after each failed attempt until
        /// BindTriple accepts the rest. The first success is returned interleaved with a promise
        /// that resumes the scan one step further through call label 1. BindTriple only accepts
        /// exactly three elements, so for (T A B C) the segment becomes (T) and the triple is A, B,
        /// C, and the resumed scan finds nothing more.
        /// </summary>
        public Flowable InterleaveGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Kept so that a resumed search in call label 1 starts from the frame without this
            // attempt's segment binding.
            Frame parentframe = cframe;
            Flowable lastResult = null;
            SegmentAtom segAtom = new SegmentAtom(iseg, exp);
            // The same SegmentAtom object is bound only once; setEnd below mutates it, so the
            // frame BindTriple extends always sees the segment ending at the current scan
            // position.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolVb6TypeOpt, ((Flowable)(segAtom))));
            for (
; (exp != Compound.nil); 
) {
                // BindTriple returns either the extended frame or the empty stream, and a frame is
                // kept as the first solution to interleave with later alternatives.
                if (((lastResult = BindTriple(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                    // The promise state holds exp (the current position), iseg, parentframe, env
                    // and globals in the order call label 1 reads them back, so this order and the
                    // casts in call must change together.
                    return lastResult.interleave(new GenericPromise(this, 1, new object[] {
                                exp, 
                                iseg, 
                                parentframe, 
                                env, 
                                globals}));
                }
                else {
                    // Advance one element and move the segment's end to the new position, so the
                    // skipped element becomes part of Vb6TypeOpt.
                    exp = exp.cdr;
                    segAtom.setEnd(exp);
                }
            }
            // Reached only when exp is nil; BindTriple then sees length 0 and returns the empty
            // stream, which ends the search.
            return BindTriple(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts exactly three remaining elements and binds them in order as ParamType,
        /// Vb6Expression and DotnetNotRefExpression onto cframe; any other length gives the empty
        /// stream. The frame itself is returned as the single-solution result.
        /// </summary>
        public Flowable BindTriple(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 3)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolParamType, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolVb6Expression, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolDotnetNotRefExpression, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 3, run in an environment holding PreStatements, Vb6TypeOpt, ParamType,
        /// Vb6Expression and DotnetNotRefExpression. It defines Vb6Type, NewVarName, NewDef and
        /// Result in that order, forcing each step with forceAllSolutions before the next one reads
        /// it. It then adds a definition list to the pre-statements object, may generate a
        /// back-assignment, calls Result's SetIsRefParam method and returns Result.
        /// </summary>
        public Flowable EvaluateBody(Environment env, Globals globals) {
            // closureenv is the same environment object as env, so the Vb6Type defined through it
            // is visible to the env lookups that follow.
            Environment closureenv = env;
            SymbolAtom name = SymbolCatalog.SymbolVb6Type;
            Flowable typeOptGiven;
            // EmptySegmentQ giving anything but FALSE means no type segment was given, so
            // typeOptGiven is the negation of its answer. Vb6Type is then taken from
            // GetVb6TypeFromResType applied to ParamType when no segment was given, and from
            // SegmentFirst of the segment otherwise. NewVarName comes from GetNewVarName applied
            // to TempRefParamAtom and Vb6Type.
            if ((env.lookupVariable(SymbolCatalog.SymbolEmptySegmentQ).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolVb6TypeOpt).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).getHead() != Globals.FALSE)) {
                typeOptGiven = Globals.FALSE;
            }
            else {
                typeOptGiven = Globals.TRUE;
            }
            ((Sexp)(closureenv.defineVariable(name, ((typeOptGiven.getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.SymbolGetVb6TypeFromResType).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolParamType).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals) : env.lookupVariable(SymbolCatalog.SymbolSegmentFirst).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolVb6TypeOpt).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.SymbolNewVarName, env.lookupVariable(SymbolCatalog.SymbolGetNewVarName).apply(((Compound)(((Sexp)(AtomLiterals.TempRefParamAtom)).crossCons(env.lookupVariable(SymbolCatalog.SymbolVb6Type).crossCons(((Flowable)(Compound.nil)))))), ((Flowable)(null)), globals)))).forceAllSolutions();
            // Unlike the defines around it, this overwrites the existing DotnetNotRefExpression
            // binding with RemoveRefOrOutMark's result, so NewDef, built from NewVarName,
            // ParamType and this expression through DefKeyword, uses the unmarked form.
            env.setVariable(SymbolCatalog.SymbolDotnetNotRefExpression, env.lookupVariable(SymbolCatalog.SymbolRemoveRefOrOutMark).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolDotnetNotRefExpression).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals)).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.SymbolNewDef, env.lookupVariable(SymbolCatalog.SymbolDefKeyword).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolNewVarName).crossCons(env.lookupVariable(SymbolCatalog.SymbolParamType).crossCons(env.lookupVariable(SymbolCatalog.SymbolDotnetNotRefExpression).crossCons(((Flowable)(Compound.nil))))))), ((Flowable)(null)), globals)))).forceAllSolutions();
            // Chooses how the new definitions reach the PreStatements object: through its
            // AddPreStatsToBottom method when IsSatisfiable reports FALSE, and through AddElements
            // when it reports TRUE. Both receive the same DefList built from an empty segment and
            // a segment holding NewDef.
            if ((IsSatisfiable(env, globals).getHead() == Globals.FALSE)) {
                MUtils.the_sexecuting(SymbolCatalog.SymbolAddPreStatsToBottom, env.lookupVariable(SymbolCatalog.SymbolPreStatements)).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolDefListKeyword).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolNewDef).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).forceAllSolutions();
            }
            else {
                MUtils.the_sexecuting(SymbolCatalog.SymbolAddElements, env.lookupVariable(SymbolCatalog.SymbolPreStatements)).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolDefListKeyword).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolNewDef).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).forceAllSolutions();
            }
            ((Sexp)(env.defineVariable(SymbolCatalog.SymbolResult, env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolNewVarName).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals)))).forceAllSolutions();
            // Result was just defined as IdKeyword applied to NewVarName. needsBackAssignment is
            // FALSE when NullQ accepts Vb6Expression and TRUE otherwise. When it is TRUE,
            // GenerateBackAssignment receives Vb6Expression, NewVarName and the type that the
            // SymbolTable object's GetType method gives for Vb6Expression; when it is FALSE the
            // expression just evaluates to TRUE.
            Flowable needsBackAssignment;
            if ((env.lookupVariable(SymbolCatalog.SymbolNullQ).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolVb6Expression).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).getHead() != Globals.FALSE)) {
                needsBackAssignment = Globals.FALSE;
            }
            else {
                needsBackAssignment = Globals.TRUE;
            }
            ((needsBackAssignment.getHead() == Globals.FALSE) ? ((Flowable)(Globals.TRUE)) : env.lookupVariable(SymbolCatalog.SymbolGenerateBackAssignment).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolVb6Expression).crossCons(env.lookupVariable(SymbolCatalog.SymbolNewVarName).crossCons(MUtils.the_sexecuting(SymbolCatalog.SymbolGetType, env.lookupVariable(SymbolCatalog.SymbolSymbolTable)).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolVb6Expression).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))))))), ((Flowable)(null)), globals)).forceAllSolutions();
            // the_sexecuting selects the SetIsRefParam method of the Result value, which is then
            // applied to a one-element list holding TRUE.
            Flowable setIsRefParam = MUtils.the_sexecuting(SymbolCatalog.SymbolSetIsRefParam, env.lookupVariable(SymbolCatalog.SymbolResult));
            Compound trueArgs;
            // The (TRUE) argument list is built on first use and cached in
            // AtomLiterals.CompoundSlot17, so later calls reuse the same Compound instead of
            // allocating a new one.
            if ((AtomLiterals.CompoundSlot17 != null)) {
                trueArgs = AtomLiterals.CompoundSlot17;
            }
            else {
                trueArgs = new Compound(((Sexp)(Globals.TRUE)), ((Compound)(Compound.nil)));
                AtomLiterals.CompoundSlot17 = trueArgs;
            }
            setIsRefParam.apply(trueArgs, ((Flowable)(null)), globals).forceAllSolutions();
            // Returns the Result binding, so the caller gets IdKeyword's value for the new
            // variable name rather than the definition.
            return env.lookupVariable(SymbolCatalog.SymbolResult);
        }
        
        /// <summary>
        /// Returns TRUE when the head of PreStatements passes MatchExpression and FALSE otherwise;
        /// the frame produced by the match is only tested and never adjoined.
        /// </summary>
        public Flowable IsSatisfiable(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(SymbolCatalog.SymbolPreStatements).getHead();
            Flowable lastResult = null;
            Frame cframe = PairFrame.nil;
            if (((lastResult = MatchExpression(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                return Globals.TRUE;
            }
            else {
                lastResult = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Passes only when WfeHelper.wfeFunctorCheckExpression accepts exp against
        /// SegmentHolderAppend and the remainder after the head is empty. The check's return value
        /// replaces exp before the cast to Compound.
        /// </summary>
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.SymbolSegmentHolderAppend)))) != null)) {
                return RequireEmpty(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds with the frame unchanged only for an empty list, so any extra element after the
        /// functor rejects the match.
        /// </summary>
        public Flowable RequireEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Argument pattern of closure 2: exactly one argument, bound as Type. Zero arguments or
        /// more than one give the empty stream.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolType, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 2; it only delegates to TryAlternatives.
        /// </summary>
        public Flowable ResolveAlternatives(Environment env, Globals globals) {
            return TryAlternatives(env, globals);
        }
        
        /// <summary>
        /// Tries the keyword clauses in a fixed order: Boolean, Byte, Integer, Long, Single,
        /// Double, Currency, Date, String. On the first match, the corresponding And... value is
        /// looked up in the environment adjoined with the match frame and applied to an empty
        /// argument list. Example: a Type with the Integer keyword as functor and nothing after it
        /// fails clauses one and two, passes MatchClauseThree, and AndInteger is applied.
        /// </summary>
        public Flowable TryAlternatives(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(SymbolCatalog.SymbolType).getHead();
            Flowable lastResult = null;
            Frame cframe = PairFrame.nil;
            if (((lastResult = MatchClauseOne(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                return env.adjoin(((Frame)(lastResult.getHead()))).lookupVariable(SymbolCatalog.SymbolAndBoolean).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
            }
            if (((lastResult = MatchClauseTwo(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                return env.adjoin(((Frame)(lastResult.getHead()))).lookupVariable(SymbolCatalog.SymbolAndByte).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
            }
            if (((lastResult = MatchClauseThree(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                return env.adjoin(((Frame)(lastResult.getHead()))).lookupVariable(SymbolCatalog.SymbolAndInteger).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
            }
            if (((lastResult = MatchClauseFour(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                return env.adjoin(((Frame)(lastResult.getHead()))).lookupVariable(SymbolCatalog.SymbolAndLong).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
            }
            if (((lastResult = MatchClauseFive(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                return env.adjoin(((Frame)(lastResult.getHead()))).lookupVariable(SymbolCatalog.SymbolAndSingle).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
            }
            if (((lastResult = MatchClauseSix(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                return env.adjoin(((Frame)(lastResult.getHead()))).lookupVariable(SymbolCatalog.SymbolAndDouble).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
            }
            if (((lastResult = MatchClauseSeven(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                return env.adjoin(((Frame)(lastResult.getHead()))).lookupVariable(SymbolCatalog.SymbolAndDecimal).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
            }
            if (((lastResult = MatchClauseEight(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                return env.adjoin(((Frame)(lastResult.getHead()))).lookupVariable(SymbolCatalog.SymbolAndDate).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
            }
            if (((lastResult = MatchClauseNine(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                return env.adjoin(((Frame)(lastResult.getHead()))).lookupVariable(SymbolCatalog.SymbolAndString).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
            }
            else {
                // Fallback for any other Type, including a known keyword followed by extra
                // elements: AndVariant is applied with no arguments.
                lastResult = PairFrame.nil;
                return env.adjoin(((Frame)(lastResult.getHead()))).lookupVariable(SymbolCatalog.SymbolAndVariant).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
            }
        }
        
        /// <summary>
        /// Each MatchClause and FinishClause pair in this class has the same shape: the functor
        /// check against one keyword, then the FinishClause accepts only an empty remainder and
        /// returns the frame unchanged.
        /// </summary>
        public Flowable MatchClauseNine(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.SymbolStringKeyword)))) != null)) {
                return FinishClauseNine(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FinishClauseNine(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchClauseEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.SymbolDateKeyword)))) != null)) {
                return FinishClauseEight(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FinishClauseEight(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the Currency keyword; TryAlternatives pairs this clause with AndDecimal, not
        /// with a value named after Currency.
        /// </summary>
        public Flowable MatchClauseSeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.SymbolCurrencyKeyword)))) != null)) {
                return FinishClauseSeven(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FinishClauseSeven(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchClauseSix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.SymbolDoubleKeyword)))) != null)) {
                return FinishClauseSix(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FinishClauseSix(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchClauseFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.SymbolSingleKeyword)))) != null)) {
                return FinishClauseFive(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FinishClauseFive(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchClauseFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.SymbolLongKeyword)))) != null)) {
                return FinishClauseFour(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FinishClauseFour(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchClauseThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.SymbolIntegerKeyword)))) != null)) {
                return FinishClauseThree(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FinishClauseThree(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchClauseTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.SymbolByteKeyword)))) != null)) {
                return FinishClauseTwo(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FinishClauseTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchClauseOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.SymbolBooleanKeyword)))) != null)) {
                return FinishClauseOne(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FinishClauseOne(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Argument pattern of closure 0: exactly one argument, and that argument must itself be a
        /// SegmentAtom; anything else gives the empty stream.
        /// </summary>
        public Flowable ProcessSingleItem(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                return MatchSegmentAtom(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is SegmentAtom)) {
                // The matching continues on the segment's value list from segmentValue, not on the
                // SegmentAtom itself.
                return ProcessSegment(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ProcessSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Exps to a new SegmentAtom running from exp to nil, so it covers the whole list it
        /// was given.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.SymbolExps, ((Flowable)(new SegmentAtom(exp, (Compound)(Compound.nil))))));
        }
        
        /// <summary>
        /// Body of closure 0: it builds a fresh closure with id 1 over the current environment and
        /// applies MapSegment to that closure and the Exps segment as its two arguments.
        /// </summary>
        public Flowable ChainFromSegment(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply(((Compound)(new QueryClosure2(1, env, globals).crossCons(((Flowable)(env.lookupVariable(SymbolCatalog.SymbolExps).crossCons(((Flowable)(Compound.nil)))))))), ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Argument pattern of closure 1: exactly one argument, bound as X; any other count gives
        /// the empty stream.
        /// </summary>
        public Flowable BindHead(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 1: it applies the environment's RemoveRefOrOutMark to X and returns that
        /// result directly.
        /// </summary>
        public Flowable ApplyRest(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.SymbolRemoveRefOrOutMark).apply(((Compound)(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals);
        }
        
        /// <summary>
        ///Implementation of the closure
        ///</summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            // Resumes deferred work; label says which step to run and state carries what that step
            // needs. Labels 0 and 2 come from the flatmap calls in apply: arg's head is a binding
            // Frame, adjoined onto the closure environment before the body runs. Label 1 comes
            // from the promise in InterleaveGoals.
            Flowable result = null;
            switch (label) {
                case 2:
                    // The adjoined environment is stored in InternalFunction.addjoinresult and
                    // read back at once, so each label 0 or 2 call overwrites that value.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = EvaluateBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 1:
                    // Takes cdr of the saved position so the resumed scan starts one element past
                    // the start of the triple already returned. It uses parentframe, so the
                    // resumed frames carry only the new segment binding.
                    result = InterleaveGoals(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = ChainFromSegment(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
            }
            return result;
        }
        
        public int closureid = 0;
        
        public QueryClosure2(int cid, Environment env, Globals globals):
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Matches args against the pattern for closureid and, when they match, runs that closure's
        /// body. exp acts as a mode flag: SymbolCallXOperator asks for the body as a stream over
        /// all binding frames, and any other value asks for a direct result from the first frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable ret = null;
            switch (closureid) {
                case 1:
                    ret = BindHead(args, env, globals);
                    if ((ret != KStream.theEmptyStream)) {
                        result = ApplyRest(env.adjoin(((Frame)(ret.getHead()))), globals);
                    }
                    break;
                case 3:
                    ret = BindFirstGoal(args, env, globals);
                    if ((ret != KStream.theEmptyStream)) {
                        // Outside SymbolCallXOperator mode only the head frame of ret is used. In
                        // that mode every frame, including any reached later through the
                        // InterleaveGoals promise, goes through flatmap to call label 2.
                        if ((exp != SymbolCatalog.SymbolCallXOperator)) {
                            result = EvaluateBody(env.adjoin(((Frame)(ret.getHead()))), globals);
                        }
                        else {
                            result = ret.flatmap(new GenericInternalFunction(this, 2, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 2:
                    ret = BindSingleElement(args, env, globals);
                    if ((ret != KStream.theEmptyStream)) {
                        result = ResolveAlternatives(env.adjoin(((Frame)(ret.getHead()))), globals);
                    }
                    break;
                case 0:
                    ret = ProcessSingleItem(args, env, globals);
                    if ((ret != KStream.theEmptyStream)) {
                        // Same two modes as closure 3, with call label 0 running ChainFromSegment
                        // for each frame.
                        if ((exp != SymbolCatalog.SymbolCallXOperator)) {
                            result = ChainFromSegment(env.adjoin(((Frame)(ret.getHead()))), globals);
                        }
                        else {
                            result = ret.flatmap(new GenericInternalFunction(this, 0, new object[] {
                                        globals}));
                        }
                    }
                    break;
            }
            // Failure handling when the arguments did not match: in SymbolCallXOperator mode the
            // result is the empty stream; otherwise a SymbolAtom exp is returned as the result,
            // and any other exp raises OutOfTheLanguageException carrying exp.
            if ((ret == KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.SymbolCallXOperator)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// The copy keeps closureid and takes the new environment; globals is passed as null, and
        /// the constructor stores only cid and env.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryClosure2(closureid, env, null);
        }
    }
}
