/*
 * Evaluates condition chains over a member signature and related settings, delegating every test
 * to functions looked up by symbol in env and returning Flowable results. Execute2 stores
 * NameSymbol and RenamesQuery in env, and stores TypeName only when a test on CustomMapInfo comes
 * back FALSE. Each method that takes an arg continues a prior condition: a symbolic arg throws,
 * and a non-FALSE arg is returned as is. In the Evaluate methods, a FALSE arg leads to the next
 * test, whose result is flatmapped into a GenericInternalFunction holding this atom, a numeric id
 * and env and globals. Signature fields come from CurrentPmeSignature: CollectFrames and
 * CollectBindings match it against PmeSignatureMarker, and BuildFrame and BuildBindingFrame bind
 * its five arguments into a frame that is adjoined to env before PmeName is read.
 */
namespace Zenletia.VBUpgrade.Closures25 {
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
    using System;

    public partial class ConditionalAtom : ClosureAtom {
        /// <summary>
        /// Derives a value from CustomMapInfo via the_sexecuting with NewTargetType and tests it
        /// with the function bound to IsEmptySegment. Only when that test returns FALSE does it
        /// bind TypeName to GetAsAmpersandTypes applied to the same value. It then binds NameSymbol
        /// and returns the setVariable flow for RenamesQuery, which depends on the NameSymbol just
        /// set.
        /// </summary>
        public Flowable Execute2(Environment env, Globals globals) {
            Flowable notEmpty;
            // notEmpty inverts the test: a non-FALSE result yields FALSE and a FALSE result yields
            // TRUE. The statement after the else therefore evaluates the TypeName assignment only
            // when the test returned FALSE, and evaluates TRUE otherwise.
            if ((env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolRegistry.NewTargetType, env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
                Flowable falseValue = Globals.FALSE;
                notEmpty = falseValue;
            }
            else notEmpty = Globals.TRUE;
            ((notEmpty.getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolRegistry.TypeName, env.lookupVariable(SymbolRegistry.GetAsAmpersandTypes).apply(MUtils.the_sexecuting(SymbolRegistry.NewTargetType, env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // Must run before the return, because RenamesToMarker is applied to the NameSymbol
            // value looked up there.
            env.setVariable(SymbolRegistry.NameSymbol, MUtils.the_sexecuting(SymbolRegistry.NewMethodName, env.lookupVariable(SymbolRegistry.CustomMapInfo))).forceAllSolutions();
            // Only this last assignment is handed back to the caller; the flows of the two earlier
            // statements are forced here and then discarded.
            return env.setVariable(SymbolRegistry.RenamesQuery, env.lookupVariable(SymbolRegistry.RenamesToMarker).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil), null, globals));
        }

        /// <summary>
        /// A constant non-FALSE arg passes through unchanged. FALSE instead defers to the value
        /// bound to PropDefInAncestor, flatmapped into the internal function with id 17 together
        /// with env and globals.
        /// </summary>
        public Flowable EvaluateGuarded(Sexp arg, Environment env, Globals globals) {
            // A still-symbolic value cannot be compared with FALSE, so each method here that takes
            // an arg raises UnknownErrorException rather than choosing a branch.
            if ((arg.symbolicP() == true)) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                Flowable ancestorProp = env.lookupVariable(SymbolRegistry.PropDefInAncestor);
                ConditionalAtom target = this;
                int callId = 17;
                object[] callArgs = new object[2];
                callArgs[0] = env;
                callArgs[1] = globals;
                // callArgs holds env first and globals second, the same order used by every
                // flatmap call in this file.
                return ancestorProp.flatmap(new GenericInternalFunction(target, callId, callArgs));
            }
            else {
                return arg;
            }
        }

        /// <summary>
        /// When arg is FALSE, tests two conditions in order, each only if the previous one is
        /// non-FALSE: IsUsercontrol on the IdMarker of CurrentModuleName, then IsShadowableProp on
        /// UserControlPrefix appended to NameSymbol. Only if both hold does it run
        /// EvaluateBindingsBody; otherwise the value handed to the id-16 continuation is FALSE.
        /// </summary>
        public Flowable EvaluateConjunction(Sexp arg, Environment env, Globals globals) {
            if ((arg.symbolicP() == true)) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                Flowable usercontrolCheck;
                if ((env.lookupVariable(SymbolRegistry.IsUsercontrol).apply(env.lookupVariable(SymbolRegistry.IdMarker).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
                    // StringAppend receives a two-element list, the prefix followed by the
                    // NameSymbol value, and IsShadowableProp receives the single resulting string.
                    if ((env.lookupVariable(SymbolRegistry.IsShadowableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)(InteropAtoms.UserControlPrefix)).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
                        usercontrolCheck = EvaluateBindingsBody(env, globals);
                    }
                    else usercontrolCheck = Globals.FALSE;
                }
                else usercontrolCheck = Globals.FALSE;
                Flowable result = usercontrolCheck;
                ConditionalAtom target = this;
                int callId = 16;
                object[] callArgs = new object[2];
                callArgs[0] = env;
                callArgs[1] = globals;
                return result.flatmap(new GenericInternalFunction(target, callId, callArgs));
            }
            else {
                // A non-FALSE arg short-circuits, so neither IsUsercontrol nor the id-16 step
                // runs.
                return arg;
            }
        }

        /// <summary>
        /// Reads the head of CurrentPmeSignature and tries to bind its five fields. On success,
        /// with those bindings in scope, it checks Vb7NameConflict on PmeName, then whether the
        /// conflict resolution scheme equals ShadowsKeyword, then IsShadowableProp on
        /// UserControlLowerPrefix plus PmeName. The first FALSE, or else the last result, goes to
        /// the id-15 continuation.
        /// </summary>
        public Flowable EvaluateBindingsBody(Environment env, Globals globals) {
            Sexp signature = env.lookupVariable(SymbolRegistry.CurrentPmeSignature).getHead();
            Flowable bindings = null;
            Frame emptyFrame = PairFrame.nil;
            // The assignment inside the test keeps the stream so that its head, the built frame,
            // can be adjoined. A signature not headed by PmeSignatureMarker, or one without
            // exactly five fields, yields the empty stream and takes the else branch.
            if ((!((bindings = CollectBindings(signature, emptyFrame, env, globals)) == KStream.theEmptyStream))) {
                // env is rebound to the adjoined environment, so later lookups in this method see
                // PmeClass, AccessType, PmeName, ReturnType and ArgTypes; the caller's own env
                // variable is not reassigned.
                env = env.adjoin(((Frame)(bindings.getHead())));
                Flowable conflictCheck;
                if ((env.lookupVariable(SymbolRegistry.Vb7NameConflict).apply(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
                    // GetAccessLevel is applied to Modifiers, and its result is passed to
                    // GetConflictResolutionScheme as the second argument after the signature;
                    // IsEqual then compares that scheme with ShadowsKeyword.
                    if ((env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp)(InteropAtoms.ShadowsKeyword)).crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.CurrentPmeSignature).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)) {
                        conflictCheck = env.lookupVariable(SymbolRegistry.IsShadowableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)(InteropAtoms.UserControlLowerPrefix)).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
                    }
                    else conflictCheck = Globals.FALSE;
                }
                else conflictCheck = Globals.FALSE;
                Flowable result = conflictCheck;
                ConditionalAtom target = this;
                int callId = 15;
                object[] callArgs = new object[2];
                callArgs[0] = env;
                callArgs[1] = globals;
                return result.flatmap(new GenericInternalFunction(target, callId, callArgs));
            }
            else {
                // With no match, env is adjoined with the head of PairFrame.nil. The scheme
                // comparison is then returned directly, with no Vb7NameConflict test and no
                // continuation.
                bindings = PairFrame.nil;
                env = env.adjoin(((Frame)(bindings.getHead())));
                return env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp)(InteropAtoms.ShadowsKeyword)).crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.CurrentPmeSignature).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
        }

