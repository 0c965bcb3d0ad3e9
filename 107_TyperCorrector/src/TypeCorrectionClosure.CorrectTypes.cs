/*
 * Builds a corrected variable declaration through a fixed chain of steps over one shared
 * environment. Each step defines or sets a symbol, and later steps look that symbol up, so the
 * steps must run in the order written. The chain finds the declared type and a new static type for
 * the variable. It collects warning entries in PreStats, adds the VarName/T pair to NewVarDecls at
 * most once, and builds either a dim or a dim-array form that it appends to PreStats.
 * FinishCorrection then matches Result and returns either PreStats followed by S, or Result
 * unchanged.
 */
using TyperCorrector;
using global::System;
using global::System.Linq;
using global::System.Text;
using global::Zenletia.Kablok.Runtime.parser.sexpressions;
using global::Zenletia.Kablok.Runtime.evaluator;
using global::Zenletia.Kablok.Runtime.utils;
using global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using global::Zenletia.Kablok.Runtime.evaluator.streams;
using global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds;  
using global::Zenletia.Kablok.Runtime.evaluator.environments;

namespace TyperCorrector
{   
        public partial class TypeCorrectionClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
        {
            /// <summary>
            /// Every truth test compares a head with Globals.FALSE, so any other head counts as
            /// true. Each define or set returns a stream that is forced at once and then discarded,
            /// which makes the binding exist before the next step looks it up.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CorrectTypes(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // IsDimDecl holds the result of the schema match, and most later branches depend
                // on it.
                env.defineVariable(SymbolCatalog.IsDimDecl, MatchesSchemaPattern(env, globals)).forceAllSolutions();

