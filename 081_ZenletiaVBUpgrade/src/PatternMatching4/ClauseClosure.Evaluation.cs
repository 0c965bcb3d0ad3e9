/*
 * Implements the matching and action steps of a pattern-matching clause over Kablok s-expressions,
 * using frames of bindings and lazy solution streams. The Bind* methods accept only a one-element
 * argument list and bind its element, returning an empty stream when the shape does not fit.
 * EvaluateHeadExpression drives a chain of matchers: VariableListDirective, then
 * InterleaveSegments, then VariableDirective, then VarDirective, each narrowing the expression and
 * adding bindings to the frame. The other actions read and write variables in the environment and
 * build new forms by applying directive functions to lists made with crossCons.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.PatternMatching4 {
    public partial class ClauseClosure : ClosureAtom {
        /// <summary>
        /// The IsMigratingUsercontrol flag is set to TRUE only for the call to AddWfcFormMethods
        /// and reset to FALSE afterwards, so the call sees the flag raised and later code does not.
        /// Each step is forced at once so these side effects happen in this order.
        /// </summary>
        public Flowable CollectSolutions(Environment env, Globals globals) {
            env.setVariable(SymbolCatalog.IsMigratingUsercontrol, Globals.TRUE).forceAllSolutions();
            // AddWfcFormMethods gets a one-element argument list holding Name's value. The result
            // is stored as Myresult so it can be returned once the flag is lowered.
            env.defineVariable(SymbolCatalog.Myresult, env.lookupVariable(SymbolCatalog.AddWfcFormMethods).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            env.setVariable(SymbolCatalog.IsMigratingUsercontrol, Globals.FALSE).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Myresult);
        }
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // The test passes only for a list of exactly one element, with a non-nil list and a
            // nil tail. For example, (d) binds Decl to d, while () and (d e) give the empty
            // stream, meaning no match.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Decl, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable EvaluateDispatch(Environment env, Globals globals) {
            return EvaluateHeadExpression(env, globals);
        }
        public Flowable EvaluateHeadExpression(Environment env, Globals globals) {
            // Only the first solution of Decl's value is taken as the expression to match.
            Sexp exp = env.lookupVariable(SymbolCatalog.Decl).getHead();
            Flowable retVal;
            Frame cframe = PairFrame.nil;
            // On a match, the first solution frame's bindings (Mods, Name, RestVar, and any
            // bindings the flatmap step adds) are adjoined, and Name's value is returned. With no
            // match, an empty frame is adjoined and Segment is applied to no arguments instead.
            if ((retVal = EvaluateFunctorArguments(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)retVal.getHead());
                return env.lookupVariable(SymbolCatalog.Name);
            }
            else {
                retVal = PairFrame.nil;
                env = env.adjoin((Frame)retVal.getHead());
                return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);
            }
        }
        public Flowable EvaluateFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression returns null when exp is not headed by the given
            // directive. Otherwise its arguments are the cdr of the returned compound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VariableListDirective)) != null) {
                return EvaluateArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Splits the list into a leading segment bound as Mods and a final element that must match
        /// a variable directive. ordScreenSpace keeps the frame from before Mods was added, for the
        /// deferred continuation.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame ordScreenSpace = cframe;
            Flowable retVal = null;
            // The segment starts empty (start and end both iseg). It grows as setEnd moves its end
            // past each skipped element, so the Mods binding, which holds this same object, sees
            // the growth.
            SegmentAtom token = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(
              new Binding(
                SymbolCatalog.Mods, token
                ));
            // EvaluateSingleArgument succeeds only on the last element. For (a b c), the attempts
            // at (a b c) and (b c) fail, and the attempt at (c) runs with Mods covering (a b).
            while (exp != Compound.nil) {
                bool cond = (retVal = EvaluateSingleArgument(exp, cframe, env, globals)) != KStream.theEmptyStream;
                if (cond) {
                    // The first solutions are returned now. The remaining work is wrapped in a
                    // promise holding the current position, the segment start and the frame
                    // without Mods, and is interleaved in lazily.
                    return retVal.interleave((Forzable)(new GenericPromise((DelayedCallInterface)this, 21,
                        new object[] { exp, iseg, ordScreenSpace, env, globals })));
                }
                else {
                    exp = exp.cdr;
                    token.setEnd(exp);
                }
            }

            // Reached only after exp has run out, so this is the call with nil and yields the
            // empty stream.
            return EvaluateSingleArgument(exp, cframe, env, globals);
        }
        public Flowable EvaluateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Same exactly-one-element test as BindFirstArgument.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchSingleFunctor(exp.car, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VariableDirective)) != null) {
                return FlatMapArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// With an empty argument list there is no solution. Otherwise every frame produced by
        /// matching the first argument as a VarDirective form is passed to internal function 20,
        /// along with the remaining arguments.
        /// </summary>
        public Flowable FlatMapArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return EvaluateOperands(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentFromExpression(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// TypeName is bound to a segment spanning the whole of exp through the end of the list.
        /// iseg is not read. The single frame is returned as the only solution.
        /// </summary>
        public Flowable BindSegmentFromExpression(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(
              new Binding(
                SymbolCatalog.TypeName, new SegmentAtom(exp, Compound.nil)
                ));
        }
        public Flowable EvaluateOperands(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VarDirective)) != null) {
                return BindFirstOperand(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// A VarDirective form needs at least one argument. Its first argument becomes Name and the
        /// tail is bound as RestVar, so (n) gives RestVar an empty segment.
        /// </summary>
        public Flowable BindFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(
                new Binding(
                  SymbolCatalog.Name, exp.car
                  ));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return BindOperandSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(
              new Binding(
                SymbolCatalog.RestVar, new SegmentAtom(exp, Compound.nil)
                ));
        }
        /// <summary>
        /// Binds X to the sole element of a one-element list, the same as BindFirstSymbol.
        /// </summary>
        public Flowable BindHeadSymbol(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable ApplyToEmptyList(Environment env, Globals globals) {
            // ResArrowName is called with a one-element list holding X's value.
            return env.lookupVariable(SymbolCatalog.ResArrowName)
              .apply(
                env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals
            );
        }
        public Flowable BindFirstSymbol(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable InstallBuiltins(Environment env, Globals globals) {
            // Containername is fixed to X's value before the forms below are built from it.
            env.defineVariable(SymbolCatalog.Containername, env.lookupVariable(SymbolCatalog.X)).forceAllSolutions();
            // Appends to RubyContainersSuspendLayout a Segment of a CallDirective form. Its callee
            // is a DotDirective over a DotDirective of ThisDirective and the container id, plus
            // the SuspendLayoutName id, and its parameter list is an empty ParamDirective. Each
            // a.crossCons(b.crossCons(nil)) builds the two-element list (a b).
            env.setVariable(SymbolCatalog.RubyContainersSuspendLayout,
            env.lookupVariable(SymbolCatalog.AppendSegment)
              .apply(
                env.lookupVariable(SymbolCatalog.RubyContainersSuspendLayout).crossCons(
                env.lookupVariable(SymbolCatalog.Segment)
                .apply(
                  env.lookupVariable(SymbolCatalog.CallDirective)
                  .apply(
                    env.lookupVariable(SymbolCatalog.DotDirective)
                    .apply(
                      env.lookupVariable(SymbolCatalog.DotDirective)
                      .apply(
                        env.lookupVariable(SymbolCatalog.ThisDirective)
                        .apply(
                          Compound.nil, null, globals
                        ).crossCons(
                        env.lookupVariable(SymbolCatalog.IdDirective)
                        .apply(
                          env.lookupVariable(SymbolCatalog.Containername)
                          .crossCons(
                            Compound.nil
                          ), null, globals
                        ).crossCons(
                          Compound.nil
                        )
                      ), null, globals
                      ).crossCons(
                        env.lookupVariable(SymbolCatalog.IdDirective)
                        .apply(
                            (Compound)SexpressionConstants.CompoundHolder45 ??
                            (SexpressionConstants.CompoundHolder45 = new Compound(SexpressionConstants.SuspendLayoutName,
                                Compound.nil
                              )
                            )
                            , null, globals
                          ).crossCons(
                            Compound.nil
                          )
                        ), null, globals
                      ).crossCons(
                        env.lookupVariable(SymbolCatalog.ParamDirective)
                        .apply(
                        Compound.nil, null, globals
                        ).crossCons(
                        Compound.nil
                      )
                      ), null, globals
                      ).crossCons(
                      Compound.nil
                    ), null, globals
                    ).crossCons(
                      Compound.nil
                    )
                  ), null, globals
                )
                ).forceAllSolutions();
            // Builds the same call shape as above for RubyContainersResumeLayout, but with
            // ResumeLayoutName. Its ParamDirective holds one argument, FalseDirective applied to
            // nothing. The id lists in CompoundHolder44 and CompoundHolder45 are created on first
            // use and reused afterwards.
            return env.setVariable(SymbolCatalog.RubyContainersResumeLayout,
            env.lookupVariable(SymbolCatalog.AppendSegment)
              .apply(
                env.lookupVariable(SymbolCatalog.RubyContainersResumeLayout).crossCons(
                env.lookupVariable(SymbolCatalog.Segment)
                .apply(
                  env.lookupVariable(SymbolCatalog.CallDirective)
                  .apply(
                    env.lookupVariable(SymbolCatalog.DotDirective)
                    .apply(
                      env.lookupVariable(SymbolCatalog.DotDirective)
                      .apply(
                        env.lookupVariable(SymbolCatalog.ThisDirective)
                        .apply(
                          Compound.nil, null, globals
                        ).crossCons(
                        env.lookupVariable(SymbolCatalog.IdDirective)
                        .apply(
                          env.lookupVariable(SymbolCatalog.Containername)
                          .crossCons(
                            Compound.nil
                          ), null, globals
                        ).crossCons(
                          Compound.nil
                        )
                      ), null, globals
                      ).crossCons(
                        env.lookupVariable(SymbolCatalog.IdDirective)
                        .apply(
                            (Compound)SexpressionConstants.CompoundHolder44 ??
                            (SexpressionConstants.CompoundHolder44 = new Compound(SexpressionConstants.ResumeLayoutName,
                                Compound.nil
                              )
                            )
                            , null, globals
                          ).crossCons(
                            Compound.nil
                          )
                        ), null, globals
                      ).crossCons(
                        env.lookupVariable(SymbolCatalog.ParamDirective)
                        .apply(
                        env.lookupVariable(SymbolCatalog.FalseDirective)
                        .apply(
                            Compound.nil, null, globals
                          ).crossCons(
                            Compound.nil
                          )
                        , null, globals
                        ).crossCons(
                        Compound.nil
                      )
                      ), null, globals
                      ).crossCons(
                      Compound.nil
                    ), null, globals
                    ).crossCons(
                      Compound.nil
                    )
                  ), null, globals
                )
                );
        }
    }
}
