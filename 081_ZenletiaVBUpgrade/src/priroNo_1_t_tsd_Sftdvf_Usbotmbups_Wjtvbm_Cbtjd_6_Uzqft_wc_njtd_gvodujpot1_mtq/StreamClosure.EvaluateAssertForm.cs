/*
 * Matches rule-pattern forms against s-expressions and runs a small query that classifies a value
 * bound to X. Each Evaluate*Form strips a functor with WfeHelper and passes the remaining argument
 * list to a Check*Form or Run*Form. That form returns either the current frame on success or the
 * empty stream on failure. Run*Form chains a further step through GenericInternalFunction with a
 * numeric selector. RunProgramQuery binds Y to the head of X and probes it with NumberPredicate;
 * if that fails, ExecuteTopLevelQuery defines ConstPredicate and EnumPredicate in the environment,
 * and RunNegationCheck then derives ConstValue from them, so those definitions must precede the
 * later lookups of the same symbols.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Cons=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
    public partial class StreamClosure : ClosureAtom {
        /// <summary>
        /// Delegates only when wfeFunctorCheckExpression accepts exp against IdSymbol; a null
        /// result means the functor did not match, and the whole form fails with the empty stream
        /// rather than a frame.
        /// </summary>
        public Flowable EvaluateAssertForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp functorExp = exp;
            functorExp = WfeHelper.wfeFunctorCheckExpression(functorExp, RuleSymbols.IdSymbol);
            if (functorExp != null) {
                // The cast relies on a non-null check result being a Compound; its cdr is the
                // argument list after the functor.
                return this.CheckAssertForm(((Compound)functorExp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckAssertForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Succeeds only for an argument list of exactly one element that is equalp to
            // MsComCtlLib: nil fails the first test, and a two-element list fails the cdr test. On
            // success the incoming frame is returned unchanged, so no bindings are added.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.MsComCtlLib))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateRetractForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp functorExp = exp;
            // Same shape as EvaluateAssertForm, but keyed on DotSymbol, and the arguments go to
            // RunRetractForm.
            functorExp = WfeHelper.wfeFunctorCheckExpression(functorExp, RuleSymbols.DotSymbol);
            if (functorExp != null) {
                return this.RunRetractForm(((Compound)functorExp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable RunRetractForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                // The first argument is matched as a query form, and each resulting frame is
                // passed, together with the remaining arguments, to the internal function chosen
                // by selector 30. An empty argument list fails without evaluating anything.
                return this.EvaluateQueryForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 30, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateSingleForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Accepts only a one-element list: for (a), a is evaluated as a negated form, while ()
            // or (a b) yield the empty stream.
            if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
                return this.EvaluateNegatedForm(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateNegatedForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp functorExp = exp;
            functorExp = WfeHelper.wfeFunctorCheckExpression(functorExp, RuleSymbols.IdSymbol);
            if (functorExp != null) {
                return this.CheckNegatedForm(((Compound)functorExp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckNegatedForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Uses the same single-element test as CheckAssertForm, but compares against CcFlat.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.CcFlat))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateQueryForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp functorExp = exp;
            functorExp = WfeHelper.wfeFunctorCheckExpression(functorExp, RuleSymbols.IdSymbol);
            if (functorExp != null) {
                return this.CheckQueryForm(((Compound)functorExp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckQueryForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Uses the same single-element test, but the one argument must be equalp to
            // AppearanceConstants.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.AppearanceConstants))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateOnceForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp functorExp = exp;
            functorExp = WfeHelper.wfeFunctorCheckExpression(functorExp, RuleSymbols.DotSymbol);
            if (functorExp != null) {
                return this.RunOnceForm(((Compound)functorExp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable RunOnceForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                // Works like RunRetractForm, but the first argument is matched as a fact form and
                // the continuation uses selector 29.
                return this.EvaluateFactForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 29, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateSingleBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            // A one-element list is evaluated as a rule form; any other length fails.
            if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
                return this.EvaluateRuleForm(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateRuleForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp functorExp = exp;
            functorExp = WfeHelper.wfeFunctorCheckExpression(functorExp, RuleSymbols.IdSymbol);
            if (functorExp != null) {
                return this.CheckRuleForm(((Compound)functorExp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckRuleForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            // CheckRuleForm, CheckNegatedForm and CheckLambdaForm all compare against CcFlat, so
            // they accept exactly the same input.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.CcFlat))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateFactForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp functorExp = exp;
            functorExp = WfeHelper.wfeFunctorCheckExpression(functorExp, RuleSymbols.IdSymbol);
            if (functorExp != null) {
                return this.CheckFactForm(((Compound)functorExp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckFactForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Accepts the same single MsComCtlLib argument as CheckAssertForm.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.MsComCtlLib))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateLambdaForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp functorExp = exp;
            functorExp = WfeHelper.wfeFunctorCheckExpression(functorExp, RuleSymbols.IdSymbol);
            if (functorExp != null) {
                return this.CheckLambdaForm(((Compound)functorExp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckLambdaForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.CcFlat))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals) {
            // Starts from the empty frame, so the result holds only the new binding and none of
            // the caller's bindings.
            Frame frame = PairFrame.nil;
            if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
                // For (v) the returned frame binds X to v; any other list length yields the empty
                // stream instead of a frame.
                frame = frame.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateProgram(Environment env, Globals globals) {
            return this.RunProgramQuery(env, globals);
        }
        public Flowable RunProgramQuery(Environment env, Globals globals) {
            // Takes the first value of X. AddQueryBinding places it under Y in a fresh frame so
            // that CallSolutionProbe can read it.
            Sexp head = env.lookupVariable(RuleSymbols.XSymbol).getHead();
            Flowable matchresult = null;
            Frame startFrame = PairFrame.nil;
            // The assignment inside the condition keeps matchresult for the success branch. On
            // success, the first frame of the match is adjoined and Y, which holds the head of X,
            // is returned as the answer.
            if ((matchresult = ProcessMatchResult(AddQueryBinding(head, startFrame, env, globals), env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) matchresult.getHead());
                return env.lookupVariable(RuleSymbols.YSymbol);
            } else {
                // Even on failure, the environment is extended with a frame taken from
                // PairFrame.nil before falling through to the constant/enum path.
                matchresult = PairFrame.nil;
                env = env.adjoin((Frame) matchresult.getHead());
                return this.ExecuteTopLevelQuery(env, globals);
            }
        }
        /// <summary>
        /// First defines ConstPredicate as IsConst applied to X and EnumPredicate as IsEnumElement
        /// applied to Value. Each result is forced fully, so later lookups of these symbols read
        /// completed results.
        /// </summary>
        public Flowable ExecuteTopLevelQuery(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol)
                .apply(env.lookupVariable(RuleSymbols.XSymbol)
                    .crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol)
                .apply(env.lookupVariable(RuleSymbols.ValueSymbol)
                    .crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // ConstPredicate's results are flat-mapped through selector 28. If the first resulting
            // element is FALSE the answer is nil; otherwise RunNegationCheck produces it.
            return env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap(new GenericInternalFunction(this, 28, env, globals)).getHead() == Globals.FALSE ? Compound.nil : this.RunNegationCheck(env, globals);
        }
        public Flowable ResolveCondition(Sexp arg, Environment env, Globals globals) {
            // A symbolic, non-constant condition raises UnknownErrorException instead of being
            // treated as FALSE.
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                // A FALSE condition defers to EnumPredicate, flat-mapped through selector 27; any
                // other constant is returned as it is.
                return env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap(new GenericInternalFunction(this, 27, env, globals));
            } else {
                return arg;
            }
        }
        public Flowable ResolveConstantCondition(Sexp arg, Environment env, Globals globals) {
            // Performs the same symbolic check as ResolveCondition, but a FALSE condition is
            // returned as FALSE, so every non-symbolic argument comes back unchanged.
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// ConstValue comes from GetValueFromEnumMember when ConstPredicate's first result is
        /// FALSE, and from GetConstValue otherwise; both are applied to X. For example, a value of
        /// X that is not a constant is resolved through the enum-member path.
        /// </summary>
        public Flowable RunNegationCheck(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol, env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Globals.FALSE ? env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol)
                .apply(env.lookupVariable(RuleSymbols.XSymbol)
                    .crossCons(Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.GetConstValueSymbol)
                .apply(env.lookupVariable(RuleSymbols.XSymbol)
                    .crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // If IntegerPredicate yields FALSE for ConstValue the result is nil. Otherwise
            // ConstValue is passed to GetStatusbarPanelsBevelNumberIndex and that call's stream is
            // returned.
            return env.lookupVariable(RuleSymbols.IntegerPredicateSymbol)
                    .apply(env.lookupVariable(RuleSymbols.ConstValueSymbol)
                        .crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Compound.nil : env.lookupVariable(RuleSymbols.GetStatusbarPanelsBevelNumberIndexSymbol)
                    .apply(env.lookupVariable(RuleSymbols.ConstValueSymbol)
                        .crossCons(Compound.nil), null, globals);
        }
        public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals) {
            Flowable ret = null;
            // An empty match short-circuits without running the probe.
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            ret = null;
            // The probe runs in an environment extended with the match frame, so its lookup of Y
            // finds the value bound by AddQueryBinding.
            ret = this.CallSolutionProbe(env.adjoin((Frame) matchresult), globals);
            if (ret == KStream.theEmptyStream) {
                ret = KStream.theEmptyStream;
            } else if (ret.isSingletonStream()) {
                if (ret == Globals.FALSE) {
                    ret = KStream.theEmptyStream;
                } else {
                    ret = matchresult;
                }
            } else {
                ret = ret.flatmap(new GenericInternalFunction(this, 26, matchresult));
            }
            return ret;
        }
        public Flowable CallSolutionProbe(Environment env, Globals globals) {
            // Applies NumberPredicate to the value of Y consed onto nil as its argument list,
            // passing null as the second apply argument.
            return env.lookupVariable(RuleSymbols.NumberPredicateSymbol)
                .apply(env.lookupVariable(RuleSymbols.YSymbol)
                    .crossCons(Compound.nil), null, globals);
        }
        public Flowable AddQueryBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Frames are extended by reassigning the result of addBinding; the returned frame
            // binds Y to exp on top of whatever cframe already held.
            cframe = cframe.addBinding(new Binding(RuleSymbols.YSymbol, exp));
            return cframe;
        }
        public Flowable BindSingleSymbol(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // Same as BindSingleVariable, except that the single element is bound to Value instead
            // of X.
            if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
                frame = frame.addBinding(new Binding(RuleSymbols.ValueSymbol, exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ExecuteDefaultQuery(Environment env, Globals globals) {
            // Passes straight through to EvaluateClauses with the same environment and globals.
            return this.EvaluateClauses(env, globals);
        }
    }
}
