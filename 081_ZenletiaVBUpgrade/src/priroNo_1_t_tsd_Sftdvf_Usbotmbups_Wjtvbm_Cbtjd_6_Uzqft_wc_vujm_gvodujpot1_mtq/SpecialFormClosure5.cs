/*
 * Matches an argument list against one of four patterns chosen by closureid, and runs the body for
 * that pattern when the match succeeds. Ids 3 and 2 bind one or two arguments into a fresh frame
 * and then call functions looked up in the environment. Id 2 may declare a fresh temporary through
 * the symbol table and pair that declaration with the resulting expression. Ids 1 and 0 are
 * recognisers that yield FALSE on a match; id 0 accepts a call form whose first argument's
 * complete name is one of eight known names. Match results travel as frames adjoined to the
 * environment, lazy steps resume through call under integer labels, and a failed match falls back
 * on apply's exp argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
    [Serializable]
    public class SpecialFormClosure5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Pattern for id 3. It succeeds only on exactly one argument, returning a new frame that
        /// binds Expression to it. An empty list or a list of two or more yields the empty stream,
        /// which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Expression, exp.car));
                // The frame itself is returned as the Flowable; apply casts its head back to a
                // Frame before adjoining it.
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 3. It calls the function bound to
        /// GetExpressionWithoutSecondaryEffectsWithDecl with the two-element list (Expression
        /// AuxiliaryVariableName), passing null as that call's exp. The stream it returns is handed
        /// back unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookedUpFunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolAtoms.GetExpressionWithoutSecondaryEffectsWithDecl).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownNameAtoms.AuxiliaryVariableName).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Pattern for id 2. It succeeds only on exactly two arguments: for (e t) the frame binds
        /// Expression to e and Tempname to t. Any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length is checked first, so the two car reads below never run past the end of the
            // list.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Expression, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Tempname, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 2. Declaration is first defined as nil, so ExecuteSequence can later
        /// overwrite it with setVariable. ResultingExpression is the Expression itself when
        /// IsASecondaryEffectsExpression's first result is FALSE; otherwise it is the reference
        /// that ExecuteSequence returns. Example: for a side-effect-free expression e, Epair
        /// receives (nil e).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Sexp) env.defineVariable(SymbolAtoms.Declaration, Compound.nil)).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolAtoms.ResultingExpression, env.lookupVariable(SymbolAtoms.IsASecondaryEffectsExpression).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.Expression) : ExecuteSequence(env, globals))).forceAllSolutions();
            // Declaration is read only after ResultingExpression has been computed, so a dim list
            // stored by ExecuteSequence is what Epair sees here.
            return env.lookupVariable(SymbolAtoms.Epair).apply(env.lookupVariable(SymbolAtoms.Declaration).crossCons(env.lookupVariable(SymbolAtoms.ResultingExpression).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Introduces a temporary for an expression with side effects. Type is GetFlattenType
        /// applied to what the symbol table's GetType gives for Expression, and TmpVariableName is
        /// a fresh name generated from Tempname. Each step's result is forced before the next,
        /// because later steps look up variables that earlier steps define.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Sexp) env.defineVariable(SymbolAtoms.Type, env.lookupVariable(SymbolAtoms.GetFlattenType).apply(MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolAtoms.TmpVariableName, env.lookupVariable(SymbolAtoms.GenerateNewName).apply(env.lookupVariable(SymbolAtoms.Tempname).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // The symbol table is told about the new name and its type before the dim for it is
            // built.
            MUtils.the_sexecuting(SymbolAtoms.NotifyDeclaredVar, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.TmpVariableName).crossCons(env.lookupVariable(SymbolAtoms.Type).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolAtoms.Dim, env.lookupVariable(SymbolAtoms.AmpersandDim).apply(env.lookupVariable(SymbolAtoms.Type).crossCons(env.lookupVariable(SymbolAtoms.TmpVariableName).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // The dim's initial value is set from (Expression flag), where flag is
            // MatchesPattern's TRUE or FALSE for whether Type is a VbUserType.
            MUtils.the_sexecuting(SymbolAtoms.SetInitializationValue, env.lookupVariable(SymbolAtoms.Dim)).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons(MatchesPattern(env, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            // This uses setVariable rather than defineVariable: it replaces the nil Declaration
            // that ExecuteDefinition bound, and that value is what Epair later reads.
            env.setVariable(SymbolAtoms.Declaration, env.lookupVariable(SymbolAtoms.AmpersandDimList).apply(env.lookupVariable(SymbolAtoms.Dim).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            // The identifier for the temporary is returned and becomes ResultingExpression in
            // ExecuteDefinition.
            return env.lookupVariable(SymbolAtoms.AmpersandId).apply(env.lookupVariable(SymbolAtoms.TmpVariableName).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Turns a type test into a flag for SetInitializationValue. Only the first value bound to
        /// Type is tested; the frame produced by the test is dropped and only TRUE or FALSE is
        /// returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolAtoms.Type).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _results = null;
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A non-empty result from CheckTypeOrEmpty means AMHelper.isType accepted the value as
            // VbUserType.
            if ((_results = CheckTypeOrEmpty(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                _results = cframe;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Uses the convention shared by every matcher here: success returns the given frame
        /// unchanged, and failure returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!AMHelper.isType(SymbolAtoms.VbUserType, expr, env, globals)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }
        /// <summary>
        /// Pattern for id 1. Exactly one argument is bound as X in a new frame, which
        /// ApplyMatchResult then filters. Zero arguments, or more than one, give the empty stream
        /// without reaching the guard.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return ApplyMatchResult(AddPatternVariable(exp.car, cframe, env, globals), env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Guard for id 1. The match frame is adjoined to env and the
        /// InhibitSecondaryEffectsRecognition value is read. The frame is kept only for values that
        /// are not FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rtn;
            // An empty match skips the guard entirely.
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else {
                rtn = null;
                // The guard is evaluated in env extended by the candidate frame, although
                // GetMatchBinding reads only InhibitSecondaryEffectsRecognition and not X.
                rtn = GetMatchBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
                if (rtn == KStream.theEmptyStream) {
                    return KStream.theEmptyStream;
                } else if (rtn.isSingletonStream()) {
                    // A singleton result is compared by reference with Globals.FALSE; any other
                    // single value counts as success and returns the frame.
                    if (rtn != Globals.FALSE) {
                        return matchresult;
                    } else {
                        return KStream.theEmptyStream;
                    }
                } else {
                    // Several guard values: label 10 yields the frame once for each value that is
                    // not FALSE. Example: values TRUE, FALSE, TRUE give the frame twice.
                    return rtn.flatmap(new GenericInternalFunction(this, 10, new object[] {matchresult}));
                }
            }
        }
        /// <summary>
        /// Guard value for id 1. It is the variable's current binding as seen from env, with no
        /// computation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetMatchBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolAtoms.InhibitSecondaryEffectsRecognition);
        }
        /// <summary>
        /// Adds the sole argument under X and returns the extended frame as a successful match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddPatternVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X, exp));
            return cframe;
        }
        /// <summary>
        /// Body for a matched id 1. The frame is ignored and the result is FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Pattern for id 0. It needs exactly one argument, which CheckFunctorHead must accept;
        /// other arities give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return CheckFunctorHead(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null return from wfeFunctorCheckExpression rejects the argument. Otherwise the
            // returned expression is cast to Compound, and its cdr, the list after the head, is
            // matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandCall)) != null) {
                return MatchRestOfArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The argument list after the head must be non-empty; an empty list is no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Compound.nil) {
                // The first argument is bound as F and checked by ApplySegmentResult. Each frame
                // that survives goes through label 8, which binds the remaining arguments as Rest.
                // Example: for (&call g 1 2) with g accepted, the frame holds F = g and Rest = a
                // segment of (1 2).
                return ApplySegmentResult(AddArgumentBinding(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Rest into the frame reached so far. It never fails, even when no arguments follow
        /// F.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The tail is wrapped in a SegmentAtom ending at nil, and the extended frame is
            // returned as the match.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Guard for F in id 0. It follows the same steps as ApplyMatchResult, but the test is
        /// MatchWithEnvironment and multi-valued results go through label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySegmentResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rtn;
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else {
                rtn = null;
                // The test runs with F visible, because the frame that binds it is adjoined first.
                rtn = MatchWithEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
                if (rtn == KStream.theEmptyStream) {
                    return KStream.theEmptyStream;
                } else if (rtn.isSingletonStream()) {
                    if (rtn != Globals.FALSE) {
                        return matchresult;
                    } else {
                        return KStream.theEmptyStream;
                    }
                } else {
                    return rtn.flatmap(new GenericInternalFunction(this, 7, new object[] {matchresult}));
                }
            }
        }
        /// <summary>
        /// The test for F is delegated whole to EvaluateAndCheck.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateAndCheck(env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddArgumentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.F, exp));
            return cframe;
        }
        /// <summary>
        /// Returns TRUE when F's complete name matches any of the eight names tried by
        /// InterleaveWithPromise, and FALSE otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // GetCompleteName is taken from the SymbolTable and applied to F, and only its first
            // result is kept for comparison.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.F).crossCons(Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _results = null;
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only emptiness is tested here; which name matched, and how many did, is not passed
            // on.
            if ((_results = InterleaveWithPromise(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                _results = cframe;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Starts the chain of name tests. MatchLiteralDot is tried at once, and the rest are
        /// deferred in a promise labelled 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _results = null;
            _results = MatchLiteralDot(exp, cframe, env, globals);
            // call then walks labels 6 down to 0, testing one name per label. The frame is never
            // extended, so each success yields the same frame again.
            return _results.interleave(new GenericPromise(this, 6, new object[] {exp, _cframe, env, globals}));
        }
        /// <summary>
        /// Compares exp by equalp with one KnownNameAtoms name, returning the frame or the empty
        /// stream. This test is the last in the chain and runs at label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralNil(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(KnownNameAtoms.VbScriptLenName)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }
        /// <summary>
        /// Name test run at label 1, which chains on to label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(KnownNameAtoms.VbaLenName)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }
        /// <summary>
        /// Name test run at label 2, which chains on to label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(KnownNameAtoms.VbScriptLBoundName)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }
        /// <summary>
        /// Name test run at label 3, which chains on to label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralElse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(KnownNameAtoms.ControlArrayLBoundName)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }
        /// <summary>
        /// Name test run at label 4, which chains on to label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralThen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(KnownNameAtoms.GlobalLBoundName)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }
        /// <summary>
        /// Name test run at label 5, which chains on to label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralArrow(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(KnownNameAtoms.VbScriptUBoundName)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }
        /// <summary>
        /// Name test run at label 6, the first deferred test after MatchLiteralDot.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralQuote(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(KnownNameAtoms.ControlArrayUBoundName)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }
        /// <summary>
        /// First name test in the chain. It is called directly by InterleaveWithPromise rather than
        /// through a promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(KnownNameAtoms.GlobalUBoundName)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
        }
        /// <summary>
        /// Body for a matched id 0. The frame holding F and Rest is ignored and the result is
        /// FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseFromEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Resumes deferred steps. state holds the values captured when the GenericInternalFunction
        /// or GenericPromise was built, and arg is the element being flat-mapped. Labels 0 to 6
        /// walk the name chain, 7 and 10 filter guard values, 8 binds Rest, and 9 and 11 produce
        /// FALSE for each matched frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Flowable _r = null;
            switch (label) {
            // The closure's own env is extended with the frame at arg's head; state[0] supplies
            // only globals.
            case 11:
                InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                _r = ReturnFalse(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                break;
            // state[0] is the match frame. It is passed on for each guard value that is not FALSE,
            // and a FALSE value contributes the empty stream.
            case 10:
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    _r = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            case 9:
                InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                _r = ReturnFalseFromEnvironment(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                break;
            // arg is a frame that passed the F check, and state[0] is the argument list after F,
            // which becomes Rest.
            case 8:
                _r = MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                break;
            // Same filter as label 10, serving ApplySegmentResult.
            case 7:
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    _r = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            // Each of labels 6 down to 1 tests one name now and interleaves a promise for the next
            // lower label, carrying the same four captured values.
            case 6:
                _r = MatchLiteralQuote((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave(new GenericPromise(this, 5, new object[] {(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
                break;
            case 5:
                _r = MatchLiteralArrow((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave(new GenericPromise(this, 4, new object[] {(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
                break;
            case 4:
                _r = MatchLiteralThen((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave(new GenericPromise(this, 3, new object[] {(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
                break;
            case 3:
                _r = MatchLiteralElse((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave(new GenericPromise(this, 2, new object[] {(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
                break;
            case 2:
                _r = MatchLiteralFalse((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave(new GenericPromise(this, 1, new object[] {(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
                break;
            case 1:
                _r = MatchLiteralTrue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave(new GenericPromise(this, 0, new object[] {(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
                break;
            // End of the chain: the last name is tested and no further promise is created.
            case 0:
                _r = MatchLiteralNil((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                break;
            }
            return _r;
        }
        /// <summary>
        /// Chooses the pattern and body in apply. It is set by the constructor and carried over by
        /// getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env, passed to the base class, and the id are kept; the globals argument is not
        /// stored.
        /// </summary>
        public SpecialFormClosure5(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
                : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// args is matched against the pattern for closureid. On a match, the body runs in env
        /// extended by the match frame. exp selects the mode: Callxoperator asks for a result
        /// stream, and any other value is the fallback used when matching fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _r = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable reldismatches = null;
            switch (closureid) {
            case 3:
                // Only the first frame is used, since BindOneArgument yields at most one.
                if ((reldismatches = BindOneArgument(args, env, globals)) != KStream.theEmptyStream) {
                    _r = ApplyLookedUpFunction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) reldismatches.getHead()), globals);
                }
                break;
            case 2:
                if ((reldismatches = BindTwoArguments(args, env, globals)) != KStream.theEmptyStream) {
                    _r = ExecuteDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) reldismatches.getHead()), globals);
                }
                break;
            case 1:
                if ((reldismatches = MatchFirstExpression(args, env, globals)) != KStream.theEmptyStream) {
                    // Without Callxoperator, only the first match frame is used and the result is
                    // FALSE.
                    if (exp != SymbolAtoms.Callxoperator) {
                        _r = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) reldismatches.getHead()), globals);
                    } else {
                        // With Callxoperator, every frame is flat-mapped through label 11, giving
                        // one FALSE per frame.
                        _r = reldismatches.flatmap(new GenericInternalFunction(this, 11, new object[] {globals}));
                    }
                }
                break;
            case 0:
                if ((reldismatches = MatchExpressionHead(args, env, globals)) != KStream.theEmptyStream) {
                    // Same split as id 1, with label 9 handling each frame under Callxoperator.
                    if (exp != SymbolAtoms.Callxoperator) {
                        _r = ReturnFalseFromEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) reldismatches.getHead()), globals);
                    } else {
                        _r = reldismatches.flatmap(new GenericInternalFunction(this, 9, new object[] {globals}));
                    }
                }
                break;
            }
            // Failure handling, shared by all four ids.
            if (reldismatches == KStream.theEmptyStream) {
                // Callxoperator is checked before the SymbolAtom test, so a failed match in stream
                // mode always yields the empty stream.
                if (exp == SymbolAtoms.Callxoperator) {
                    _r = KStream.theEmptyStream;
                } else {
                    // A symbol passed as exp is itself the result. Example: id 3 applied to ()
                    // with exp = s returns s.
                    if (exp is SymbolAtom) {
                        _r = exp;
                    } else {
                        // A non-symbol exp on a failed match is reported by throwing
                        // OutOfTheLanguageException with that exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return _r;
        }
        /// <summary>
        /// Builds a copy with the same closureid bound to the given environment. Null is passed for
        /// globals, which the constructor does not keep.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SpecialFormClosure5(closureid, env, null);
        }
    }
}
