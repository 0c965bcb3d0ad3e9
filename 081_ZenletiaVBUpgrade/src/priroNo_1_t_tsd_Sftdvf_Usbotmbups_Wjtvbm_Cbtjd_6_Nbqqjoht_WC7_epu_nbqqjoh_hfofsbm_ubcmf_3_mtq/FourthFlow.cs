/*
 * Implements four pattern-matching rewrites, and closureid picks which one apply runs. Each
 * rewrite takes exactly one argument, binds it to z1228431 and matches the head of that value
 * against a nested functor pattern, binding the pattern's parts into a Frame. On a match the body
 * adjoins that frame and calls a function looked up in the environment, with an argument list
 * built by crossCons; with no match it returns Compound.nil. Every matcher returns either a Frame
 * or KStream.theEmptyStream. Multi-part patterns chain their stages through flatmap, whose
 * continuations come back through call with a label and a saved state array.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq {
    [System.Serializable()]
    public class FourthFlow : ClosureAtom {
        /// <summary>
        /// Builds the argument frame for closureid 3. For example, (v) yields a frame with z1228431
        /// = v, while () or (a b) yield the empty stream, which apply then handles as an argument
        /// mismatch.
        /// </summary>
        public Flowable BuildSingleBinding(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // The negated test passes only for a one-element list, meaning not nil and with a nil
            // cdr.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228431, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point for closureid 3; it runs in an environment that already holds z1228431.
        /// </summary>
        public Flowable EvaluateSingleBinding(Environment env, Globals globals) {
            return EvaluateWithBindings(env, globals);
        }
        
        /// <summary>
        /// Tries two patterns in order on the head of z1228431. The first is a two-argument
        /// z1228417 form, which leads to m228644. The second is an m228438 form that holds such a
        /// z1228417 form plus one more item, which leads to z1228651. If neither matches,
        /// Compound.nil is returned.
        /// </summary>
        public Flowable EvaluateWithBindings(Environment env, Globals globals) {
            // getHead takes the first element of the bound value, and the matchers below see only
            // that element.
            Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            // Order matters here: the z1228417 pattern is tested first, so a head of that shape
            // never reaches the m228438 pattern.
            if ((res = ExpandThirdClause(head, cframe, env, globals)) != KStream.theEmptyStream) {
                // Only the first frame of the match stream is used. Adjoining it makes the pattern
                // variables visible to the lookups that follow.
                env = env.adjoin((Frame)res.getHead());
                // The argument list is built right to left with crossCons, giving (value of
                // z1228365, CheckAlignMemberName).
                return env.lookupVariable(SymbolRegistry.m228644).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(((Sexp)VbPropertyNames.CheckAlignMemberName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            else {
                // Reached only when the head is not a two-argument z1228417 form.
                if ((res = ExpandFirstClause(head, cframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)res.getHead());
                    // The argument list here is (z1228365, z1228567, CheckAlignMemberName), built
                    // by nesting crossCons onto Compound.nil.
                    return env.lookupVariable(SymbolRegistry.z1228651).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(env.lookupVariable(SymbolRegistry.z1228567).crossCons(((Sexp)VbPropertyNames.CheckAlignMemberName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
                }
                else {
                    res = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Matches the m228438 functor and passes its argument list on to ApplyFirstClauses. Any
        /// other head gives the empty stream.
        /// </summary>
        public Flowable ExpandFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.m228438)) != null) {
                return ApplyFirstClauses(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument as a z1228417 form, then flatmaps with label 1 so that call
        /// resumes with the rest of the list, env and globals. Example: for (m228438 (z1228417 a b)
        /// c), this stage binds z1228365=a and m228414=b, and AddFrameBinding then binds
        /// z1228567=c. An empty list fails at once.
        /// </summary>
        public Flowable ApplyFirstClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return ExpandSecondClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 1. The leftover arguments must be exactly one item, which is
        /// added as z1228567 to the frame from the earlier stage; so (m228438 (z1228417 a b) c d)
        /// fails here.
        /// </summary>
        public Flowable AddFrameBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228567, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Makes the same functor check as ExpandThirdClause, used here as the first stage of the
        /// m228438 pattern.
        /// </summary>
        public Flowable ExpandSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228417)) != null) {
                return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments, binding the first to z1228365 and the second to m228414
        /// on the incoming frame. Any other length gives the empty stream.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the z1228417 form that EvaluateWithBindings tries first.
        /// </summary>
        public Flowable ExpandThirdClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228417)) != null) {
                return BindTwoParameters(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Uses the same rule as BindTwoArguments: exactly two arguments, bound to z1228365 and
        /// then to m228414.
        /// </summary>
        public Flowable BindTwoParameters(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds the argument frame for closureid 2, using the same one-element rule as
        /// BuildSingleBinding.
        /// </summary>
        public Flowable BuildSingleFrameA(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228431, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateWithSteps(Environment env, Globals globals) {
            return EvaluateWithStepsBody(env, globals);
        }
        
        /// <summary>
        /// Matches (z1228417 x (z1228619 UBoundMemberName)) on the head of z1228431. On a match,
        /// z1228401 is applied to (x) and m228402 to (GetUpperBoundMemberName). Those two results
        /// go as a list to m228400, whose result goes with ZeroValue to m228476. With no match,
        /// Compound.nil is returned.
        /// </summary>
        public Flowable EvaluateWithStepsBody(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            if ((res = ExpandStepClause(head, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)res.getHead());
                // ReservedCompound69 is created on first use and reused afterwards, so the
                // one-element list (GetUpperBoundMemberName) is built only once.
                return env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound69 == null ? VbPropertyNames.ReservedCompound69 = new Compound((Sexp)VbPropertyNames.GetUpperBoundMemberName, (Compound)Compound.nil) : VbPropertyNames.ReservedCompound69), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(((Sexp)VbPropertyNames.ZeroValue).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            else {
                res = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// First stage of the UBound pattern, checking for the z1228417 functor.
        /// </summary>
        public Flowable ExpandStepClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228417)) != null) {
                return BindStepArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first argument to z1228365 and requires exactly one more, which must match the
        /// z1228619 test. For example, (x t) continues with t, while (x) or (x t u) fail. An empty
        /// list fails before any binding.
        /// </summary>
        public Flowable BindStepArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return ExpandTestClause(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks for a z1228619 form and passes its arguments on.
        /// </summary>
        public Flowable ExpandTestClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228619)) != null) {
                return CheckElseClause(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns the frame unchanged only when the z1228619 form has exactly one argument that is
        /// equalp to UBoundMemberName. Nothing new is bound at this step.
        /// </summary>
        public Flowable CheckElseClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp((Sexp)VbPropertyNames.UBoundMemberName)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds the argument frame for closureid 1, using the same one-element rule.
        /// </summary>
        public Flowable BuildFrameOne(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228431, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateBranch(Environment env, Globals globals) {
            return EvaluateBranchBody(env, globals);
        }
        
        /// <summary>
        /// Has the same shape as EvaluateWithStepsBody, except that the pattern ends in
        /// LBoundMemberName and the built call uses GetLowerBoundMemberName.
        /// </summary>
        public Flowable EvaluateBranchBody(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            if ((res = ExpandBranchClause(head, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)res.getHead());
                // ReservedCompound70 is filled on first use and reused afterwards.
                return env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound70 == null ? VbPropertyNames.ReservedCompound70 = new Compound((Sexp)VbPropertyNames.GetLowerBoundMemberName, (Compound)Compound.nil) : VbPropertyNames.ReservedCompound70), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(((Sexp)VbPropertyNames.ZeroValue).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            else {
                res = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        public Flowable ExpandBranchClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228417)) != null) {
                return BindBranchArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Works as BindStepArguments does: z1228365 takes the first argument, and exactly one more
        /// must match the z1228619 test.
        /// </summary>
        public Flowable BindBranchArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return ExpandBranchTest(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ExpandBranchTest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228619)) != null) {
                return CheckBranchElse(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the frame through only for a single argument that is equalp to LBoundMemberName.
        /// </summary>
        public Flowable CheckBranchElse(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp((Sexp)VbPropertyNames.LBoundMemberName)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds the argument frame for closureid 0.
        /// </summary>
        public Flowable BuildFrameTwo(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228431, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateBinding(Environment env, Globals globals) {
            return EvaluateBindingBody(env, globals);
        }
        
        /// <summary>
        /// Matches (z1228845 (z1228417 x (z1228619 ItemMemberName)) (m228842 y)), binding
        /// z1228365=x and m228878=y. On a match, z1228883 is called with z1228401 applied to (x)
        /// and z1228401 applied to (y); otherwise Compound.nil is returned.
        /// </summary>
        public Flowable EvaluateBindingBody(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            if ((res = ExpandBindingClause(head, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)res.getHead());
                return env.lookupVariable(SymbolRegistry.z1228883).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.m228878).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            else {
                res = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Checks for the z1228845 functor.
        /// </summary>
        public Flowable ExpandBindingClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228845)) != null) {
                return BindBindingArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument as the z1228417/ItemMemberName form, then flatmaps with label
        /// 0 so that call resumes in BuildFrameThree with the remaining arguments. An empty list
        /// fails.
        /// </summary>
        public Flowable BindBindingArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return ExpandLoopStep(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 0. The leftover arguments must be exactly one item, and that item
        /// must be an m228842 form.
        /// </summary>
        public Flowable BuildFrameThree(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return ExpandLoopClause(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks for the m228842 functor.
        /// </summary>
        public Flowable ExpandLoopClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.m228842)) != null) {
                return BindLoopArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument and binds it to m228878, on the frame that already carries
        /// z1228365.
        /// </summary>
        public Flowable BindLoopArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m228878, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Makes the z1228417 check for the first part of the z1228845 pattern.
        /// </summary>
        public Flowable ExpandLoopStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228417)) != null) {
                return BindLoopStep(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Works as BindStepArguments does: it binds z1228365, then needs exactly one remaining
        /// argument that matches z1228619.
        /// </summary>
        public Flowable BindLoopStep(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return ExpandLoopTest(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ExpandLoopTest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228619)) != null) {
                return CheckLoopElse(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the frame through only for a single argument that is equalp to ItemMemberName.
        /// </summary>
        public Flowable CheckLoopElse(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp((Sexp)VbPropertyNames.ItemMemberName)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Resumes a flatmap continuation. label selects the stage, state holds the saved rest of
        /// the argument list, env and globals in that order, and arg is the frame from the earlier
        /// stage. Label 1 belongs to the m228438 pattern and label 0 to the z1228845 pattern.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable res = null;
            switch (label) {
            case 1:
                res = AddFrameBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 0:
                res = BuildFrameThree((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            }
            return res;
        }
        
        /// <summary>
        /// Selects which of the four rewrites apply runs. The constructor sets it, and getcopy
        /// carries it over.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only env is passed to the base class.
        /// </summary>
        public FourthFlow(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Builds the argument frame for the current closureid, adjoins it to the closure's env and
        /// runs the matching body. When the body finds no pattern match it returns Compound.nil,
        /// which counts as a result rather than as a mismatch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable res = null;
            Flowable cframe = null;
            switch (closureid) {
            case 3:
                cframe = BuildSingleBinding(args, env, globals);
                if (cframe != KStream.theEmptyStream) {
                    res = EvaluateSingleBinding(env.adjoin((Frame)cframe.getHead()), globals);
                }
                break;
            case 2:
                cframe = BuildSingleFrameA(args, env, globals);
                if (cframe != KStream.theEmptyStream) {
                    res = EvaluateWithSteps(env.adjoin((Frame)cframe.getHead()), globals);
                }
                break;
            case 1:
                cframe = BuildFrameOne(args, env, globals);
                if (cframe != KStream.theEmptyStream) {
                    res = EvaluateBranch(env.adjoin((Frame)cframe.getHead()), globals);
                }
                break;
            case 0:
                cframe = BuildFrameTwo(args, env, globals);
                if (cframe != KStream.theEmptyStream) {
                    res = EvaluateBinding(env.adjoin((Frame)cframe.getHead()), globals);
                }
                break;
            }
            // This fallback runs only when the argument list is not a single element. If exp is
            // z1228387 the empty stream is returned, any other SymbolAtom is returned as it is,
            // and anything else throws OutOfTheLanguageException.
            if (cframe == KStream.theEmptyStream) {
                if (exp == SymbolRegistry.z1228387) {
                    res = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom) {
                    res = exp;
                }
                else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return res;
        }
        
        /// <summary>
        /// Makes a copy with the same closureid bound to another environment. Passing null for
        /// globals changes nothing, because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new FourthFlow(closureid, env, null);
        }
    }
}
