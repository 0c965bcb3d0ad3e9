/*
 * Rewrites one input expression by pattern matching. BindSingleArgument binds Exp to the sole
 * element of an argument list, and Solve then tries a fixed series of clause matchers on the head
 * of Exp. The first matcher that succeeds has its result frame adjoined to the environment, and
 * the paired clause body then runs. Each body builds its output by applying operator values looked
 * up from the environment to lists assembled with crossCons and crossAppend. Matchers signal
 * success by returning a Frame and failure by returning KStream.theEmptyStream, and they chain
 * their steps through flatmap with GenericInternalFunction continuations. Solve and RunMainClause
 * define EventName and TheError in the environment before those names are read.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq {
    public partial class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// First defines TheError as the result of applying SegmentRef to two arguments: the value
        /// of applying Minus to ArgsLength and the cached constant z1209313, and the Args value.
        /// forceAllSolutions runs the definition at once, so TheError is bound before the result
        /// form below looks it up. Example: if ArgsLength holds 4, Minus receives 4 and the
        /// constant, and SegmentRef receives that difference together with Args.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMainClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TheError, 
              env.lookupVariable(Symbols.SegmentRef).apply(
                env.lookupVariable(Symbols.Minus).apply(
                  env.lookupVariable(Symbols.ArgsLength).
                    crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.z1209313).crossCons(
                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    )),
                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                  globals
                ).crossCons(
                  env.lookupVariable(Symbols.Args).
                    crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                ), 
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                globals
              )
            )).forceAllSolutions();
            // Builds the result by applying IfOp to two arguments: an EqualsOp test of two ColonId
            // values built from cached atoms, and one SeqOp form. SeqOp receives three
            // ArgToLocalVar forms, one each for RecordSet, AdStatus and TheError, followed by the
            // elements of Body. Each ArgToLocalVar gets the variable, a ResArrowReverse of a
            // TypeDot over two AmpId values, an initial value (a ColonId value, a ResArrowReverse
            // of an AmpId, or the result of Nothing) and a TRUE or FALSE flag. Each cached
            // single-element Compound is created on first use and reused afterwards, so m209320 is
            // built once and shared by all three TypeDot forms. Because Body is crossAppended onto
            // nil and then has the third ArgToLocalVar consed in front, Body's elements follow as
            // separate SeqOp arguments rather than as one nested list. No else branch is passed to
            // IfOp.
            return env.lookupVariable(Symbols.IfOp).
              apply(env.lookupVariable(Symbols.EqualsOp).
                apply(
                  env.lookupVariable(Symbols.ColonId).
                    apply((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(CompoundCache.z1209317==null?CompoundCache.z1209317=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209316, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CompoundCache.z1209317))), 
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                    globals
                  ).crossCons(
                    env.lookupVariable(Symbols.ColonId).
                      apply((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(CompoundCache.z1209099==null?CompoundCache.z1209099=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209098, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CompoundCache.z1209099))), 
                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                      globals
                    ).crossCons(
                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    )
                  ), 
                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                  globals
                ).crossCons(
                  env.lookupVariable(Symbols.SeqOp).
                    apply(env.lookupVariable(Symbols.ArgToLocalVar).
                      apply(
                        env.lookupVariable(Symbols.RecordSet).
                          crossCons(
                            env.lookupVariable(Symbols.ResArrowReverse).
                              apply(
                                env.lookupVariable(Symbols.TypeDot).
                                  apply(
                                    env.lookupVariable(Symbols.AmpId).
                                      apply(
                                        (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(CompoundCache.m209320==null?CompoundCache.m209320=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1209319, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CompoundCache.m209320))), 
                                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                        globals
                                      ).crossCons(
                                        env.lookupVariable(Symbols.AmpId).
                                          apply((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(CompoundCache.m209322==null?CompoundCache.m209322=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1209321, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CompoundCache.m209322))), 
                                          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                          globals
                                        ).crossCons(
                                          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                        )
                                      ), 
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                    globals
                                  ).crossCons(
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                  ), 
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                globals
                              ).crossCons(
                                env.lookupVariable(Symbols.ColonId).
                                  apply((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(CompoundCache.m209324==null?CompoundCache.m209324=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1209323, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CompoundCache.m209324))), 
                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                  globals
                                ).crossCons(
                                  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).
                                    crossCons(
                                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                    )
                                )
                              )
                          ), 
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                        globals
                      ).crossCons(
                        env.lookupVariable(Symbols.ArgToLocalVar).
                          apply(
                            env.lookupVariable(Symbols.AdStatus).
                              crossCons(
                                env.lookupVariable(Symbols.ResArrowReverse).
                                  apply(
                                    env.lookupVariable(Symbols.TypeDot).
                                      apply(
                                        env.lookupVariable(Symbols.AmpId).
                                          apply(
                                            (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(CompoundCache.m209320==null?CompoundCache.m209320=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1209319, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CompoundCache.m209320))), 
                                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                            globals
                                          ).crossCons(
                                            env.lookupVariable(Symbols.AmpId).
                                              apply(
                                                (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(CompoundCache.m209326==null?CompoundCache.m209326=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1209325, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CompoundCache.m209326))), 
                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                                globals
                                              ).crossCons(
                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                              )
                                          ), 
                                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                        globals
                                      ).crossCons(
                                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                      ), 
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                    globals
                                  ).crossCons(
                                    env.lookupVariable(Symbols.ResArrowReverse).
                                      apply(
                                        env.lookupVariable(Symbols.AmpId).
                                          apply(
                                            (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(CompoundCache.m209328==null?CompoundCache.m209328=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1209327, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CompoundCache.m209328))), 
                                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                            globals
                                          ).crossCons(
                                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                          ), 
                                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                        globals
                                      ).crossCons(
                                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).
                                          crossCons(
                                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                          )
                                      )
                                  )
                              ), 
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                            globals
                          ).crossCons(
                            env.lookupVariable(Symbols.ArgToLocalVar).
                              apply(
                                env.lookupVariable(Symbols.TheError).
                                  crossCons(
                                    env.lookupVariable(Symbols.ResArrowReverse).
                                      apply(
                                        env.lookupVariable(Symbols.TypeDot).
                                          apply(
                                            env.lookupVariable(Symbols.AmpId).
                                              apply(
                                                (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(CompoundCache.m209320==null?CompoundCache.m209320=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1209319, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CompoundCache.m209320))), 
                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                                globals
                                              ).crossCons(
                                                env.lookupVariable(Symbols.AmpId).
                                                  apply(
                                                    (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(CompoundCache.m209330==null?CompoundCache.m209330=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1209329, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):CompoundCache.m209330))), 
                                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                                    globals
                                                  ).crossCons(
                                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                                  )
                                              ), 
                                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                            globals
                                          ).crossCons(
                                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                          ), 
                                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                        globals
                                      ).crossCons(
                                        env.lookupVariable(Symbols.Nothing).
                                          apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, 
                                          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                          globals).
                                            crossCons(
                                              ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(
                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                              )
                                            )
                                      )
                                  ), 
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                                globals
                              ).crossCons(
                                env.lookupVariable(Symbols.Body).
                                  crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                              )
                          )
                      ), 
                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                      globals
                    ).crossCons(
                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    )
                ), 
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                globals
              );
        }

        /// <summary>
        /// Accepts an argument list only when it holds exactly one element. For example, (X) binds
        /// Exp to X, while () and (X Y) both produce the empty stream, meaning no match.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty PairFrame. The Frame itself is returned as the one-solution
            // result, so no stream wrapper is needed on success.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = 
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Rejects the list when it is empty or when its cdr is not nil, that is, when it has
            // more than one element.
            if (!((exp == 
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                   exp.cdr != 
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // addBinding's return value is what carries the new binding, so it is assigned
                // back before the frame is returned.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp, exp.car));
                return frame;
            }
            else
            {
                // The empty stream is the failure signal that the callers compare against.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Defines EventName as the empty list before any clause is tried, so the name exists in
        /// env when CollectResults later reads it and updates it with setVariable.
        /// forceAllSolutions makes the definition take effect before dispatch starts.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Solve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EventName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            return SolveClauses(env,globals);
        }
        /// <summary>
        /// Tries the clause matchers in a fixed order, and only the first matcher that returns
        /// something other than the empty stream is used. A later clause is never reached when an
        /// earlier one also matches. On success, only the first solution frame (getHead) of the
        /// matcher's result is adjoined, and any further solutions are ignored. The matching clause
        /// body then runs in the extended environment and its result is returned.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // getHead takes the first value of Exp's binding, and every matcher below inspects
            // that one expression.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = 
              env.lookupVariable(Symbols.Exp).getHead();
             // res holds whichever matcher's result is being tested. The assignment inside each
             // condition lets the taken branch reuse that result without calling the matcher
             // again.
             Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
              Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = 
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
              // Each matcher starts from the empty PairFrame and adds its bindings to that frame,
              // not to env directly.
              if ((res=this.m209146(expr,frame,env,globals)) != 
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The matched bindings become visible to the clause body only through this adjoin,
                // so the body must be called with the returned env.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));
                return z1209147(env,globals);
              } else if ((res=this.m209178(expr,frame,env,globals)) != 
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));
                return m209180(env,globals);
              } else if ((res=this.EvaluateCallArguments(expr,frame,env,globals)) != 
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));
                // Here the call-argument matcher has succeeded, and ApplyRelationRules runs with
                // its bindings in scope.
                return ApplyRelationRules(env,globals);
              } else if ((res=this.z1209245(expr,frame,env,globals)) != 
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));
                return m209246(env,globals);
              } else if ((res=this.z1209275(expr,frame,env,globals)) != 
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));
                return m209276(env,globals);
              } else if ((res=this.MatchFunctorClause(expr,frame,env,globals)) != 
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));
                // This is the last specific clause: a FuncallOp form whose arguments matched
                // MatchFunctorClause. Its Reference and Params bindings are then available to
                // CollectResults.
                return CollectResults(env,globals);
              } else {
                // When no clause matches, an empty frame is adjoined and the expression is
                // returned unchanged, so unmatched input passes through as is.
                res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));
                return env.lookupVariable(Symbols.Exp);
              }
        }
        /// <summary>
        /// Rebuilds a FuncallOp form from the bindings left by MatchFunctorClause: Reference,
        /// Params and the EventName value visible in env.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // Replaces EventName with StringType applied to the elements of its current value.
            // crossAppend onto nil passes those elements as the argument list instead of wrapping
            // them in a further list. forceAllSolutions runs the update before the lookups below
            // read EventName.
            env.setVariable(Symbols.EventName, 
              env.lookupVariable(Symbols.StringType).apply(
                env.lookupVariable(Symbols.EventName).
                  crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
                  globals)).forceAllSolutions();
              // Applies AdoCommonCallEventParamCorrection to EventName and Params, then splices
              // the elements of its result after Reference. FuncallOp therefore receives Reference
              // followed by the corrected elements as separate arguments.
              return env.lookupVariable(Symbols.FuncallOp).
                apply(
                  env.lookupVariable(Symbols.Reference).
                    crossCons(
                      env.lookupVariable(Symbols.AdoCommonCallEventParamCorrection).
                        apply(
                          env.lookupVariable(Symbols.EventName).
                            crossCons(
                              env.lookupVariable(Symbols.Params).crossCons(
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                            ),
                          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                          globals
                        ).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    ), 
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                    globals
                ); 
        }
        /// <summary>
        /// Succeeds only when exp is a compound whose functor is the FuncallOp symbol. In that case
        /// the arguments after the functor are handed to MatchArguments.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
              // A non-null result from wfeFunctorCheckExpression means the functor check passed.
              // The assignment replaces only the local exp, which is then used as a Compound.
              if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.FuncallOp)) != null)
              {
                // Example: for a form headed by FuncallOp with arguments a and b, MatchArguments
                // receives the list (a b).
                return  MatchArguments((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe,env,globals);
              } else { 
                // A form with a different functor fails this clause, and SolveClauses then falls
                // through to its final pass-through branch.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// Requires at least one argument. The first argument is matched by MatchElement, and the
        /// remaining arguments go to continuation 23.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
              // An empty argument list fails here, so a FuncallOp form with no arguments is not
              // matched by this clause.
              if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
              {
                // flatmap feeds each frame produced by MatchElement into the continuation. The
                // rest of the list, env and globals are captured in the object array for that
                // continuation to use. If MatchElement yields the empty stream, the continuation
                // is never called.
                return MatchElement(exp.car,cframe,env,globals).flatmap(
                  new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[]{ exp.cdr, env, globals })); }
              else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// Passes the list as both the segment start and the segment argument, so the whole
        /// remaining list is treated as one segment.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
              // The result is the frame returned by AddSegmentBinding, which holds the Params
              // binding.
              return AddSegmentBinding(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds Params to a SegmentAtom covering exp through to nil, so Params holds all of the
        /// remaining items as one value. This step always succeeds, even when exp is empty, in
        /// which case Params covers no items.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
              // Assigning to cframe changes only this parameter, so the caller sees the binding
              // only through the returned frame.
              return cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, 
                      new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Matches one argument in two stages. MatchHeadFunctor checks its shape and binds what it
        /// finds, and continuation 22 then runs for every frame that check yields.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
              Zenletia.Kablok.Runtime.evaluator.streams.Flowable fa = null;
              // fa is either a frame or the empty stream, and both can be flatmapped.
              fa = MatchHeadFunctor(exp,cframe,env,globals);
              // The original element exp is captured for the continuation, not the reduced form
              // that MatchHeadFunctor inspects.
              return fa.flatmap(
                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[]{ exp, env, globals }));
        }
        /// <summary>
        /// Binds Reference to the given expression. CollectResults later places Reference as the
        /// first argument of the rebuilt FuncallOp form.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddValueBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
              // As in AddSegmentBinding, only the returned frame carries the new binding.
              cframe = cframe.addBinding(
                   new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Reference, exp));
              return cframe;
        }
        /// <summary>
        /// Requires the element to be a compound whose functor is the ColonId symbol, then checks
        /// its arguments with MatchSingleItem.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
              // A null result means exp is not a ColonId form, and this element fails.
              if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ColonId)) != null)
              {
                // Only the arguments after the ColonId functor are passed on.
                return  MatchSingleItem((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr,cframe,env,globals);
              } else { 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// Requires exactly one argument, using the same rule as BindSingleArgument. Zero arguments
        /// or two or more both fail.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
              // The condition is true for a list of length one: it is not nil, and its cdr is nil.
              if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
              {
                return  MatchStringAtom(exp.car,cframe,env,globals);
              } else 
              { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// Accepts only a StringAtom. Any other atom or compound in this position fails the
        /// element.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
              // The type test comes before the cast, so the cast below cannot produce null.
              if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
              {
                // The string is turned into a list of characters, so the next matcher works on
                // single characters rather than the whole string.
                return  MatchCharacters((exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom).toCharList(),cframe,env,globals);
              } else 
              { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// Delegates character matching to m209278, passing the character list as both of its list
        /// arguments.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharacters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
              // The frame stream returned by m209278 becomes the result of MatchStringAtom,
              // MatchSingleItem and MatchHeadFunctor, and therefore decides whether this argument
              // matches.
              return m209278(exp,exp,cframe,env,globals);
        }
    }
}