                // For a non-dim declaration, OriginalType is the first item of IsType, or
                // AmpVariant() when IsType is an empty segment. For a dim declaration, it is
                // OrigType, or AmpVariant() when IsType is false. For example, a non-dim
                // declaration with IsType empty gives AmpVariant().
                env.defineVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.IsDimDecl).getHead() == Globals.FALSE
                    ? (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(
                        env.lookupVariable(SymbolCatalog.IsType).crossCons(Compound.nil),
                        null,
                        globals).getHead() == Globals.FALSE
                        ? env.lookupVariable(SymbolCatalog.SegmentFirst).apply(
                            env.lookupVariable(SymbolCatalog.IsType).crossCons(Compound.nil),
                            null,
                            globals)
                        : env.lookupVariable(SymbolCatalog.AmpVariant).apply(
                            (Compound) Compound.nil,
                            null,
                            globals))
                    : (env.lookupVariable(SymbolCatalog.IsType).getHead() == Globals.FALSE
                        ? env.lookupVariable(SymbolCatalog.AmpVariant).apply(
                            (Compound) Compound.nil,
                            null,
                            globals)
                        : env.lookupVariable(SymbolCatalog.OrigType))).forceAllSolutions();

                // NewType comes from VarName and T through GetAstArrayStaticType. It is compared
                // with OriginalType below and placed into the corrected declaration.
                env.defineVariable(SymbolCatalog.NewType, env.lookupVariable(SymbolCatalog.GetAstArrayStaticType).apply(
                    env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(
                    Compound.nil)), null,
                    globals)).forceAllSolutions();

                // The pattern `head != FALSE ? FALSE : TRUE` is a logical not, and it recurs
                // throughout this method.
                Flowable notDimDecl = env.lookupVariable(SymbolCatalog.IsDimDecl).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                // IsWithEventsGen copies IsWithEvents only for a dim declaration and is FALSE
                // otherwise. It later decides whether AmpWithEvents() goes into the AmpDim form.
                env.defineVariable(SymbolCatalog.IsWithEventsGen, notDimDecl.getHead() == Globals.FALSE
                    ? env.lookupVariable(SymbolCatalog.IsWithEvents)
                    : Globals.FALSE).forceAllSolutions();

                // Warnings are only considered when Asp() is false. Otherwise PreStats simply
                // starts as an empty segment.
                Flowable notAsp = env.lookupVariable(SymbolCatalog.Asp).apply(
                    (Compound) Compound.nil,
                    null,
                    globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                // This holds the define of PreStats from whichever branch runs, so that it can be
                // forced once afterwards.
                Flowable preStatsDefinition;
                if (notAsp.getHead() != Globals.FALSE) {
                    // While the skeleton is being processed, no warning is built.
                    Flowable notSkeleton = env.lookupVariable(SymbolCatalog.ProcessingSkeleton).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                    Flowable mustWarn;
                    if (notSkeleton.getHead() != Globals.FALSE) {
                        // typeChanged is true when IsEqual reports that NewType and OriginalType
                        // differ.
                        Flowable typeChanged = env.lookupVariable(SymbolCatalog.IsEqual).apply(
                            env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.OriginalType).crossCons(
                            Compound.nil)), null,
                            globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                        // A type change still gives no warning when MatchesOrderedPattern
                        // succeeds, so mustWarn is true only for a changed type whose ordered
                        // match fails.
                        if (typeChanged.getHead() != Globals.FALSE)
                            mustWarn = MatchesOrderedPattern(env, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                        else
                            mustWarn = Globals.FALSE;
                    } else
                        mustWarn = Globals.FALSE;
                    Flowable preStats;
                    if (mustWarn.getHead() != Globals.FALSE) {
                        // shownType acts as a short-circuit "and": it is IsType for a dim
                        // declaration and FALSE otherwise.
                        Flowable shownType = env.lookupVariable(SymbolCatalog.IsDimDecl).getHead() == Globals.FALSE
                            ? Globals.FALSE
                            : env.lookupVariable(SymbolCatalog.IsType);
                        // The single warning is LogEwi applied to Var, VarName, the plain string
                        // of the old type and the plain string of NewType, wrapped in a segment.
                        // The old type is AmpVariant() when internal function 2 over shownType
                        // yields FALSE, and OriginalType otherwise.
                        preStats = env.lookupVariable(SymbolCatalog.Segment).apply(
                            env.lookupVariable(SymbolCatalog.LogEwi).apply(
                            env.lookupVariable(SymbolCatalog.Var).crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(
                            env.lookupVariable(SymbolCatalog.GetStrPlain).apply(
                            (shownType.flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals })).getHead() == Globals.FALSE
                                ? env.lookupVariable(SymbolCatalog.AmpVariant).apply(
                                    (Compound) Compound.nil,
                                    null,
                                    globals)
                                : env.lookupVariable(SymbolCatalog.OriginalType)).crossCons(Compound.nil),
                            null,
                            globals).crossCons(env.lookupVariable(SymbolCatalog.GetStrPlain).apply(
                            env.lookupVariable(SymbolCatalog.NewType).crossCons(Compound.nil),
                            null,
                            globals).crossCons(Compound.nil)))), null,
                            globals).crossCons(Compound.nil),
                            null,
                            globals);
                    } else
                        preStats = env.lookupVariable(SymbolCatalog.Segment).apply(
                            (Compound) Compound.nil,
                            null,
                            globals);
                    // PreStats is created here with define. Later steps change it only through
                    // set.
                    preStatsDefinition = env.defineVariable(SymbolCatalog.PreStats, preStats);
                } else
                    preStatsDefinition = env.defineVariable(SymbolCatalog.PreStats, env.lookupVariable(SymbolCatalog.Segment).apply(
                        (Compound) Compound.nil,
                        null,
                        globals));
                // The define is forced so that the scalar-to-array step below can read PreStats.
                preStatsDefinition.forceAllSolutions();

                // Asp() is evaluated again, not reused, and it guards a second, independent
                // warning.
                Flowable notAspAgain = env.lookupVariable(SymbolCatalog.Asp).apply(
                    (Compound) Compound.nil,
                    null,
                    globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                Flowable preStatsUpdate;
                if (notAspAgain.getHead() != Globals.FALSE) {
                    Flowable notSkeleton = env.lookupVariable(SymbolCatalog.ProcessingSkeleton).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                    Flowable makeArray;
                    if (notSkeleton.getHead() != Globals.FALSE) {
                        // makeArray is IsLastTypeArray only when MatchesSegmentPattern fails. A
                        // successful segment match suppresses the warning.
                        Flowable notHandled = MatchesSegmentPattern(env, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                        makeArray = notHandled.getHead() == Globals.FALSE
                            ? Globals.FALSE
                            : env.lookupVariable(SymbolCatalog.IsLastTypeArray);
                    } else
                        makeArray = Globals.FALSE;
                    // AppendSegment receives the new segment first and the current PreStats
                    // second. The new segment is either empty or a single LogEwi(ScalarToArray,
                    // VarName) entry.
                    preStatsUpdate = env.setVariable(SymbolCatalog.PreStats, env.lookupVariable(SymbolCatalog.AppendSegment).apply(
                        (makeArray.getHead() == Globals.FALSE
                            ? env.lookupVariable(SymbolCatalog.Segment).apply(
                                (Compound) Compound.nil,
                                null,
                                globals)
                            : env.lookupVariable(SymbolCatalog.Segment).apply(
                                env.lookupVariable(SymbolCatalog.LogEwi).apply(
                                env.lookupVariable(SymbolCatalog.ScalarToArray).crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(
                                Compound.nil)), null,
                                globals).crossCons(Compound.nil),
                                null,
                                globals)).crossCons(env.lookupVariable(SymbolCatalog.PreStats).crossCons(
                        Compound.nil)), null,
                        globals));
                } else
                    preStatsUpdate = Globals.TRUE;
                // When Asp() is true, the update is plain TRUE and PreStats keeps its value from
                // above.
                preStatsUpdate.forceAllSolutions();

                // IsRedimv turns IsRedim into a segment: it is IsRedim when that is already a
                // segment and an empty segment otherwise. Later emptiness tests can then rely on a
                // segment.
                env.defineVariable(SymbolCatalog.IsRedimv, env.lookupVariable(SymbolCatalog.IsSegment).apply(
                    env.lookupVariable(SymbolCatalog.IsRedim).crossCons(Compound.nil),
                    null,
                    globals).getHead() == Globals.FALSE
                    ? env.lookupVariable(SymbolCatalog.Segment).apply(
                        (Compound) Compound.nil,
                        null,
                        globals)
                    : env.lookupVariable(SymbolCatalog.IsRedim)).forceAllSolutions();

                Flowable noRedim;
                // noRedim needs z17183 to hold and IsRedimv to be an empty segment.
                if (z17183(env, globals).getHead() != Globals.FALSE)
                    noRedim = env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(
                        env.lookupVariable(SymbolCatalog.IsRedimv).crossCons(Compound.nil),
                        null,
                        globals).getHead() == Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                else
                    noRedim = Globals.FALSE;
                // addDecl is true only when noRedim holds and SegmentIncludes finds no equal
                // Epair(VarName, T) in NewVarDecls. The pair is then consed on, so repeated runs
                // for the same pair leave a single entry.
                Flowable addDecl;
                if (noRedim.getHead() != Globals.FALSE)
                    addDecl = env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(
                        env.lookupVariable(SymbolCatalog.Epair).apply(
                        env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(
                        Compound.nil)), null,
                        globals).crossCons(
                        env.lookupVariable(SymbolCatalog.NewVarDecls).crossCons(Compound.nil)), null,
                        globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                else
                    addDecl = Globals.FALSE;
                (addDecl.getHead() == Globals.FALSE
                    ? Globals.TRUE
                    : env.setVariable(SymbolCatalog.NewVarDecls, env.lookupVariable(SymbolCatalog.ConsSegment).apply(
                        env.lookupVariable(SymbolCatalog.Epair).apply(
                        env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(
                        Compound.nil)), null,
                        globals).crossCons(
                        env.lookupVariable(SymbolCatalog.NewVarDecls).crossCons(Compound.nil)), null,
                        globals))).forceAllSolutions();

                ((env.lookupVariable(SymbolCatalog.IsDimDecl).getHead() == Globals.FALSE
                    ? Globals.FALSE
                    : env.lookupVariable(SymbolCatalog.IsLastTypeArray)).getHead() == Globals.FALSE
                    ? Globals.TRUE
                    : z17187(env, globals)).forceAllSolutions();

                ((env.lookupVariable(SymbolCatalog.IsLastTypeArray).getHead() == Globals.FALSE
                    ? Globals.FALSE
                    : env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(
                        env.lookupVariable(SymbolCatalog.ArraySize).crossCons(Compound.nil),
                        null,
                        globals)).getHead() == Globals.FALSE
                    ? Globals.TRUE
                    : env.setVariable(SymbolCatalog.ArraySize, env.lookupVariable(SymbolCatalog.DetermineArraySizes).apply(
                        env.lookupVariable(SymbolCatalog.T).crossCons(Compound.nil),
                        null,
                        globals))).forceAllSolutions();

                // hasPrevDim negates the emptiness test of PrevDim.
                Flowable hasPrevDim = env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(
                    env.lookupVariable(SymbolCatalog.PrevDim).crossCons(Compound.nil),
                    null,
                    globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                // RestDims is AmpSeq() unless internal function 5 over hasPrevDim yields a
                // non-FALSE head. In that case it is AmpDimList with Modifiers, PrevDim and
                // RestDim spliced into one argument list by crossAppend.
                env.defineVariable(SymbolCatalog.RestDims, hasPrevDim.flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals })).getHead() == Globals.FALSE
                    ? env.lookupVariable(SymbolCatalog.AmpSeq).apply(
                        (Compound) Compound.nil,
                        null,
                        globals)
                    : env.lookupVariable(SymbolCatalog.AmpDimList).apply(
                        env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(
                        env.lookupVariable(SymbolCatalog.PrevDim).crossAppend(
                        env.lookupVariable(SymbolCatalog.RestDim).crossAppend(Compound.nil))), null,
                        globals)).forceAllSolutions();

                // DependsOnVariableExpression later decides whether the corrected declaration is
                // appended to PreStats.
                env.defineVariable(SymbolCatalog.DependsOnVariableExpression, z17193(env, globals)).forceAllSolutions();
                // Result is defined here, before CorrectedDecl exists, and FinishCorrection reads
                // it.
                env.defineVariable(SymbolCatalog.Result, z17199(env, globals)).forceAllSolutions();

                (env.lookupVariable(SymbolCatalog.IsLastTypeArrayInconsistent).getHead() == Globals.FALSE
                    ? Globals.TRUE
                    : m7242(env, globals)).forceAllSolutions();

                // CorrectedDecl uses AmpDim only for a non-array whose IsRedimv is empty. An
                // array, or any redim entry, leads to AmpDimArray.
                Flowable notArray = env.lookupVariable(SymbolCatalog.IsLastTypeArray).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                // AmpDimArray receives IsRenames, IsNew and IsRedimv spliced, then NewType and
                // VarName, then ArraySize spliced. AmpDim receives IsRenames, an optional
                // AmpWithEvents() segment, NewType and VarName.
                env.defineVariable(SymbolCatalog.CorrectedDecl, (notArray.getHead() == Globals.FALSE
                    ? Globals.FALSE
                    : env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(
                        env.lookupVariable(SymbolCatalog.IsRedimv).crossCons(Compound.nil),
                        null,
                        globals)).getHead() == Globals.FALSE
                    ? env.lookupVariable(SymbolCatalog.AmpDimArray).apply(
                        env.lookupVariable(SymbolCatalog.IsRenames).crossAppend(
                        env.lookupVariable(SymbolCatalog.IsNew).crossAppend(
                        env.lookupVariable(SymbolCatalog.IsRedimv).crossAppend(
                        env.lookupVariable(SymbolCatalog.NewType).crossCons(
                        env.lookupVariable(SymbolCatalog.VarName).crossCons(
                        env.lookupVariable(SymbolCatalog.ArraySize).crossAppend(Compound.nil)))))), null,
                        globals)
                    : env.lookupVariable(SymbolCatalog.AmpDim).apply(
                        env.lookupVariable(SymbolCatalog.IsRenames).crossAppend(
                        (env.lookupVariable(SymbolCatalog.IsWithEventsGen).getHead() == Globals.FALSE
                            ? env.lookupVariable(SymbolCatalog.Segment).apply(
                                (Compound) Compound.nil,
                                null,
                                globals)
                            : env.lookupVariable(SymbolCatalog.Segment).apply(
                                env.lookupVariable(SymbolCatalog.AmpWithEvents).apply(
                                (Compound) Compound.nil,
                                null,
                                globals).crossCons(Compound.nil),
                                null,
                                globals)).crossAppend(
                        env.lookupVariable(SymbolCatalog.NewType).crossCons(
                        env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil)))), null,
                        globals)).forceAllSolutions();

                (z17247(env, globals).getHead() == Globals.FALSE
                    ? Globals.TRUE
                    : z17245(env, globals)).forceAllSolutions();

                // CorrectedDecl, wrapped in AmpDimList with Modifiers, is appended after the
                // existing PreStats entries only when DependsOnVariableExpression is FALSE.
                // Otherwise PreStats gains nothing here.
                env.setVariable(SymbolCatalog.PreStats, env.lookupVariable(SymbolCatalog.Segment).apply(
                    env.lookupVariable(SymbolCatalog.PreStats).crossAppend(
                    (env.lookupVariable(SymbolCatalog.DependsOnVariableExpression).getHead() == Globals.FALSE
                        ? env.lookupVariable(SymbolCatalog.Segment).apply(
                            env.lookupVariable(SymbolCatalog.AmpDimList).apply(
                            env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(
                            env.lookupVariable(SymbolCatalog.CorrectedDecl).crossCons(Compound.nil)), null,
                            globals).crossCons(Compound.nil),
                            null,
                            globals)
                        : env.lookupVariable(SymbolCatalog.Segment).apply(
                            (Compound) Compound.nil,
                            null,
                            globals)).crossAppend(Compound.nil)), null,
                    globals)).forceAllSolutions();

                // All bindings above must already be forced, because FinishCorrection reads
                // Result, PreStats and S from env.
                return FinishCorrection(env, globals);
            }
            /// <summary>
            /// Returns a value that depends on whether Result's head matches z17255, which starts
            /// from an empty frame.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishCorrection(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                 // Only the head of Result is matched, not the whole stream.
                 global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lookedup = env.lookupVariable(SymbolCatalog.Result).getHead();
global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable flt = null;
// Matching starts with no bindings, and z17255 returns a stream of frames.
global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
// A match is detected by comparing with the shared empty-stream instance, so any non-empty stream
// counts as success.
if ((flt = z17255(lookedup, frame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
// On a match, the first frame's bindings are added to env so that S can be looked up. The result
// is AmpSeq over the PreStats entries followed by the S entries.
env=env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flt.getHead());               return env.lookupVariable(SymbolCatalog.AmpSeq).apply(env.lookupVariable(SymbolCatalog.PreStats) .crossAppend( env.lookupVariable(SymbolCatalog.S) .crossAppend( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),null, globals) ;
}
// With no match, env is adjoined with the head of PairFrame.nil instead of a match frame.
flt=PairFrame.nil;
env=env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) flt.getHead());
                // With no match, Result is returned as it stands and PreStats is not included.
                return env.lookupVariable(SymbolCatalog.Result);
            }
        }
    
}
