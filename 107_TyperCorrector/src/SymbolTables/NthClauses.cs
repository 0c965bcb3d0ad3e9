/*
 * Walks a typing table and registers type information for each symbol it finds. A single closure
 * class holds many small clauses; `closureid` picks the clause that `apply` runs, and `call` picks
 * the continuation that a lazy stream resumes. Clause 3 is the entry point. It fills `Entities`
 * from `SolvedTypesTable` through clause 4, sorts the entries with clause 5 as the comparator, and
 * then sends each entry to clause 8. Clause 8 works out declared, detected and solved types and
 * calls `RegisterTypingSymbolInformation`. Pattern helpers return a `Frame` on success or
 * `KStream.theEmptyStream` on failure; callers adjoin that frame to the environment before running
 * a clause body.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace TyperCorrector.SymbolTables
{
    /// <summary>
    /// Each instance is one clause, chosen by `closureid`. It shares the closure environment `env`
    /// inherited from `ClosureAtom`, and that environment is also what `call` adjoins frames onto.
    /// </summary>
    [Serializable]
    public class NthClauses : ClosureAtom{
        
        /// <summary>
        /// Body of clause 3. It defines `Entities` and then runs three passes in a fixed order:
        /// collect, sort, process. Each pass is forced to completion before the next starts,
        /// because every pass reads the `Entities` value left by the one before.
        /// </summary>
        public Flowable RunProgram(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(SymbolNames.Entities, env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
            // Applies `MapHash` to clause 4 and `SolvedTypesTable`. Clause 4 receives each
            // (CompleteName Type) pair and may cons a new entry onto `Entities`.
            env.lookupVariable(SymbolNames.MapHash).apply(new NthClauses(4, env, globals)
                .crossCons(env.lookupVariable(SymbolNames.SolvedTypesTable).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            // Sorts the collected entries with clause 5 as the ordering predicate, then stores the
            // sorted result back into `Entities`.
            env.setVariable(SymbolNames.Entities, env.lookupVariable(SymbolNames.SegmentSort).apply(env.lookupVariable(SymbolNames.Entities)
                .crossCons(new NthClauses(5, env, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // Runs the per-entry pass over the sorted `Entities` in a nested scope.
            EvalScopedBody(env, globals).forceAllSolutions();
            return Compound.nil;
        }
        
        
        /// <summary>
        /// Opens a child scope, defines `Foors` in it, and applies `Foors` to the elements of
        /// `Entities`.
        /// </summary>
        public Flowable EvalScopedBody(Environment env, Globals globals) {
            // The child environment keeps the `Foors` definitions out of the environment that the
            // caller passed in.
            env = new Environment(env);
            ((Sexp) env.defineVariable(SymbolNames.Foors, new NthClauses(6, env, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolNames.Foors, new NthClauses(7, env, globals))).forceAllSolutions();
            // `crossAppend(Compound.nil)` turns the `Entities` value into the argument list for
            // `Foors`, so each entry becomes one argument.
            return env.lookupVariable(SymbolNames.Foors).apply(env.lookupVariable(SymbolNames.Entities).crossAppend(Compound.nil), null, globals);
        }
        
        
        /// <summary>
        /// Pattern of clause 7. It starts the segment scan with an empty frame, and the scan
        /// segment starts at the head of the argument list.
        /// </summary>
        public Flowable EvalSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return EvalSequenceFrom(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Segment scan: tries each split point of the list in turn, binding `A` to the prefix
        /// before the split and handing the remainder on. For (p q r) it first tries A=() with head
        /// p, then A=(p) with head q, then A=(p q) with head r, then A=(p q r) with an empty rest.
        /// </summary>
        public Flowable EvalSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            Frame cresultframe = cframe; Flowable cbaseframe=null;
            // `nsegment` is one mutable object whose end is moved forward by `setEnd`. The frame
            // that binds `A` sees each change without a new binding being added.
            SegmentAtom nsegment = new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding( new Binding(SymbolNames.A, nsegment) );
            while (!exp.Equals(Compound.nil)) {
                // On the first split that produces solutions, those solutions are interleaved with
                // a promise (label 15). The promise resumes the scan one position further on,
                // starting again from the frame without `A`.
                if (!((cbaseframe = EvalHeadThenRest(exp, cframe, env, globals)) == KStream.theEmptyStream)) return cbaseframe.interleave(new GenericPromise(this, 15, new object[]{exp, iseg, cresultframe, env, globals}));
                exp = exp.cdr; nsegment.setEnd(exp);
            }
            // Reached only once the list is exhausted. `EvalHeadThenRest` on nil yields the empty
            // stream.
            return EvalHeadThenRest(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Binds `X` to the head element and keeps the frame only if the guard accepts it. Each
        /// surviving frame goes on to label 14, which binds the rest of the list.
        /// </summary>
        public Flowable EvalHeadThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.Equals(Compound.nil)) return FilterNonFalseResults(BindMatchedExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
            else return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Binds the rest of the list after the head element to `SymbolB`.
        /// </summary>
        public Flowable EvalRestWithFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// The segment always runs from `exp` to the end, so `SymbolB` takes every remaining
        /// element.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolNames.SymbolB, new SegmentAtom(exp, Compound.nil)));
        }
        
        
        /// <summary>
        /// Guard filter: runs the guard body in the environment extended by the match frame. It
        /// keeps the frame when the body yields a non-false value and drops it when the body yields
        /// false or nothing.
        /// </summary>
        public Flowable FilterNonFalseResults(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream; Flowable bodyresult=null;
            if ((bodyresult=EvalInEnvironment(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream) return KStream.theEmptyStream ;
            // A single result is tested directly. A stream of results is flat-mapped through label
            // 13, which keeps the frame once for each non-false result.
            if (bodyresult.isSingletonStream()) if (bodyresult != Globals.FALSE) return matchresult ; else return KStream.theEmptyStream;
            else return bodyresult.flatmap( new GenericInternalFunction(this, 13, new object[]{matchresult}));
        }
        
        
        /// <summary>
        /// The guard that clause 7 uses for each element. It always ends in false.
        /// </summary>
        public Flowable EvalInEnvironment(Environment env, Globals globals) {
            return EvalAndReturnFalse(env, globals);
        }
        
        
        /// <summary>
        /// Binds the current element to `X`. This cannot fail, so every element reaches the guard.
        /// </summary>
        public Flowable BindMatchedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolNames.X, exp));
            return cframe;
        }
        
        
        /// <summary>
        /// Side effect of the guard: applies clause 8 to the element bound to `X` and stores the
        /// result in `X`. It then returns false, so `FilterNonFalseResults` rejects the frame and
        /// the scan in `EvalSequenceFrom` moves on to the next element.
        /// </summary>
        public Flowable EvalAndReturnFalse(Environment env, Globals globals) {
            env.setVariable(SymbolNames.X, new NthClauses(8, env, globals).apply(env.lookupVariable(SymbolNames.X).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            return Globals.FALSE;
        }
        
        
        /// <summary>
        /// Pattern of clause 8. The argument list must hold exactly one element, and that element
        /// must be a list atom of the shape (CompleteName EPair-form).
        /// </summary>
        public Flowable MatchSingleListItem(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp.Equals(Compound.nil)||!exp.cdr.Equals(Compound.nil)) return KStream.theEmptyStream;
            return MatchListAtom(exp.car, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Accepts only a `ListAtom` and matches its expanded content. Any other atom fails with
        /// the empty stream.
        /// </summary>
        public Flowable MatchListAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp is ListAtom)) return KStream.theEmptyStream;
            return MatchListContent(((ListAtom) exp).getExpandedListContent(), cframe, env, globals);
        }
        
        
        /// <summary>
        /// Binds the first element to `CompleteName`. Both an empty list and a list holding only a
        /// name fail.
        /// </summary>
        public Flowable MatchListContent(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.Equals(Compound.nil)) {cframe = cframe.addBinding(new Binding(SymbolNames.CompleteName, exp.car)); exp = exp.cdr;} else return KStream.theEmptyStream;
            // `withEndingAtomToKons` turns the remainder after the name into a compound, so that
            // the functor check can test it as a form.
            if (!exp.Equals(Compound.nil)) return MatchTailExpression(exp.withEndingAtomToKons(), cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable MatchTailExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorPrefix(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// The remainder must be a form headed by `EPair`. Its arguments, taken from `cdr`, are
        /// matched next.
        /// </summary>
        public Flowable MatchFunctorPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.EPair)) != null) return MatchTwoElementForm(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Requires exactly two arguments: the first binds `SymbolClassification` and the second
        /// binds `Type`. Any other count fails.
        /// </summary>
        public Flowable MatchTwoElementForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length().Equals(2)) {cframe = cframe.addBinding(new Binding(SymbolNames.SymbolClassification, exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolNames.Type, exp.car)); exp = exp.cdr;
                return cframe;}
            else return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Body of clause 8. It first defines the three type slots as nil and then chooses how to
        /// fill `DeclaredType` and `DetectedType`. If `Type` satisfies the `TConstraint` check, it
        /// uses `EvalExecutingForm`. Otherwise, if `Type` is a `PlusKeyword` form with non-empty
        /// args, it uses `EvalExecutingSecond`. Otherwise it uses `EvalExecutingFirst`, since the
        /// head of `TRUE` is never false.
        /// </summary>
        public Flowable EvalBindingSequence(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(SymbolNames.DeclaredType, Compound.nil)).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolNames.DetectedType, Compound.nil)).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolNames.SolvedType, Compound.nil)).forceAllSolutions();
            (env.lookupVariable(SymbolNames.Eval).apply(EvalTestPredicate(env, globals).crossCons(env.lookupVariable(SymbolNames.TyperEnvironment).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? 
                EvalEachInBody(env, globals).getHead() == Globals.FALSE ? 
                    ((Sexp) Globals.TRUE).getHead() == Globals.FALSE ? 
                        Globals.FALSE : EvalExecutingFirst(env, globals) : EvalExecutingSecond(env, globals) : EvalExecutingForm(env, globals)).forceAllSolutions();
            // Maps the declared type through `TyperBindingNameToOriginalCompleteNameImpl` in
            // `ParentEnvironment`. This must run before the enum check below, which appends to
            // `DeclaredType`.
            env.setVariable(SymbolNames.DeclaredType, env.lookupVariable(SymbolNames.TyperBindingNameToOriginalCompleteNameImpl).apply(env.lookupVariable(SymbolNames.DeclaredType).crossCons(env.lookupVariable(SymbolNames.ParentEnvironment).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // Resolves `Type` through the `ResolveType` slot of `TyperCorrector`; the next step
            // then reduces the result to its type symbol.
            env.setVariable(SymbolNames.SolvedType, MUtils.the_sexecuting(SymbolNames.ResolveType, env.lookupVariable(SymbolNames.TyperCorrector))
                .apply(env.lookupVariable(SymbolNames.Type).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            env.setVariable(SymbolNames.SolvedType, env.lookupVariable(SymbolNames.GetTypeSymbol)
                .apply(env.lookupVariable(SymbolNames.SolvedType).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            ((env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.SymbolClassification)
                .crossCons(env.lookupVariable(SymbolNames.Variable).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? 
                Globals.FALSE : env.lookupVariable(SymbolNames.Eval).apply(((Sexp)SymbolNames.TyperIsEnumValue)
                .apply(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.DeclaredType)
                    .crossCons(((Sexp)LiteralAtoms.DotString).crossCons(env.lookupVariable(SymbolNames.GetRightSide)
                        .apply(env.lookupVariable(SymbolNames.CompleteName).crossCons(Compound.nil), null, globals)
                        .crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals)
                .crossCons(env.lookupVariable(SymbolNames.ParentEnvironment).crossCons(Compound.nil)), null, globals)
                .getHead() == Globals.FALSE ? Globals.TRUE
                 : ExtendBindingList(env, globals))).forceAllSolutions();
            // Registers the collected information in `ParentEnvironment`: `CompleteName`, the
            // classification rendered through `Format` with `TildeAFormatString`, and then the
            // declared, detected and solved types. Before this, when the classification equals
            // `Variable` and `TyperIsEnumValue` accepts DeclaredType+DotString+right side of
            // CompleteName, `ExtendBindingList` rewrites the name.
            return env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.RegisterTypingSymbolInformation)
                .apply(env.lookupVariable(SymbolNames.CompleteName).crossCons(env.lookupVariable(SymbolNames.Format)
                    .apply(((Sexp)Compound.nil).crossCons(((Sexp)LiteralAtoms.TildeAFormatString).crossCons(env.lookupVariable(SymbolNames.SymbolClassification).crossCons(Compound.nil))), 
                        null, globals)
                    .crossCons(env.lookupVariable(SymbolNames.DeclaredType).crossCons(env.lookupVariable(SymbolNames.DetectedType).crossCons(env.lookupVariable(SymbolNames.SolvedType).crossCons(Compound.nil))))), 
                null, globals)
                .crossCons(env.lookupVariable(SymbolNames.ParentEnvironment).crossCons(Compound.nil)), null, globals);
        }
        
        
        /// <summary>
        /// Builds the owner enum name from the left side of `CompleteName` and the right side of
        /// `DeclaredType`, then puts that owner in front of the member name. With CompleteName L·R
        /// and DeclaredType right side T, the owner becomes L·T and CompleteName becomes L·T·R,
        /// where · is `DotString`.
        /// </summary>
        public Flowable ExtendBindingList(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(SymbolNames.OwnerEnumCompleteName, env.lookupVariable(SymbolNames.StringAppend)
                .apply(env.lookupVariable(SymbolNames.GetLeftSide).apply(env.lookupVariable(SymbolNames.CompleteName).crossCons(Compound.nil), null, globals)
                    .crossCons(((Sexp)LiteralAtoms.DotString).crossCons(env.lookupVariable(SymbolNames.GetRightSide).apply(env.lookupVariable(SymbolNames.DeclaredType).crossCons(Compound.nil), null, globals)
                        .crossCons(Compound.nil))), 
                null, globals))).forceAllSolutions();
            // Must run after `OwnerEnumCompleteName` is defined, and it still reads the old
            // `CompleteName` for its right side.
            env.setVariable(SymbolNames.CompleteName, env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.OwnerEnumCompleteName).crossCons(((Sexp)LiteralAtoms.DotString)
                .crossCons(env.lookupVariable(SymbolNames.GetRightSide).apply(env.lookupVariable(SymbolNames.CompleteName).crossCons(Compound.nil), null, globals)
                    .crossCons(Compound.nil))), 
                null, globals)).forceAllSolutions();
            // Stores the value bound to `Variable` into `SymbolClassification`; the register call
            // then reads that value.
            return env.setVariable(SymbolNames.SymbolClassification, env.lookupVariable(SymbolNames.Variable));
        }
        
        
        /// <summary>
        /// Returns `TRUE` when the head of `Type` passes the `TConstraint` check and `FALSE`
        /// otherwise. No bindings are kept.
        /// </summary>
        public Flowable EvalTestPredicate(Environment env, Globals globals) {
            Sexp cexpr =  env.lookupVariable(SymbolNames.Type).getHead(); Flowable cresult=null;
            Frame cframe = PairFrame.nil;
            if ((cresult=MatchTypedExpression(cexpr, PairFrame.nil, env, globals))!=KStream.theEmptyStream) return Globals.TRUE; 
            cresult = PairFrame.nil; return Globals.FALSE;
        }
        
        
        /// <summary>
        /// Succeeds with the unchanged frame only if `AMHelper.isType` accepts the expression for
        /// `TConstraint`.
        /// </summary>
        public Flowable MatchTypedExpression(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(SymbolNames.TConstraint, expr, env, globals)) return KStream.theEmptyStream; return cframe;
        }
        
        
        /// <summary>
        /// Chosen for the `TConstraint` case. `DeclaredType` comes from calling the Static/ToReport
        /// path of `Type` with no arguments, and `DetectedType` is the type symbol of its `Dynamic`
        /// slot.
        /// </summary>
        public Flowable EvalExecutingForm(Environment env, Globals globals) {
            env.setVariable(SymbolNames.DeclaredType, MUtils.theexecuting(new Compound(SymbolNames.Static, new Compound(SymbolNames.ToReport, Compound.nil)),
                env.lookupVariable(SymbolNames.Type)).apply(Compound.nil, null, globals)).forceAllSolutions();
            return env.setVariable(SymbolNames.DetectedType, env.lookupVariable(SymbolNames.GetTypeSymbol).apply(MUtils.the_sexecuting(SymbolNames.Dynamic, env.lookupVariable(SymbolNames.Type))
                .crossCons(Compound.nil), null, globals));
        }
        
        
        /// <summary>
        /// Returns `TRUE` only when the head of `Type` is a `PlusKeyword` form and at least one
        /// match passes the check run through label 11.
        /// </summary>
        public Flowable EvalEachInBody(Environment env, Globals globals) {
            Sexp cexpr =  env.lookupVariable(SymbolNames.Type).getHead(); Flowable cresult=null;
            Frame cframe = PairFrame.nil;
            // Label 11 runs `EvalNegatedCheck` in the environment extended by the match frame. It
            // keeps the frame when that check is non-false.
            if ((cresult=MatchFunctorExpression(cexpr, PairFrame.nil, env, globals).flatmap(
                new GenericInternalFunction(this, 11, new object[]{env, globals})))!=KStream.theEmptyStream) return Globals.TRUE; 
            cresult = PairFrame.nil; return Globals.FALSE;
        }
        
        
        /// <summary>
        /// Yields `TRUE` when the `Args` slot of `Type` is not an empty segment, and `FALSE` when
        /// `EmptySegmentPredicate` reports it empty.
        /// </summary>
        public Flowable EvalNegatedCheck(Environment env, Globals globals) {
            if (env.lookupVariable(SymbolNames.EmptySegmentPredicate).apply(MUtils.the_sexecuting(SymbolNames.Args, env.lookupVariable(SymbolNames.Type))
                .crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) return Globals.FALSE;
            else return Globals.TRUE;
        }
        
        
        public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorCheck(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// The expression must be a form headed by `PlusKeyword`. Its arguments are bound as one
        /// segment.
        /// </summary>
        public Flowable MatchFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PlusKeyword)) != null) return MatchFunctorTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindFunctorSegment(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Binds every argument of the `PlusKeyword` form, from `exp` to the end, to `Types`.
        /// </summary>
        public Flowable BindFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolNames.Types, new SegmentAtom(exp, Compound.nil)));
        }
        
        
        /// <summary>
        /// Chosen for a non-empty `PlusKeyword` type. `DeclaredType` is the `ToReport` of the first
        /// element of the `Args` slot of `Type`, and `DetectedType` is the type symbol of `Type`
        /// itself.
        /// </summary>
        public Flowable EvalExecutingSecond(Environment env, Globals globals) {
            env.setVariable(SymbolNames.DeclaredType, MUtils.the_sexecuting(SymbolNames.ToReport, env.lookupVariable(SymbolNames.SegmentFirst)
                .apply(MUtils.the_sexecuting(SymbolNames.Args, env.lookupVariable(SymbolNames.Type)).crossCons(Compound.nil), null, globals))
                .apply(Compound.nil, null, globals)).forceAllSolutions();
            return env.setVariable(SymbolNames.DetectedType, env.lookupVariable(SymbolNames.GetTypeSymbol).apply(env.lookupVariable(SymbolNames.Type)
                .crossCons(Compound.nil), null, globals));
        }
        
        
        /// <summary>
        /// Fallback case. `DeclaredType` is the `ToReport` of `Type` called with no arguments, and
        /// `DetectedType` is the type symbol of `Type`.
        /// </summary>
        public Flowable EvalExecutingFirst(Environment env, Globals globals) {
            env.setVariable(SymbolNames.DeclaredType, MUtils.the_sexecuting(SymbolNames.ToReport, env.lookupVariable(SymbolNames.Type))
                .apply(Compound.nil, null, globals)).forceAllSolutions();
            return env.setVariable(SymbolNames.DetectedType, env.lookupVariable(SymbolNames.GetTypeSymbol).apply(env.lookupVariable(SymbolNames.Type)
                .crossCons(Compound.nil), null, globals));
        }
        
        
        /// <summary>
        /// Body of clause 7 after a successful match. It always returns nil.
        /// </summary>
        public Flowable ReturnNilResult(Environment env, Globals globals) {
            return Compound.nil;
        }
        
        
        /// <summary>
        /// Pattern of clause 6. It matches any argument list, including an empty one, by binding
        /// the whole list to `SSymbol`.
        /// </summary>
        public Flowable EvalSegmentEntry(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return BindSegmentForm(exp, exp, cframe, env, globals);
        }
        
        
        public Flowable BindSegmentForm(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolNames.SSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        
        
        /// <summary>
        /// Body of clause 6. It always returns nil.
        /// </summary>
        public Flowable ReturnNilList(Environment env, Globals globals) {
            return Compound.nil;
        }
        
        
        /// <summary>
        /// Pattern of clause 5, the sort comparator. The first argument must be a list atom with a
        /// head and a non-empty tail; label 7 then checks the remaining arguments.
        /// </summary>
        public Flowable EvalMatchSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // The head of the first argument is bound to `CompleteName1` before the rest is
            // matched against the same frame.
            if (!exp.Equals(Compound.nil)) return MatchListPrefix(exp.car, cframe, env, globals).flatmap(
                new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
            else return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// What follows the first argument must be exactly one more element. Zero or two or more
        /// fail.
        /// </summary>
        public Flowable MatchSingleHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Equals(Compound.nil)||!exp.cdr.Equals(Compound.nil)) return KStream.theEmptyStream;
            return MatchListHead(exp.car, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Accepts only a `ListAtom`, matched by its expanded content.
        /// </summary>
        public Flowable MatchListHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp is ListAtom)) return KStream.theEmptyStream;
            return MatchHeadTail(((ListAtom) exp).getExpandedListContent(), cframe, env, globals);
        }
        
        
        /// <summary>
        /// Binds the head of the second entry to `CompleteName2`. The entry must also have a
        /// non-empty tail.
        /// </summary>
        public Flowable MatchHeadTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.Equals(Compound.nil)) {cframe = cframe.addBinding(new Binding(SymbolNames.CompleteName2, exp.car)); exp = exp.cdr;} else return KStream.theEmptyStream;
            if (!exp.Equals(Compound.nil)) return ReturnTailFrame(exp.withEndingAtomToKons(), cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// The tail is not inspected further; the frame is returned as it is.
        /// </summary>
        public Flowable ReturnTailFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        
        /// <summary>
        /// Accepts only a `ListAtom` for the first comparator argument.
        /// </summary>
        public Flowable MatchListPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp is ListAtom)) return KStream.theEmptyStream;
            return MatchHeadSymbolTail(((ListAtom) exp).getExpandedListContent(), cframe, env, globals);
        }
        
        
        /// <summary>
        /// Binds the head of the first entry to `CompleteName1`. The entry needs a non-empty tail
        /// to match.
        /// </summary>
        public Flowable MatchHeadSymbolTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.Equals(Compound.nil)) {cframe = cframe.addBinding(new Binding(SymbolNames.CompleteName1, exp.car)); exp = exp.cdr;} else return KStream.theEmptyStream;
            if (!exp.Equals(Compound.nil)) return ReturnEmptyFrame(exp.withEndingAtomToKons(), cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// As in `ReturnTailFrame`, the tail only has to exist.
        /// </summary>
        public Flowable ReturnEmptyFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        
        /// <summary>
        /// Orders two entries by their names with a case-insensitive less-or-equal. For example,
        /// names "abc" and "ABD" compare as true, since only "c" against "d" decides.
        /// </summary>
        public Flowable EvalListCall(Environment env, Globals globals) {
            return env.lookupVariable(SymbolNames.StringCiLessOrEqual).apply(env.lookupVariable(SymbolNames.CompleteName1)
                .crossCons(env.lookupVariable(SymbolNames.CompleteName2).crossCons(Compound.nil)), null, globals);
        }
        
        
        /// <summary>
        /// Pattern of clause 4, called by `MapHash` with a key and a value. Exactly two arguments
        /// are needed: the key binds `CompleteName` and the value binds `Type`.
        /// </summary>
        public Flowable MatchPairForm(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp.Length().Equals(2)) {cframe = cframe.addBinding(new Binding(SymbolNames.CompleteName, exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolNames.Type, exp.car)); exp = exp.cdr;
                return cframe;}
            else return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Body of clause 4. `ValidDeclaredSymbol` is true only when `CompleteName` is a string
        /// with at least four `DotChar` characters and `TyperIsControlArray`, evaluated in
        /// `ParentEnvironment` on the name with prefixes removed, yields false. Only then is the
        /// entry added.
        /// </summary>
        public Flowable EvalDefineForm(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(SymbolNames.ValidDeclaredSymbol, CheckTruthyHead(env, globals).getHead() != Globals.FALSE ? env.lookupVariable(SymbolNames.Eval)
                .apply(((Sexp)SymbolNames.TyperIsControlArray).apply(env.lookupVariable(SymbolNames.RemovePrefixes).apply(env.lookupVariable(SymbolNames.CompleteName).crossCons(Compound.nil), null, globals)
                    .crossCons(Compound.nil), null, globals)
                    .crossCons(env.lookupVariable(SymbolNames.ParentEnvironment).crossCons(Compound.nil)), null, globals)
                .getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE : Globals.FALSE)).forceAllSolutions();
            (env.lookupVariable(SymbolNames.ValidDeclaredSymbol).getHead() == Globals.FALSE ? Globals.TRUE : EvalLetForm(env, globals)).forceAllSolutions();
            // Always nil; the only effect of the clause is on `Entities`.
            return Compound.nil;
        }
        
        
        /// <summary>
        /// Looks up symbol info for `CompleteName`/`Type` in the parent and typer environments. If
        /// the head of the result is an `EPair` of (original name, classification), it conses
        /// ListStar(OriginalCompleteName, EPair(SymbolClassification, Type)) onto `Entities`.
        /// </summary>
        public Flowable EvalLetForm(Environment env, Globals globals) {
            Sexp cexpr =  env.lookupVariable(SymbolNames.GetSymbolInfo).apply(env.lookupVariable(SymbolNames.CompleteName)
                .crossCons(env.lookupVariable(SymbolNames.Type).crossCons(env.lookupVariable(SymbolNames.ParentEnvironment).crossCons(env.lookupVariable(SymbolNames.TyperEnvironment).crossCons(Compound.nil)))), 
                null, globals).getHead(); Flowable cresult=null;
            Frame cframe = PairFrame.nil;
            if ((cresult=MatchLetPattern(cexpr, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
                // Adjoins the match frame so that `OriginalCompleteName` and
                // `SymbolClassification` can be read as variables.
                env = env.adjoin((Frame)cresult.getHead());
                return env.setVariable(SymbolNames.Entities, env.lookupVariable(SymbolNames.ConsSegment).apply(env.lookupVariable(SymbolNames.ListStar)
                    .apply(env.lookupVariable(SymbolNames.OriginalCompleteName).crossCons(env.lookupVariable(SymbolNames.EPair)
                        .apply(env.lookupVariable(SymbolNames.SymbolClassification).crossCons(env.lookupVariable(SymbolNames.Type).crossCons(Compound.nil)), null, globals)
                        .crossCons(Compound.nil)), null, globals)
                    .crossCons(env.lookupVariable(SymbolNames.Entities).crossCons(Compound.nil)), null, globals));}
            // When the symbol info is not an `EPair` form, `Entities` is left as it was.
            cresult = PairFrame.nil; return Compound.nil;
        }
        
        
        /// <summary>
        /// The symbol info must be a form headed by `EPair`.
        /// </summary>
        public Flowable MatchLetPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.EPair)) != null) return MatchLetBindings(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Exactly two arguments are needed: the original complete name, then the classification.
        /// </summary>
        public Flowable MatchLetBindings(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length().Equals(2)) {cframe = cframe.addBinding(new Binding(SymbolNames.OriginalCompleteName, exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolNames.SymbolClassification, exp.car)); exp = exp.cdr;
                return cframe;}
            else return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Returns `TRUE` when the head of `CompleteName` is a string matching the dotted pattern,
        /// and `FALSE` when it is not a string or has fewer separators.
        /// </summary>
        public Flowable CheckTruthyHead(Environment env, Globals globals) {
            Sexp cexpr =  env.lookupVariable(SymbolNames.CompleteName).getHead(); Flowable cresult=null;
            Frame cframe = PairFrame.nil;
            if ((cresult=MatchStringAtom(cexpr, PairFrame.nil, env, globals))!=KStream.theEmptyStream) return Globals.TRUE; 
            cresult = PairFrame.nil; return Globals.FALSE;
        }
        
        
        /// <summary>
        /// Non-string atoms fail. A string is matched as a list of its characters.
        /// </summary>
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp is StringAtom)) return KStream.theEmptyStream;
            return MatchStringChars(((StringAtom) exp).toCharList(), cframe, env, globals);
        }
        
        
        public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindStringSegment(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Binds `S0` to a growing prefix, shortest first, and requires a `DotChar` after it. For
        /// chars c1 D c2 D c3 D c4 D c5, with D as `DotChar`, it skips the empty and wrong splits
        /// until S0=(c1). Later matches are interleaved through label 6.
        /// </summary>
        public Flowable BindStringSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            Frame cresultframe = cframe; Flowable cbaseframe=null;
            SegmentAtom nsegment = new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding( new Binding(SymbolNames.S0, nsegment) );
            while (!exp.Equals(Compound.nil)) {
                if (!((cbaseframe = SkipLeadingMarker(exp, cframe, env, globals)) == KStream.theEmptyStream)) return cbaseframe.interleave(new GenericPromise(this, 6, new object[]{exp, iseg, cresultframe, env, globals}));
                exp = exp.cdr; nsegment.setEnd(exp);
            }
            return SkipLeadingMarker(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// The current character must be `DotChar`. It is consumed before `S1` is scanned; an empty
        /// remainder fails.
        /// </summary>
        public Flowable SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.Equals(Compound.nil)&&exp.car.equalp(LiteralAtoms.DotChar)) exp = exp.cdr; else return KStream.theEmptyStream;
            return BindMarkerSegment(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Same prefix scan as `BindStringSegment`, this time for `S1`, the part between the first
        /// and second separators. Label 5 resumes it.
        /// </summary>
        public Flowable BindMarkerSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            Frame cresultframe = cframe; Flowable cbaseframe=null;
            SegmentAtom nsegment = new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding( new Binding(SymbolNames.S1, nsegment) );
            while (!exp.Equals(Compound.nil)) {
                if (!((cbaseframe = SkipMarkerTail(exp, cframe, env, globals)) == KStream.theEmptyStream)) return cbaseframe.interleave(new GenericPromise(this, 5, new object[]{exp, iseg, cresultframe, env, globals}));
                exp = exp.cdr; nsegment.setEnd(exp);
            }
            return SkipMarkerTail(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Consumes the second `DotChar`.
        /// </summary>
        public Flowable SkipMarkerTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.Equals(Compound.nil)&&exp.car.equalp(LiteralAtoms.DotChar)) exp = exp.cdr; else return KStream.theEmptyStream;
            return BindFunctorTail(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Prefix scan for `S2`, resumed through label 4.
        /// </summary>
        public Flowable BindFunctorTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            Frame cresultframe = cframe; Flowable cbaseframe=null;
            SegmentAtom nsegment = new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding( new Binding(SymbolNames.S2, nsegment) );
            while (!exp.Equals(Compound.nil)) {
                if (!((cbaseframe = SkipFunctorHead(exp, cframe, env, globals)) == KStream.theEmptyStream)) return cbaseframe.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, cresultframe, env, globals}));
                exp = exp.cdr; nsegment.setEnd(exp);
            }
            return SkipFunctorHead(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Consumes the third `DotChar`.
        /// </summary>
        public Flowable SkipFunctorHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.Equals(Compound.nil)&&exp.car.equalp(LiteralAtoms.DotChar)) exp = exp.cdr; else return KStream.theEmptyStream;
            return BindSuffixSegment(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Prefix scan for `S3`, resumed through label 3.
        /// </summary>
        public Flowable BindSuffixSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            
            Frame cresultframe = cframe; Flowable cbaseframe=null;
            SegmentAtom nsegment = new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding( new Binding(SymbolNames.S3, nsegment) );
            while (!exp.Equals(Compound.nil)) {
                if (!((cbaseframe = SkipSuffixHead(exp, cframe, env, globals)) == KStream.theEmptyStream)) return cbaseframe.interleave(new GenericPromise(this, 3, new object[]{exp, iseg, cresultframe, env, globals}));
                exp = exp.cdr; nsegment.setEnd(exp);
            }
            return SkipSuffixHead(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Consumes the fourth `DotChar`. After it, anything, including nothing, is accepted.
        /// </summary>
        public Flowable SkipSuffixHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.Equals(Compound.nil)&&exp.car.equalp(LiteralAtoms.DotChar)) exp = exp.cdr; else return KStream.theEmptyStream;
            return BindSuffixFrame(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Binds all remaining characters to `S4`.
        /// </summary>
        public Flowable BindSuffixFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolNames.S4, new SegmentAtom(exp, Compound.nil)));
        }
        
        
        /// <summary>
        /// Pattern of clause 2: exactly one argument, which must be an `ObjectKeyword` form with no
        /// arguments.
        /// </summary>
        public Flowable MatchUnaryForm(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!exp.Equals(Compound.nil)&&exp.cdr.Equals(Compound.nil)) return MatchUnaryFunctor(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable MatchUnaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ObjectKeyword)) != null) return ReturnIfEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// The form must have no arguments; any argument makes the match fail.
        /// </summary>
        public Flowable ReturnIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Equals(Compound.nil)) return cframe;
            return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Body of clause 2: calls `ObjectRef` with no arguments.
        /// </summary>
        public Flowable EvalEmptyCall(Environment env, Globals globals) {
            return env.lookupVariable(SymbolNames.ObjectRef).apply(Compound.nil, null, globals);
        }
        
        
        /// <summary>
        /// Pattern of clause 1: exactly one argument, which must be a `NothingKeyword` form with no
        /// arguments.
        /// </summary>
        public Flowable MatchUnaryForm2(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!exp.Equals(Compound.nil)&&exp.cdr.Equals(Compound.nil)) return MatchUnaryFunctor2(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable MatchUnaryFunctor2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.NothingKeyword)) != null) return ReturnIfEmptyTail2(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable ReturnIfEmptyTail2(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Equals(Compound.nil)) return cframe;
            return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Body of clause 1: also calls `ObjectRef` with no arguments.
        /// </summary>
        public Flowable EvalEmptyCall2(Environment env, Globals globals) {
            return env.lookupVariable(SymbolNames.ObjectRef).apply(Compound.nil, null, globals);
        }
        
        
        /// <summary>
        /// Pattern of clause 0: exactly one argument, which must be a `SameAsFuncReturnKeyword`
        /// form with no arguments.
        /// </summary>
        public Flowable MatchSingleForm(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!exp.Equals(Compound.nil)&&exp.cdr.Equals(Compound.nil)) return MatchSingleFunctor(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SameAsFuncReturnKeyword)) != null) return ReturnIfEmptyTail3(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        
        public Flowable ReturnIfEmptyTail3(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Equals(Compound.nil)) return cframe;
            return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// Body of clause 0: calls `VariantRef` with no arguments.
        /// </summary>
        public Flowable EvalEmptyCallFinal(Environment env, Globals globals) {
            return env.lookupVariable(SymbolNames.VariantRef).apply(Compound.nil, null, globals);
        }override public Flowable call(int label, object[] state, Sexp arg) {Flowable res=null;
// Body continuations (labels 16, 12, 9, 8, 2, 1 and 0) adjoin the frame to this closure's own
// `env` and run the matching clause body. The adjoined environment is written to the static
// `InternalFunction.addjoinresult` and then read straight back.
switch (label) { case 16: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = ReturnNilResult(InternalFunction.addjoinresult, (Globals)state[0]);break;
 // Resumes the `A` segment scan at the element after the one saved in `state[0]`, keeping the
 // starting segment and the frame without `A`.
 case 15: res = EvalSequenceFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);break;
 // Receives the frame that passed the guard and binds the rest of the list to `SymbolB`.
 case 14:res = EvalRestWithFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;
 // Keeps the saved frame for a non-false guard result and drops it for false.
 case 13:if ((arg != Globals.FALSE)) { res = (Flowable)state[0]; }else return KStream.theEmptyStream;
 break; case 12:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = EvalBindingSequence(InternalFunction.addjoinresult, (Globals)state[0]);break;
 // Runs the non-empty-args check in the environment extended by the `PlusKeyword` frame. It
 // returns the frame when the check is non-false, and passes a stream of results on to label 10.
 case 11: Flowable cresult = null; 
 cresult = EvalNegatedCheck(((Environment)state[0]).adjoin((Frame)arg), 
 (Globals)state[1]); if ((cresult != KStream.theEmptyStream)) { if (cresult.isSingletonStream()) { if ((cresult != Globals.FALSE)) { return arg; }else { res = KStream.theEmptyStream; } } else {  res = cresult.flatmap(new GenericInternalFunction(this, 10, new object[]{
 arg})); }} else {res = KStream.theEmptyStream; } break;
 // Keeps the `PlusKeyword` frame for each non-false check result.
 case 10:if ((arg != Globals.FALSE)) { res = (Flowable)state[0]; }else return KStream.theEmptyStream;
 break; case 9:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = ReturnNilList(InternalFunction.addjoinresult, (Globals)state[0]);break;
 case 8:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = EvalListCall(InternalFunction.addjoinresult, (Globals)state[0]);break;
 // Matches the second comparator argument against the frame that already holds `CompleteName1`.
 case 7:res = MatchSingleHead(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]);break;
 // Labels 6, 5, 4 and 3 resume the `S0` to `S3` string scans one character further on, from their
 // saved start and frame.
 case 6: res = BindStringSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);break;
 case 5: res = BindMarkerSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);break;
 case 4: res = BindFunctorTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);break;
 case 3: res = BindSuffixSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);break;
 case 2:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = EvalEmptyCall(InternalFunction.addjoinresult, (Globals)state[0]);break;
 case 1:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = EvalEmptyCall2(InternalFunction.addjoinresult, (Globals)state[0]);break;
 case 0:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());res = EvalEmptyCallFinal(InternalFunction.addjoinresult, (Globals)state[0]);break;
} return res;}

		
		/// <summary>
		/// Picks the clause that `apply` runs. It is copied by `getcopy`.
		/// </summary>
		public int closureid = 0;
        /// <summary>
        /// Stores only the clause id. `globals` is accepted but not kept.
        /// </summary>
        public NthClauses(int cid, Environment env, Globals globals) : base(env) { closureid = cid;}
		
		
		
        /// <summary>
        /// Runs the pattern of the selected clause and, if it matches, the body. When `exp` is
        /// `CallXOperator`, the body runs lazily for every solution frame through `call`; otherwise
        /// it runs only for the first frame. Clauses 4 and 3 always use the first frame. If nothing
        /// matches, `CallXOperator` gives the empty stream, a `SymbolAtom` in `exp` is returned as
        /// it is, and anything else throws `OutOfTheLanguageException`.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable cres=null,
goalresult =  null; switch(closureid) { case 8:
goalresult = MatchSingleListItem(args, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalBindingSequence(env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 12, new object[]{globals})); }break;
 case 7:
goalresult = EvalSequence(args, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= ReturnNilResult(env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 16, new object[]{globals})); }break;
 case 6:
goalresult = EvalSegmentEntry(args, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= ReturnNilList(env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 9, new object[]{globals})); }break;

 case 5:
goalresult = EvalMatchSequence(args, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalListCall(env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 8, new object[]{globals})); }break;

 case 4:
goalresult = MatchPairForm(args, env, globals);
 if ((goalresult != KStream.theEmptyStream)) cres=EvalDefineForm(env.adjoin((Frame)goalresult.getHead()), globals);
break; 
 // Clause 3 matches only an empty argument list and then runs the whole program in `RunProgram`.
 case 3:
if (args.Equals(Compound.nil)) {  goalresult = PairFrame.nil; cres=RunProgram(env.adjoin((Frame)goalresult.getHead()), globals);}
else goalresult = KStream.theEmptyStream;
break; 
 case 2:
goalresult = MatchUnaryForm(args, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall(env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 2, new object[]{globals})); }break;

 case 1:
goalresult = MatchUnaryForm2(args, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCall2(env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 1, new object[]{globals})); }break;

 case 0:
goalresult = MatchSingleForm(args, env, globals);
 if ((goalresult != KStream.theEmptyStream)) { if ((exp != SymbolNames.CallXOperator)) cres= EvalEmptyCallFinal(env.adjoin((Frame)goalresult.getHead()), globals); else cres=goalresult.flatmap(new GenericInternalFunction(this, 0, new object[]{globals})); }break;

} if ((goalresult == KStream.theEmptyStream)) {if ((exp == SymbolNames.CallXOperator)) cres= KStream.theEmptyStream; else if (exp is SymbolAtom) cres= exp; else throw new OutOfTheLanguageException(exp);} return cres;}
        
        
        
        /// <summary>
        /// Makes a clause with the same id bound to a new environment. It passes null for
        /// `globals`, which the constructor does not keep.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new NthClauses(closureid, env, null);
        }
		
		



    }
}
