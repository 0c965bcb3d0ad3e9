/*
 * Implements four rule closures, chosen by closureid, that match their argument list into binding
 * frames and then build a result in the closure's environment extended with those frames. Matchers
 * return either a Frame or KStream.theEmptyStream, and multi-step matches chain through flatmap
 * with GenericInternalFunction, which calls back into call() with a label and a captured state
 * array. Closure 0 splits a compound into functor and elements, maps a fresh closure 1 over the
 * elements and tracks a ChangedSymbol flag they share through the environment. Closure 3
 * recognises a funcall of a string-named conversion and rewrites it into a reflection-helper call,
 * and closure 2 handles two equal arguments. When nothing matches, apply falls back according to
 * its exp argument.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_EfgbvmuQspqfsuzSvmft_mtq {
    /// <summary>
    /// A ClosureAtom whose behaviour is picked by closureid; the base class's env is the
    /// environment that matched frames are adjoined to before a result is built.
    /// </summary>
    [System.Serializable]
    public class RuleClosure : ClosureAtom {
        /// <summary>
        /// Closure 3 needs exactly two arguments: the first is bound to UpgradedExprSymbol and the
        /// second must be the funcall form handled by MatchInvocation. Nil, one, or three or more
        /// arguments give the empty stream.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            Frame frame = PairFrame.nil;
            frame = frame.addBinding(new Binding(RuleSymbols.UpgradedExprSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return MatchInvocation(exp.car, frame, env, globals);
        }

        /// <summary>
        /// WfeHelper returns null unless the expression is a functor form keyed by
        /// FuncallKeySymbol; the cdr after the key is the funcall's argument list.
        /// </summary>
        public Flowable MatchInvocation(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.FuncallKeySymbol);
            if (exp == null) {
                return KStream.theEmptyStream;
            }
            return ApplyToArguments(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The first funcall argument must be the id form naming the callee; label 3 then keeps a
        /// frame only when the remaining funcall arguments are the same expression already bound as
        /// UpgradedExprSymbol.
        /// </summary>
        public Flowable ApplyToArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable functorFrames = MatchFunctorCall(exp.car, cframe, env, globals);
            // call() label 3 reads state[0] as the remaining arguments, state[1] as env and
            // state[2] as globals, so this order must hold.
            object[] state = new object[] { exp.cdr, env, globals };
            return functorFrames.flatmap(new GenericInternalFunction(this, 3, state));
        }

        /// <summary>
        /// Needs exactly one remaining argument, equalp to the UpgradedExprSymbol binding; for args
        /// (x (funcall (id "...") x)) the trailing x matches the first x and the frame comes back
        /// unchanged.
        /// </summary>
        public Flowable ReturnFrameIfMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil
                || exp.cdr != Compound.nil
                || !cframe.getBinding(RuleSymbols.UpgradedExprSymbol).firstValue().equalp(exp.car)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The id form must be keyed by IdKeySymbol and, as MatchSingleArgument checks, hold
        /// exactly one element.
        /// </summary>
        public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdKeySymbol);
            if (exp == null) {
                return KStream.theEmptyStream;
            }
            return MatchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return EvaluateThenContinue(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// For each frame from the string match, label 2 binds the whole string atom as
        /// ConversionFunctionNameSymbol, so the bound name is the full string, not only its suffix.
        /// </summary>
        public Flowable EvaluateThenContinue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable stringFrames = EvaluateStringAtom(exp, cframe, env, globals);
            object[] state = new object[] { exp, env, globals };
            return stringFrames.flatmap(new GenericInternalFunction(this, 2, state));
        }

        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(RuleSymbols.ConversionFunctionNameSymbol, (Flowable)exp));
        }

        /// <summary>
        /// Only a StringAtom can match; its characters are compared one by one as a list of
        /// character atoms.
        /// </summary>
        public Flowable EvaluateStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom) {
                return MatchKeywordSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The string must start with the sixteen character constants below, in order, and have at
        /// least one more character. That next character is bound to BackslashOSymbol and
        /// everything after it, possibly empty, to CastTypeSymbol. A string of exactly the sixteen
        /// prefix characters fails at the nil check after the loop.
        /// </summary>
        public Flowable MatchKeywordSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            Sexp[] prefix = new Sexp[] {
                (Sexp)RuleStrings.UpperSChar,
                (Sexp)RuleStrings.LowerYChar,
                (Sexp)RuleStrings.LowerSChar,
                (Sexp)RuleStrings.LowerTChar,
                (Sexp)RuleStrings.LowerEChar,
                (Sexp)RuleStrings.LowerMChar,
                (Sexp)RuleStrings.DotChar,
                (Sexp)RuleStrings.UpperCChar,
                (Sexp)RuleStrings.LowerOChar,
                (Sexp)RuleStrings.LowerNChar,
                (Sexp)RuleStrings.LowerVChar,
                (Sexp)RuleStrings.LowerEChar,
                (Sexp)RuleStrings.LowerRChar,
                (Sexp)RuleStrings.LowerTChar,
                (Sexp)RuleStrings.DotChar,
                (Sexp)RuleStrings.UpperTChar
            };
            // Each pass consumes one character; a string that is too short, or any mismatch, ends
            // the match with no frame.
            foreach (Sexp expected in prefix) {
                if (exp == Compound.nil || !exp.car.equalp(expected)) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(RuleSymbols.BackslashOSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// iseg is not read; the bound segment runs from exp to the end of the list.
        /// </summary>
        public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(RuleSymbols.CastTypeSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Runs in the environment extended with the matched frame. The conversion name is turned
        /// into a type by the GetTypeFromConversionFunctionName helper, then the ScFunCallGenericId
        /// executor taken from Helpers is applied to the reflection helper type name, its
        /// GetPrimitiveValue method name, that type and the original expression, in that order.
        /// </summary>
        public Flowable BuildResultExpression(Environment env, Globals globals) {
            var executor = MUtils.the_sexecuting(RuleSymbols.ScFunCallGenericIdSymbol, env.lookupVariable(RuleSymbols.HelpersSymbol));
            var conversionType = env.lookupVariable(RuleSymbols.GetTypeFromConversionFunctionNameSymbol).apply(env.lookupVariable(RuleSymbols.ConversionFunctionNameSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            var arguments = ((Sexp)RuleStrings.ReflectionHelperTypeName).crossCons(((Sexp)RuleStrings.GetPrimitiveValueMethodName).crossCons(conversionType.crossCons(env.lookupVariable(RuleSymbols.UpgradedExprSymbol).crossCons((Flowable)Compound.nil))));
            return executor.apply(arguments, (Flowable)null, globals);
        }

        /// <summary>
        /// Closure 2 needs exactly two arguments that are equalp to each other; any other count
        /// fails before car is read.
        /// </summary>
        public Flowable MatchPairEquality(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp.Length() != 2) {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(RuleSymbols.UpgradedExprSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            if (!frame.getBinding(RuleSymbols.UpgradedExprSymbol).firstValue().equalp(exp.car)) {
                return KStream.theEmptyStream;
            }
            return frame;
        }

        /// <summary>
        /// Applies the ScFunCall executor to the helper type name, the method name and the matched
        /// expression, one argument fewer than BuildResultExpression, with no target type.
        /// </summary>
        public Flowable ApplyEqualityCheck(Environment env, Globals globals) {
            var executor = MUtils.the_sexecuting(RuleSymbols.ScFunCallSymbol, env.lookupVariable(RuleSymbols.HelpersSymbol));
            var arguments = ((Sexp)RuleStrings.ReflectionHelperTypeName).crossCons(((Sexp)RuleStrings.GetPrimitiveValueMethodName).crossCons(env.lookupVariable(RuleSymbols.UpgradedExprSymbol).crossCons((Flowable)Compound.nil)));
            return executor.apply(arguments, (Flowable)null, globals);
        }

        /// <summary>
        /// Closure 0 needs exactly two arguments: the first is bound to UpgradedExprSymbol, and the
        /// second must be a compound accepted by wfeCheckExpression, whose head becomes
        /// FunctorSymbol and whose tail becomes RestSymbol.
        /// </summary>
        public Flowable MatchSymbolAndTail(Compound exp, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            Frame frame = PairFrame.nil;
            frame = frame.addBinding(new Binding(RuleSymbols.UpgradedExprSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return EvaluateFirstElement(exp.car, frame, env, globals);
        }

        /// <summary>
        /// Label 0 then binds the whole compound as CodeSymbol, so ExecuteGoalSequence can return
        /// it untouched.
        /// </summary>
        public Flowable EvaluateFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable compoundFrames = CheckAndMatchCompound(exp, cframe, env, globals);
            object[] state = new object[] { exp, env, globals };
            return compoundFrames.flatmap(new GenericInternalFunction(this, 0, state));
        }

        public Flowable BindFrameExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(RuleSymbols.CodeSymbol, (Flowable)exp));
        }

        public Flowable CheckAndMatchCompound(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeCheckExpression(exp);
            if (exp == null) {
                return KStream.theEmptyStream;
            }
            return MatchHeadAndRest((Compound)exp, cframe, env, globals);
        }

        /// <summary>
        /// An empty compound has no head and fails; a one-element compound binds an empty Rest
        /// segment.
        /// </summary>
        public Flowable MatchHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(RuleSymbols.FunctorSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(RuleSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// ChangedSymbol is defined as false here before mapping, because each closure 1 built
        /// below holds this env and sets ChangedSymbol to true when it rewrites an element. The map
        /// helper applies that closure to the Rest elements, giving NewElements. If nothing
        /// changed, the original compound from CodeSymbol is returned; otherwise Eval rebuilds the
        /// functor in the optimized environment and the result is applied to the new element list.
        /// </summary>
        public Flowable ExecuteGoalSequence(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(RuleSymbols.ChangedSymbol, (Flowable)Globals.FALSE)).forceAllSolutions();
            var newElements = env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new RuleClosure(1, env, globals).crossCons(env.lookupVariable(RuleSymbols.RestSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            ((Sexp)env.defineVariable(RuleSymbols.NewElementsSymbol, newElements)).forceAllSolutions();
            if (env.lookupVariable(RuleSymbols.ChangedSymbol).getHead() == Globals.FALSE) {
                return env.lookupVariable(RuleSymbols.CodeSymbol);
            }
            var evaluated = env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            return evaluated.apply(env.lookupVariable(RuleSymbols.NewElementsSymbol).crossAppend((Flowable)Compound.nil), (Flowable)null, globals);
        }

        /// <summary>
        /// Closure 1 needs exactly one argument, the element, which is bound to XSymbol.
        /// </summary>
        public Flowable MatchSingleValue(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable)exp.car));
            return frame;
        }

        /// <summary>
        /// Passes UpgradedExpr and the element to DefaultPropertyRuleHelper and keeps the result as
        /// ResSymbol. When Eq reports that element and result differ, ChangedSymbol is set to true
        /// through this closure's environment, where ExecuteGoalSequence defined it; otherwise a
        /// plain TRUE is forced. The result is returned in both cases.
        /// </summary>
        public Flowable EvaluateNegation(Environment env, Globals globals) {
            var upgraded = env.lookupVariable(RuleSymbols.DefaultPropertyRuleHelperSymbol).apply(env.lookupVariable(RuleSymbols.UpgradedExprSymbol).crossCons(env.lookupVariable(RuleSymbols.XSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            ((Sexp)env.defineVariable(RuleSymbols.ResSymbol, upgraded)).forceAllSolutions();
            Flowable differs;
            if (env.lookupVariable(RuleSymbols.EqSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(env.lookupVariable(RuleSymbols.ResSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != Globals.FALSE) {
                differs = Globals.FALSE;
            } else {
                differs = Globals.TRUE;
            }
            (differs.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(RuleSymbols.ChangedSymbol, (Flowable)Globals.TRUE)).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.ResSymbol);
        }

        /// <summary>
        /// Continuation dispatch for flatmap: arg is each frame produced by the step before, and
        /// the layout of state depends on the label. Labels 1 and 4 adjoin arg's head frame to the
        /// closure's env, store it in the static InternalFunction.addjoinresult, use it at once and
        /// read globals from state[0].
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
            case 0:
                result = BindFrameExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = ExecuteGoalSequence(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 2:
                result = BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 3:
                result = ReturnFrameIfMatch((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 4:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = BuildResultExpression(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            }
            return result;
        }

        /// <summary>
        /// Selects which of the four rule behaviours apply runs; it is set by the constructor and
        /// kept by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored; only env is passed on to the base class.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// exp is the expression the rule was invoked on. With CallXOperatorSymbol, closures 0 and
        /// 3 return a lazy flatmap over all frames; otherwise only the first frame is used, and
        /// closures 1 and 2 always use just the first frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frames = null;
            switch (closureid) {
            case 0:
                frames = MatchSymbolAndTail(args, env, globals);
                if (frames != KStream.theEmptyStream) {
                    if (exp != RuleSymbols.CallXOperatorSymbol) {
                        result = ExecuteGoalSequence(env.adjoin((Frame)frames.getHead()), globals);
                    } else {
                        result = frames.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                    }
                }
                break;
            case 1:
                frames = MatchSingleValue(args, env, globals);
                if (frames != KStream.theEmptyStream) {
                    result = EvaluateNegation(env.adjoin((Frame)frames.getHead()), globals);
                }
                break;
            case 2:
                frames = MatchPairEquality(args, env, globals);
                if (frames != KStream.theEmptyStream) {
                    result = ApplyEqualityCheck(env.adjoin((Frame)frames.getHead()), globals);
                }
                break;
            case 3:
                frames = BindFirstArgument(args, env, globals);
                if (frames != KStream.theEmptyStream) {
                    if (exp != RuleSymbols.CallXOperatorSymbol) {
                        result = BuildResultExpression(env.adjoin((Frame)frames.getHead()), globals);
                    } else {
                        result = frames.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
                    }
                }
                break;
            }
            // Matchers signal failure by returning the shared KStream.theEmptyStream, so identity
            // is compared. On failure, CallXOperatorSymbol yields the empty stream, a SymbolAtom
            // is returned as itself, and anything else throws OutOfTheLanguageException.
            if (frames == KStream.theEmptyStream) {
                if (exp == RuleSymbols.CallXOperatorSymbol) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Rebinds the same rule behaviour to another environment; globals is passed as null
        /// because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RuleClosure(closureid, env, null);
        }
    }
}
