/*
 * Implements a family of pattern-matching special forms selected by `closureid`, each applied to a
 * single argument expression. Each form first matches its argument into a binding frame, or into
 * the empty stream on failure, and then runs a body in `env` extended by that frame. When the
 * caller passes `Symbols.CallXOperator`, the body is mapped over every matching frame; otherwise
 * only the head frame is used. `call` is the continuation dispatcher: each
 * `GenericInternalFunction(this, label, state)` handed to `flatmap` returns into `call` with that
 * label and its packed `state` array, so the labels and state layouts must stay in step with their
 * creators.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

        /// <summary>
        /// Closure whose `apply` behaviour is fixed by `closureid` (0 to 3) and whose `call` serves
        /// as the callback target for its own stream operations.
        /// </summary>
        [Serializable]
        public class SpecialFormClosure7 : ClosureAtom {
            /// <summary>
            /// Chooses the `apply` branch; `getcopy` carries it over to copies.
            /// </summary>
            public int closureid = 0;
            /// <summary>
            /// The `globals` argument is not stored; globals reach the bodies through each `apply`
            /// call instead.
            /// </summary>
            public SpecialFormClosure7(int cid, Environment env, Globals globals) : base(env) {
                this.closureid = cid;
            }
            /// <summary>
            /// Resumes a computation suspended in a `flatmap`; `label` picks the step and `state`
            /// holds whatever the creator packed, e.g. `{globals}` for labels 4 and 5, `{env,
            /// globals}` for labels 0, 1 and 3, and `{frame}` for label 2.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg) {
                Flowable there = null;
                switch (label) {
                    // Per-frame body for closureid 3 under `CallXOperator`; `arg` is a stream
                    // element whose head is the matched frame.
                    case 5: {
                        // The extended environment passes through the shared static
                        // `InternalFunction.addjoinresult` before use.
                        InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                        there = this.ApplyWithNoArguments(InternalFunction.addjoinresult, (Globals)state[0]);
                        } break;
                    // Per-frame body for closureid 1 under `CallXOperator`, the same as label 5
                    // but running `ExecuteWithEnvironment`.
                    case 4: {
                        InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                        there = this.ExecuteWithEnvironment(InternalFunction.addjoinresult, (Globals)state[0]);
                        } break;
                    // Filters a matched frame for closureid 1: the frame survives only if the
                    // `IsLocalVar` test in the extended environment yields a non-false result.
                    case 3: {
                        Flowable theConclusion = null;
                        theConclusion = this.ExecuteListProcedure(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                        // No solutions from the test means the frame is rejected.
                        if (theConclusion == KStream.theEmptyStream) {
                            there = KStream.theEmptyStream;
                        } else {
                            // A single solution is checked directly, so `FALSE` rejects the frame
                            // and any other value keeps it.
                            if (theConclusion.isSingletonStream()) {
                                if (theConclusion == Globals.FALSE) {
                                    there = KStream.theEmptyStream;
                                } else {
                                    return arg as Sexp;
                                }
                            } else {
                                // Several solutions: each is checked by label 2, which returns the
                                // frame once per non-false solution.
                                object[] args = { arg } ;
                                return theConclusion.flatmap(new GenericInternalFunction(this, 2, args));
                            }
                        }
                        } break;
                    // `state[0]` is the frame carried from label 3.
                    case 2: {
                        if (arg != Globals.FALSE) {
                            there = state[0] as Flowable;
                        } else {
                            there = KStream.theEmptyStream;
                        }
                        } break;
                    // Continuation from `AssignVariable` that extends the first equality test with
                    // a second one.
                    case 1: {
                        there = this.EvaluateIfNotFalse(arg as Sexp, (Environment)state[0], (Globals)state[1]);
                        } break;
                    // Continuation from `EvaluateIfNotFalse` that just validates and passes on the
                    // second test's result.
                    case 0: {
                        there = this.ReturnFalseOrArgument(arg as Sexp, (Environment)state[0], (Globals)state[1]);
                        } break;
                }
                return there;
            }
            /// <summary>
            /// Matches `args` for the selected form and runs its body; if matching fails, the
            /// result depends on `exp` rather than on the form.
            /// </summary>
            public override Flowable apply(Compound args, Flowable exp, Globals globals)  {
                Flowable there = null;
                Flowable abinding = null;
                switch (this.closureid) {
                    // Matches `(ThisMarker)` with no operands and applies `IdMarker` to the
                    // current module name.
                    case 3: {
                        abinding = this.EvaluateFirstArgument(args, this.env, globals);
                        if (!(abinding == KStream.theEmptyStream)) {
                            // Without `CallXOperator` only the first frame is used; with it every
                            // frame is processed via label 5.
                            if (!(exp == Symbols.CallXOperator)) {
                                there = this.ApplyWithNoArguments(this.env.adjoin((Frame)abinding.getHead()), globals);
                            } else {
                                Object[] xargs = { globals } ;
                                there = abinding.flatmap(new GenericInternalFunction(this, 5, xargs));
                            }
                        }
                        } break;
                    // Binds `Expr` to the single argument, reports it, then returns `IdMarker`
                    // applied to a blank text; there is no `CallXOperator` branch here.
                    case 2: {
                        abinding = this.BindFirstArgument(args, this.env, globals);
                        if (!(abinding == KStream.theEmptyStream)) {
                            there = this.RunAndReturnCachedList(this.env.adjoin((Frame)abinding.getHead()), globals);
                        }
                        } break;
                    // Matches `(IdSymbol name)`, keeps frames where `name` passes the `IsLocalVar`
                    // test, then runs the `RenamesLocalVar` lookup.
                    case 1: {
                        abinding = this.ProcessBodyForEach(args, this.env, globals);
                        if (!(abinding == KStream.theEmptyStream)) {
                            if (!(exp == Symbols.CallXOperator)) {
                                there = this.ExecuteWithEnvironment(this.env.adjoin((Frame)abinding.getHead()), globals);
                            } else {
                                Object[] xargs = { globals } ;
                                there = abinding.flatmap(new GenericInternalFunction(this, 4, xargs));
                            }
                        }
                        } break;
                    // Binds `Id` to the single argument and computes its output name through
                    // `EvaluateConditional`.
                    case 0: {
                        abinding = this.BindConditionArgument(args, this.env, globals);
                        if (!(abinding == KStream.theEmptyStream)) {
                            there = this.EvaluateConditional(this.env.adjoin((Frame)abinding.getHead()), globals);
                        }
                        } break;
                }
                // A failed match (empty stream) yields the empty stream under `CallXOperator`,
                // returns a bare symbol unchanged, and raises `OutOfTheLanguageException` for
                // anything else.
                if (abinding == KStream.theEmptyStream) {
                    if (exp == Symbols.CallXOperator) {
                        return KStream.theEmptyStream;
                    } else {
                        if (exp is SymbolAtom) {
                            return exp;
                        } else {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }
                }
                return there;
            }
            /// <summary>
            /// The copy keeps `closureid` but is rebuilt on the given environment; passing null for
            /// globals is harmless because the constructor ignores it.
            /// </summary>
            public override ClosureAtom getcopy(Environment env) {
                SpecialFormClosure7 clos = new SpecialFormClosure7(this.closureid, env, null);
                return clos;
            }
                /// <summary>
                /// Accepts exactly one argument, so `(x)` matches while `()` or `(x y)` yield the
                /// empty stream.
                /// </summary>
                public Flowable EvaluateFirstArgument(Compound exp, Environment env, Globals globals) {
                    Frame aframe = PairFrame.nil;
                    if (exp != Compound.nil && exp.cdr == Compound.nil) {
                        return this.EvaluateAfterKeyword(exp.car, aframe, env, globals);
                    } else {
                        return KStream.theEmptyStream;
                    }
                }

                /// <summary>
                /// `wfeFunctorCheckExpression` returns the expression when its functor is
                /// `ThisMarker` and null otherwise, so its operand list is then checked.
                /// </summary>
                public Flowable EvaluateAfterKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
                    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ThisMarker))!=null) {
                        return this.ReturnFrameAtEnd((exp as Compound).cdr, cframe, env, globals);
                    } else {
                        return KStream.theEmptyStream;
                    }
                }

                /// <summary>
                /// Succeeds, returning the unchanged frame, only when no operands remain.
                /// </summary>
                public Flowable ReturnFrameAtEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
                    if (exp == Compound.nil) {
                        return cframe;
                    } else {
                        return KStream.theEmptyStream;
                    }
                }

                /// <summary>
                /// Looks up `IdMarker` as a procedure and applies it to a one-element list holding
                /// the value of `CurrentModuleName`.
                /// </summary>
                public Flowable ApplyWithNoArguments(Environment env, Globals globals) {
                    return env.lookupVariable(Symbols.IdMarker).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons(Compound.nil), null, globals);
                }


                /// <summary>
                /// For `(e)` returns the frame `{Expr: e}`; any other argument count fails.
                /// </summary>
                public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
                    Frame aframe = PairFrame.nil;
                    if (exp != Compound.nil && exp.cdr == Compound.nil) {
                        aframe = aframe.addBinding(new Binding(Symbols.Expr, exp.car));
                        return aframe;
                    } else {
                        return KStream.theEmptyStream;
                    }
                }

                public Flowable RunAndReturnCachedList(Environment env, Globals globals) {
                    // Reports `(RescueTypeMessage <Expr>)` through `ReportErrorToConsole`;
                    // `forceAllSolutions` makes the lazy report actually run before the result is
                    // built.
                    env.lookupVariable(Symbols.ReportErrorToConsole).apply(UpgradeSymbols.RescueTypeMessage.crossCons(env.lookupVariable(Symbols.Expr).crossCons(Compound.nil)), null, globals).forceAllSolutions();
                    // The `(BlankText)` argument list is created on first use and cached in
                    // `UpgradeSymbols.CompoundSlot64` for later calls.
                    return env.lookupVariable(Symbols.IdMarker).apply((UpgradeSymbols.CompoundSlot64 ?? (UpgradeSymbols.CompoundSlot64=new Compound(UpgradeSymbols.BlankText,Compound.nil))) as Compound, null, globals);
                }


                /// <summary>
                /// For `((IdSymbol foo))` the inner match gives the frame `{IdName: foo}`, which is
                /// then filtered by label 3 in `call`.
                /// </summary>
                public Flowable ProcessBodyForEach(Compound exp, Environment env, Globals globals) {
                    Frame aframe = PairFrame.nil;
                    if (exp != Compound.nil && exp.cdr == Compound.nil) {
                        Flowable stream = this.EvaluateExpression(exp.car, aframe, env, globals);
                        object[] args = { env, globals };
                        // `env` and `globals` are packed in this order because label 3 reads
                        // `state[0]` and `state[1]`.
                        return stream.flatmap(new GenericInternalFunction(this, 3, args));
                    } else {
                        return KStream.theEmptyStream;
                    }
                }

                /// <summary>
                /// Applies the `IsLocalVar` member of the `SymbolTable` value to the bound
                /// `IdName`.
                /// </summary>
                public Flowable ExecuteListProcedure(Environment env, Globals globals) {
                    return MUtils.the_sexecuting(Symbols.IsLocalVar, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.IdName).crossCons(Compound.nil), null, globals);
                }

                public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
                    return this.EvaluateAfterSymbol(exp, cframe, env, globals);
                }


                /// <summary>
                /// Requires the functor `IdSymbol` and hands its operand list on for binding.
                /// </summary>
                public Flowable EvaluateAfterSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
                    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol))!=null) {
                        return this.BindSymbolArgument((exp as Compound).cdr, cframe, env, globals);
                    } else {
                        return KStream.theEmptyStream;
                    }
                }

                /// <summary>
                /// Adds `IdName` bound to the sole operand; zero or several operands fail.
                /// </summary>
                public Flowable BindSymbolArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
                    if (exp != Compound.nil && exp.cdr == Compound.nil) {
                        cframe = cframe.addBinding(new Binding(Symbols.IdName,exp.car));
                        return cframe;
                    } else {
                        return KStream.theEmptyStream;
                    }
                }

                /// <summary>
                /// Applies the `RenamesLocalVar` member of the `SymbolTable` value to the value of
                /// `VarName`.
                /// </summary>
                public Flowable ExecuteWithEnvironment(Environment env, Globals globals) {
                    return MUtils.the_sexecuting(Symbols.RenamesLocalVar, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.VarName).crossCons(Compound.nil), null, globals);
                }

                /// <summary>
                /// For `(e)` returns the frame `{Id: e}`; otherwise fails.
                /// </summary>
                public Flowable BindConditionArgument(Compound exp, Environment env, Globals globals) {
                    Frame aframe = PairFrame.nil;
                    if (exp != Compound.nil && exp.cdr == Compound.nil) {
                        aframe = aframe.addBinding(new Binding(Symbols.Id,exp.car));
                        return aframe;
                    } else {
                        return KStream.theEmptyStream;
                    }
                }

                public Flowable EvaluateConditional(Environment env, Globals globals) {
                    // `notNull` is `TRUE` when `IsNull` on `LetPropVariableMappedInProperty` gives
                    // `FALSE`, i.e. the inversion turns a null test into a not-null flag.
                    Flowable notNull = env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.LetPropVariableMappedInProperty).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                    // The equality is evaluated only when `notNull` holds, comparing the `IdName`
                    // of `Id` with the generated case-sensitive value string.
                    Flowable sameValue = notNull.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(Symbols.Equal).apply(MUtils.the_sexecuting(Symbols.IdName, env.lookupVariable(Symbols.Id)).crossCons(env.lookupVariable(Symbols.GenerateCaseSensitiveValueString).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
                    // When the property is null or the names differ, the plain name is returned;
                    // otherwise a new name is worked out in `AssignVariable`.
                    if (sameValue.getHead() == Globals.FALSE) {
                        // When `UseBrakets` of `Id` is not false, the name is wrapped as
                        // open-bracket string, name, close-bracket string via `StringAppend`;
                        // otherwise the `IdName` itself is returned.
                        return MUtils.the_sexecuting(Symbols.UseBrakets, env.lookupVariable(Symbols.Id)).getHead() == Globals.FALSE ? (((Sexp)(Globals.TRUE)).getHead() == Globals.FALSE ? Globals.FALSE : MUtils.the_sexecuting(Symbols.IdName, env.lookupVariable(Symbols.Id))) : env.lookupVariable(Symbols.StringAppend).apply((UpgradeSymbols.OpenBracketString).crossCons(MUtils.the_sexecuting(Symbols.IdName, env.lookupVariable(Symbols.Id)).crossCons((UpgradeSymbols.CloseBracketString).crossCons(Compound.nil))), null, globals);
                    } else {
                        return this.AssignVariable(env, globals);
                    }
                }

                public Flowable AssignVariable(Environment env, Globals globals) {
                    // Queries `GetInfo` on the symbol table for `Id`, forcing it so that its
                    // effects occur before `LetPropNewNameForValue` is read.
                    MUtils.the_sexecuting(Symbols.GetInfo, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Id).crossCons(Compound.nil), null, globals).forceAllSolutions();
                    Flowable assignment;
                    // A new name is computed only while `LetPropNewNameForValue` is still null;
                    // otherwise the existing value is returned unchanged.
                    if (env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.LetPropNewNameForValue).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
                        // First test: whether the `CompleteName` of `Id` equals `CodeMinus1`.
                        Flowable sameCode = env.lookupVariable(Symbols.Equal).apply(MUtils.the_sexecuting(Symbols.CompleteName, env.lookupVariable(Symbols.Id)).crossCons((UpgradeSymbols.CodeMinus1).crossCons(Compound.nil)), null, globals);
                        object[] args = { env, globals };
                        // Label 1 turns a false first test into the second test (`CompleteName`
                        // equals the generated string), so the head is false only when both fail;
                        // then the name stays `CompleteName`, else `Rename` of the generated
                        // string with `Code2` is stored.
                        assignment = env.setVariable(Symbols.LetPropNewNameForValue, sameCode.flatmap(new GenericInternalFunction(this, 1, args)).getHead() == Globals.FALSE ? MUtils.the_sexecuting(Symbols.CompleteName, env.lookupVariable(Symbols.Id)) : env.lookupVariable(Symbols.Rename).apply(env.lookupVariable(Symbols.GenerateCaseSensitiveValueString).apply(Compound.nil, null, globals).crossCons((UpgradeSymbols.Code2).crossCons(Compound.nil)), null, globals));
                    } else {
                        assignment = Compound.nil;
                    }
                    // Forces the stored assignment, or the empty `Compound.nil` when nothing was
                    // set, before the variable is read back.
                    assignment.forceAllSolutions();
                    return env.lookupVariable(Symbols.LetPropNewNameForValue);
                }

                /// <summary>
                /// Rejects a symbolic value by throwing; a false first test falls through to the
                /// second comparison, while any other value is returned as the result.
                /// </summary>
                public Flowable EvaluateIfNotFalse(Sexp arg, Environment env, Globals globals) {
                    if (!(arg.symbolicP())) {
                    } else {
                        throw new UnknownErrorException("Condition not reducible to constant");
                    }
                    // The second comparison's result is routed through label 0, which repeats the
                    // same symbolic check on it.
                    if (!(arg != Globals.FALSE)) {
                        object[] args = { env, globals };
                        return env.lookupVariable(Symbols.Equal).apply(MUtils.the_sexecuting(Symbols.CompleteName, env.lookupVariable(Symbols.Id)).crossCons(env.lookupVariable(Symbols.GenerateCaseSensitiveValueString).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, args));
                    } else {
                        return arg;
                    }
                }

                /// <summary>
                /// Last step of the two-test chain: throws on a symbolic result and otherwise
                /// returns `FALSE` or the value itself.
                /// </summary>
                public Flowable ReturnFalseOrArgument(Sexp arg, Environment env, Globals globals) {
                    if (!(arg.symbolicP())) {
                    } else {
                        throw new UnknownErrorException("Condition not reducible to constant");
                    }
                    if (!(arg != Globals.FALSE)) {
                        return Globals.FALSE;
                    } else {
                        return arg;
                    }
                }

        }
}
