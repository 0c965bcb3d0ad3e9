/*
 * Matches s-expression lists lazily and with backtracking, returning Flowable streams of binding
 * frames, where KStream.theEmptyStream means no match. Most methods handle the car of a Compound,
 * then pass the cdr on by flatmap into a GenericInternalFunction that holds this closure, a
 * selector number and the captured arguments. The segment scanners bind a SegmentAtom into the
 * frame and widen it with setEnd as they walk the list; a multi-frame match is continued by
 * flatmap, or interleaved with a GenericPromise for later alternatives. The condition reducers
 * throw on a symbolic argument and return any non-FALSE argument unchanged, so the next test runs
 * only when the argument is FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
namespace TyperCorrector
{
    public partial class LazyStreamClosure:ClosureAtom {
       /// <summary>
       /// Step of a short-circuit "or": a non-FALSE arg is returned as the result, and the next
       /// test is built only when arg is FALSE.
       /// </summary>
       public Flowable ReduceOrCondition(Sexp arg, Environment env, Globals globals) {
          bool flag1 = !arg.symbolicP();
          if(!flag1) {
             throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
          } else {
             flag1 = !((Sexp) arg == Globals.FALSE);
             if(!flag1) {
                // Negates the head of the IsType variable: a non-FALSE head gives FALSE, and a
                // FALSE head gives TRUE.
                Flowable notMatched = (object) env.lookupVariable(SymbolCatalog.IsType).getHead() != (object) Globals.FALSE ? (Flowable) Globals.FALSE : (Flowable) Globals.TRUE;
                // Runs only if the negation above is non-FALSE, and is itself negated: it applies
                // IsEqual to the two-element list (NewType, result of calling AmpVariant with no
                // arguments). So condition is TRUE only when IsType is FALSE and that equality
                // test is FALSE.
                Flowable condition = (object) notMatched.getHead() != (object) Globals.FALSE ? ((object) env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.AmpVariant).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() != (object) Globals.FALSE ? (Flowable) Globals.FALSE : (Flowable) Globals.TRUE) : (Flowable) Globals.FALSE;
                return condition.flatmap((InternalFunction)new GenericInternalFunction(this, 62, new object[] { env, globals }));
             } else {
                return arg;
             }
          }
       }
       /// <summary>
       /// Last step of the "or" chain: a symbolic arg still throws, and a FALSE arg yields
       /// Globals.FALSE, so the value passed in comes back either way.
       /// </summary>
       public Flowable FoldOrCondition(Sexp arg, Environment env, Globals globals) {
          bool flag1 = !arg.symbolicP();
          if(!flag1) {
             throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
          } else {
             flag1 = !((Sexp) arg == Globals.FALSE);
             if(!flag1) {
                return Globals.FALSE;
             } else {
                return arg;
             }
          }
       }
       /// <summary>
       /// Matches each element of exp against MatchTwoArgumentForm, starting each time from an
       /// empty PairFrame. The tail exp.cdr goes to the selector-60 function for each frame
       /// produced.
       /// </summary>
       public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals) {
          Frame expenv = PairFrame.nil;
          if(!((Compound) exp == Compound.nil)) {
             return MatchTwoArgumentForm((Sexp) exp.car, expenv, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 60, new object[] { exp.cdr, env, globals }));
          } else {
             return KStream.theEmptyStream;
          }
       }
       public Flowable EvaluateSingleExpression(Compound exp, Frame cframe, Environment env, Globals globals) {
          // Matches only a list of exactly one element: nil, or a list whose cdr is not nil, gives
          // the empty stream. For example, (x) reaches CheckAndEvaluateBody with x, while (x y)
          // yields no frames.
          if(!((Compound) exp == Compound.nil ? true : !(exp.cdr == Compound.nil))) {
             return CheckAndEvaluateBody((Sexp) exp.car, cframe, env, globals);
          } else {
             return KStream.theEmptyStream;
          }
       }
       public Flowable CheckAndEvaluateBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
          // wfeCheckExpression returns null for a rejected expression; that case is treated as no
          // match rather than an error.
          if((exp = (Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression((Sexp) exp)) != null) {
             return BindAndEvaluateBody((Compound) exp, cframe, env, globals);
          } else {
             return KStream.theEmptyStream;
          }
       }
       public Flowable BindAndEvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals) {
          if(!((Compound) exp == Compound.nil)) {
             // Binds F to the head of the list, and the remaining elements are then scanned as the
             // body.
             cframe = cframe.addBinding(new Binding(SymbolCatalog.F, ((Flowable) exp.car)));
             exp = ((Compound) exp.cdr);
          } else {
             return KStream.theEmptyStream;
          }
          return EvaluateBodyForms((Compound) exp, (Compound) exp, cframe, (Environment) env, (Globals) globals);
       }
       /// <summary>
       /// Searches for the split point of a segment bound to Prev. The segment starts at iseg and
       /// ends at the current exp. Each empty attempt moves exp one element on and stretches the
       /// segment to cover it. For example, with body (a b c), Prev first covers nothing, then (a),
       /// then (a b), until EvaluateExpressionList yields frames.
       /// </summary>
       public Flowable EvaluateBodyForms(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
          // Keeps the frame from before the Prev binding, so the promise can rebind Prev when it
          // resumes the search further along.
          Frame tmpenv = cframe;
          Flowable tmpstreaml = null;
          SegmentAtom tmpsatomr = new SegmentAtom(iseg, exp);
          cframe = cframe.addBinding(new Binding(SymbolCatalog.Prev, ((Flowable) tmpsatomr)));
          while (!(((Compound) exp == Compound.nil))) {
             {
                bool flag1 = (Flowable) (tmpstreaml = (Flowable) EvaluateExpressionList((Compound) exp, cframe, env, globals)) == KStream.theEmptyStream;
                if(!flag1) {
                   // The first nonempty result is returned at once, interleaved with a promise
                   // that holds exp, iseg and the saved frame for the remaining split points.
                   return ((Flowable) tmpstreaml).interleave((Forzable)new GenericPromise(this, 59, new object[] { exp, iseg, tmpenv, env, globals }));
                } else {
                   exp = ((Compound) exp.cdr);
                   tmpsatomr.setEnd((Sexp) exp);
                }
            }
         }
         // Reached only when exp has become nil, so this call always gives the empty stream.
         return EvaluateExpressionList(exp, cframe, (Environment) env, globals);
       }
       public Flowable EvaluateExpressionList(Compound exp, Frame cframe, Environment env, Globals globals) {
          if(!((Compound) exp == Compound.nil)) {
             // The operand-matching frames of the first element go to the selector-58 function
             // along with the remaining elements.
             return EvaluateOperands((Sexp) exp.car, cframe, (Environment) env, (Globals) globals).flatmap((InternalFunction)new GenericInternalFunction(this, 58, new object[] { exp.cdr, env, globals }));
          } else {
             return KStream.theEmptyStream;
          }
       }
       public Flowable EvaluateSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
          return BindSegmentFrame(exp, exp, cframe, env, globals);
       }
       /// <summary>
       /// Binds Rest to a segment from exp to the end of the list. iseg is not read. The extended
       /// frame itself is returned as a one-frame result.
       /// </summary>
       public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
          return(cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, ((Flowable) new SegmentAtom(exp, (Compound) Compound.nil)))));
       }
       public Flowable EvaluateOperands(Sexp exp, Frame cframe, Environment env, Globals globals) {
          // Accepts only an expression that passes the AmpDimList functor check; its cdr, the
          // arguments after the functor, is then matched.
          if((exp = (Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) SymbolCatalog.AmpDimList)) != null) {
             return EvaluateOperandList(((Compound) exp).cdr, cframe, (Environment) env, (Globals) globals);
          } else {
             return KStream.theEmptyStream;
          }
       }
       public Flowable EvaluateOperandList(Compound exp, Frame cframe, Environment env, Globals globals) {
          return EvaluateArgumentSequence((Compound) exp, (Compound) exp, cframe, (Environment) env, (Globals) globals);
       }
       /// <summary>
       /// Binds Modifiers to the leading run of elements that pass CheckArgumentType, then hands
       /// the rest of the list to EvaluateTailExpressions. The segment end is advanced only after
       /// an element passes.
       /// </summary>
       public Flowable EvaluateArgumentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
          // Despite its name, this holds the stream from the latest type check, not an
          // environment.
          Flowable tmpenv = null;
          // Frame before the Modifiers binding. Type checks thread through it, so the Modifiers
          // segment is not part of the frames they return.
          Frame tmpenv1 = cframe;
          SegmentAtom tmpsatomr = new SegmentAtom(iseg, exp);
          cframe = cframe.addBinding(new Binding(SymbolCatalog.Modifiers, ((Flowable) tmpsatomr)));
          while(!(((Compound) exp == Compound.nil))) {
             {
                bool flag1 = (Flowable) (tmpenv = (Flowable) CheckArgumentType((Sexp) exp.car, tmpenv1, (Environment) env, globals)) == KStream.theEmptyStream;
                if(!flag1) {
                   exp = ((Compound) exp.cdr);
                   // A single-frame result is followed in this loop by taking its head as the next
                   // frame. A stream with more frames is continued by flatmap into the selector-57
                   // function, which holds the rest of the list.
                   flag1 = !((Flowable) tmpenv).isSingletonStream();
                   if(!flag1) {
                      tmpenv1 = (Frame) (object) tmpenv.getHead();
                   } else {
                      return ((Flowable) tmpenv).flatmap((InternalFunction)new GenericInternalFunction(this, 57, new object[] { exp, iseg, env, globals }));
                   }
                } else {
                   // The first element that fails the check ends the run. The tail, starting at
                   // that element, is matched with the frame that includes Modifiers.
                   return EvaluateTailExpressions((Compound) exp, cframe, (Environment) env, globals);
                }
                tmpsatomr.setEnd((Sexp) exp);
            }
         }
         return EvaluateTailExpressions(exp, cframe, (Environment) env, globals);
       }
       /// <summary>
       /// Yields the unchanged frame when exp is of type VbModifier, and no frames otherwise.
       /// </summary>
       public Flowable CheckArgumentType(Sexp exp, Frame cframe, Environment env, Globals globals) {
          if(!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbModifier, (Sexp) exp, (Environment) env, globals))) {
             return KStream.theEmptyStream;
          }
          return cframe;
       }
       public Flowable EvaluateTailExpressions(Compound exp, Frame cframe, Environment env, Globals globals) {
          return EvaluateTailSequence(exp, exp, cframe, env, globals);
       }
       /// <summary>
       /// Same split-point search as EvaluateBodyForms, here binding PrevDim and matching each
       /// suffix with EvaluatePairwise.
       /// </summary>
       public Flowable EvaluateTailSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
          Frame tmpenv = cframe;
          Flowable tmpstreaml = null;
          SegmentAtom tmpsatomr = new SegmentAtom(iseg, exp);
          cframe = cframe.addBinding(new Binding(SymbolCatalog.PrevDim, ((Flowable) tmpsatomr)));
          while (!(((Compound) exp == Compound.nil))) {
             {
                bool flag1 = (Flowable) (tmpstreaml = (Flowable) EvaluatePairwise((Compound) exp, cframe, env, globals)) == KStream.theEmptyStream;
                if(!flag1) {
                   return ((Flowable) tmpstreaml).interleave((Forzable)new GenericPromise(this, 56, new object[] { exp, iseg, tmpenv, env, globals }));
                } else {
                   exp = ((Compound) exp.cdr);
                   tmpsatomr.setEnd((Sexp) exp);
                }
            }
         }
         // Reached only once exp is nil, so EvaluatePairwise returns the empty stream.
         return EvaluatePairwise(exp, cframe, (Environment) env, globals);
       }
       public Flowable EvaluatePairwise(Compound exp, Frame cframe, Environment env, Globals globals) {
          if(!((Compound) exp == Compound.nil)) {
             // Frames from matching the first element are first passed through the selector-54
             // function. Only the frames it yields go on with the rest of the list.
             Flowable lookedUp = EvaluateSingleSexp((Sexp) exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 54, new object[] { env, globals }));
             return lookedUp.flatmap((InternalFunction)new GenericInternalFunction(this, 55, new object[] { exp.cdr, env, globals }));
          } else {
             return KStream.theEmptyStream;
          }
       }
       public Flowable BindPairSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
          return BindPairFrame(exp, exp, cframe, env, globals);
       }
       public Flowable BindPairFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
          // Binds RestDim to the segment running from exp to the end of the list; iseg is not
          // read.
          return(cframe = cframe.addBinding(new Binding(SymbolCatalog.RestDim, ((Flowable) new SegmentAtom(exp, (Compound) Compound.nil)))));
       }
       /// <summary>
       /// Looks up CorrectingSub in env and feeds its value into the selector-52 function.
       /// </summary>
       public Flowable EvaluateLookupResult(Environment env, Globals globals) {
          return env.lookupVariable(SymbolCatalog.CorrectingSub).flatmap((InternalFunction)new GenericInternalFunction(this, 52, new object[] { env, globals }));
       }
       public Flowable EvaluateSingleSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
          return EvaluateCheckedSexp(exp, cframe, env, globals);
       }
       /// <summary>
       /// "Or" step for the module test: when arg is FALSE, the next value is TRUE exactly when
       /// TyperIsSharedModule, applied to CurrentModuleNameLower, returns FALSE.
       /// </summary>
       public Flowable ReduceNegatedCondition(Sexp arg, Environment env, Globals globals) {
          bool flag1 = !arg.symbolicP();
          if(!flag1) {
             throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
          } else {
             flag1 = !((Sexp) arg == Globals.FALSE);
             if(!flag1) {
                Flowable condition = (object) env.lookupVariable(SymbolCatalog.TyperIsSharedModule).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() == (object) Globals.FALSE ? (Flowable) Globals.TRUE : (Flowable) Globals.FALSE;
                return condition.flatmap((InternalFunction)new GenericInternalFunction(this, 51, new object[] { env, globals }));
             } else {
                return arg;
             }
          }
       }
       /// <summary>
       /// When arg is FALSE, calls SegmentIncludes with the result of AmpPrivate (called with no
       /// arguments) and the Modifiers variable. Modifiers is read from env here, not from a frame.
       /// Any non-FALSE arg is returned as it is.
       /// </summary>
       public Flowable EvaluateNegatedPair(Sexp arg, Environment env, Globals globals) {
          bool flag1 = !arg.symbolicP();
          if(!flag1) {
             throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
          } else {
             flag1 = !((Sexp) arg == Globals.FALSE);
             if(!flag1) {
                return env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.AmpPrivate).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Modifiers).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 50, new object[] { env, globals }));
             } else {
                return arg;
             }
          }
       }
       /// <summary>
       /// Final step of the negated chain, with the same outcome as FoldOrCondition: FALSE for
       /// FALSE, otherwise arg.
       /// </summary>
       public Flowable FoldNegatedCondition(Sexp arg, Environment env, Globals globals) {
          bool flag1 = !arg.symbolicP();
          if(!flag1) {
             throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
          } else {
             flag1 = !((Sexp) arg == Globals.FALSE);
             if(!flag1) {
                return Globals.FALSE;
             } else {
                return arg;
             }
          }
       }
       public Flowable EvaluateCheckedSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
          // A null result from the well-formedness check means no match. Otherwise the checked
          // expression is treated as a list.
          if((exp = (Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression((Sexp) exp)) != null) {
             return EvaluateMappedSequence((Compound) exp, cframe, (Environment) env, (Globals) globals);
          } else {
             return KStream.theEmptyStream;
          }
       }
       public Flowable EvaluateMappedSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
          if(!((Compound) exp == Compound.nil)) {
             // Each element is matched by MatchExpandedSequence, and the tail goes to the
             // selector-49 function.
             return MatchExpandedSequence((Sexp) exp.car, cframe, (Environment) env, (Globals) globals).flatmap((InternalFunction)new GenericInternalFunction(this, 49, new object[] { exp.cdr, env, globals }));
          } else {
             return KStream.theEmptyStream;
          }
       }
       public Flowable EvaluateSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
          // Hands the whole list to MatchSegmentPattern as both the start of the segment and the
          // current position.
          return MatchSegmentPattern(exp, exp, cframe, env, globals);
       }
    }
}
