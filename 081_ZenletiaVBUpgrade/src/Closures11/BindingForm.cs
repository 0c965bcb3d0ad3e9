/*
 * Rewrites a matched call expression into a call on a strings helper, choosing among several
 * argument shapes. BindArguments accepts a one-element argument list and binds it under
 * Expression. ExecuteRules then reads that binding and tries its patterns in a fixed order. For
 * the first pattern that does not return the empty stream, the first frame of its result is
 * adjoined to the environment, so the builder can look up StrRef, Start and the other bound names.
 * Each pattern is a chain of matchers that thread a frame, adding bindings and returning either
 * that frame or the empty stream to signal failure.
 */
namespace Zenletia.VBUpgrade.Closures11 {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    [System.Serializable]
    public partial class BindingForm:ClosureAtom {
        /// <summary>
        /// Only a list of exactly one element matches: (x) yields a frame binding Expression to x,
        /// while nil or (x y) yields the empty stream, which callers treat as no match.
        /// </summary>
        public Flowable BindArguments(Compound exp, Environment env, Globals globals) {
            Frame head00 = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                head00 = head00.addBinding(new Binding(KeywordSymbols.Expression, exp.car));
                return head00;
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable Execute(Environment env, Globals globals) {
            return ExecuteRules(env, globals);
        }

        public Flowable ExecuteRules(Environment env, Globals globals) {
            // Takes the head of the value BindArguments bound, so this is the single expression
            // that was passed in.
            Sexp localSexpressionList = env.lookupVariable(KeywordSymbols.Expression).getHead();
            Flowable head01 = null;
            // Empty starting frame handed to the first four rules; each matcher builds its
            // bindings from it.
            Frame head02 = PairFrame.nil;
            // Only the first frame of a successful match is used (getHead below), so any later
            // alternatives in the stream are ignored.
            if ((head01 = MatchBoundCall(localSexpressionList, head02, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)head01.getHead());
                // Builds (StringsHelperName MidBAssignmentName str start len pattern) and applies
                // the ScFunCall executor from Helpers to it. The string reference is forced to
                // String. Start is forced to Long, has OneValue subtracted and goes through
                // SimplifyArithmeticExpression, so a bound start of 5 is passed as the simplified
                // form of 5 minus OneValue. LenOpt and StrPattern are forced with ForceTypes and
                // must come from the frame MatchBoundCall produced.
                return MUtils.the_sexecuting(KeywordSymbols.ScFunCall, env.lookupVariable(KeywordSymbols.Helpers)).apply(VisualBasicAliasTable.StringsHelperName.crossCons(VisualBasicAliasTable.MidBAssignmentName.crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.StrRef).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(KeywordSymbols.MinusKeyword).apply(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.LongType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Start).crossCons(Compound.nil)), null, globals).crossCons(VisualBasicAliasTable.OneValue.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ForceTypes).apply(env.lookupVariable(KeywordSymbols.LongType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.LenOpt).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ForceTypes).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.StrPattern).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))))), null, globals);
            } else if ((head01 = MatchDefaultArgCall(localSexpressionList, head02, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)head01.getHead());
                // Same first two arguments as the bound-call rule but with MidBShortName and no
                // further arguments. A call whose third argument is an empty default therefore
                // produces the same expression as the two-argument rule.
                return MUtils.the_sexecuting(KeywordSymbols.ScFunCall, env.lookupVariable(KeywordSymbols.Helpers)).apply(VisualBasicAliasTable.StringsHelperName.crossCons(VisualBasicAliasTable.MidBShortName.crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.StrRef).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(KeywordSymbols.MinusKeyword).apply(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.LongType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Start).crossCons(Compound.nil)), null, globals).crossCons(VisualBasicAliasTable.OneValue.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals);
            } else if ((head01 = MatchThreeArgCall(localSexpressionList, head02, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)head01.getHead());
                // Looks up the type of Value through the SymbolTable's GetType and passes it to
                // IsVbNumericTypeQuery. A FALSE head selects MidBAssignmentName and forces Value
                // to StringType. Any other result selects MidBShortName and LongType. The query
                // runs twice, once to pick the helper name and once to pick the type symbol, which
                // is looked up in env and applied to nil to get the type.
                return MUtils.the_sexecuting(KeywordSymbols.ScFunCall, env.lookupVariable(KeywordSymbols.Helpers)).apply(VisualBasicAliasTable.StringsHelperName.crossCons((env.lookupVariable(KeywordSymbols.IsVbNumericTypeQuery).apply(MUtils.the_sexecuting(KeywordSymbols.GetType, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.Value).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead()==Globals.FALSE?VisualBasicAliasTable.MidBAssignmentName:VisualBasicAliasTable.MidBShortName).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.StrRef).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(KeywordSymbols.MinusKeyword).apply(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.LongType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Start).crossCons(Compound.nil)), null, globals).crossCons(VisualBasicAliasTable.OneValue.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ForceTypes).apply(env.lookupVariable(env.lookupVariable(KeywordSymbols.IsVbNumericTypeQuery).apply(MUtils.the_sexecuting(KeywordSymbols.GetType, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.Value).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead()==Globals.FALSE?KeywordSymbols.StringType:KeywordSymbols.LongType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Value).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))))), null, globals);
            } else if ((head01 = MatchTwoArgCall(localSexpressionList, head02, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)head01.getHead());
                return MUtils.the_sexecuting(KeywordSymbols.ScFunCall, env.lookupVariable(KeywordSymbols.Helpers)).apply(VisualBasicAliasTable.StringsHelperName.crossCons(VisualBasicAliasTable.MidBShortName.crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.StrRef).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(KeywordSymbols.MinusKeyword).apply(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.LongType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Start).crossCons(Compound.nil)), null, globals).crossCons(VisualBasicAliasTable.OneValue.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals);
            } else if ((head01 = MatchAny2(localSexpressionList, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                // Both this branch and the final else return Compound.nil, so whether MatchAny2
                // matches does not change the result.
                return Compound.nil;
            }
            else{
                return Compound.nil;
            }
        }

        /// <summary>
        /// Ignores the expression and hands back the frame it was given.
        /// </summary>
        public Flowable MatchAny2(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable MatchTwoArgCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The checked result is cast to Compound and its cdr taken, so the functor element is
            // skipped and only the argument list is matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType))!=null) {
                return MatchTwoArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Length()==2 rejects (s) and (s 3 v). For example, (s 3) binds StrRef to s and Start
            // to 3.
            if (exp.Length()==2) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.StrRef, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Start, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchThreeArgCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType))!=null) {
                return MatchThreeArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchThreeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly three elements are required. For example, (s 3 v) binds StrRef to s, Start
            // to 3 and Value to v, with no check on what v is.
            if (exp.Length()==3) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.StrRef, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Start, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Value, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchDefaultArgCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType))!=null) {
                return MatchDefaultArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Walks the arguments one element at a time, failing with the empty stream as soon as the
        /// first or second element is missing.
        /// </summary>
        public Flowable MatchDefaultArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp!=Compound.nil) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.StrRef, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (exp!=Compound.nil) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Start, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // The cdr test makes the third element the last one, so a total of exactly three
            // arguments is required.
            if (exp!=Compound.nil&&exp.cdr==Compound.nil) {
                return MatchDefaultValue(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The third argument must itself be a DefaultValueType form.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DefaultValueType))!=null) {
                return MatchEmptyArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The DefaultValue form must carry no arguments: (DefaultValue) succeeds with the
            // frame holding StrRef and Start, while (DefaultValue x) fails.
            if (exp==Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchBoundCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Keeps the frame as it was passed in so the deferred promise starts from the same
            // bindings as EvaluateFunctorBinding.
            Frame savedFrame = cframe;
            Flowable head03 = null;
            head03 = EvaluateFunctorBinding(exp, cframe, env, globals);
            // Interleaves the frames from EvaluateFunctorBinding with those the promise yields
            // when forced. The promise captures the original expression, frame, environment and
            // globals. ExecuteRules takes only the head of this combined stream.
            return head03.interleave(new GenericPromise(this, 31, new object[] { exp, savedFrame, env, globals }));
        }

        /// <summary>
        /// Forwards its arguments unchanged to MatchCallType.
        /// </summary>
        public Flowable MatchCallDelayed(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchCallType(exp, cframe, env, globals);
        }

        public Flowable MatchCallType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Requires a CallType functor, then passes the remaining arguments and the same frame
            // on to EvaluateSequence.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.CallType))!=null) {
                return EvaluateSequence(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