        /// <summary>
        /// On a FALSE arg, overrideCheck is FALSE unless three things hold: Vb7NameConflict holds
        /// for PmeName, EvaluateTestClause piped through continuation 13 yields FALSE, and the
        /// prefixed name is not overridable. When all three hold, overrideCheck is the
        /// IsShadowableProp result for that name, and the value then goes to continuation 14.
        /// </summary>
        public Flowable EvaluateDisjunction(Sexp arg, Environment env, Globals globals) {
            if ((arg.symbolicP() == true)) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                Flowable overrideCheck;
                // PmeName is read from the env passed in, not from a frame built here, so the
                // caller must already have bound it.
                if ((env.lookupVariable(SymbolRegistry.Vb7NameConflict).apply(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
                    Flowable noTestMatch;
                    // noTestMatch inverts the head of the id-13 result: FALSE becomes TRUE and any
                    // other value becomes FALSE.
                    if ((EvaluateTestClause(env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] {
                                    env,
                                    globals})).getHead() != Globals.FALSE)) {
                        Flowable falseValue = Globals.FALSE;
                        noTestMatch = falseValue;
                    }
                    else noTestMatch = Globals.TRUE;
                    if ((noTestMatch.getHead() != Globals.FALSE)) {
                        Flowable notOverridable;
                        if ((env.lookupVariable(SymbolRegistry.IsOverridableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)(InteropAtoms.UserControlLowerPrefix)).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
                            Flowable overridableFalse = Globals.FALSE;
                            notOverridable = overridableFalse;
                        }
                        else notOverridable = Globals.TRUE;
                        // If IsOverridableProp returns TRUE, notOverridable is FALSE and
                        // overrideCheck is FALSE without IsShadowableProp being called. If it
                        // returns FALSE, overrideCheck is the IsShadowableProp result.
                        overrideCheck = ((notOverridable.getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(SymbolRegistry.IsShadowableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)(InteropAtoms.UserControlLowerPrefix)).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
                    }
                    else overrideCheck = Globals.FALSE;
                }
                else overrideCheck = Globals.FALSE;
                Flowable result = overrideCheck;
                ConditionalAtom target = this;
                int callId = 14;
                object[] callArgs = new object[2];
                callArgs[0] = env;
                callArgs[1] = globals;
                return result.flatmap(new GenericInternalFunction(target, callId, callArgs));
            }
            else {
                return arg;
            }
        }

