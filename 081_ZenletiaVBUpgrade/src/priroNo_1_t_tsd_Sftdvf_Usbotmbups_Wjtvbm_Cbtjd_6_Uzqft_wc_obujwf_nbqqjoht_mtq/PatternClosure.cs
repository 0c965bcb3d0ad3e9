/*
 * Matches a call's argument list against one of four fixed pattern rules, chosen by closureid, and
 * evaluates that rule's body in the closure environment extended with the bindings from the match.
 * Each Match method takes the current Frame and returns a stream of Frames, either the empty
 * stream, a single extended Frame, or several alternatives. Multi-step patterns hand their
 * remaining work to call() through GenericInternalFunction or GenericPromise objects. Each of
 * these objects carries a label and a state array. apply() picks the rule, runs the matcher, and
 * uses either the first matching frame or, for a CallXOperatorAtom caller, every frame.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
   [System.Serializable]
   public class PatternClosure : ClosureAtom {
      /// <summary>
      /// Rule 3 entry: the argument list must hold exactly one element, and that element must be a
      /// PercentDeclareAtom functor form; matching starts from the empty frame PairFrame.nil.
      /// </summary>
      public Flowable MatchFirst(Compound exp, Environment env, Globals globals) {
         Frame frame = PairFrame.nil;
         if (exp != Compound.nil && exp.cdr == Compound.nil) {
            return MatchFunctorArgs(exp.car, frame, env, globals);
         }
         return KStream.theEmptyStream;
      }

      /// <summary>
      /// wfeFunctorCheckExpression returns null when exp is not the given functor form; otherwise
      /// the result is a Compound whose cdr is the functor's argument list.
      /// </summary>
      public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
         Sexp checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.PercentDeclareAtom);
         if (checkedExp != null) {
            return MatchSequence(((Compound)checkedExp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }

      /// <summary>
      /// The first declare argument must be a PercentMethodAtom form; for each frame that matches,
      /// label 9 binds the remaining declare arguments.
      /// </summary>
      public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (exp == Compound.nil) {
            return KStream.theEmptyStream;
         }
         Flowable matches = MatchWfeFunctor(exp.car, cframe, env, globals);
         return matches.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
      }

      public Flowable MatchAll(Compound exp, Frame cframe, Environment env, Globals globals) {
         return BindSegment(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// Binds DeclareRestAtom to a SegmentAtom that runs from exp to the end of the list, so it
      /// matches any tail, including an empty one.
      /// </summary>
      public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         return cframe.addBinding(new Binding(Symbols.DeclareRestAtom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }

      public Flowable MatchWfeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
         Sexp checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.PercentMethodAtom);
         if (checkedExp != null) {
            return MatchPairSequence(((Compound)checkedExp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }

      /// <summary>
      /// The first method argument is bound as NameAtom, then filtered by the IsStringAtom guard;
      /// label 8 continues with the rest of the method arguments for every frame that survives.
      /// </summary>
      public Flowable MatchPairSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (exp == Compound.nil) {
            return KStream.theEmptyStream;
         }
         Flowable matches = ExpandMatchResult(BindExpression(exp.car, cframe, env, globals), env, globals);
         return matches.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
      }

      /// <summary>
      /// Binds TypeAtom to the next element; the element after it must be a PercentArgsAtom form,
      /// and label 7 then takes the remaining method arguments.
      /// </summary>
      public Flowable MatchHeadThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (exp == Compound.nil) {
            return KStream.theEmptyStream;
         }
         cframe = cframe.addBinding(new Binding(Symbols.TypeAtom, (Flowable)exp.car));
         exp = exp.cdr;

         // Fewer than two remaining elements means the type or the args form is absent, so this
         // path yields no match.
         if (exp == Compound.nil) {
            return KStream.theEmptyStream;
         }
         Flowable matches = MatchSecondFunctor(exp.car, cframe, env, globals);
         return matches.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
      }

      public Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
         return BindRestSegment(exp, exp, cframe, env, globals);
      }

      public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         return cframe.addBinding(new Binding(Symbols.MethodRestAtom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }

      public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
         Sexp checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.PercentArgsAtom);
         if (checkedExp != null) {
            return MatchSegmentTail(((Compound)checkedExp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }

      /// <summary>
      /// The args form's whole argument list is bound as a segment under ArgumentsAtom, which
      /// BuildAppendExpansion reads later.
      /// </summary>
      public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
         return BindSegmentTail(exp, exp, cframe, env, globals);
      }

      public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         return cframe.addBinding(new Binding(Symbols.ArgumentsAtom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }

      /// <summary>
      /// Runs the guard in env adjoined with the candidate frame and keeps the frame once for each
      /// guard result that is not FALSE; an empty guard result or a single FALSE drops the frame.
      /// </summary>
      public Flowable ExpandMatchResult(Flowable matchresult, Environment env, Globals globals) {
         if (matchresult == KStream.theEmptyStream) {
            return KStream.theEmptyStream;
         }

         Flowable check = CrossConsWithNil(env.adjoin((Frame)matchresult), globals);
         if (check == KStream.theEmptyStream) {
            return KStream.theEmptyStream;
         }

         // A single non-FALSE guard value returns the frame directly and skips the flatmap.
         if (check.isSingletonStream()) {
            if (check == Globals.FALSE) {
               return KStream.theEmptyStream;
            }
            return matchresult;
         }

         // When the guard gives several values, label 6 maps each FALSE to the empty stream and
         // each other value to matchresult, so the frame can appear more than once.
         return check.flatmap(new GenericInternalFunction(this, 6, new object[] { matchresult }));
      }

      /// <summary>
      /// Applies the IsStringAtom function to a one-element list that holds the NameAtom value.
      /// </summary>
      public Flowable CrossConsWithNil(Environment env, Globals globals) {
         return env.lookupVariable(Symbols.IsStringAtom).apply(env.lookupVariable(Symbols.NameAtom).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
      }

      public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
         cframe = cframe.addBinding(new Binding(Symbols.NameAtom, (Flowable)exp));
         return cframe;
      }

      /// <summary>
      /// Rule 3 body: applies StringAppendAtom to the list (Name, f). Here f is the FormatAtom
      /// function applied to the list (nil, NativeDeclarationAtoms.FormatAtom, s). In turn, s is
      /// GetPinvokeArgsSignAtom applied to the Arguments segment appended to nil.
      /// </summary>
      public Flowable BuildAppendExpansion(Environment env, Globals globals) {
         return env.lookupVariable(Symbols.StringAppendAtom).apply(
            env.lookupVariable(Symbols.NameAtom).crossCons(
               env.lookupVariable(Symbols.FormatAtom).apply(
                  ((Sexp)Compound.nil).crossCons(
                     ((Sexp)NativeDeclarationAtoms.FormatAtom).crossCons(
                        env.lookupVariable(Symbols.GetPinvokeArgsSignAtom).apply(
                           env.lookupVariable(Symbols.ArgumentsAtom).crossAppend((Flowable)Compound.nil),
                           (Flowable)null, globals).crossCons((Flowable)Compound.nil))),
                  (Flowable)null, globals).crossCons((Flowable)Compound.nil)),
            (Flowable)null, globals);
      }

      /// <summary>
      /// Rule 2 matches any one-element argument list and binds that element as XAtom.
      /// </summary>
      public Flowable MatchSingleAtom(Compound exp, Environment env, Globals globals) {
         Frame frame = PairFrame.nil;
         if (exp != Compound.nil && exp.cdr == Compound.nil) {
            frame = frame.addBinding(new Binding(Symbols.XAtom, (Flowable)exp.car));
            return frame;
         }
         return KStream.theEmptyStream;
      }

      /// <summary>
      /// Rule 2 body returns NativeDeclarationAtoms.EmptyStringAtom no matter what XAtom is bound
      /// to.
      /// </summary>
      public Flowable EmptyResult(Environment env, Globals globals) {
         return NativeDeclarationAtoms.EmptyStringAtom;
      }

      /// <summary>
      /// Rule 1 entry: the first argument must be a PercentVariableAtom form; label 4 then binds
      /// all following arguments as RestAtom.
      /// </summary>
      public Flowable MatchLeadingFunctor(Compound exp, Environment env, Globals globals) {
         Frame frame = PairFrame.nil;
         if (exp == Compound.nil) {
            return KStream.theEmptyStream;
         }
         Flowable matches = MatchFunctorHead(exp.car, frame, env, globals);
         return matches.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
      }

      public Flowable MatchLeadingSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
         return BindLeadingSegment(exp, exp, cframe, env, globals);
      }

      public Flowable BindLeadingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         return cframe.addBinding(new Binding(Symbols.RestAtom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }

      public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
         Sexp checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.PercentVariableAtom);
         if (checkedExp != null) {
            return MatchPairTail(((Compound)checkedExp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }

      public Flowable MatchPairTail(Compound exp, Frame cframe, Environment env, Globals globals) {
         return MatchCompoundPair(exp, cframe, env, globals);
      }

      /// <summary>
      /// Makes a leading PercentAttributeListAtom form optional. The next step receives a list that
      /// starts with a flag and is followed by the elements still to be matched.
      /// </summary>
      public Flowable MatchCompoundPair(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (exp == Compound.nil) {
            // With no elements left, only the branch without attributes (flag FALSE) is tried, and
            // the next step then fails on the missing element.
            return MatchBindHeadRest(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);
         }

         Flowable heads = MatchExpressionHead(exp.car, cframe, env, globals);
         if (heads == KStream.theEmptyStream) {
            return MatchBindHeadRest(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);
         }

         // If the head is an attribute-list form, both readings are interleaved. Label 3 flags
         // TRUE and skips the head, while the FALSE branch keeps the head in place. For (attrs
         // mode name type), only TRUE succeeds, because FALSE leaves three elements where
         // MatchTwoArgPair requires two.
         return heads.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }))
            .interleave((Forzable)(object)MatchBindHeadRest(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals));
      }

      public Flowable MatchExpressionHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
         return MatchLiteralFunctor(exp, cframe, env, globals);
      }

      /// <summary>
      /// Binds AttrListAtom to the flag, checks the next element as the passing mode, and hands
      /// what is left to label 2.
      /// </summary>
      public Flowable MatchBindHeadRest(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (exp == Compound.nil) {
            return KStream.theEmptyStream;
         }
         cframe = cframe.addBinding(new Binding(Symbols.AttrListAtom, (Flowable)exp.car));
         exp = exp.cdr;

         if (exp == Compound.nil) {
            return KStream.theEmptyStream;
         }
         Flowable matches = MatchExpressionWithCheck(exp.car, cframe, env, globals);
         return matches.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
      }

      /// <summary>
      /// The remainder must have exactly two elements: the first is bound as VarNameAtom and the
      /// second as TypeAtom; any other length fails.
      /// </summary>
      public Flowable MatchTwoArgPair(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(Symbols.VarNameAtom, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Symbols.TypeAtom, (Flowable)exp.car));
            return cframe;
         }
         return KStream.theEmptyStream;
      }

      /// <summary>
      /// For each frame produced by the mode check, label 1 binds the mode element itself as
      /// ByValRefAtom.
      /// </summary>
      public Flowable MatchExpressionWithCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
         Flowable matches = MatchInterleaved(exp, cframe, env, globals);
         return matches.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
      }

      public Flowable BindExpressionValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
         cframe = cframe.addBinding(new Binding(Symbols.ByValRefAtom, (Flowable)exp));
         return cframe;
      }

      /// <summary>
      /// Interleaves two alternatives from the same starting frame. The first is an unchanged frame
      /// when the element is the PercentByvalAtom literal. The second, built by label 0 from
      /// originalFrame, always binds the element as PercentUnderscoreByrefAtom. A PercentByvalAtom
      /// element therefore gives two frames, and any other element gives one.
      /// </summary>
      public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
         Frame originalFrame = cframe;
         Flowable matches = MatchEqualsLiteral(exp, cframe, env, globals);
         return matches.interleave(new GenericPromise(this, 0, new object[] { exp, originalFrame, env, globals }));
      }

      public Flowable BindCframeValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
         cframe = cframe.addBinding(new Binding(Symbols.PercentUnderscoreByrefAtom, (Flowable)exp));
         return cframe;
      }

      public Flowable MatchEqualsLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
         // A typed expression also matches when its inner expression is PercentByvalAtom.
         if (exp.equalp((Sexp)Symbols.PercentByvalAtom) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.PercentByvalAtom))) {
            return cframe;
         }
         return KStream.theEmptyStream;
      }

      public Flowable MatchLiteralFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
         Sexp checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.PercentAttributeListAtom);
         if (checkedExp != null) {
            return MatchFunctorArgsPair(((Compound)checkedExp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }

      public Flowable MatchFunctorArgsPair(Compound exp, Frame cframe, Environment env, Globals globals) {
         return BindSegmentPair(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// Binds the attribute-list form's arguments as an AnythingAtom segment; this never fails, so
      /// any attribute-list form counts as a matched head.
      /// </summary>
      public Flowable BindSegmentPair(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         return cframe.addBinding(new Binding(Symbols.AnythingAtom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }

      /// <summary>
      /// Rule 1 body: applies the SegmentAtom function to the list (ByValRef, Type, ...). The tail
      /// is GetPinvokeArgsSignAtom applied to the Rest segment and then appended to nil.
      /// </summary>
      public Flowable BuildPairEnvironment(Environment env, Globals globals) {
         return env.lookupVariable(Symbols.SegmentAtom).apply(
            env.lookupVariable(Symbols.ByValRefAtom).crossCons(
               env.lookupVariable(Symbols.TypeAtom).crossCons(
                  env.lookupVariable(Symbols.GetPinvokeArgsSignAtom).apply(
                     env.lookupVariable(Symbols.RestAtom).crossAppend((Flowable)Compound.nil),
                     (Flowable)null, globals).crossAppend((Flowable)Compound.nil))),
            (Flowable)null, globals);
      }

      /// <summary>
      /// Rule 0 matches only a one-element list whose element is a SegmentAtom reporting isEmpty();
      /// any other argument list fails.
      /// </summary>
      public Flowable MatchEmptySegment(Compound exp, Environment env, Globals globals) {
         Frame frame = PairFrame.nil;
         if (exp == Compound.nil || exp.cdr != Compound.nil) {
            return KStream.theEmptyStream;
         }
         if (exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty()) {
            return frame;
         }
         return KStream.theEmptyStream;
      }

      /// <summary>
      /// Rule 0 body applies the SegmentAtom function to an empty list.
      /// </summary>
      public Flowable ReturnNilStream(Environment env, Globals globals) {
         return env.lookupVariable(Symbols.SegmentAtom).apply((Compound)Compound.nil, (Flowable)null, globals);
      }

      /// <summary>
      /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects created
      /// above. Each label reads its captured values from state in the order they were packed, and
      /// parameter is usually the frame produced by the previous step.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp parameter) {
         switch(label) {
         case 10:
            // Labels 10 and 5 receive a stream of frames from apply(); only its head frame is
            // adjoined, and the result is stored in InternalFunction.addjoinresult before the body
            // is evaluated with it.
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)parameter.getHead());
            return BuildAppendExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
         case 9: return MatchAll((Compound)state[0], (Frame)(object)parameter, (Environment)state[1], (Globals)state[2]);
         case 8: return MatchHeadThenRest((Compound)state[0], (Frame)(object)parameter, (Environment)state[1], (Globals)state[2]);
         case 7: return MatchRestSegment((Compound)state[0], (Frame)(object)parameter, (Environment)state[1], (Globals)state[2]);
         case 6:
            // Label 6 turns one guard value into either nothing or the frame captured by
            // ExpandMatchResult.
            if (parameter == Globals.FALSE) {
               return KStream.theEmptyStream;
            }
            return (Flowable)state[0];
         case 5:
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)parameter.getHead());
            return BuildPairEnvironment(InternalFunction.addjoinresult, (Globals)state[0]);
         case 4: return MatchLeadingSegment((Compound)state[0], (Frame)(object)parameter, (Environment)state[1], (Globals)state[2]);
         // The attribute head has matched, so the flag becomes TRUE and matching continues after
         // it.
         case 3: return MatchBindHeadRest(new Compound((Sexp)Globals.TRUE, ((Compound)state[0]).cdr), (Frame)(object)parameter, (Environment)state[1], (Globals)state[2]);
         case 2: return MatchTwoArgPair((Compound)state[0], (Frame)(object)parameter, (Environment)state[1], (Globals)state[2]);
         case 1: return BindExpressionValue((Sexp)state[0], (Frame)(object)parameter, (Environment)state[1], (Globals)state[2]);
         // Label 0 is a promise, so it takes its frame from state[1] rather than from parameter.
         case 0: return BindCframeValue((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
         default: return null;
         }
      }

      /// <summary>
      /// Chooses the rule apply() runs: 3 method declaration, 2 single atom, 1 variable form, 0
      /// empty segment.
      /// </summary>
      public int closureid = 0;
      public PatternClosure(int cid, Environment env, Globals globals) : base(env) {
         closureid = cid;
      }

      /// <summary>
      /// When the first matcher fails, a CallXOperatorAtom caller gets the empty stream, a symbol
      /// exp is returned unchanged, and any other exp raises OutOfTheLanguageException. A closureid
      /// outside 0–3 leaves matches null and returns null.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Globals globals) {
         Flowable retVal = null;
         Flowable matches = null;

         switch (closureid) {
         case 3:
            matches = MatchFirst(args, env, globals);
            if (matches != KStream.theEmptyStream) {
               // Ordinary calls use only the first matching frame; a CallXOperatorAtom caller gets
               // the body evaluated for every frame through label 10.
               if (exp != Symbols.CallXOperatorAtom) {
                  retVal = BuildAppendExpansion(env.adjoin((Frame)(object)matches.getHead()), globals);
               } else {
                  retVal = matches.flatmap(new GenericInternalFunction(this, 10, new object[] { globals }));
               }
            }
            break;
         case 2:
            matches = MatchSingleAtom(args, env, globals);
            if (matches != KStream.theEmptyStream) {
               // Rule 2 yields exactly one frame, so its head frame is the only one there is.
               retVal = EmptyResult(env.adjoin((Frame)(object)matches.getHead()), globals);
            }
            break;
         case 1:
            matches = MatchLeadingFunctor(args, env, globals);
            if (matches != KStream.theEmptyStream) {
               if (exp != Symbols.CallXOperatorAtom) {
                  retVal = BuildPairEnvironment(env.adjoin((Frame)(object)matches.getHead()), globals);
               } else {
                  // Label 5 evaluates the rule 1 body once for each alternative frame, for example
                  // twice when the mode element is PercentByvalAtom.
                  retVal = matches.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
               }
            }
            break;
         case 0:
            matches = MatchEmptySegment(args, env, globals);
            if (matches != KStream.theEmptyStream) {
               retVal = ReturnNilStream(env.adjoin((Frame)(object)matches.getHead()), globals);
            }
            break;
         }

         if (matches == KStream.theEmptyStream) {
            if (exp == Symbols.CallXOperatorAtom) {
               retVal = KStream.theEmptyStream;
            } else if (exp is SymbolAtom) {
               retVal = exp;
            } else {
               throw new OutOfTheLanguageException(exp);
            }
         }

         return retVal;
      }

      /// <summary>
      /// The copy keeps the rule selector but binds the given environment; globals are passed as
      /// null.
      /// </summary>
      public override ClosureAtom getcopy(Environment env) {
         return new PatternClosure(closureid, env, null);
      }
   }
}
