#pragma warning disable 109, 1591

namespace Zenletia.VBUpgrade.Maps {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    public partial class SSDataWidgets_B_ISSStyleSet_Font : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Succeeds only when exp is a one-element list whose sole element is equal (by equalp) to
        /// ControlUpgrade.CachedForms.KeywordForm. For example, (KeywordForm) matches, while () or
        /// (KeywordForm x) do not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The nil test must come first because the || chain short-circuits, so neither cdr nor
            // car is read on an empty list. A non-nil cdr means more than one element, which also
            // rejects the match.
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.KeywordForm))))) {
                // Returning the empty stream gives no result frames, which is how a failed match
                // is reported to the caller.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // On success the frame itself is returned unchanged as a one-result stream. The
                // keyword check adds no bindings.
                return cframe;
            }
        }
        
        /// <summary>
        /// Accepts an expression only if WfeHelper.wfeFunctorCheckExpression, given
        /// WellKnownSymbols.AmpDot, returns a non-null value. It then hands that value's tail to
        /// AddTwoBindings, so the final result is whatever that method produces.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The helper's result is assigned back into exp inside the condition. The true branch
            // therefore works on the returned value, not on the original argument.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.AmpDot)))) != null)) {
                // The returned value is cast to Compound, so the helper's non-null result must be
                // a list. Its cdr, meaning everything after the first element, becomes the list of
                // values to bind.
                return AddTwoBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                // A null from the helper ends this path with no results.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a list of exactly two elements and binds them in order: the first to
        /// WellKnownSymbols.This and the second to WellKnownSymbols.Component. For example, the
        /// list (a b) yields a frame where This is a and Component is b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTwoBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Any other length, including zero, one or three, skips all binding and returns the
            // empty stream. This means a partial frame is never produced.
            if ((exp.Length() == 2)) {
                // addBinding's return value replaces cframe, so the second binding is added on top
                // of the frame that already holds This. The element is cast to Flowable, so each
                // list element must be one.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Identifier)(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.This)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // Reached only after the exp = exp.cdr step above, so car here is the second
                // element of the original list.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Identifier)(Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols.Component)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // The frame carrying both new bindings is the single result of the match.
                return cframe;
            }
            else {
                // The length test failed, so no result frame is produced.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Resumes a deferred step. label picks the method, and state holds the arguments captured
        /// when the promise was created, in the order each case casts them. In most cases arg is
        /// the frame produced by the previous step and is cast to Frame. Labels 18 to 23 instead
        /// pass arg through as an expression, with the environment and globals taken from state[0]
        /// and state[1].
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            // Stays null if label matches no case, and that null is what gets returned.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 24:
                    // For frame-taking steps, state has three slots: the expression in [0], the
                    // Environment in [1] and the Globals in [2]. The new frame comes from arg
                    // rather than from state.
                    result = AddSingleBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 23:
                    // For this group, state has only two slots, because the expression being
                    // processed arrives as arg.
                    result = ReduceFinalToFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 22:
                    result = ApplyGuardedFinal(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 21:
                    result = ApplyGuardedTail(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 20:
                    result = ReduceBranchToFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 19:
                    result = ApplyGuardedAlternate(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 18:
                    result = ReduceAlternateToFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 17:
                    result = BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 16:
                    result = ExpandSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 15:
                    // This case takes its frame from state[1], not from arg, so the frame is fixed
                    // when the promise is built and arg is ignored.
                    result = ExpandBodyEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 14:
                    result = ExpandSegmentEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 13:
                    // Label 13 chains three steps over the same four captured values:
                    // ExpandSexpEntry runs now, BindDeferredValue follows under label 12, and
                    // BindExpressionValue follows under label 11.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable callResult13 = ExpandSexpEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    SSDataWidgets_B_ISSStyleSet_Font gff132 = this;
                    int label132 = 12;
                    // A fresh array with the same four slots is built for the next step, so the
                    // promise keeps its own references to the expression, frame, environment and
                    // globals.
                    object[] state132 = new object[4];
                    state132[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                    state132[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                    state132[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                    state132[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    // interleave merges the immediate results with those of the promise. The label
                    // 12 step is therefore deferred and only runs when the stream reaches it
                    // through this call method.
                    result = callResult13.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(gff132, label132, state132));
                    break;
                case 12:
                    // Label 12 repeats the pattern of label 13 one step later. It runs
                    // BindDeferredValue now and defers label 11 with the same captured arguments.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable callResult12 = BindDeferredValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    SSDataWidgets_B_ISSStyleSet_Font gff131 = this;
                    int label131 = 11;
                    object[] state131 = new object[4];
                    state131[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                    state131[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                    state131[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                    state131[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    // Results of BindDeferredValue are mixed with the later results of the label
                    // 11 step.
                    result = callResult12.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(gff131, label131, state131));
                    break;
                case 11:
                    // End of the 13, 12, 11 chain. Its results are returned directly, with no
                    // further promise.
                    result = BindExpressionValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 10:
                    result = BindFromSegmentStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 9:
                    // Like labels 11 to 13, this case reads all four values from state and never
                    // reads arg.
                    result = EvaluateSexp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 8:
                    result = BindSingleArgument2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 7:
                    result = DispatchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 6:
                    result = DispatchOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 5:
                    result = DispatchEquality(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 4:
                    result = AddFontBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 3:
                    result = BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    result = EvaluateSingleStep4(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1:
                    result = EvaluateSingleStep1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    // Label 0 is the lowest dispatched step. Like the other frame steps, it
                    // receives the current frame through arg.
                    result = EvaluateSingleStep0(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            // This is a stream of frames, the empty stream when the chosen step found no match, or
            // null for an unknown label.
            return result;
        }
    }
}