        /// <summary>
        /// Returns TRUE when the signature has five fields and its prefixed PmeName is not
        /// shadowable. It returns FALSE when that name is shadowable, and also FALSE when the
        /// signature does not match at all.
        /// </summary>
        public Flowable EvaluateTestClause(Environment env, Globals globals) {
            Sexp signature = env.lookupVariable(SymbolRegistry.CurrentPmeSignature).getHead();
            Flowable frames = null;
            Frame emptyFrame = PairFrame.nil;
            if ((!((frames = CollectFrames(signature, emptyFrame, env, globals)) == KStream.theEmptyStream))) {
                env = env.adjoin(((Frame)(frames.getHead())));
                Flowable notShadowable;
                // PmeName here comes from the frame just built, because env was rebound to the
                // adjoined environment on the line above.
                if ((env.lookupVariable(SymbolRegistry.IsShadowableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)(InteropAtoms.UserControlLowerPrefix)).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
                    Flowable falseValue = Globals.FALSE;
                    notShadowable = falseValue;
                }
                else notShadowable = Globals.TRUE;
                return notShadowable;
            }
            else {
                frames = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not headed by PmeSignatureMarker;
        /// otherwise its cdr, the argument list, goes on to BuildFrame.
        /// </summary>
        public Flowable CollectFrames(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolRegistry.PmeSignatureMarker)))) != null)) {
                return BuildFrame(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly five arguments and binds them by position. For a list a b c d e,
        /// PmeClass gets a, AccessType b, PmeName c, ReturnType d and ArgTypes e. Any other length,
        /// including an empty list, returns the empty stream, so the caller takes its no-match
        /// branch.
        /// </summary>
        public Flowable BuildFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 5)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeClass, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.AccessType, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeName, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ReturnType, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgTypes, ((Flowable)(exp.car))));
                exp = exp.cdr;
                // The frame itself is returned as the Flowable, and callers read it back with
                // getHead before adjoining it.
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// On a FALSE arg, asks whether GetConflictResolutionScheme, called with
        /// CurrentPmeSignature alone and no access level, equals RenamesKeyword, and passes that
        /// answer to continuation 12.
        /// </summary>
        public Flowable EvaluateFallback(Sexp arg, Environment env, Globals globals) {
            if ((arg.symbolicP() == true)) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                Flowable renamesCheck = env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp)(InteropAtoms.RenamesKeyword)).crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.CurrentPmeSignature).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                ConditionalAtom target = this;
                int callId = 12;
                object[] callArgs = new object[2];
                callArgs[0] = env;
                callArgs[1] = globals;
                return renamesCheck.flatmap(new GenericInternalFunction(target, callId, callArgs));
            }
            else {
                return arg;
            }
        }

        /// <summary>
        /// Ends a chain: any non-symbolic value is returned as is, and because FALSE maps to FALSE,
        /// both branches yield the same value.
        /// </summary>
        public Flowable ShortCircuitFalse(Sexp arg, Environment env, Globals globals) {
            if ((arg.symbolicP() == true)) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return arg;
            }
        }

        /// <summary>
        /// Performs the same checks and returns the same result as ShortCircuitFalse.
        /// </summary>
        public Flowable ShortCircuitFalseOnly(Sexp arg, Environment env, Globals globals) {
            if ((arg.symbolicP() == true)) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return arg;
            }
        }

        /// <summary>
        /// Uses the same matching as CollectFrames but hands the arguments to BuildBindingFrame;
        /// EvaluateBindingsBody is its caller.
        /// </summary>
        public Flowable CollectBindings(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolRegistry.PmeSignatureMarker)))) != null)) {
                return BuildBindingFrame(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the same five positional fields in the same order as BuildFrame, and fails the
        /// same way on any length other than five.
        /// </summary>
        public Flowable BuildBindingFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 5)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeClass, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.AccessType, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeName, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ReturnType, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgTypes, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Performs the same checks and returns the same result as ShortCircuitFalse and
        /// ShortCircuitFalseOnly.
        /// </summary>
        public Flowable ShortCircuitFalseAgain(Sexp arg, Environment env, Globals globals) {
            if ((arg.symbolicP() == true)) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return arg;
            }
        }
    }
}
