/*
 * Implements a closure whose behaviour is picked by closureid: one variant answers false when
 * given exactly two arguments, and the other three bind the leading arguments into a fresh frame
 * and then run the matcher runtime on the last argument with one of three nested matcher classes.
 * apply drives the flow. It builds the binding stream, then either answers true at once with the
 * first frame adjoined to the closure's environment, or, when exp is Symbols.CallXOperator,
 * flat-maps every frame back through call with a label equal to the closure id. Each nested
 * matcher reads the value bound to Symbols.Var, so the frame builders must bind it before
 * matching. When no binding results, apply returns an empty stream, returns a symbol argument
 * unchanged, or throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GpsUpGpsFbdi_mtq {
    /// <summary>
    /// Closure with four variants, selected by closureid in apply; the nested matcher classes below
    /// are used only by its Match* methods.
    /// </summary>
    [global::System.Serializable]
    public class PatternClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Frame builder for closure id 3: it accepts exactly two arguments and binds them by
        /// position, so (a b) gives RefKeyword = a and Code = b.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starting from PairFrame.nil means the frame holds only the bindings made in this
            // call, not those of the caller.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame_2368 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any other argument count yields the empty stream, which apply treats as no match and
            // sends to its fallback.
            if (exp.Length() == 2) {
                // Each element is cast to Flowable for the Binding, and exp advances so the next
                // line reads the second argument.
                tmpFrame_2368 = tmpFrame_2368.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RefKeyword, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); exp = exp.cdr;
                tmpFrame_2368 = tmpFrame_2368.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Code, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); exp = exp.cdr;
                return tmpFrame_2368;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result for closure id 3; it yields Globals.FALSE whatever frame the environment carries.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Frame builder for closure id 2: it takes exactly three arguments, binds the first to
        /// IsStruct and the second to Var, and matches the third with KeywordClauseMatcher.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame_2368 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // End of the argument list is detected by reference identity with Compound.nil, so
            // every step returns the empty stream as soon as the list runs out.
            bool tmpBool_2367 = (object)exp==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!tmpBool_2367) {
                tmpFrame_2368 = tmpFrame_2368.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsStruct, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); exp = exp.cdr;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            tmpBool_2367 = (object)exp==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!tmpBool_2367) {
                // Var must be bound before matching, because KeywordClauseMatcher compares the
                // matched clause against this value.
                tmpFrame_2368 = tmpFrame_2368.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Var, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); exp = exp.cdr;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // True when no third argument is left or more than one is left; so (s v p) goes on to
            // matching, while (s v) and (s v p q) both yield the empty stream.
            tmpBool_2367 = ((object)exp==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!((object)exp.cdr==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!tmpBool_2367) {
                // The third argument is matched against the frame by MatchSchArgs with a
                // one-element matcher list; flatmap then passes each result through a
                // SchMatcherInternalFunction tagged Symbols.Sch and built from the same kind of
                // list and the same argument.
                return new global::Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new KeywordClauseMatcher(env), null),exp.car,tmpFrame_2368,env,globals).flatmap(new global::Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(Symbols.Sch, new global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new KeywordClauseMatcher(env), null),exp.car,env));
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result for closure id 2, reached directly from apply or through call label 2 once per
        /// matched frame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrueWhenMatched(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// Same steps as MatchThreeArgs except that TailClauseMatcher is used, so the third
        /// argument must be headed by AndEqualSymbol instead of SetSymbol.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeArgsTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame_2368 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool tmpBool_2367 = (object)exp==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!tmpBool_2367) {
                tmpFrame_2368 = tmpFrame_2368.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsStruct, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); exp = exp.cdr;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            tmpBool_2367 = (object)exp==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!tmpBool_2367) {
                tmpFrame_2368 = tmpFrame_2368.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Var, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); exp = exp.cdr;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            tmpBool_2367 = ((object)exp==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!((object)exp.cdr==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!tmpBool_2367) {
                // Two TailClauseMatcher instances are built over the same env, one for
                // MatchSchArgs and one for the flat-mapped function.
                return new global::Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new TailClauseMatcher(env), null),exp.car,tmpFrame_2368,env,globals).flatmap(new global::Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(Symbols.Sch, new global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new TailClauseMatcher(env), null),exp.car,env));
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result for closure id 1, reached directly from apply or through call label 1.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrueWhenTail(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// Frame builder for closure id 0: the first argument acts as a guard that must equal
        /// Globals.TRUE and is consumed without a binding, so IsStruct is never bound here; the
        /// second is bound to Var and the third is matched with ListMatcher.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame_2368 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The || short-circuits, so exp.car is read only when the list is not empty; a guard
            // that fails equalp against TRUE gives the empty stream.
            bool tmpBool_2367 = ((object)exp==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!exp.car.equalp(global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
            if (!tmpBool_2367) {
                exp = exp.cdr;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            tmpBool_2367 = (object)exp==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!tmpBool_2367) {
                tmpFrame_2368 = tmpFrame_2368.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Var, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); exp = exp.cdr;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Again exactly one argument may remain, giving three arguments in all, guard
            // included.
            tmpBool_2367 = ((object)exp==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!((object)exp.cdr==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!tmpBool_2367) {
                // ListMatcher reads the Var binding made just above when it checks the inner
                // AndDot clause.
                return new global::Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ListMatcher(env), null),exp.car,tmpFrame_2368,env,globals).flatmap(new global::Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(Symbols.Sch, new global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ListMatcher(env), null),exp.car,env));
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result for closure id 0, reached directly from apply or through call label 0.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrueWhenEmpty(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// Callback run by the GenericInternalFunction objects that apply creates; the label equals
        /// the closure id and state[0] holds the globals that apply packed.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            switch (label) {
                // The head of each stream element is cast to Frame and adjoined to this closure's
                // env; the adjoined environment is stored in the static
                // InternalFunction.addjoinresult before use, so that field always holds the most
                // recent adjoin.
                case 2: global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()); r = this.ReturnTrueWhenMatched(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
                case 1: global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()); r = this.ReturnTrueWhenTail(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
                case 0: global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()); r = this.ReturnTrueWhenEmpty(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
            }
            return r;
        }
        /// <summary>
        /// Matches an expression headed by SetSymbol whose two operands start with the value bound
        /// to Var; on success the frame is returned unchanged.
        /// </summary>
        [global::System.Serializable]
        public class KeywordClauseMatcher : global::Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public KeywordClauseMatcher(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }
            /// <summary>
            /// wfeFunctorCheckExpression is asked to check exp against SetSymbol; a non-null result
            /// replaces exp and is cast to Compound, and its cdr, the operands after the head, goes
            /// to MatchKeywordClause, while null gives the empty stream.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp=global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.SetSymbol))!=null) {
                    return MatchKeywordClause(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
                }
                else {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Needs exactly two operands, the first equalp to the first value of Var in cframe;
            /// with Var bound to x, operands (x 5) return cframe, while (y 5) or (x) give the empty
            /// stream.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordClause(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                bool tmpBool_2367 = !(exp.Length()==2);
                if (!tmpBool_2367) {
                    tmpBool_2367 = cframe.getBinding(Symbols.Var).firstValue().equalp(exp.car);
                    if (!tmpBool_2367) {
                        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        // The second operand is never compared, and cframe is returned as is, so a
                        // successful match adds no bindings.
                        exp = exp.cdr;
                        exp = exp.cdr;
                        return cframe;
                    }
                }
                else {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Entry point that the matcher runtime calls through SchMatcherFunc.
            /// </summary>
            public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchKeywordExpression(exp,cframe,env,globals);
            }
        } /*end of class schmatcherfunc*/
        /// <summary>
        /// Same clause check as KeywordClauseMatcher, but the expression must be headed by
        /// AndEqualSymbol.
        /// </summary>
        [global::System.Serializable]
        public class TailClauseMatcher : global::Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public TailClauseMatcher(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }
            /// <summary>
            /// A non-null result from the functor check is cast to Compound and its operands go to
            /// MatchTailClause; otherwise the empty stream is returned.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp=global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.AndEqualSymbol))!=null) {
                    return MatchTailClause(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
                }
                else {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly two operands, the first equalp to Var's first value; on success cframe comes
            /// back unchanged and the second operand is not examined.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailClause(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                bool tmpBool_2367 = !(exp.Length()==2);
                if (!tmpBool_2367) {
                    tmpBool_2367 = cframe.getBinding(Symbols.Var).firstValue().equalp(exp.car);
                    if (!tmpBool_2367) {
                        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        exp = exp.cdr;
                        exp = exp.cdr;
                        return cframe;
                    }
                }
                else {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Entry point that the matcher runtime calls through SchMatcherFunc.
            /// </summary>
            public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchTailExpression(exp,cframe,env,globals);
            }
        } /*end of class schmatcherfunc*/
        /// <summary>
        /// Two-level matcher: the outer expression is headed by SetSymbol and has exactly two
        /// operands, and its first operand must itself be headed by AndDot with the Var value as
        /// the first of its two operands.
        /// </summary>
        [global::System.Serializable]
        public class ListMatcher : global::Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public ListMatcher(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }
            /// <summary>
            /// The outer head check uses SetSymbol, just as KeywordClauseMatcher does; only the
            /// handling of the operands differs.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp=global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.SetSymbol))!=null) {
                    return MatchListItems(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
                }
                else {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The first operand goes through MatchListHead, and each frame it yields continues to
            /// MatchListEnd through call label 0, with the remaining operands, env and globals
            /// saved in the state array; an empty operand list gives the empty stream.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListItems(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return MatchListHead(exp.car,cframe,env,globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
                }
                else {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Succeeds only when exactly one operand remains after the head; for outer operands (h
            /// t) the rest is (t) and cframe is returned, while (h) leaves nil and (h t u) leaves
            /// two, and both give the empty stream.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListEnd(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(!((object)exp.cdr==(object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                    return cframe;
                }
                else {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Checks the first outer operand against AndDot and passes its operands on to
            /// MatchListHeadClause.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp=global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.AndDot))!=null) {
                    return MatchListHeadClause(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
                }
                else {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Same rule as the other clause matchers: two operands, the first equalp to Var's
            /// first value, with cframe returned unchanged.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListHeadClause(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                bool tmpBool_2367 = !(exp.Length()==2);
                if (!tmpBool_2367) {
                    tmpBool_2367 = cframe.getBinding(Symbols.Var).firstValue().equalp(exp.car);
                    if (!tmpBool_2367) {
                        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        exp = exp.cdr;
                        exp = exp.cdr;
                        return cframe;
                    }
                }
                else {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Continuation for MatchListItems: state holds the remaining operands, env and globals
            /// at indexes 0, 1 and 2, and arg is cast straight to Frame here, whereas
            /// PatternClosure.call takes arg.getHead().
            /// </summary>
            public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
                switch (label) {
                    case 0: r = this.MatchListEnd((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                }
                return r;
            }
            /// <summary>
            /// Entry point that the matcher runtime calls through SchMatcherFunc.
            /// </summary>
            public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchListExpression(exp,cframe,env,globals);
            }
        } /*end of class schmatcherfunc*/
        /// <summary>
        /// Selects the variant in apply: 3 is the two-argument form answering false, 2 uses
        /// KeywordClauseMatcher, 1 uses TailClauseMatcher and 0 uses the guarded ListMatcher form.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the ClosureAtom base, which is where the env used by apply and
        /// call comes from; the globals parameter is not stored.
        /// </summary>
        public PatternClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// exp is both a mode flag and a fallback value: reference equality with
        /// Symbols.CallXOperator asks for the full stream of results, and otherwise exp is what
        /// comes back when nothing binds.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable r2367 = null, binding2368 = null;
            switch (this.closureid) {
                // Id 3 has no CallXOperator branch, so a two-argument call gives Globals.FALSE
                // whatever exp is.
                case 3: binding2368 = BindTwoArguments(args,this.env,globals);if ((object)binding2368!=(object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {r2367 =ReturnFalse(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)binding2368.getHead()),globals);} break;
                // Without CallXOperator only the head of the binding stream, the first frame, is
                // adjoined and answered TRUE; with it, every frame is kept and turned into TRUE
                // through call label 2.
                case 2: binding2368 = MatchThreeArgs(args,this.env,globals);if ((object)binding2368!=(object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {if ((object)exp!=(object)Symbols.CallXOperator) {r2367 = ReturnTrueWhenMatched(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)binding2368.getHead()),globals);} else { r2367 = binding2368.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals})); } } break;
                case 1: binding2368 = MatchThreeArgsTail(args,this.env,globals);if ((object)binding2368!=(object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {if ((object)exp!=(object)Symbols.CallXOperator) {r2367 = ReturnTrueWhenTail(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)binding2368.getHead()),globals);} else { r2367 = binding2368.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {globals})); } } break;
                case 0: binding2368 = MatchGuardedArgs(args,this.env,globals);if ((object)binding2368!=(object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {if ((object)exp!=(object)Symbols.CallXOperator) {r2367 = ReturnTrueWhenEmpty(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)binding2368.getHead()),globals);} else { r2367 = binding2368.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {globals})); } } break;
            }
            // Fallback used when the chosen frame builder returned the empty stream, tested by
            // reference identity.
            if ((object)binding2368==(object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if ((object)exp==(object)Symbols.CallXOperator) {
                    // In stream mode a failed match is an empty result, not an error.
                    r2367 = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    // A symbol passed as exp is returned as the result unchanged.
                    r2367 = exp;
                } else {
                    // Any other exp cannot be returned as a value, so the failure is raised as
                    // OutOfTheLanguageException carrying exp.
                    throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return r2367;
        }
        /// <summary>
        /// Makes the same variant over a different environment; globals is passed as null, which
        /// the constructor does not store.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternClosure(this.closureid, env,null);
        }
    }
}
