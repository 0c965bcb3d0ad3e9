/*
 * Implements six pattern-directed rewrite rules as one closure type, choosing the rule by an
 * integer id. Each call to apply runs the chosen rule's binder, which checks the argument list's
 * shape and returns either a frame of bindings or KStream.theEmptyStream. On a match the frame is
 * adjoined to the captured environment, and the rule body builds its result from functions looked
 * up there. Rules 0, 2 and 4 create closures 1, 3 and 5 over their own extended environment, so
 * those inner rules read Exp or Type from the outer rule's bindings. Rules 5 and 3 reduce a value
 * to a type expression, stripping an AmpFunType functor when present, and compare it with Type
 * through the function bound to Equal.
 */
namespace Zenletia.VBUpgrade.Closures20 {

    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator.environments;

    /// <summary>
    /// Being serializable, an instance carries closureid and the environment held by the
    /// ClosureAtom base; the id alone decides which rule apply runs, and the nested rules depend on
    /// finding the outer rule's variables in that environment.
    /// </summary>
    [System.Serializable()]
    public class RewriteClosure : ClosureAtom {

        /// <summary>
        /// Rule selector read by apply's switch: 0 to 5 pick a rule; any other value leaves vresult
        /// null, which apply counts as a match, so apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only the id and the environment passed to the base
        /// are kept.
        /// </summary>
        public RewriteClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Returns the rule body's result when the binder matches. When it does not, exp decides
        /// the outcome: the Callxoperator atom yields the empty stream, any other symbol is
        /// returned unchanged, and a non-symbol raises OutOfTheLanguageException. For example, rule
        /// 4 given three arguments gets the empty stream from BindBinaryArgs, so a symbol exp comes
        /// back as is.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable vresult = null;
            bool vmatched;
            switch (closureid) {
                case 5: {
                    vresult = BindSingleArg(args, env, globals);
                    vmatched = (vresult != KStream.theEmptyStream);
                    if (vmatched) {
                        // The head of the binder's result is adjoined as the frame, putting X over
                        // the captured environment; when BuildNestedCall made this closure, that
                        // environment already holds Type and Exp.
                        result = ApplyWithEvaluatedArg(env.adjoin(((Frame)vresult.getHead())), globals);
                    }
                    break;
                }
                case 3: {
                    vresult = BindSecondarySingleArg(args, env, globals);
                    vmatched = (vresult != KStream.theEmptyStream);
                    if (vmatched) {
                        // When BuildSecondaryCall made this closure, the captured environment
                        // under the new X frame already holds Type and Types.
                        result = ApplyWithSingleArg(env.adjoin(((Frame)vresult.getHead())), globals);
                    }
                    break;
                }
                case 1: {
                    vresult = BindSoleArg(args, env, globals);
                    vmatched = (vresult != KStream.theEmptyStream);
                    if (vmatched) {
                        // When BuildPrimaryCall made this closure, the captured environment
                        // already holds Types and Exp, and the body reads Exp from it.
                        result = ApplyPatternTwoArgs(env.adjoin(((Frame)vresult.getHead())), globals);
                    }
                    break;
                }
                case 4: {
                    vresult = BindBinaryArgs(args, env, globals);
                    vmatched = (vresult != KStream.theEmptyStream);
                    if (vmatched) {
                        result = BuildNestedCall(env.adjoin(((Frame)vresult.getHead())), globals);
                    }
                    break;
                }
                case 2: {
                    vresult = BindSecondaryPair(args, env, globals);
                    vmatched = (vresult != KStream.theEmptyStream);
                    if (vmatched) {
                        result = BuildSecondaryCall(env.adjoin(((Frame)vresult.getHead())), globals);
                    }
                    break;
                }
                case 0: {
                    vresult = BindPrimaryPair(args, env, globals);
                    vmatched = (vresult != KStream.theEmptyStream);
                    if (vmatched) {
                        result = BuildPrimaryCall(env.adjoin(((Frame)vresult.getHead())), globals);
                    }
                    break;
                }
            }
            // Recomputed after the switch so the fallback below sees the outcome of whichever
            // binder ran; when no case ran, vresult is still null and counts as matched.
            vmatched = (vresult != KStream.theEmptyStream);
            if (!vmatched) {
                // Compared by reference, so only that exact symbol atom selects the empty stream.
                if (exp == UpgradeSymbols.Callxoperator) {
                    result = KStream.theEmptyStream;
                }
                else {
                    vmatched = (exp is SymbolAtom);
                    if (vmatched) {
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
        /// Keeps the rule id but binds the copy to the given environment; globals is passed as
        /// null, which the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RewriteClosure(closureid, env, null);
        }

        /// <summary>
        /// Binder for rule 5: matches exactly one argument, binding it to X. A nil list, or one
        /// like (a b) whose cdr is not nil, returns the empty stream.
        /// </summary>
        public Flowable BindSingleArg(Compound exp, Environment env, Globals globals) {
            Frame frame = (Frame)(PairFrame.nil);
            if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
                frame = frame.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.X)), ((Flowable)(exp.car))));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Calls the function bound to Equal with a two-element list built by crossCons onto nil:
        /// the value of Type and the type expression derived from X; exp is passed as null.
        /// </summary>
        public Flowable ApplyWithEvaluatedArg(Environment e, Globals globals) {
            return e.lookupVariable(((SymbolAtom)(UpgradeSymbols.Equal))).apply(e.lookupVariable(((SymbolAtom)(UpgradeSymbols.Type))).crossCons(MatchTemplateOrFallback(e, globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
        }

        /// <summary>
        /// Gets the target by applying the GetType entry found through SymbolTableStar to X and
        /// taking the head of the result. It then tries two cases in order, stripping an AmpFunType
        /// functor or else using the target whole, and in both returns TypeExp from the adjoined
        /// frame.
        /// </summary>
        public Flowable MatchTemplateOrFallback(Environment e, Globals globals) {
            Sexp target = MUtils.the_sexecuting(((SymbolAtom)(UpgradeSymbols.GetType)), e.lookupVariable(((SymbolAtom)(UpgradeSymbols.SymbolTableStar)))).apply(e.lookupVariable(((SymbolAtom)(UpgradeSymbols.X))).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).getHead();
            Flowable vresult = null;
            Frame frame = PairFrame.nil;
            bool vmatched;
            // The functor case must come first: the fallback binds unconditionally, so trying it
            // first would never strip the functor.
            vresult = TryMatchFunctor(target, frame, e, globals);
            vmatched = (vresult != KStream.theEmptyStream);
            if (vmatched) {
                e = e.adjoin(((Frame)(vresult.getHead())));
                return e.lookupVariable(((SymbolAtom)(UpgradeSymbols.TypeExp)));
            }
            vresult = BindFallbackFrame(target, PairFrame.nil, e, globals);
            vmatched = (vresult != KStream.theEmptyStream);
            if (vmatched) {
                e = e.adjoin(((Frame)(vresult.getHead())));
                return e.lookupVariable(((SymbolAtom)(UpgradeSymbols.TypeExp)));
            }
            else {
                // Reached only if the fallback binder returns the empty stream; the exception
                // carries VbNameTable.MatchCaseFlag rather than the target.
                throw new OutOfTheLanguageException(((Flowable)(VbNameTable.MatchCaseFlag)));
            }
        }

        /// <summary>
        /// Catch-all case: binds TypeExp to the whole expression and returns the extended frame
        /// without any test.
        /// </summary>
        public Flowable BindFallbackFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.TypeExp)), ((Flowable)(expr))));
            return cframe;
        }

        /// <summary>
        /// Succeeds only when wfeFunctorCheckExpression returns non-null for AmpFunType; exp is
        /// reassigned to that returned value, which is cast to Compound, and its car is skipped by
        /// passing on the cdr.
        /// </summary>
        public Flowable TryMatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(UpgradeSymbols.AmpFunType)))) != null) {
                return BindHeadThenRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds TypeExp to the first element after the functor and the remaining elements to S1.
        /// Example: for a returned compound (f T a b), TypeExp is T and S1 covers (a b); for (f)
        /// the cdr is nil and the match fails with the empty stream.
        /// </summary>
        public Flowable BindHeadThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.TypeExp)), ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps everything from exp to the end of the list as one SegmentAtom bound to S1; this
        /// binding succeeds even when the tail is empty.
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.S1)), ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// Binder for rule 3, with the same shape test as BindSingleArg: exactly one argument,
        /// bound to X.
        /// </summary>
        public Flowable BindSecondarySingleArg(Compound exp, Environment env, Globals globals) {
            Frame frame = (Frame)(PairFrame.nil);
            if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
                frame = frame.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.X)), ((Flowable)(exp.car))));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same Equal call as ApplyWithEvaluatedArg, but the type expression comes from X directly
        /// rather than from a GetType lookup.
        /// </summary>
        public Flowable ApplyWithSingleArg(Environment e, Globals globals) {
            return e.lookupVariable(((SymbolAtom)(UpgradeSymbols.Equal))).apply(e.lookupVariable(((SymbolAtom)(UpgradeSymbols.Type))).crossCons(MatchSingleTemplate(e, globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
        }

        /// <summary>
        /// Takes the head of X's value as the target without calling GetType, then tries the
        /// functor case before the catch-all, returning TypeExp from whichever frame matched.
        /// </summary>
        public Flowable MatchSingleTemplate(Environment e, Globals globals) {
            Sexp target = e.lookupVariable(((SymbolAtom)(UpgradeSymbols.X))).getHead();
            Flowable vresult = null;
            Frame frame = PairFrame.nil;
            bool vmatched;
            vresult = TryMatchSingleFunctor(target, frame, e, globals);
            vmatched = (vresult != KStream.theEmptyStream);
            if (vmatched) {
                e = e.adjoin(((Frame)(vresult.getHead())));
                return e.lookupVariable(((SymbolAtom)(UpgradeSymbols.TypeExp)));
            }
            vresult = BindFallbackSingle(target, PairFrame.nil, e, globals);
            vmatched = (vresult != KStream.theEmptyStream);
            if (vmatched) {
                e = e.adjoin(((Frame)(vresult.getHead())));
                return e.lookupVariable(((SymbolAtom)(UpgradeSymbols.TypeExp)));
            }
            else {
                throw new OutOfTheLanguageException(((Flowable)(VbNameTable.MatchCaseFlag)));
            }
        }

        /// <summary>
        /// Catch-all for MatchSingleTemplate: binds TypeExp to the whole target with no test.
        /// </summary>
        public Flowable BindFallbackSingle(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.TypeExp)), ((Flowable)(expr))));
            return cframe;
        }

        /// <summary>
        /// Same AmpFunType test as TryMatchFunctor, continuing into BindSingleHeadThenRest on the
        /// cdr of the returned compound.
        /// </summary>
        public Flowable TryMatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(UpgradeSymbols.AmpFunType)))) != null) {
                return BindSingleHeadThenRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds TypeExp to the element after the functor; an empty remainder fails with the empty
        /// stream.
        /// </summary>
        public Flowable BindSingleHeadThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.TypeExp)), ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindSingleSegmentTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds the rest of the list, possibly empty, to S1 as a segment ending at nil.
        /// </summary>
        public Flowable BindSingleSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.S1)), ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// Binder for rule 1: exactly one argument, bound to X.
        /// </summary>
        public Flowable BindSoleArg(Compound exp, Environment env, Globals globals) {
            Frame frame = (Frame)(PairFrame.nil);
            if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
                frame = frame.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.X)), ((Flowable)(exp.car))));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies the SegmentHasA entry found through SymbolTableStar to X and Exp. X comes from
        /// this closure's frame, while Exp must already be in the captured environment, as it is
        /// when BuildPrimaryCall created the closure.
        /// </summary>
        public Flowable ApplyPatternTwoArgs(Environment e, Globals globals) {
            return MUtils.the_sexecuting(((SymbolAtom)(UpgradeSymbols.SegmentHasA)), e.lookupVariable(((SymbolAtom)(UpgradeSymbols.SymbolTableStar)))).apply(e.lookupVariable(((SymbolAtom)(UpgradeSymbols.X))).crossCons(e.lookupVariable(((SymbolAtom)(UpgradeSymbols.Exp))).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
        }

        /// <summary>
        /// Binder for rule 4: Length must be exactly 2; the first element binds Type and the second
        /// Exp. Example: (Integer e) gives Type=Integer and Exp=e, while (e) or (a b c) return the
        /// empty stream.
        /// </summary>
        public Flowable BindBinaryArgs(Compound exp, Environment env, Globals globals) {
            Frame frame = (Frame)(PairFrame.nil);
            if ((exp.Length() == 2)) {
                frame = frame.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.Type)), ((Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.Exp)), ((Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes a new rule 5 closure over e, together with Exp, to the function bound to
        /// MapSegment, and gives that result as the only argument to the function bound to
        /// AndSegment. Because the new closure captures e, each of its calls sees this rule's Type.
        /// </summary>
        public Flowable BuildNestedCall(Environment e, Globals globals) {
            return e.lookupVariable(((SymbolAtom)(UpgradeSymbols.AndSegment))).apply(e.lookupVariable(((SymbolAtom)(UpgradeSymbols.MapSegment)))
                                .apply(new RewriteClosure(5, e, globals)
                                        .crossCons(e.lookupVariable(((SymbolAtom)(UpgradeSymbols.Exp))).crossCons(((Flowable)(Compound.nil)))), 
                                        ((Flowable)(null)), globals)
                                .crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
        }

        /// <summary>
        /// Binder for rule 2: exactly two arguments, bound to Type and Types in that order.
        /// </summary>
        public Flowable BindSecondaryPair(Compound exp, Environment env, Globals globals) {
            Frame frame = (Frame)(PairFrame.nil);
            if ((exp.Length() == 2)) {
                frame = frame.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.Type)), ((Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.Types)), ((Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds the same nesting as BuildNestedCall, but with OrSegment in place of AndSegment, a
        /// rule 3 closure, and Types as the list argument; the closure reads Type from e.
        /// </summary>
        public Flowable BuildSecondaryCall(Environment e, Globals globals) {
            return e.lookupVariable(((SymbolAtom)(UpgradeSymbols.OrSegment))).apply(e.lookupVariable(((SymbolAtom)(UpgradeSymbols.MapSegment)))
                                .apply(new RewriteClosure(3, e, globals)
                                        .crossCons(e.lookupVariable(((SymbolAtom)(UpgradeSymbols.Types))).crossCons(((Flowable)(Compound.nil)))), 
                                        ((Flowable)(null)), globals)
                                .crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
        }

        /// <summary>
        /// Binder for rule 0: exactly two arguments, the first bound to Types and the second to
        /// Exp.
        /// </summary>
        public Flowable BindPrimaryPair(Compound exp, Environment env, Globals globals) {
            Frame frame = (Frame)(PairFrame.nil);
            if ((exp.Length() == 2)) {
                frame = frame.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.Types)), ((Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(((SymbolAtom)(UpgradeSymbols.Exp)), ((Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Gives OrSegment the result of MapSegment applied to a rule 1 closure and Types; that
        /// closure reads Exp from e, which this rule's frame supplies.
        /// </summary>
        public Flowable BuildPrimaryCall(Environment e, Globals globals) {
            return e.lookupVariable(((SymbolAtom)(UpgradeSymbols.OrSegment))).apply(e.lookupVariable(((SymbolAtom)(UpgradeSymbols.MapSegment)))
                                .apply(new RewriteClosure(1, e, globals)
                                        .crossCons(e.lookupVariable(((SymbolAtom)(UpgradeSymbols.Types))).crossCons(((Flowable)(Compound.nil)))), 
                                        ((Flowable)(null)), globals)
                                .crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
        }
    }
}
