/*
 * Rewrites matched expression trees into new expression trees for four separate rules, selected by
 * closureid when the closure is applied. apply binds its single argument under
 * SymbolCatalog.Expression, and each rule body reads it back, tries one or more patterns in a
 * fixed order, and on the first match builds output by calling builder functions looked up in the
 * environment. Matching is split into Match methods that check a functor, Process/Bind methods
 * that walk the argument list and add bindings to a Frame, and flatmap continuations that resume
 * in call through GenericInternalFunction with a numeric label. A failed match is signalled by
 * KStream.theEmptyStream; a body that matches nothing returns Compound.nil, and apply falls back
 * on exp when its argument list has the wrong length.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
    /// <summary>
    /// Closure atom whose behaviour is fixed by closureid; the captured environment is held by the
    /// ClosureAtom base, so the same id can be rebound to another environment through getcopy.
    /// </summary>
    [System.Serializable]
    public class RuleClosure2 : ClosureAtom {
        #region << Constructor >>
        /// <summary>
        /// Selects the rule apply runs: 3 and 2 lead to EvaluateFirstRule and EvaluateSecondRule, 1
        /// to EvaluateSegmentTail and 0 to EvaluateHeadRule.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the id and the environment passed to the base
        /// are kept.
        /// </summary>
        public RuleClosure2(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        #endregion << Constructor >>
        #region << apply >>
        /// <summary>
        /// Each case first builds a one-binding frame from args, and only if that succeeded extends
        /// the captured environment with it and runs the rule body; the body's result becomes the
        /// return value.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp, Globals globals) {
            Flowable stream = null;
            Flowable aresult = null;
            // Case labels match the closureid values assigned at construction; the four argument
            // binders differ only in name and all require exactly one argument.
            switch( closureid ) {
                case 3:
                    aresult = BindSingleVariable(args, env, globals);
                    if(aresult != KStream.theEmptyStream) {
                        // The binder returns the frame itself as the Flowable, so getHead yields
                        // the Frame that adjoin layers over env, making SymbolCatalog.Expression
                        // visible to the body.
                        stream = EvaluateFirstRule(env.adjoin((Frame)aresult.getHead()), globals);
                    }
                    break;
                case 2:
                    aresult = BindSingleRuleFrame(args, env, globals);
                    if(aresult != KStream.theEmptyStream) {
                        stream = EvaluateSecondRule(env.adjoin((Frame)aresult.getHead()), globals);
                    }
                    break;
                case 1:
                    aresult = ExtractSegmentFrame(args, env, globals);
                    if(aresult != KStream.theEmptyStream) {
                        stream = EvaluateSegmentTail(env.adjoin((Frame)aresult.getHead()), globals);
                    }
                    break;
                case 0:
                    aresult = ExtractHeadFrame(args, env, globals);
                    if(aresult != KStream.theEmptyStream) {
                        stream = EvaluateHeadRule(env.adjoin((Frame)aresult.getHead()), globals);
                    }
                    break;
            }
            // Reached when args did not hold exactly one element, e.g. an empty list or two
            // arguments; the rule body was not run in that case.
            if(aresult == KStream.theEmptyStream) {
                // Comparison is by reference against the catalog symbol; for that operator the
                // result is an empty stream rather than an error.
                if(exp==SymbolCatalog.CallXOperator){
                    stream = KStream.theEmptyStream;
                }
                else if(exp is SymbolAtom){
                    stream = exp;
                }
                else {
                    // Non-symbol exp values with a bad argument count are rejected with an
                    // exception carrying exp.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return stream;
        }
        #endregion << apply >>
        #region << getcopy >> 
        /// <summary>
        /// Produces a closure with the same id over the supplied environment; passing null for
        /// globals is harmless because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RuleClosure2(closureid, env, null);
        }
        #endregion << getcopy >> 
        #region << call >>
        /// <summary>
        /// Succeeds only for a one-element list: for (a) it returns a frame binding
        /// SymbolCatalog.Expression to a; for () or (a b) it returns KStream.theEmptyStream.
        /// </summary>
        public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
            return cframe;
        }
        public Flowable EvaluateFirstRule(Environment env, Globals globals) {
            return EvaluateRuleBody(env, globals);
        }
        /// <summary>
        /// Matches an expression with functor SymbolCatalog.CallType whose arguments are a functor,
        /// a SymbolCatalog.ParamListType expression holding one value, and Globals.TRUE, binding
        /// Functor and ErrNumber along the way.
        /// </summary>
        public Flowable EvaluateRuleBody(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Flowable aresult = null;
            Frame cframe = PairFrame.nil;
            if((aresult = MatchRuleHead(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)aresult.getHead());
                // Output is CallMarker applied to two arguments: ArrowRes of Functor, and
                // ForceType of (LongType called with no arguments, ErrNumber).
                return env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.LongType).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ErrNumber).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
            }
            else if((aresult = PassFrameThrough(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                return Compound.nil;
            }
            return Compound.nil;
        }
        /// <summary>
        /// Ignores expr and returns the incoming frame unchanged.
        /// </summary>
        public Flowable PassFrameThrough(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// wfeFunctorCheckExpression gives back a non-null expression when exp has the CallType
        /// functor; its cdr is then the argument list passed on for binding.
        /// </summary>
        public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CallType)) != null ) {
                return BindRuleArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// For arguments (f (ParamList e) TRUE) this binds Functor to f, matches the second element
        /// through MatchRuleTail, and hands the remainder (TRUE) to BindRuleTerminal via
        /// continuation label 5. Fewer than two arguments fail with the empty stream.
        /// </summary>
        public Flowable BindRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor, (Flowable)exp.car));
            exp = exp.cdr;
            if(exp != Compound.nil) {
                // flatmap feeds each frame from MatchRuleTail into call with label 5; the state
                // array carries the still-unmatched tail, the environment and globals in that
                // order, which is the layout call reads back.
                return MatchRuleTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
                    this,
                    5,
                         new object[] {
                            exp.cdr,
                            env,
                            globals
                            }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a one-element remainder whose element is equalp to Globals.TRUE, returning
        /// the accumulated frame unchanged; anything else, including extra trailing elements,
        /// fails.
        /// </summary>
        public Flowable BindRuleTerminal(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)Globals.TRUE))  {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires the SymbolCatalog.ParamListType functor; the single argument check happens in
        /// BindRuleTail.
        /// </summary>
        public Flowable MatchRuleTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListType)) != null ) {
                return BindRuleTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds ErrNumber to the only argument; zero or two or more arguments fail.
        /// </summary>
        public Flowable BindRuleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ErrNumber, (Flowable)exp.car));
            return cframe;
        }
        /// <summary>
        /// Same one-argument rule as BindSingleVariable, used for closureid 2.
        /// </summary>
        public Flowable BindSingleRuleFrame(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
            return cframe;
        }
        public Flowable EvaluateSecondRule(Environment env, Globals globals) {
            return EvaluateSecondRuleBody(env, globals);
        }
        /// <summary>
        /// Tries three patterns in order and returns on the first that matches: a two-argument
        /// DotType expression, then an AmpersandEqualsMarker whose target is a DotType over a
        /// CallType, then an AmpersandEqualsMarker over any two-argument DotType.
        /// </summary>
        public Flowable EvaluateSecondRuleBody(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Frame cframe = PairFrame.nil;
            Flowable aresult = null;
            // The first pattern has a DotType functor while the other two have
            // AmpersandEqualsMarker, so they never compete; its output comes from
            // EvaluateSegmentRule.
            if((aresult = MatchSegmentGoal(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)aresult.getHead());
                return EvaluateSegmentRule(env, globals);
            }
            else if((aresult = MatchSecondGoal(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)aresult.getHead());
                // IsEqual is called with Z and VbRuntimeNames.ZeroAtomValue; any head other than
                // Globals.FALSE counts as equal, choosing the Clear form over the assignment form.
                if(env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(VbRuntimeNames.ZeroAtomValue.crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE) {
                    // Builds CallMarker of DotMarker(FuncallMarker(IdMarker Err), IdMarker Clear);
                    // each PendingCompound is created on first use and kept in VbRuntimeNames for
                    // later calls.
                    return env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound76 ?? (VbRuntimeNames.PendingCompound76 = new Compound(VbRuntimeNames.Err, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound105 ?? (VbRuntimeNames.PendingCompound105 = new Compound(VbRuntimeNames.Clear, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
                }
                // Non-zero Z builds AssignOperator with target DotMarker(FuncallMarker(IdMarker
                // Err), IdMarker Number) and value ForceType(IntegerType called with no arguments,
                // Z).
                return env.lookupVariable(SymbolCatalog.AssignOperator).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound76 ?? (VbRuntimeNames.PendingCompound76 = new Compound(VbRuntimeNames.Err, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound77 ?? (VbRuntimeNames.PendingCompound77 = new Compound(VbRuntimeNames.Number, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerType).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
            }
            else if((aresult = MatchGoalList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)aresult.getHead());
                if(env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(VbRuntimeNames.ZeroAtomValue.crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE) {
                    // Zero case: CallMarker of DotMarker(ArrowRes X, IdMarker Clear).
                    return env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound105 ?? (VbRuntimeNames.PendingCompound105 = new Compound(VbRuntimeNames.Clear, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
                }
                // Non-zero case: AssignOperator of DotMarker(ArrowRes X, IdMarker Number) and
                // ForceType(IntegerType(), Z).
                return env.lookupVariable(SymbolCatalog.AssignOperator).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound77 ?? (VbRuntimeNames.PendingCompound77 = new Compound(VbRuntimeNames.Number, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerType).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
            }
            else {
                // No pattern matched; Compound.nil is the empty rewrite result.
                return Compound.nil;
            }
        }
        /// <summary>
        /// Checks for the AmpersandEqualsMarker functor and passes its argument list to
        /// ProcessRuleGoals.
        /// </summary>
        public Flowable MatchGoalList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpersandEqualsMarker)) != null ) {
                return ProcessRuleGoals(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument as a two-operand dot and continues with label 4 on the rest;
        /// an empty argument list fails.
        /// </summary>
        public Flowable ProcessRuleGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                return MatchGoalHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
                    this,
                    4,
                         new object[] {
                            exp.cdr,
                            env,
                            globals
                            }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one remaining argument, bound to SymbolZ; for (&amp;= (Dot a b) 0) that
        /// binds Z to 0.
        /// </summary>
        public Flowable BindGoalFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (Flowable)exp.car));
            return cframe;
        }
        /// <summary>
        /// Requires the DotType functor; operand count is checked in BindGoalPair.
        /// </summary>
        public Flowable MatchGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotType)) != null ) {
                return BindGoalPair(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Length must be exactly 2: the first operand becomes SymbolX and the second SymbolY; one
        /// or three operands fail.
        /// </summary>
        public Flowable BindGoalPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same functor test as MatchGoalList, but continues into the narrower chain that requires
        /// a call inside the dot.
        /// </summary>
        public Flowable MatchSecondGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpersandEqualsMarker)) != null ) {
                return ProcessSecondGoals(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument through MatchThirdGoal and resumes with label 3 on the
        /// remaining arguments.
        /// </summary>
        public Flowable ProcessSecondGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                return MatchThirdGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
                    this,
                    3,
                         new object[] {
                            exp.cdr,
                            env,
                            globals
                            }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The assigned value must be the sole remaining argument; it is bound to SymbolZ.
        /// </summary>
        public Flowable BindThirdGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (Flowable)exp.car));
            return cframe;
        }
        /// <summary>
        /// Requires the assignment target to be a DotType expression.
        /// </summary>
        public Flowable MatchThirdGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotType)) != null ) {
                return ProcessThirdGoals(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The dot's first operand goes to MatchFourthGoal and the remaining operands to
        /// continuation label 2.
        /// </summary>
        public Flowable ProcessThirdGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                return MatchFourthGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
                    this,
                    2,
                         new object[] {
                            exp.cdr,
                            env,
                            globals
                            }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The dot must have exactly one operand after the call, bound to SymbolY.
        /// </summary>
        public Flowable BindFourthGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable)exp.car));
            return cframe;
        }
        /// <summary>
        /// Requires the dot's first operand to have the CallType functor.
        /// </summary>
        public Flowable MatchFourthGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CallType)) != null ) {
                return ProcessFourthGoals(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The call's whole argument list is passed as both arguments of BindSegmentGoal.
        /// </summary>
        public Flowable ProcessFourthGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentGoal(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SymbolX to a SegmentAtom over the call's arguments; no length check is made, so a
        /// call with no arguments also matches.
        /// </summary>
        public Flowable BindSegmentGoal(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Emits a log entry only when SymbolCatalog.GenerateCsharp is bound to something other
        /// than Globals.FALSE, then returns the rewritten dot expression.
        /// </summary>
        public Flowable EvaluateSegmentRule(Environment env, Globals globals) {
            Flowable logged;
            // The logging builder is applied to a one-element compound holding
            // VbRuntimeNames.ErrNumber.
            if(env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Globals.FALSE) {
                logged = env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi).apply(VbRuntimeNames.PendingCompound78 ?? (VbRuntimeNames.PendingCompound78 = new Compound(VbRuntimeNames.ErrNumber, (Compound)Compound.nil)), null, globals);
            }
            else {
                logged = Globals.TRUE;
            }
            // Called on both branches, so the logging result stream is run through here; its value
            // is not used in the output.
            logged.forceAllSolutions();
            // Output is DotMarker(ArrowRes X, IdMarker Number); SymbolY, though bound, is not
            // used.
            return env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound77 ?? (VbRuntimeNames.PendingCompound77 = new Compound(VbRuntimeNames.Number, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }
        /// <summary>
        /// Requires the DotType functor and two operands, binding SymbolX and SymbolY.
        /// </summary>
        public Flowable MatchSegmentGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotType)) != null ) {
                return BindSegmentPair(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-operand rule as BindGoalPair: exactly two operands, first to SymbolX, second to
        /// SymbolY.
        /// </summary>
        public Flowable BindSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same one-argument rule as BindSingleVariable, used for closureid 1.
        /// </summary>
        public Flowable ExtractSegmentFrame(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
            return cframe;
        }
        public Flowable EvaluateSegmentTail(Environment env, Globals globals) {
            return EvaluateSegmentBody(env, globals);
        }
        /// <summary>
        /// Tries a plain two-operand dot first, then an AmpersandEqualsMarker assigning to such a
        /// dot; other shapes give Compound.nil.
        /// </summary>
        public Flowable EvaluateSegmentBody(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Flowable aresult = null;
            Frame cframe = PairFrame.nil;
            if((aresult = MatchSegmentHead(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)aresult.getHead());
                // Read form: DotMarker(ArrowRes X, IdMarker Description).
                return env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound82 ?? (VbRuntimeNames.PendingCompound82 = new Compound(VbRuntimeNames.Description, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
            }
            else if((aresult = MatchSegmentRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)aresult.getHead());
                // Assignment form: AssignOperator whose target is DotMarker(ArrowRes X, IdMarker
                // Description) and whose value is ArrowRes of the assigned value Z.
                return env.lookupVariable(SymbolCatalog.AssignOperator).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound82 ?? (VbRuntimeNames.PendingCompound82 = new Compound(VbRuntimeNames.Description, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
            }
            else {
                return Compound.nil;
            }
        }
        /// <summary>
        /// Checks for AmpersandEqualsMarker and passes its arguments on.
        /// </summary>
        public Flowable MatchSegmentRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpersandEqualsMarker)) != null ) {
                return ProcessSegmentRest(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument must be a two-operand dot; the rest goes to continuation label 1.
        /// </summary>
        public Flowable ProcessSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                return MatchSegmentLast(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
                    this,
                    1,
                         new object[] {
                            exp.cdr,
                            env,
                            globals
                            }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one value must follow the dot; it is bound to SymbolZ.
        /// </summary>
        public Flowable BindSegmentLast(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (Flowable)exp.car));
            return cframe;
        }
        /// <summary>
        /// Requires DotType and passes the operands to BindSegmentTail.
        /// </summary>
        public Flowable MatchSegmentLast(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotType)) != null ) {
                return BindSegmentTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the two dot operands to SymbolX and SymbolY; any other count fails.
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry test for the read form in EvaluateSegmentBody.
        /// </summary>
        public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotType)) != null ) {
                return BindSegmentFirst(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same exactly-two-operand binding as the other dot binders.
        /// </summary>
        public Flowable BindSegmentFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same one-argument rule as BindSingleVariable, used for closureid 0.
        /// </summary>
        public Flowable ExtractHeadFrame(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
            return cframe;
        }
        public Flowable EvaluateHeadRule(Environment env, Globals globals) {
            return EvaluateHeadBody(env, globals);
        }
        /// <summary>
        /// Only one pattern is tried here: a CallType expression whose arguments are a two-operand
        /// dot followed by one ParamListType expression with a single value.
        /// </summary>
        public Flowable EvaluateHeadBody(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Flowable aresult = null;
            Frame cframe = PairFrame.nil;
            if((aresult = MatchHeadGoal(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)aresult.getHead());
                // Output is FuncallMarker of DotMarker(ArrowRes X, IdMarker List) and
                // ForceType(IntegerType(), Z).
                return env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound83 ?? (VbRuntimeNames.PendingCompound83 = new Compound(VbRuntimeNames.List, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerType).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
            }
            else {
                return Compound.nil;
            }
        }
        /// <summary>
        /// Requires the CallType functor and hands its arguments to ProcessHeadGoals.
        /// </summary>
        public Flowable MatchHeadGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CallType)) != null ) {
                return ProcessHeadGoals(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first call argument must be a two-operand dot; the rest resumes at label 0.
        /// </summary>
        public Flowable ProcessHeadGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                return MatchHeadFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
                    this,
                    0,
                         new object[] {
                            exp.cdr,
                            env,
                            globals
                            }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// After the dot exactly one argument may remain, and it must itself match MatchHeadRest;
        /// for (Call (Dot a b) (ParamList 3)) this adds Z bound to 3.
        /// </summary>
        public Flowable BindHeadGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return MatchHeadRest(exp.car, cframe, env, globals);
        }
        /// <summary>
        /// Requires the ParamListType functor.
        /// </summary>
        public Flowable MatchHeadRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListType)) != null ) {
                return BindHeadRest(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The parameter list must hold exactly one value, bound to SymbolZ.
        /// </summary>
        public Flowable BindHeadRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (Flowable)exp.car));
            return cframe;
        }
        /// <summary>
        /// Requires the first call argument to be a DotType expression.
        /// </summary>
        public Flowable MatchHeadFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotType)) != null ) {
                return BindHeadFirst(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the dot's operands to SymbolX and SymbolY when there are exactly two.
        /// </summary>
        public Flowable BindHeadFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation entry used by the GenericInternalFunction objects created in the Process
        /// and Bind methods: state holds the unmatched tail, environment and globals, and arg is
        /// the frame produced by the preceding match.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            // Labels 5 to 0 correspond to BindRuleArguments, ProcessRuleGoals, ProcessSecondGoals,
            // ProcessThirdGoals, ProcessSegmentRest and ProcessHeadGoals respectively, so a label
            // changed in one place must change in both.
            switch( label ) {
                case 5:
                    result = BindRuleTerminal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    result = BindGoalFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    result = BindThirdGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    result = BindFourthGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    result = BindSegmentLast((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    result = BindHeadGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
        #endregion << call >>
    }
}
