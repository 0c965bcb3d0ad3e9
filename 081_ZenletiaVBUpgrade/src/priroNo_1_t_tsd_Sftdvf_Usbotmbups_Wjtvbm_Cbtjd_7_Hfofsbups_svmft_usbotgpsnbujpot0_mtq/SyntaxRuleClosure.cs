/*
 * Rewrites a two-element argument list into a call on a rule chosen by closureid. An (x
 * (PlusMarker x One)) shape goes to the PosIncrement value. A PlusMarker form whose second operand
 * is CompoundCache.MinusOne, or a MinusMarker form of One, goes to PosDecrement. (x (DivideMarker
 * x y)) or (x (StarMarker x y)) go to DivideAssignMarker or MultiplyAssignMarker together with y.
 * Each Match method returns either a Frame binding Exp (and Other) or the empty stream, and later
 * steps compare against the Exp binding made earlier, so they must run in chain order; apply runs
 * the match, then its Build method, and call resumes deferred steps by label.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {
    /// <summary>
    /// Every instance carries all four rules; closureid picks the one apply runs, and guard and
    /// builder values are looked up in the env inherited from ClosureAtom.
    /// </summary>
    [Serializable()]  public class SyntaxRuleClosure: ClosureAtom {
   		
        /// <summary>
        /// Binds Exp to the first argument and drops the frame unless the guard holds. Each
        /// surviving frame then continues through label 7, which hands the rest of the list to
        /// MatchDecrementRest. An empty argument list yields the empty stream.
        /// </summary>
        public Flowable MatchDecrement(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                               , Globals globals) {
            Frame nframe = PairFrame.nil;
            if (exp != Compound.nil) {
    					return FilterDecrementGuard(BindDecrementTarget(exp.car, nframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 7, new Object[]{ exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchDecrementRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                                           , Globals globals) {
            // Accepts only a list with exactly one remaining element, the PlusMarker form; both
            // nil and a longer list yield the empty stream.
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
		            return MatchDecrementPlus(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchDecrementPlus(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                             , Globals globals) {
          // wfeFunctorCheckExpression gives non-null only for a form headed by PlusMarker; the
          // cast to Compound relies on that, and cdr drops the functor to leave the operands.
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PlusMarker)) != null) {
            return MatchDecrementPlusArgs(((Compound)exp).cdr, cframe, env, globals);
          }
          return KStream.theEmptyStream;
        }
        public Flowable MatchDecrementPlusArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                                          , Globals globals) {
            // The first operand must be equalp to the value already bound to Exp, so (x
            // (PlusMarker y ...)) fails here when y differs from x.
            if (!(exp == Compound.nil || !cframe.getBinding(SymbolRegistry.Exp).firstValue().equalp(exp.car))) {
                exp = exp.cdr;
            } else {
		            return KStream.theEmptyStream;
            }
            // Exactly one operand must remain after the first, and it goes on to the operand
            // check.
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
		            return MatchDecrementOperand(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchDecrementOperand(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                , Globals globals) {
            // The frame is captured for the promise so the delayed branch sees the same bindings
            // as the literal branch.
            Frame _vbupgrade_nframe = cframe;
            Flowable matchresult136254 = null;
            matchresult136254 = MatchMinusOneLiteral(exp, cframe, env, globals);
            // Results of the CompoundCache.MinusOne literal check are interleaved with a promise
            // (label 6) that runs the MinusMarker check only when the stream is forced, so either
            // spelling of the operand yields the frame.
            return matchresult136254.interleave(new GenericPromise(this, 6, new Object[]{ exp, _vbupgrade_nframe, env, globals}));
        }
        /// <summary>
        /// Target of promise label 6; it only forwards to MatchNegatedOne.
        /// </summary>
        public Flowable MatchNegatedOneDelayed(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                             , Globals globals) {
            return MatchNegatedOne(exp, cframe, env, globals);
        }
        public Flowable MatchMinusOneLiteral(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                              , Globals globals) {
            if (!exp.equalp(CompoundCache.MinusOne)) {
		            return KStream.theEmptyStream;
            }
            // Success is signalled by returning the incoming frame itself, with no new bindings.
            return cframe;
        }
        public Flowable MatchNegatedOne(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                             , Globals globals) {
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MinusMarker)) != null) {
            return MatchNegatedOneArgs(((Compound)exp).cdr, cframe, env, globals);
          }
          return KStream.theEmptyStream;
        }
        public Flowable MatchNegatedOneArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                                          , Globals globals) {
		       // Accepts exactly one operand equal to CompoundCache.One, so (MinusMarker One)
		       // matches while (MinusMarker) or (MinusMarker One One) do not.
		       if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.One))) {
		            return cframe;
		       }
           return KStream.theEmptyStream;
        }
        public Flowable FilterDecrementGuard(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                                    , Globals globals) {
            // Matching already failed, so the guard is never evaluated.
            if (matchresult == KStream.theEmptyStream) {
		            return KStream.theEmptyStream;
            }
            Flowable r136255 = null;
            // The guard is evaluated in env extended with the match frame, so the match bindings
            // shadow outer names.
            r136255 = DecrementGuard(env.adjoin((Frame)matchresult), globals);
            // An empty guard result drops the match.
            if (r136255 == KStream.theEmptyStream) {
                r136255 = KStream.theEmptyStream;
            } else if (r136255.isSingletonStream()) {
	              if (r136255 != Globals.FALSE) {
	                  r136255 = matchresult;
	              } else {
	                  r136255 = KStream.theEmptyStream;
	              }
	          } else {
                // For a guard with several values, label 5 maps each non-FALSE value to this same
                // frame and each FALSE to nothing, so the frame can appear once per true value.
                r136255 = r136255.flatmap(new GenericInternalFunction(this, 5, new Object[]{ matchresult }));
	          }
	
	          return r136255;
        }
        public Flowable DecrementGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                              , Globals globals) {
      	    // The guard is just the current value of the GenerateCsharp variable; any value other
      	    // than Globals.FALSE lets the rule fire.
      	    return env.lookupVariable(SymbolRegistry.GenerateCsharp);
      	}
        public Flowable BindDecrementTarget(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                , Globals globals) {
            // The caller passes the empty PairFrame.nil, so the returned frame holds only this Exp
            // binding.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, exp));
		        return cframe;
        }
        public Flowable BuildDecrement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                              , Globals globals) {
			// Applies the PosDecrement value to the one-element list holding Exp; env must already
			// contain the match frame, because Exp is read from it.
			return env.lookupVariable(SymbolRegistry.PosDecrement).apply((Flowable)env.lookupVariable(SymbolRegistry.Exp).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Same sequence as MatchDecrement, with label 3 continuing into MatchIncrementRest.
        /// </summary>
        public Flowable MatchIncrement(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                            , Globals globals) {
            Frame nframe = PairFrame.nil;
            if (exp != Compound.nil) {
    					return FilterIncrementGuard(BindIncrementTarget(exp.car, nframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[]{ exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchIncrementRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                             , Globals globals) {
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
		            return MatchIncrementPlus(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchIncrementPlus(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                             , Globals globals) {
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PlusMarker)) != null) {
            return MatchIncrementPlusArgs(((Compound)exp).cdr, cframe, env, globals);
          }
          return KStream.theEmptyStream;
        }
        public Flowable MatchIncrementPlusArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                                          , Globals globals) {
	      	   // Unlike the decrement path, Length requires exactly two operands: the Exp value,
	      	   // then CompoundCache.One. For (x (PlusMarker x One)) the frame {Exp=x} comes back
	      	   // unchanged.
	      	   if (exp.Length() == 2) {
		            if (!cframe.getBinding(SymbolRegistry.Exp).firstValue().equalp(exp.car)) {
			            return KStream.theEmptyStream;
		            }
		            exp = exp.cdr;
		            if (!exp.car.equalp(CompoundCache.One)) {
			           return KStream.theEmptyStream;
		            }
		            exp = exp.cdr;
                return cframe;
	          }
	          return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same filtering as FilterDecrementGuard, using label 2 for multi-valued guards.
        /// </summary>
        public Flowable FilterIncrementGuard(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                                   , Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
		            return KStream.theEmptyStream;
            }
            Flowable r136256 = null;
            r136256 = IncrementGuard(env.adjoin((Frame)matchresult), globals);
            if (r136256 == KStream.theEmptyStream) {
                r136256 = KStream.theEmptyStream;
            } else if (r136256.isSingletonStream()) {
	              if (r136256 != Globals.FALSE) {
	                  r136256 = matchresult;
	              } else {
	                  r136256 = KStream.theEmptyStream;
	              }
	          } else {
                r136256 = r136256.flatmap(new GenericInternalFunction(this, 2, new Object[]{ matchresult }));
	          }
	
	          return r136256;
        }
        public Flowable IncrementGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                              , Globals globals) {
      	    // Reads the same GenerateCsharp variable as DecrementGuard.
      	    return env.lookupVariable(SymbolRegistry.GenerateCsharp);
      	}
        public Flowable BindIncrementTarget(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                              , Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, exp));
		        return cframe;
        }
        public Flowable BuildIncrement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                              , Globals globals) {
			// Applies the PosIncrement value to the one-element list holding Exp, read from the
			// adjoined match frame.
			return env.lookupVariable(SymbolRegistry.PosIncrement).apply((Flowable)env.lookupVariable(SymbolRegistry.Exp).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// No guard here: Exp is bound directly, and exactly one further element must follow, a
        /// DivideMarker form.
        /// </summary>
        public Flowable MatchDivideAssign(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                            , Globals globals) {
            Frame nframe = PairFrame.nil;
            if (exp != Compound.nil) {
		            nframe = nframe.addBinding(new Binding(SymbolRegistry.Exp, exp.car));
		            exp = exp.cdr;
            } else {
		            return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
		            return MatchDivide(exp.car, nframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchDivide(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                             , Globals globals) {
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DivideMarker)) != null) {
            return MatchDivideArgs(((Compound)exp).cdr, cframe, env, globals);
          }
          return KStream.theEmptyStream;
        }
        public Flowable MatchDivideArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                                          , Globals globals) {
	      	   // Requires exactly two operands. The first must equal Exp, and the second, whatever
	      	   // it is, becomes Other; for (x (DivideMarker x y)) the result is {Exp=x, Other=y}.
	      	   if (exp.Length() == 2) {
		            if (!cframe.getBinding(SymbolRegistry.Exp).firstValue().equalp(exp.car)) {
			            return KStream.theEmptyStream;
		            }
		            exp = exp.cdr;
		            cframe = cframe.addBinding(new Binding(SymbolRegistry.Other, exp.car));
		            exp = exp.cdr;
                return cframe;
	          }
	          return KStream.theEmptyStream;
        }
        public Flowable BuildDivideAssign(Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                              , Globals globals) {
			// Applies the DivideAssignMarker value to the two-element list (Exp Other) read from
			// the match frame.
			return env.lookupVariable(SymbolRegistry.DivideAssignMarker).apply((Flowable)env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.Other).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Mirrors MatchDivideAssign, with StarMarker in place of DivideMarker.
        /// </summary>
        public Flowable MatchMultiplyAssign(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                            , Globals globals) {
            Frame nframe = PairFrame.nil;
            if (exp != Compound.nil) {
		            nframe = nframe.addBinding(new Binding(SymbolRegistry.Exp, exp.car));
		            exp = exp.cdr;
            } else {
		            return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
		            return MatchMultiply(exp.car, nframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchMultiply(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                             , Globals globals) {
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StarMarker)) != null) {
            return MatchMultiplyArgs(((Compound)exp).cdr, cframe, env, globals);
          }
          return KStream.theEmptyStream;
        }
        public Flowable MatchMultiplyArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                                          , Globals globals) {
	      	   // Same two-operand check as MatchDivideArgs, binding the second operand to Other.
	      	   if (exp.Length() == 2) {
		            if (!cframe.getBinding(SymbolRegistry.Exp).firstValue().equalp(exp.car)) {
			            return KStream.theEmptyStream;
		            }
		            exp = exp.cdr;
		            cframe = cframe.addBinding(new Binding(SymbolRegistry.Other, exp.car));
		            exp = exp.cdr;
                return cframe;
	          }
	          return KStream.theEmptyStream;
        }
        public Flowable BuildMultiplyAssign(Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                              , Globals globals) {
			// Same shape as BuildDivideAssign, applying the MultiplyAssignMarker value.
			return env.lookupVariable(SymbolRegistry.MultiplyAssignMarker).apply((Flowable)env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.Other).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Resumes deferred steps. Labels 8, 4, 1 and 0 adjoin the head frame of a match to this
        /// closure's env and run a Build method. Labels 7 and 3 continue a match on the rest of the
        /// list, 6 forces the MinusMarker branch, and 5 and 2 turn a guard value into the saved
        /// frame or nothing. The state array layout must match what the creating site packed.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable r = null;
			switch (label) {
				case 8: {
						// The adjoined environment is kept in the static
						// InternalFunction.addjoinresult before the builder reads Exp from it.
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
              r = BuildDecrement(InternalFunction.addjoinresult, (Globals) state[0]);
							break;
						}
				case 7: {
						r = MatchDecrementRest((Compound) state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]
														, (Globals) state[2]);
							break;
						}
				case 6: {
						r = MatchNegatedOneDelayed((Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]
														, (Globals) state[3]);
							break;
						}
				case 5: {
						// A FALSE guard value contributes nothing; any other value passes the
						// saved match frame through.
						if (arg != Globals.FALSE) {
							r = (Flowable)state[0];
						} else {
							return KStream.theEmptyStream;
						}
							break;
						}
				case 4: {
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
              r = BuildIncrement(InternalFunction.addjoinresult, (Globals) state[0]);
							break;
						}
				case 3: {
						r = MatchIncrementRest((Compound) state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]
														, (Globals) state[2]);
							break;
						}
				case 2: {
						if (arg != Globals.FALSE) {
							r = (Flowable)state[0];
						} else {
							return KStream.theEmptyStream;
						}
							break;
						}
				case 1: {
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
              r = BuildDivideAssign(InternalFunction.addjoinresult, (Globals) state[0]);
							break;
						}
				case 0: {
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
              r = BuildMultiplyAssign(InternalFunction.addjoinresult, (Globals) state[0]);
							break;
						}
			}
			return r;
        }
        /// <summary>
        /// Chooses the rule in apply: 3 decrement, 2 increment, 1 divide-assign, 0 multiply-assign.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only the id and the environment passed to the base are kept.
        /// </summary>
        public SyntaxRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals):base(env) {

			closureid = cid;
        }

        /// <summary>
        /// exp serves as both mode flag and fallback. When it is SymbolRegistry.CallXOperator,
        /// every match is built lazily through call; otherwise only the first match frame is built
        /// directly.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable apply_parm = null;
			Flowable apply_result = null;
			switch (closureid) {
				case 3: {
							apply_result = MatchDecrement(args, env, globals);
							if (apply_result != KStream.theEmptyStream) {
								// Outside CallXOperator mode only the head of the match stream is
								// used, so any later matches are discarded.
								if (exp != SymbolRegistry.CallXOperator) {
									apply_parm = BuildDecrement(env.adjoin((Frame)apply_result.getHead()), globals);
								} else {
        					apply_parm = apply_result.flatmap(new GenericInternalFunction(this, 8, new Object[]{ globals }));
								}
							}
							break;
						}
				case 2: {
							apply_result = MatchIncrement(args, env, globals);
							if (apply_result != KStream.theEmptyStream) {
								if (exp != SymbolRegistry.CallXOperator) {
									apply_parm = BuildIncrement(env.adjoin((Frame)apply_result.getHead()), globals);
								} else {
        					apply_parm = apply_result.flatmap(new GenericInternalFunction(this, 4, new Object[]{ globals }));
								}
							}
							break;
						}
				case 1: {
							apply_result = MatchDivideAssign(args, env, globals);
							if (apply_result != KStream.theEmptyStream) {
								if (exp != SymbolRegistry.CallXOperator) {
									apply_parm = BuildDivideAssign(env.adjoin((Frame)apply_result.getHead()), globals);
								} else {
        					apply_parm = apply_result.flatmap(new GenericInternalFunction(this, 1, new Object[]{ globals }));
								}
							}
							break;
						}
				case 0: {
							apply_result = MatchMultiplyAssign(args, env, globals);
							if (apply_result != KStream.theEmptyStream) {
								if (exp != SymbolRegistry.CallXOperator) {
									apply_parm = BuildMultiplyAssign(env.adjoin((Frame)apply_result.getHead()), globals);
								} else {
        					apply_parm = apply_result.flatmap(new GenericInternalFunction(this, 0, new Object[]{ globals }));
								}
							}
							break;
						}
			}
			// With no match, CallXOperator mode yields the empty stream, a symbol exp is returned
			// as is, and any other exp raises OutOfTheLanguageException.
			if (apply_result == KStream.theEmptyStream) {
				if (exp == SymbolRegistry.CallXOperator) {
					return KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					return exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return apply_parm;
        }
        /// <summary>
        /// The copy keeps closureid but binds the given environment; the constructor does not use
        /// globals, so null is passed.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
          return new SyntaxRuleClosure(closureid, env, null);
        }
    }
}
