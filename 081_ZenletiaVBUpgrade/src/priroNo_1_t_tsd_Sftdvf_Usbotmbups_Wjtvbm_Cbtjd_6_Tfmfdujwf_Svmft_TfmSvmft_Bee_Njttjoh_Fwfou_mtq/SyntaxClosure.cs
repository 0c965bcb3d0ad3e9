/*
 * Dispatches, through apply, to one of four pattern rules chosen by closureid. Each rule has a
 * matcher and a body: the matcher checks the shape of the argument list and returns either a Frame
 * of bindings or KStream.theEmptyStream, and on success the body runs against
 * this.env.adjoin(frame). Rules 3 and 2 accept one-element lists and return fixed SharedAtoms
 * values. Rules 1 and 0 accept three-element lists headed by a fixed atom, bind the second and
 * third elements, and build a seven-element result by calling functions looked up in that
 * environment. On a failed match, apply returns theEmptyStream for one sentinel, echoes symbols,
 * and throws otherwise.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Bee_Njttjoh_Fwfou_mtq {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// Marked Serializable so an instance, its closureid and whatever ClosureAtom carries can pass
    /// through .NET runtime serialization. apply reads only closureid, this.env and its own
    /// arguments, so a restored instance dispatches to the same rule.
    /// </summary>
    [Serializable()]
    public class SyntaxClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Matcher for rule 3. It accepts only a list of exactly one element that is equalp to the
        /// atom SharedAtoms.z1168893, and it binds nothing. On success it returns the empty
        /// PairFrame.nil, which apply still unwraps and adjoins. Any other input yields
        /// theEmptyStream, the sentinel that apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractUnaryFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts empty and stays empty: this rule only tests the shape, so the frame returned
            // on success carries no bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame T_2__1168672 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Rejects when exp is Compound.nil, when it has a second element, or when its only
            // element fails equalp against z1168893. The ternary yields true for the empty list
            // before exp.cdr is read. A list holding just z1168893 passes all three tests, while
            // nil or a two-element list is rejected. The (object) casts force a reference
            // comparison with the nil singleton instead of any overloaded operator.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168893))) {
                return T_2__1168672;
            }
            else {
                // apply compares against theEmptyStream by reference, so a rejection must return
                // this exact instance and not some other empty value.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for rule 3. It ignores the adjoined environment and globals and returns the same
        /// shared value on every call, which fits a matcher that binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnaryDefaultBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The value is a static SharedAtoms member, so every successful rule-3 call hands back
            // the same object.
            return SharedAtoms.z1168903;
        }
        
        /// <summary>
        /// Matcher for rule 2. It accepts any one-element list, whatever the element, and binds
        /// that element to VariableNames.z1168899. A list holding only x gives a frame with
        /// z1168899 bound to x, while nil or any list of two or more elements gives theEmptyStream.
        /// Unlike rule 3, no head atom is checked.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame T_9__1168642 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same ternary shape as rule 3 without the element test: nil is rejected before
            // exp.cdr is read, and any tail other than nil means more than one element.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // addBinding returns the frame to use, so the result is reassigned. The cast
                // throws InvalidCastException if the element is not a Flowable.
                T_9__1168642 = T_9__1168642.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VariableNames.z1168899, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return T_9__1168642;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for rule 2. It returns the fixed value SharedAtoms.m168896 without reading env, so
        /// the element bound by ExtractSingleBinding has no effect on the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SingleBindingBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return SharedAtoms.m168896;
        }
        
        /// <summary>
        /// Matcher for rule 1. It accepts a list of exactly three elements whose first element is
        /// equalp to z1168893, the same atom that rule 3 requires on its own. It binds the second
        /// element to m168844 and the third to z1168875. For example, z1168893 followed by x and y
        /// yields a frame with m168844 bound to x and z1168875 bound to y. A two- or four-element
        /// list, or a different head, yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseLetFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame T_7__1168621 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool T_1;
            // The length test runs first, so the two cdr steps below land inside the list. A list
            // of any other length is rejected without its head being inspected.
            T_1 = !(exp.Length() == 3);
            if (!T_1) {
                // The head is compared through equalp, whereas the empty-stream and nil tests in
                // this class compare references.
                T_1 = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168893);
                if (!T_1) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Skips the head, so exp.car is now the second element, the value bound to
                    // m168844.
                    exp = exp.cdr;
                    // The element is bound as it appears in the list, with no evaluation here. The
                    // cast throws InvalidCastException if it is not a Flowable.
                    T_7__1168621 = T_7__1168621.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VariableNames.m168844, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    // The third element, reached after the second cdr step, is bound to z1168875.
                    // BuildLetBody places it last in the list it builds.
                    T_7__1168621 = T_7__1168621.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VariableNames.z1168875, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return T_7__1168621;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for rule 1. It applies the function found under z1168839 to a seven-element list
        /// made of: a wrapped call of z1168841, a call of m168842, a z1168843 form pairing the
        /// matched second element with m168880, a wrapped pair of m168846 checks, an empty wrap, an
        /// m168854 sequence of four statements, and the matched third element. Every helper is
        /// looked up in env at call time and applied with a null expression. All subforms are
        /// computed eagerly before the final call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLetBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Looked up first but applied last, to the whole assembled list, so every apply call
            // below runs before it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable listBuilder = env.lookupVariable(VariableNames.z1168839);
            // First element: the m168840 function applied to a one-element list holding the result
            // of calling z1168841 with no arguments (Compound.nil).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headForm = env.lookupVariable(VariableNames.m168840).apply(env.lookupVariable(VariableNames.z1168841).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Second element: m168842 called with an empty argument list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondForm = env.lookupVariable(VariableNames.m168842).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Third element: z1168843 applied to two arguments, the value that ParseLetFrame
            // matched into m168844 and the constant atom m168880. This is one of two places this
            // method reads the matched second element; the other is boundValue.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingForm = env.lookupVariable(VariableNames.z1168843).apply(env.lookupVariable(VariableNames.m168844).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.m168880).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // The same m168840 function as in headForm, looked up again; here it wraps the two
            // check forms into checksForm.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapFunction = env.lookupVariable(VariableNames.m168840);
            // m168846 is called twice below, each time with three arguments: Globals.FALSE, the
            // result of z1168847 applied to a cached key list, and a constant atom.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstCheck = env.lookupVariable(VariableNames.m168846);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom firstFalse = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstLookup = env.lookupVariable(VariableNames.z1168847);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstKey;
            // Builds the one-element list holding m168848 on first use and caches it in the static
            // SharedAtoms.z1168849. After that, every call passes the same Compound instance to
            // z1168847, so changing it in place would affect later calls. The same
            // test-null-then-store pattern is used for every key list below.
            if ((object)SharedAtoms.z1168849 != null) firstKey = SharedAtoms.z1168849;
            else {
                firstKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.m168848, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.z1168849 = firstKey;
            }
            // First check: m168846 applied to FALSE, to z1168847 of the key list holding m168848,
            // and to the atom m168850.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstCheckForm = firstCheck.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)firstFalse).crossCons(firstLookup.apply(firstKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.m168850).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondCheck = env.lookupVariable(VariableNames.m168846);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom secondFalse = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondLookup = env.lookupVariable(VariableNames.z1168847);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondKey;
            if ((object)SharedAtoms.m168882 != null) secondKey = SharedAtoms.m168882;
            else {
                secondKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168881, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.m168882 = secondKey;
            }
            // checksForm is m168840 applied to the two checks. The second check uses the key list
            // holding z1168881 (cached in m168882) and the atom z1168853, the same atom that every
            // first fetch key below wraps.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable checksForm = wrapFunction.apply(firstCheckForm.crossCons(secondCheck.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)secondFalse).crossCons(secondLookup.apply(secondKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168853).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Fifth element: m168840 applied to no arguments, whereas headForm and checksForm wrap
            // one and two forms.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable emptyWrap = env.lookupVariable(VariableNames.m168840).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // m168854 receives the four statement forms below, in order, and its result becomes
            // the sixth element.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sequenceFunction = env.lookupVariable(VariableNames.m168854);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstFormatter = env.lookupVariable(VariableNames.z1168855);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom firstText = SharedAtoms.z1168883;
            // Each statement is z1168855 applied to three arguments: a text atom, an argument
            // form, and a combined value built from two z1168861 fetches. For the first statement,
            // the argument is m168866 called with no arguments.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstArgument = env.lookupVariable(VariableNames.m168866).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstCombiner = env.lookupVariable(VariableNames.m168884);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstJoiner = env.lookupVariable(VariableNames.m168860);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstFetchKey;
            // Key list holding z1168853, cached in m168862. The same field is tested again before
            // thirdFetch and fifthFetch and in BuildLetStarBody, so once it is set they all share
            // one instance.
            if ((object)SharedAtoms.m168862 != null) firstFetchKey = SharedAtoms.m168862;
            else {
                firstFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168853, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.m168862 = firstFetchKey;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstFetched = firstFetch.apply(firstFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondFetchKey;
            if ((object)SharedAtoms.z1168885 != null) secondFetchKey = SharedAtoms.z1168885;
            else {
                secondFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168883, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.z1168885 = secondFetchKey;
            }
            // First statement: z1168855 of the text z1168883, of m168866(), and of m168884 applied
            // to two values. Those values are the m168860 join of the fetches keyed by z1168853
            // and by z1168883, and a fresh m168866() call rather than a reuse of firstArgument.
            // The atom z1168883 serves both as the text and inside the second fetch key.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStatement = firstFormatter.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)firstText).crossCons(firstArgument.crossCons(firstCombiner.apply(firstJoiner.apply(firstFetched.crossCons(secondFetch.apply(secondFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(VariableNames.m168866).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondFormatter = env.lookupVariable(VariableNames.z1168855);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom secondText = SharedAtoms.z1168865;
            // The second and third statements take m168886() as their argument and z1168887 as
            // their combiner, whereas the first statement uses m168866 and m168884.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondArgument = env.lookupVariable(VariableNames.m168886).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondCombiner = env.lookupVariable(VariableNames.z1168887);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondJoiner = env.lookupVariable(VariableNames.m168860);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound thirdFetchKey;
            if ((object)SharedAtoms.m168862 != null) thirdFetchKey = SharedAtoms.m168862;
            else {
                thirdFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168853, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.m168862 = thirdFetchKey;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdFetched = thirdFetch.apply(thirdFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fourthFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fourthFetchKey;
            if ((object)SharedAtoms.z1168867 != null) fourthFetchKey = SharedAtoms.z1168867;
            else {
                fourthFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168865, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.z1168867 = fourthFetchKey;
            }
            // Second statement: text z1168865, the join of the fetches keyed by z1168853 and
            // z1168865, combined by z1168887 with the constant atom m168888 instead of a function
            // call.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondStatement = secondFormatter.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)secondText).crossCons(secondArgument.crossCons(secondCombiner.apply(secondJoiner.apply(thirdFetched.crossCons(fourthFetch.apply(fourthFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.m168888).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdFormatter = env.lookupVariable(VariableNames.z1168855);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom thirdText = SharedAtoms.m168868;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdArgument = env.lookupVariable(VariableNames.m168886).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdCombiner = env.lookupVariable(VariableNames.z1168887);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdJoiner = env.lookupVariable(VariableNames.m168860);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fifthFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fifthFetchKey;
            if ((object)SharedAtoms.m168862 != null) fifthFetchKey = SharedAtoms.m168862;
            else {
                fifthFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168853, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.m168862 = fifthFetchKey;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fifthFetched = fifthFetch.apply(fifthFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sixthFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sixthFetchKey;
            if ((object)SharedAtoms.z1168869 != null) sixthFetchKey = SharedAtoms.z1168869;
            else {
                sixthFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.m168868, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.z1168869 = sixthFetchKey;
            }
            // The third statement mirrors the second, with text m168868 and a fetch key holding
            // m168868, cached in z1168869.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdStatement = thirdFormatter.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)thirdText).crossCons(thirdArgument.crossCons(thirdCombiner.apply(thirdJoiner.apply(fifthFetched.crossCons(sixthFetch.apply(sixthFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.m168888).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable finalCombiner = env.lookupVariable(VariableNames.z1168859);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable finalJoiner = env.lookupVariable(VariableNames.m168860);
            // The only fetch whose key is not a cached constant: z1168861 is applied to a
            // one-element list holding the matched second element from m168844, so this value
            // changes with the input form.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundValue = env.lookupVariable(VariableNames.z1168861).apply(env.lookupVariable(VariableNames.m168844).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable seventhFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound seventhFetchKey;
            // Key list holding z1168889, cached in m168890; its fetch is the second operand of the
            // final join.
            if ((object)SharedAtoms.m168890 != null) seventhFetchKey = SharedAtoms.m168890;
            else {
                seventhFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168889, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.m168890 = seventhFetchKey;
            }
            // Assembles headForm, secondForm, bindingForm, checksForm, emptyWrap, the m168854
            // sequence and the matched third element from z1168875, then applies z1168839 to that
            // list. The sequence's fourth entry is z1168859 applied to the m168860 join of
            // boundValue and the z1168889 fetch. Each crossCons chain ends in Compound.nil, which
            // terminates its argument list.
            return listBuilder.apply(headForm.crossCons(secondForm.crossCons(bindingForm.crossCons(checksForm.crossCons(emptyWrap.crossCons(sequenceFunction.apply(firstStatement.crossCons(secondStatement.crossCons(thirdStatement.crossCons(finalCombiner.apply(finalJoiner.apply(boundValue.crossCons(seventhFetch.apply(seventhFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(VariableNames.z1168875).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        
        /// <summary>
        /// Matcher for rule 0. It has the same length-three check and binds the same names as
        /// ParseLetFrame: m168844 for the second element and z1168875 for the third. The head,
        /// however, must be equalp to m168878 instead of z1168893. Keeping the same names lets
        /// BuildLetStarBody read the matched parts exactly as BuildLetBody does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseLetStarFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame T_7__1169003 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool T_1;
            // A list of any other length returns theEmptyStream without its head being compared or
            // its tail walked.
            T_1 = !(exp.Length() == 3);
            if (!T_1) {
                // The head atom m168878 is the only test that separates this rule's input from
                // rule 1's.
                T_1 = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.m168878);
                if (!T_1) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    exp = exp.cdr;
                    // Second element bound to m168844; the first cdr step has already skipped the
                    // head.
                    T_7__1169003 = T_7__1169003.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VariableNames.m168844, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    // Third element bound to z1168875, read back as the last element of
                    // BuildLetStarBody's result.
                    T_7__1169003 = T_7__1169003.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VariableNames.z1168875, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return T_7__1169003;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for rule 0. It has the same seven-element shape and the same first, second and
        /// fifth slots as BuildLetBody, while bindingForm pairs the matched element with z1168845
        /// and the second check uses the key z1168851. In the sequence, the first statement takes a
        /// z1168847 lookup as its argument. The second and third pass the m168860 join directly,
        /// with no combiner. The last applies m168870 to a join and a third fetch. The matched
        /// second element appears only in bindingForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLetStarBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable listBuilder = env.lookupVariable(VariableNames.z1168839);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headForm = env.lookupVariable(VariableNames.m168840).apply(env.lookupVariable(VariableNames.z1168841).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondForm = env.lookupVariable(VariableNames.m168842).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Third element: z1168843 applied to the matched second element and the atom z1168845,
            // in place of the m168880 used by rule 1.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingForm = env.lookupVariable(VariableNames.z1168843).apply(env.lookupVariable(VariableNames.m168844).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168845).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapFunction = env.lookupVariable(VariableNames.m168840);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstCheck = env.lookupVariable(VariableNames.m168846);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom firstFalse = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstLookup = env.lookupVariable(VariableNames.z1168847);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstKey;
            if ((object)SharedAtoms.z1168849 != null) firstKey = SharedAtoms.z1168849;
            else {
                firstKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.m168848, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.z1168849 = firstKey;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstCheckForm = firstCheck.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)firstFalse).crossCons(firstLookup.apply(firstKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.m168850).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondCheck = env.lookupVariable(VariableNames.m168846);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom secondFalse = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondLookup = env.lookupVariable(VariableNames.z1168847);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondKey;
            // The second check's key list holds z1168851, cached in m168852, where rule 1 uses
            // z1168881; the trailing atom z1168853 is the same in both rules.
            if ((object)SharedAtoms.m168852 != null) secondKey = SharedAtoms.m168852;
            else {
                secondKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168851, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.m168852 = secondKey;
            }
            // checksForm is m168840 wrapping both checks, the second one built from the z1168851
            // key and the atom z1168853.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable checksForm = wrapFunction.apply(firstCheckForm.crossCons(secondCheck.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)secondFalse).crossCons(secondLookup.apply(secondKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168853).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable emptyWrap = env.lookupVariable(VariableNames.m168840).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sequenceFunction = env.lookupVariable(VariableNames.m168854);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstFormatter = env.lookupVariable(VariableNames.z1168855);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom firstText = SharedAtoms.m168856;
            // Unlike rule 1, the first statement's argument is a z1168847 lookup, the same
            // function the checks use, of the key list holding z1168857 (cached in m168858),
            // rather than a zero-argument call.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstArgumentLookup = env.lookupVariable(VariableNames.z1168847);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstArgumentKey;
            if ((object)SharedAtoms.m168858 != null) firstArgumentKey = SharedAtoms.m168858;
            else {
                firstArgumentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168857, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.m168858 = firstArgumentKey;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstArgument = firstArgumentLookup.apply(firstArgumentKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // z1168859 is the function that rule 1 uses for its final step; here it wraps just the
            // first join, as its single argument.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstCombiner = env.lookupVariable(VariableNames.z1168859);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstJoiner = env.lookupVariable(VariableNames.m168860);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstFetchKey;
            // Reuses the cached z1168853 key list, which BuildLetBody may already have stored in
            // m168862; the two builders share this static field.
            if ((object)SharedAtoms.m168862 != null) firstFetchKey = SharedAtoms.m168862;
            else {
                firstFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168853, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.m168862 = firstFetchKey;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstFetched = firstFetch.apply(firstFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondFetchKey;
            // Key list holding z1168863, cached in m168864. Here the text atom m168856 is not the
            // fetch key, unlike the pattern in the other statements.
            if ((object)SharedAtoms.m168864 != null) secondFetchKey = SharedAtoms.m168864;
            else {
                secondFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168863, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.m168864 = secondFetchKey;
            }
            // First statement: z1168855 of the text m168856, of the looked-up argument, and of
            // z1168859 applied to the m168860 join of the fetches keyed by z1168853 and z1168863.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStatement = firstFormatter.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)firstText).crossCons(firstArgument.crossCons(firstCombiner.apply(firstJoiner.apply(firstFetched.crossCons(secondFetch.apply(secondFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondFormatter = env.lookupVariable(VariableNames.z1168855);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom secondText = SharedAtoms.z1168865;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondArgument = env.lookupVariable(VariableNames.m168866).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondJoiner = env.lookupVariable(VariableNames.m168860);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound thirdFetchKey;
            if ((object)SharedAtoms.m168862 != null) thirdFetchKey = SharedAtoms.m168862;
            else {
                thirdFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168853, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.m168862 = thirdFetchKey;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdFetched = thirdFetch.apply(thirdFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fourthFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fourthFetchKey;
            if ((object)SharedAtoms.z1168867 != null) fourthFetchKey = SharedAtoms.z1168867;
            else {
                fourthFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168865, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.z1168867 = fourthFetchKey;
            }
            // The second statement passes the m168860 join directly as its third argument, with no
            // combiner around it, unlike the matching statement in BuildLetBody.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondStatement = secondFormatter.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)secondText).crossCons(secondArgument.crossCons(secondJoiner.apply(thirdFetched.crossCons(fourthFetch.apply(fourthFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdFormatter = env.lookupVariable(VariableNames.z1168855);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom thirdText = SharedAtoms.m168868;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdArgument = env.lookupVariable(VariableNames.m168866).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdJoiner = env.lookupVariable(VariableNames.m168860);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fifthFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fifthFetchKey;
            if ((object)SharedAtoms.m168862 != null) fifthFetchKey = SharedAtoms.m168862;
            else {
                fifthFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168853, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.m168862 = fifthFetchKey;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fifthFetched = fifthFetch.apply(fifthFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sixthFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sixthFetchKey;
            if ((object)SharedAtoms.z1168869 != null) sixthFetchKey = SharedAtoms.z1168869;
            else {
                sixthFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.m168868, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.z1168869 = sixthFetchKey;
            }
            // The third statement has the same shape without a combiner, with text and fetch key
            // m168868.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdStatement = thirdFormatter.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)thirdText).crossCons(thirdArgument.crossCons(thirdJoiner.apply(fifthFetched.crossCons(sixthFetch.apply(sixthFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // m168870 appears only in this rule. It receives two arguments: the join in
            // joinedValue and the fetch keyed by z1168873.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable finalCombiner = env.lookupVariable(VariableNames.m168870);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable finalJoiner = env.lookupVariable(VariableNames.m168860);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable seventhFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound seventhFetchKey;
            // The z1168853 key list is used here for the fourth time in this method, so the final
            // join starts from the same fetch as every statement.
            if ((object)SharedAtoms.m168862 != null) seventhFetchKey = SharedAtoms.m168862;
            else {
                seventhFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168853, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.m168862 = seventhFetchKey;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable seventhFetched = seventhFetch.apply(seventhFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eighthFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound eighthFetchKey;
            if ((object)SharedAtoms.m168872 != null) eighthFetchKey = SharedAtoms.m168872;
            else {
                eighthFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168871, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.m168872 = eighthFetchKey;
            }
            // Joins the fetches keyed by z1168853 and by z1168871 (cached in m168872). Unlike rule
            // 1's boundValue, neither key depends on the matched input.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinedValue = finalJoiner.apply(seventhFetched.crossCons(eighthFetch.apply(eighthFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ninthFetch = env.lookupVariable(VariableNames.z1168861);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ninthFetchKey;
            // Key list holding z1168873, cached in m168874; its fetch is m168870's second argument
            // rather than an operand of a join.
            if ((object)SharedAtoms.m168874 != null) ninthFetchKey = SharedAtoms.m168874;
            else {
                ninthFetchKey = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedAtoms.z1168873, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SharedAtoms.m168874 = ninthFetchKey;
            }
            // The same seven-element assembly as BuildLetBody, except for the sequence's fourth
            // entry, which is m168870 of joinedValue and the z1168873 fetch. The last element is
            // again the matched third element read from z1168875.
            return listBuilder.apply(headForm.crossCons(secondForm.crossCons(bindingForm.crossCons(checksForm.crossCons(emptyWrap.crossCons(sequenceFunction.apply(firstStatement.crossCons(secondStatement.crossCons(thirdStatement.crossCons(finalCombiner.apply(joinedValue.crossCons(ninthFetch.apply(ninthFetchKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(VariableNames.z1168875).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        
        /// <summary>
        /// Chooses the matcher and body that apply uses: 0 and 1 select the three-element rules, 2
        /// and 3 the one-element rules. Any other value skips every case, leaves T_2 null, and
        /// makes apply return null. The field is public and mutable, so assigning it after
        /// construction changes dispatch.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is not used; only cid and env are kept. env goes to the ClosureAtom base, and
        /// apply later reads this.env.
        /// </summary>
        public SyntaxClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the matcher selected by closureid on args. If it returns a frame, apply evaluates
        /// the paired body in this.env.adjoin of that frame and returns the result. exp is
        /// consulted only when the match fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool T_56;
            // Starts as null, so an unhandled closureid leaves a different value from a failed
            // match, which sets T_2 to theEmptyStream.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable T_2 = null;
            switch (this.closureid) {
                case 3:
                    T_2 = this.ExtractUnaryFrame(args, this.env, globals);
                    // Reference test against the shared empty-stream instance; any other matcher
                    // result counts as a match.
                    T_56 = !((object)T_2 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (T_56) {
                        // getHead() of the matcher result is cast to Frame, so a successful
                        // matcher must return a value whose head is a Frame, or the cast throws
                        // InvalidCastException. Each case returns directly on success.
                        return this.UnaryDefaultBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)T_2.getHead())), globals);
                    }
                    // A failed match leaves the switch with T_2 equal to theEmptyStream and
                    // reaches the fallback below.
                    break;
                case 2:
                    T_2 = this.ExtractSingleBinding(args, this.env, globals);
                    T_56 = !((object)T_2 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (T_56) {
                        return this.SingleBindingBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)T_2.getHead())), globals);
                    }
                    break;
                case 1:
                    T_2 = this.ParseLetFrame(args, this.env, globals);
                    T_56 = !((object)T_2 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (T_56) {
                        return this.BuildLetBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)T_2.getHead())), globals);
                    }
                    break;
                case 0:
                    T_2 = this.ParseLetStarFrame(args, this.env, globals);
                    T_56 = !((object)T_2 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (T_56) {
                        return this.BuildLetStarBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)T_2.getHead())), globals);
                    }
                    break;
            }
            // Recomputed after the switch. It is true only when no case ran and T_2 is still null,
            // which leads straight to the final return null.
            T_56 = !((object)T_2 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!T_56) {
                // When exp is identical, by reference, to VariableNames.z1169039, the failure is
                // quiet: theEmptyStream is returned instead of an error.
                T_56 = !((object)exp == (object)VariableNames.z1169039);
                if (!T_56) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Any other SymbolAtom is returned unchanged. A null exp is not a SymbolAtom,
                    // so unless it equals z1169039 it reaches the throw.
                    T_56 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!T_56) {
                        return exp;
                    }
                    else {
                        // Every other unmatched expression raises OutOfTheLanguageException
                        // carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // Reached only when closureid lies outside 0 to 3.
            return null;
        }
        
        /// <summary>
        /// Copies this closure onto another environment, keeping closureid so the copy dispatches
        /// to the same rule. globals is passed as null, which the constructor ignores.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SyntaxClosure(this.closureid, env, null);
        }
    }
}
