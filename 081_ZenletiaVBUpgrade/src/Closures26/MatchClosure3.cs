/*
 * Implements a pattern-matching closure whose integer id picks one of four clauses, each matching
 * the argument list against a fixed pattern and producing a VB type-name value. apply runs the
 * chosen matcher, which returns KStream.theEmptyStream on failure or one or more binding frames on
 * success. A matching frame is adjoined to the closure's environment and handed to that clause's
 * result method. Matchers with several solutions chain their steps through flatmap, interleave and
 * a GenericPromise, and those callbacks re-enter the class through call, where an integer label
 * names the step to run. When nothing matches, the outcome depends on exp: an empty stream for
 * CallXOperatorSymbol, the symbol itself for other symbols, and an exception otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures26 {
    /// <summary>
    /// Holds only the clause id and the environment passed to the base class, so copies made by
    /// getcopy run the same clause against another environment.
    /// </summary>
    [Serializable()]
    public class MatchClosure3 : ClosureAtom {
        /// <summary>
        /// Selects the clause apply runs; only the values 0 to 3 have a case.
        /// </summary>
        public int closureid = 0;
        public MatchClosure3(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// When exp is CallXOperatorSymbol, clauses 3 and 2 map every matching frame to a result
        /// through flatmap; otherwise they use only the head frame. Clauses 1 and 0 use the head
        /// frame in either case.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable res = null;
            Flowable expr = null;
            switch (closureid) {
                case 3:
                    {
                        
                        // Clause 3 matches (UserControlName x) where x inherits from the type
                        // built from UserControlName; label 5 in call produces the per-frame
                        // results.
                        expr = MatchFirstClause(args, env, globals);
                        if ((expr != KStream.theEmptyStream)) {
                            if ((exp != WellKnownSymbols.CallXOperatorSymbol)) {
                                res = FirstSuccessResult(env.adjoin(((Frame)(expr.getHead()))), globals);
                            }
                            else {
                                res = expr.flatmap(new GenericInternalFunction(this, 5, new Object[]{globals}));
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        
                        // Clause 2 matches a first argument equal to FormName or MdiFormName
                        // followed by one item that inherits from the FormName type; label 3 in
                        // call produces the per-frame results.
                        expr = MatchSecondClauses(args, env, globals);
                        if ((expr != KStream.theEmptyStream)) {
                            if ((exp != WellKnownSymbols.CallXOperatorSymbol)) {
                                res = FailureResult(env.adjoin(((Frame)(expr.getHead()))), globals);
                            }
                            else {
                                res = expr.flatmap(new GenericInternalFunction(this, 3, new Object[]{globals}));
                            }
                        }
                        break;
                    }
                case 1:
                    {
                        
                        // Clause 1 accepts any two arguments and computes a type name from them.
                        expr = BindPairArguments(args, env, globals);
                        if ((expr != KStream.theEmptyStream)) {
                            res = DefineAllSolutions(env.adjoin(((Frame)(expr.getHead()))), globals);
                        }
                        break;
                    }
                case 0:
                    {
                        
                        // Clause 0 matches exactly the one-element list (ControlArrayName).
                        expr = MatchEmptyArguments(args, env, globals);
                        if ((expr != KStream.theEmptyStream)) {
                            res = EmptyBranchResult(env.adjoin(((Frame)(expr.getHead()))), globals);
                        }
                        break;
                    }
            }
            // Reached only when the chosen matcher failed, so res has not been set by any clause.
            if ((expr == KStream.theEmptyStream)) {
                if ((exp == WellKnownSymbols.CallXOperatorSymbol)) {
                    res = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        res = exp;
                    }
                    else {
                        // A failed match with an exp that is neither CallXOperatorSymbol nor a
                        // symbol cannot be answered by this closure.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// The globals argument is passed as null because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new MatchClosure3(closureid, env, null);
        }
        public Flowable EmptyBranchResult(Environment env, Globals globals) {
            return VbUpgradeNameAtoms.VbControlTypeName;
        }

        public Flowable MatchEmptyArguments(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // The nil test comes first so car and cdr are read only on a nonempty list;
            // (ControlArrayName) passes, while (ControlArrayName x) fails on the cdr test.
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil) || (!exp.car.equalp(VbUpgradeNameAtoms.ControlArrayName)))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable BindPairArguments(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // For (a b), CompNameSymbol is bound to a and ItemSymbol to b; any other length fails.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.CompNameSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.ItemSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable DefineAllSolutions(Environment env, Globals globals) {
            // Applies IdAmp to the component name, then DotAmp to the item and that result, then
            // the symbol table's GetType method to that. The value is forced to all solutions
            // before being stored under ObjectTypeSymbol, so SolveAndApply can read its head.
            env.defineVariable(WellKnownSymbols.ObjectTypeSymbol, MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.DotAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.ItemSymbol).crossCons(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.CompNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            return SolveAndApply(env, globals);
        }

        public Flowable SolveAndApply(Environment env, Globals globals) {
            // Tries two shapes of the computed type in order: a TypeAmp functor over
            // ControlArrayName first, then a VB user type.
            Sexp expr = env.lookupVariable(WellKnownSymbols.ObjectTypeSymbol).getHead();
            Flowable aux = null;
            Frame cframe = PairFrame.nil;
            aux = CheckFunctor(expr, cframe, env, globals);
            if ((aux != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(aux.getHead())));
                // The result is StringAppend of VirtualControlArrayPrefix and the complete name of
                // the bound element type.
                return env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(VbUpgradeNameAtoms.VirtualControlArrayPrefix.crossCons(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            aux = CheckType(expr, PairFrame.nil, env, globals);
            if ((aux != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(aux.getHead())));
                // Here the complete name is taken from the whole ObjectTypeSymbol value, not only
                // from the head that CheckType tested.
                return MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.ObjectTypeSymbol).crossCons(Compound.nil), null, globals);
            }
            // Neither shape matched.
            return VbUpgradeNameAtoms.UnknownTypeMarker;
        }

        public Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression returns null when exp is not headed by TypeAmpSymbol;
            // otherwise its cdr is the functor's argument list.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.TypeAmpSymbol);
            if ((exp != null)) {
                return BindSecondClauseArgument(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindSecondClauseArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Needs exactly two arguments with ControlArrayName first; the second is bound to
            // TypeSymbol for SolveAndApply.
            if ((exp.Length() == 2)) {
                if ((!exp.car.equalp(VbUpgradeNameAtoms.ControlArrayName))) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.TypeSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckType(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // On success the incoming frame is returned unchanged, because this test adds no
            // bindings.
            if ((!AMHelper.isType(WellKnownSymbols.VbUserTypeSymbol, expr, env, globals))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable FailureResult(Environment env, Globals globals) {
            return VbUpgradeNameAtoms.VbFormTypeName;
        }

        public Flowable MatchSecondClauses(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil)) {
                // The first argument goes through the interleaved keyword test, and every frame it
                // yields continues with the rest of the list through label 2 in call.
                return MatchInterleaved(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSecondClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The rest of the list must hold exactly one element, the item.
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            return ContinueSecondMatch(BindSecondArgument(exp.car, cframe, env, globals), env, globals);
        }

        public Flowable ContinueSecondMatch(Flowable matchresult, Environment env, Globals globals) {
            // Has three outcomes: an empty stream fails, a singleton passes the frame unless it is
            // Globals.FALSE, and a longer stream is filtered per solution by label 1 in call.
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable res = null;
            res = BuildSecondSolutions(env.adjoin(((Frame)(matchresult))), globals);
            if ((res == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            if (res.isSingletonStream()) {
                if ((res != Globals.FALSE)) {
                    return matchresult;
                }
                return KStream.theEmptyStream;
            }
            return res.flatmap(new GenericInternalFunction(this, 1, new Object[]{matchresult}));
        }

        public Flowable BuildSecondSolutions(Environment env, Globals globals) {
            Compound cached;
            // The one-element list (FormName) is built once and kept in a static field on
            // VbUpgradeNameAtoms, then reused on later calls.
            if ((VbUpgradeNameAtoms.CachedCompound62 != null)) {
                cached = VbUpgradeNameAtoms.CachedCompound62;
            }
            else {
                cached = new Compound(VbUpgradeNameAtoms.FormName, Compound.nil);
                VbUpgradeNameAtoms.CachedCompound62 = cached;
            }
            // Calls ExpressionInherits on the bound item and the result of TypeAmp applied to
            // (FormName).
            return env.lookupVariable(WellKnownSymbols.ExpressionInheritsSymbol).apply(env.lookupVariable(WellKnownSymbols.ItemSymbol).crossCons(env.lookupVariable(WellKnownSymbols.TypeAmpSymbol).apply(cached, null, globals).crossCons(Compound.nil)), null, globals);
        }

        public Flowable BindSecondArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.ItemSymbol, exp));
            return cframe;
        }

        public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame0 = cframe;
            Flowable f1 = null;
            f1 = MatchSecondKeyword(exp, cframe, env, globals);
            // The FormName test runs at once; the MdiFormName test is wrapped in a promise (label
            // 0) and runs only when the interleaved stream is consumed that far.
            return f1.interleave(new GenericPromise(this, 0, new Object[]{exp, frame0, env, globals}));
        }

        public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Reached only through label 0 in call, as the deferred alternative to
            // MatchSecondKeyword.
            if ((!exp.equalp(VbUpgradeNameAtoms.MdiFormName))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!exp.equalp(VbUpgradeNameAtoms.FormName))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchFirstClause(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // The first argument must be UserControlName; the next check then requires exactly one
            // more element.
            if (((exp != Compound.nil) && exp.car.equalp(VbUpgradeNameAtoms.UserControlName))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            return ContinueMatch(BindFirstArgument(exp.car, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Follows the same three outcomes as ContinueSecondMatch, but filters multiple solutions
        /// through label 4.
        /// </summary>
        public Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals) {
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable res = null;
            res = BuildFirstSolutions(env.adjoin(((Frame)(matchresult))), globals);
            if ((res == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            if (res.isSingletonStream()) {
                if ((res != Globals.FALSE)) {
                    return matchresult;
                }
                return KStream.theEmptyStream;
            }
            return res.flatmap(new GenericInternalFunction(this, 4, new Object[]{matchresult}));
        }

        public Flowable BuildFirstSolutions(Environment env, Globals globals) {
            Compound cached;
            // The one-element list (UserControlName) is cached in a static field the same way as
            // CachedCompound62.
            if ((VbUpgradeNameAtoms.CachedCompound12 != null)) {
                cached = VbUpgradeNameAtoms.CachedCompound12;
            }
            else {
                cached = new Compound(VbUpgradeNameAtoms.UserControlName, Compound.nil);
                VbUpgradeNameAtoms.CachedCompound12 = cached;
            }
            // Calls ExpressionInherits on the bound item and the result of TypeAmp applied to
            // (UserControlName).
            return env.lookupVariable(WellKnownSymbols.ExpressionInheritsSymbol).apply(env.lookupVariable(WellKnownSymbols.ItemSymbol).crossCons(env.lookupVariable(WellKnownSymbols.TypeAmpSymbol).apply(cached, null, globals).crossCons(Compound.nil)), null, globals);
        }

        public Flowable BindFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.ItemSymbol, exp));
            return cframe;
        }

        public Flowable FirstSuccessResult(Environment env, Globals globals) {
            return VbUpgradeNameAtoms.VbUserControlTypeName;
        }

        /// <summary>
        /// Runs the continuation named by label, with state holding the values captured when the
        /// callback was created and arg holding the stream element being processed.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable res = null;
            switch (label) {
                case 5:
                    // The frame is adjoined to this closure's env, and the result is also stored
                    // in the static InternalFunction.addjoinresult.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    res = FirstSuccessResult(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 4:
                    // Keeps the matched frame from ContinueMatch when the ExpressionInherits
                    // solution is not Globals.FALSE, and drops it otherwise.
                    if ((arg != Globals.FALSE)) {
                        res = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 3:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    res = FailureResult(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 2:
                    // arg is a frame produced by the interleaved keyword test; state holds the
                    // remaining argument list, the environment and globals.
                    res = MatchSecondClause(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    // Does the same filtering as label 4, for ContinueSecondMatch.
                    if ((arg != Globals.FALSE)) {
                        res = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    // Runs the deferred MdiFormName test with the expression and the starting
                    // frame captured by MatchInterleaved.
                    res = MatchFirstKeyword(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
            }
            return res;
        }
    }
}
