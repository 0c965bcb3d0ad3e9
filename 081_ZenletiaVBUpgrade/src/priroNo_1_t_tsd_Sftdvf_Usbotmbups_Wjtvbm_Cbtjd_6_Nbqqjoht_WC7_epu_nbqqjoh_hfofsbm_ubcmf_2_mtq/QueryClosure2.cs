/*
 * Rewrites matched expression trees with one of four rules, chosen by closureid. Each rule takes a
 * single argument, binds it as UpgradeSymbols.Expression and tries two patterns on its head in
 * order: a DotRef node with two operands, then an AmpAssignOp node whose first operand is such a
 * DotRef and which has exactly one more operand. Matching runs through a chain of small methods
 * that add SymbolX, SymbolY and SymbolZ bindings to a frame; the AmpAssignOp patterns continue
 * through stream flatmap callbacks that come back into call with a label and a state array. The
 * first frame found is adjoined to the environment, and the output tree is built by applying
 * operator functions looked up there, reusing one-element member-name lists cached in
 * VbMemberAtoms slots. When no pattern fits, a rule yields the empty Compound list; when the
 * argument count is wrong, apply falls back on its exp parameter.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq {
    /// <summary>
    /// Closure atom whose apply runs one of four rewrite rules selected by closureid. Its call
    /// override is the callback target for the GenericInternalFunction objects created while
    /// matching AmpAssignOp forms. Apart from closureid, the only state it uses is the environment
    /// handed to the ClosureAtom base in the constructor.
    /// </summary>
    [System.Serializable] public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Argument binder for rule 3, called by apply. The result is either a frame holding
        /// Expression or KStream.theEmptyStream, and apply tells the two apart by reference
        /// comparison.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame starts empty, so a successful bind yields a frame holding only the
            // Expression binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test passes only for a list of exactly one element: it fails when exp is
            // Compound.nil and also when exp.cdr is not nil. For example, (a) binds a, while ()
            // and (a b) both fail.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The single argument becomes the Expression binding that RunSolve later reads
                // back with lookupVariable.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                // Returning the shared empty stream, not null, is what apply checks to choose its
                // arity-mismatch path.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry used by apply for closureid 3 once Expression is bound; it passes straight through
        /// to RunSolve.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return RunSolve(env, globals);
        }
        /// <summary>
        /// Rule 3 rewrite. The head of the Expression binding is matched first as DotRef(X, Y),
        /// producing a call to ToStringName applied to the TagName member of ResArrow(X). Otherwise
        /// it is matched as AmpAssignOp(DotRef(X, Y), Z), producing an assignment of ResArrow(Z) to
        /// the TagName member of ResArrow(X). Any other head yields Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first value of the bound argument; this is the tree the patterns
            // inspect.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(UpgradeSymbols.Expression).getHead(
            );
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool failed = false;
            // The plain DotRef pattern is tried before the AmpAssignOp one. The two cannot both
            // match a head, because they test for different functors.
            if (!((object)(match = MatchFirstCase(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // The frame holding X and Y is adjoined on top of the closure's environment, so
                // the lookups of SymbolX below see the matched operand while the operator
                // functions still come from outer frames.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallOp = env.lookupVariable(UpgradeSymbols.FuncallOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerDotOp = env.lookupVariable(UpgradeSymbols.DotOp);
                // ResArrow is applied to the one-element list (X). Its result is the object whose
                // members are accessed in both the tag access and the final call.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tagArgs;
                // The one-element argument list holding VbMemberAtoms.TagName is built on first
                // use and stored in CompoundSlot085. Every later use, in this rule and in the
                // AmpAssignOp branch below, reuses the same Compound.
                if ((object)VbMemberAtoms.CompoundSlot085 != null) tagArgs = VbMemberAtoms.CompoundSlot085; else {
                    tagArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.TagName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot085 = tagArgs;
                }
                // Builds DotOp(target, IdOp(TagName)), the member-access node for the tag on the
                // ResArrow result.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tagAccess = innerDotOp.apply(target.crossCons(idOp.apply(tagArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable toStringIdOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound toStringArgs;
                // Same lazy caching as above, here for the list holding ToStringName in
                // CompoundSlot033.
                if ((object)VbMemberAtoms.CompoundSlot033 != null) toStringArgs = VbMemberAtoms.CompoundSlot033; else {
                    toStringArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.ToStringName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot033 = toStringArgs;
                }
                // The result nests three levels: FuncallOp receives a one-element list holding
                // DotOp(tagAccess, IdOp(ToStringName)), so the member access becomes a call with
                // no further arguments.
                return funcallOp.apply(dotOp.apply(tagAccess.crossCons(toStringIdOp.apply(toStringArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // Reached only when the DotRef pattern failed. failed records whether the
                // AmpAssignOp pattern also produced the empty stream.
                failed = (object)(match = MatchSecondForm(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    // match is the flatmapped stream from MapSecondForms; its head is the first
                    // frame binding X, Y and Z, adjoined in the same way as in the first branch.
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp = env.lookupVariable(UpgradeSymbols.AssignOp);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
                    // The target is rebuilt from ResArrow(X) in this branch, because the locals of
                    // the first branch are out of scope here.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tagArgs;
                    // Reads or fills the same CompoundSlot085 cache used in the first branch, so
                    // both branches share one TagName list.
                    if ((object)VbMemberAtoms.CompoundSlot085 != null) tagArgs = VbMemberAtoms.CompoundSlot085; else {
                        tagArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.TagName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        VbMemberAtoms.CompoundSlot085 = tagArgs;
                    }
                    // Produces AssignOp(DotOp(ResArrow(X), IdOp(TagName)), ResArrow(Z)): the tag
                    // member of X's ResArrow result receives the ResArrow result of Z.
                    return assignOp.apply(dotOp.apply(target.crossCons(idOp.apply(tagArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                } else {
                    match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // A non-matching head yields the empty Compound list, not the empty stream, so
                    // apply passes this value back as the rule's result.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        /// <summary>
        /// Second-pattern entry for rule 3: checks that the head is an AmpAssignOp node and passes
        /// its operand list to MapSecondForms; any other node gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression returns null when the functor differs. The non-null value
            // is cast to Compound, and its cdr is used as the operand list.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpAssignOp)) != null) {
                return MapSecondForms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first operand as DotRef(X, Y) and defers the check on the remaining operands
        /// to a flatmap callback. The callback runs once for each frame that match yields,
        /// receiving that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapSecondForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // matches is either a frame with X and Y or the empty stream; flatmap over the
                // empty stream leaves no frames for the callback.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchFirstForm(exp.car, cframe, env, globals);
                QueryClosure2 closure = this;
                // Label 3 makes call dispatch to BindFirstFrame. The labels in the four Map
                // methods line up with the closureid of the rule that uses them.
                int label = 3;
                // State layout read back in call: index 0 holds the remaining operands, index 1
                // the environment and index 2 the globals. The order must match the casts in call.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // The GenericInternalFunction wraps this closure together with the label and
                // state, so the continuation can run later, inside the stream machinery.
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
            } else {
                // An AmpAssignOp with no operands at all fails the pattern here.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Callback step for label 3. It receives the frame from the DotRef match as cframe and the
        /// operands after the first one as exp, and binds SymbolZ on top of X and Y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly one remaining operand is required. For AmpAssignOp((DotRef a b), c) the
            // remaining list is (c), so Z is bound to c; for (AmpAssignOp (DotRef a b) c d) the
            // list (c d) fails.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The binding is added to the incoming frame, so the returned frame carries X, Y
                // and Z together.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first AmpAssignOp operand for rule 3: it must be a DotRef node, and its
        /// operands are then read by ReadTwoArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DotRef)) != null) {
                return ReadTwoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the two DotRef operands to SymbolX and SymbolY. Any other operand count gives the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Example: for (DotRef a b) the operand list is (a b), with Length 2, giving X = a and
            // Y = b; (DotRef a) or (DotRef a b c) fail.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First-pattern matcher for rule 3, applied to the whole head. It accepts a DotRef node
        /// and reads its two operands through ReadTwoBindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DotRef)) != null) {
                return ReadTwoBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same check as ReadTwoArgs: exactly two operands, bound in order to SymbolX and SymbolY,
        /// or the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadTwoBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument binder for rule 2. Like BindSingleArg, it accepts only a one-element argument
        /// list and binds its element to Expression, returning the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry used by apply for closureid 2; it passes straight through to RunAltSolve.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return RunAltSolve(env, globals);
        }
        /// <summary>
        /// Rule 2 rewrite. A DotRef(X, Y) head is rewritten by RunSolveTail into a conditional read
        /// of the IntervalName member. An AmpAssignOp(DotRef(X, Y), Z) head is rewritten by
        /// RunAltTail into assignments to the IntervalName and EnabledName members. Any other head
        /// yields Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAltSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(UpgradeSymbols.Expression).getHead(
            );
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool failed = false;
            // DotRef is tried first; MatchAltFirst binds X and Y directly without a callback.
            if (!((object)(match = MatchAltFirst(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                // The tail method works on the extended environment and defines ResX in it, which
                // is why the adjoin must happen before this call.
                return RunSolveTail(env, globals);
            } else {
                // The AmpAssignOp form goes through MapAltForms and the label 2 callback, which
                // binds Z as well.
                failed = (object)(match = MatchAltForm(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                    // RunAltTail relies on SymbolX and SymbolZ from the adjoined frame, and
                    // defines ResX and ResZ before it decides which output to build.
                    return RunAltTail(env, globals);
                } else {
                    match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // A head matching neither pattern returns the empty Compound list, as in the
                    // other rules.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        /// <summary>
        /// Handles the assignment form of rule 2. It first defines ResX as ResArrow(X) and ResZ as
        /// ForceType applied to LongType() and Z, forcing each definition with forceAllSolutions so
        /// later lookups see them. It then chooses among four outputs depending on whether Z is a
        /// number, whether Z equals VbMemberAtoms.ZeroValue, and whether IsDesignMode is bound to a
        /// non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAltTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ResX, env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ResZ, env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.LongType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // notNumber holds TRUE when Z is not a number and FALSE when it is.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable notNumber;
            // NumberPredicate is applied to the list (Z); any head other than Globals.FALSE counts
            // as true, so notNumber inverts it.
            if ((object)env.lookupVariable(UpgradeSymbols.NumberPredicate).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                notNumber = falseValue;
            } else notNumber = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // Decision table: if Z is not a number, BuildDisjunction builds a runtime test. If Z
            // equals ZeroValue, design mode sets IntervalName to OneValue and other modes set
            // EnabledName to FALSE. If Z is a number other than ZeroValue, design mode sets
            // IntervalName to the LongType-forced Z and other modes assign ResZ to IntervalName,
            // then set EnabledName to TRUE, in sequence.
            if ((object)notNumber.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = BuildDisjunction(env, globals); else if ((object)env.lookupVariable(UpgradeSymbols.EqualPredicate).apply(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.ZeroValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) if ((object)env.lookupVariable(UpgradeSymbols.IsDesignMode).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                // Branch for Z equal to ZeroValue under design mode; the assignment targets the
                // previously defined ResX, not a fresh ResArrow(X).
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp = env.lookupVariable(UpgradeSymbols.AssignOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable resX = env.lookupVariable(UpgradeSymbols.ResX);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound intervalArgs;
                // The IntervalName list lives in CompoundSlot034, which is shared with the other
                // branches here and with RunSolveTail and BuildDisjunction; whichever runs first
                // creates it.
                if ((object)VbMemberAtoms.CompoundSlot034 != null) intervalArgs = VbMemberAtoms.CompoundSlot034; else {
                    intervalArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.IntervalName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot034 = intervalArgs;
                }
                // Yields AssignOp(DotOp(ResX, IdOp(IntervalName)), OneValue). In this branch Z
                // itself does not appear in the output.
                result = assignOp.apply(dotOp.apply(resX.crossCons(idOp.apply(intervalArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.OneValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // Branch for Z equal to ZeroValue outside design mode: the output disables rather
                // than setting an interval.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp = env.lookupVariable(UpgradeSymbols.AssignOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable resX = env.lookupVariable(UpgradeSymbols.ResX);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound enabledArgs;
                // The EnabledName list is cached in CompoundSlot077 and shared with the later
                // branches and with BuildDisjunction and RunSolveTail.
                if ((object)VbMemberAtoms.CompoundSlot077 != null) enabledArgs = VbMemberAtoms.CompoundSlot077; else {
                    enabledArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.EnabledName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot077 = enabledArgs;
                }
                // Yields AssignOp(DotOp(ResX, IdOp(EnabledName)), FALSE).
                result = assignOp.apply(dotOp.apply(resX.crossCons(idOp.apply(enabledArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if ((object)env.lookupVariable(UpgradeSymbols.IsDesignMode).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                // Branch for a numeric Z other than ZeroValue under design mode. The target is
                // rebuilt from ResArrow(X) instead of reading ResX.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp = env.lookupVariable(UpgradeSymbols.AssignOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound intervalArgs;
                if ((object)VbMemberAtoms.CompoundSlot034 != null) intervalArgs = VbMemberAtoms.CompoundSlot034; else {
                    intervalArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.IntervalName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot034 = intervalArgs;
                }
                // The assigned value is ForceType(LongType(), Z), built again here rather than
                // read from ResZ; it is the same expression ResZ was defined with.
                result = assignOp.apply(dotOp.apply(target.crossCons(idOp.apply(intervalArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.LongType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // Branch for a numeric Z other than ZeroValue outside design mode: two assignments
                // are joined by SeqOp.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqOp = env.lookupVariable(UpgradeSymbols.SeqOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp = env.lookupVariable(UpgradeSymbols.AssignOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable resX = env.lookupVariable(UpgradeSymbols.ResX);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound intervalArgs;
                if ((object)VbMemberAtoms.CompoundSlot034 != null) intervalArgs = VbMemberAtoms.CompoundSlot034; else {
                    intervalArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.IntervalName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot034 = intervalArgs;
                }
                // The first statement assigns the defined ResZ to the IntervalName member of ResX.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable intervalAssign = assignOp.apply(dotOp.apply(resX.crossCons(idOp.apply(intervalArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ResZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                // A second set of operator lookups builds the follow-up statement. They use the
                // same symbols as the first set.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp2 = env.lookupVariable(UpgradeSymbols.AssignOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp2 = env.lookupVariable(UpgradeSymbols.DotOp);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable resX2 = env.lookupVariable(UpgradeSymbols.ResX);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp2 = env.lookupVariable(UpgradeSymbols.IdOp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound enabledArgs;
                if ((object)VbMemberAtoms.CompoundSlot077 != null) enabledArgs = VbMemberAtoms.CompoundSlot077; else {
                    enabledArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.EnabledName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbMemberAtoms.CompoundSlot077 = enabledArgs;
                }
                // SeqOp receives the list (intervalAssign, EnabledName := TRUE), so the interval
                // is set before the enabled flag in the generated sequence.
                result = seqOp.apply(intervalAssign.crossCons(assignOp2.apply(dotOp2.apply(resX2.crossCons(idOp2.apply(enabledArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // All four branches assign result before reaching this return.
            return result;
        }
        /// <summary>
        /// Builds a runtime branch for a non-numeric Z. AuxVar is defined first: if TestSatisfiable
        /// finds Z is a VbCallExpression, AuxVar becomes IdOp of a declaration from
        /// GetNewVarDeclCached (arguments TempIntervalName, IntegerType(), ResZ and an EPair of
        /// VbTimerIntervalKey with X); otherwise it is ResZ itself. The call then appears once, in
        /// the declaration, while AuxVar is used both in the test and in the assignment. ResX and
        /// ResZ must already be defined by RunAltTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDisjunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.AuxVar, (object)TestSatisfiable(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(UpgradeSymbols.ResZ) : env.lookupVariable(UpgradeSymbols.IdOp).apply(env.lookupVariable(UpgradeSymbols.GetNewVarDeclCached).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.TempIntervalName).crossCons(env.lookupVariable(UpgradeSymbols.IntegerType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ResZ).crossCons(env.lookupVariable(UpgradeSymbols.EPair).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.VbTimerIntervalKey).crossCons(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifExpr = env.lookupVariable(UpgradeSymbols.IfExpr);
            // The condition is ParenExpr(EqualityOp(AuxVar, ZeroValue)), the runtime check that
            // the interval value equals zero.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = env.lookupVariable(UpgradeSymbols.ParenExpr).apply(env.lookupVariable(UpgradeSymbols.EqualityOp).apply(env.lookupVariable(UpgradeSymbols.AuxVar).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.ZeroValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqOp = env.lookupVariable(UpgradeSymbols.SeqOp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp = env.lookupVariable(UpgradeSymbols.AssignOp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
            // The disabling branch targets a fresh ResArrow(X), while the enabling branch below
            // uses ResX.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound enabledArgs;
            if ((object)VbMemberAtoms.CompoundSlot077 != null) enabledArgs = VbMemberAtoms.CompoundSlot077; else {
                enabledArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.EnabledName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbMemberAtoms.CompoundSlot077 = enabledArgs;
            }
            // disableTarget is SeqOp applied to a one-element list holding the assignment of FALSE
            // to the EnabledName member, so the then-part is itself a sequence.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable disableTarget = seqOp.apply(assignOp.apply(dotOp.apply(target.crossCons(idOp.apply(enabledArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqOp2 = env.lookupVariable(UpgradeSymbols.SeqOp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp2 = env.lookupVariable(UpgradeSymbols.AssignOp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp2 = env.lookupVariable(UpgradeSymbols.DotOp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resX = env.lookupVariable(UpgradeSymbols.ResX);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp2 = env.lookupVariable(UpgradeSymbols.IdOp);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound intervalArgs;
            if ((object)VbMemberAtoms.CompoundSlot034 != null) intervalArgs = VbMemberAtoms.CompoundSlot034; else {
                intervalArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.IntervalName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbMemberAtoms.CompoundSlot034 = intervalArgs;
            }
            // The else-part's first statement assigns AuxVar, not ResZ, to the IntervalName
            // member, so the declared temporary is used whenever one was made.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable intervalAssign = assignOp2.apply(dotOp2.apply(resX.crossCons(idOp2.apply(intervalArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.AuxVar).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp3 = env.lookupVariable(UpgradeSymbols.AssignOp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp3 = env.lookupVariable(UpgradeSymbols.DotOp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resX2 = env.lookupVariable(UpgradeSymbols.ResX);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp3 = env.lookupVariable(UpgradeSymbols.IdOp);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound enabledArgs2;
            // The EnabledName list is fetched again from the same CompoundSlot077 cache;
            // enabledArgs2 and enabledArgs end up as the same Compound.
            if ((object)VbMemberAtoms.CompoundSlot077 != null) enabledArgs2 = VbMemberAtoms.CompoundSlot077; else {
                enabledArgs2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.EnabledName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbMemberAtoms.CompoundSlot077 = enabledArgs2;
            }
            // Result shape: IfExpr(condition, SeqOp(Enabled := FALSE), SeqOp(Interval := AuxVar,
            // Enabled := TRUE)), so a zero value disables and any other value sets the interval
            // and then enables.
            return ifExpr.apply(condition.crossCons(disableTarget.crossCons(seqOp2.apply(intervalAssign.crossCons(assignOp3.apply(dotOp3.apply(resX2.crossCons(idOp3.apply(enabledArgs2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Yields Globals.TRUE when the first value bound to SymbolZ has the VbCallExpression type,
        /// and Globals.FALSE otherwise. BuildDisjunction compares the result against FALSE by
        /// reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSatisfiable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(UpgradeSymbols.SymbolZ).getHead(
            );
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // CheckType is given a fresh empty frame and returns either that frame or the empty
            // stream, so only the reference comparison matters here.
            if (!((object)(match = CheckType(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Type test used by TestSatisfiable. On success it returns the given frame unchanged,
        /// adding no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // AMHelper.isType is asked whether expr has the type bound to
            // UpgradeSymbols.VbCallExpression, with env and globals passed through for the lookup.
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbCallExpression, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Second-pattern entry for rule 2. It accepts an AmpAssignOp node and hands its operand
        /// list to MapAltForms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpAssignOp)) != null) {
                return MapAltForms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 2 counterpart of MapSecondForms: it matches the first operand as DotRef(X, Y) and
        /// leaves the rest to the label 2 callback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapAltForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchAltSecond(exp.car, cframe, env, globals);
                QueryClosure2 closure = this;
                // Label 2 routes the callback in call to BindAltArg.
                int label = 2;
                // The state array uses the same order as in the other Map methods: remaining
                // operands, then environment, then globals.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Callback step for label 2. It binds SymbolZ to the single operand after the DotRef; an
        /// empty or longer remainder gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first AmpAssignOp operand for rule 2 as a DotRef node, reading its operands
        /// through ReadAltBindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DotRef)) != null) {
                return ReadAltBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds exactly two DotRef operands to SymbolX and SymbolY, in that order; any other count
        /// fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadAltBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Handles the plain DotRef form of rule 2. It defines ResX as ResArrow(X) and forces it,
        /// then builds ConditionalOp(NotOp(ResX.EnabledName), ZeroValue, ResX.IntervalName):
        /// ZeroValue when the target is not enabled, otherwise its interval member.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSolveTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ResX, env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // ConditionalOp receives three operands in order: the condition, the value when it
            // holds and the value otherwise.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable conditionalOp = env.lookupVariable(UpgradeSymbols.ConditionalOp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable notOp = env.lookupVariable(UpgradeSymbols.NotOp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resX = env.lookupVariable(UpgradeSymbols.ResX);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound enabledArgs;
            if ((object)VbMemberAtoms.CompoundSlot077 != null) enabledArgs = VbMemberAtoms.CompoundSlot077; else {
                enabledArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.EnabledName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbMemberAtoms.CompoundSlot077 = enabledArgs;
            }
            // The condition negates DotOp(ResX, IdOp(EnabledName)), so a disabled target selects
            // the first value.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = notOp.apply(dotOp.apply(resX.crossCons(idOp.apply(enabledArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // ZeroValue is used unchanged as the value when the target is disabled.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom zero = VbMemberAtoms.ZeroValue;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp2 = env.lookupVariable(UpgradeSymbols.DotOp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resX2 = env.lookupVariable(UpgradeSymbols.ResX);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp2 = env.lookupVariable(UpgradeSymbols.IdOp);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound intervalArgs;
            // Shares the CompoundSlot034 IntervalName list with RunAltTail and BuildDisjunction.
            if ((object)VbMemberAtoms.CompoundSlot034 != null) intervalArgs = VbMemberAtoms.CompoundSlot034; else {
                intervalArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.IntervalName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbMemberAtoms.CompoundSlot034 = intervalArgs;
            }
            // Assembles the list (condition, zero, ResX.IntervalName) and applies ConditionalOp to
            // it.
            return conditionalOp.apply(condition.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)zero).crossCons(dotOp2.apply(resX2.crossCons(idOp2.apply(intervalArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// First-pattern matcher for rule 2 on the whole head: a DotRef node whose operands
        /// ReadAltPair binds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DotRef)) != null) {
                return ReadAltPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same two-operand rule as the other readers: SymbolX gets the first operand and SymbolY
        /// the second, or the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadAltPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument binder for rule 1, following the same one-element rule as BindSingleArg: (a)
        /// binds Expression to a, anything else gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry used by apply for closureid 1; it passes straight through to RunThirdSolve.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return RunThirdSolve(env, globals);
        }
        /// <summary>
        /// Rule 1 rewrite, centred on the ShapeName member. A DotRef(X, Y) head is handed, rebuilt,
        /// to PowerpacksNoMapIntegerProperty. An AmpAssignOp(DotRef(X, Y), Z) head becomes a typed
        /// assignment under two flags, and is otherwise handed over as well. Any other head yields
        /// Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunThirdSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(UpgradeSymbols.Expression).getHead(
            );
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool failed = false;
            // The DotRef form is checked first, through MatchThirdHead and ReadThirdHead.
            if (!((object)(match = MatchThirdHead(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                // The output applies PowerpacksNoMapIntegerProperty to the list (ShapeName,
                // DotRef(X, Y)). DotRef is re-applied to the bound X and Y, so the matched read is
                // passed on as a rebuilt node.
                return env.lookupVariable(UpgradeSymbols.PowerpacksNoMapIntegerProperty).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.ShapeName).crossCons(env.lookupVariable(UpgradeSymbols.DotRef).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(env.lookupVariable(UpgradeSymbols.SymbolY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // The AmpAssignOp form is matched through MapThirdForms with the label 1 callback.
                failed = (object)(match = MatchThirdSecond(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                    // The test works as a short-circuit AND: when GlobalShapeToPowerpacks is FALSE
                    // the chosen value is FALSE, otherwise it is the IsDesignMode value. The
                    // assignment branch runs only when both are non-FALSE; otherwise the else
                    // branch hands PowerpacksNoMapIntegerProperty the list (ShapeName,
                    // AmpAssignOp(DotRef(X, Y), Z)), with the assignment rebuilt from the bound X,
                    // Y and Z.
                    if ((object)((object)env.lookupVariable(UpgradeSymbols.GlobalShapeToPowerpacks).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(UpgradeSymbols.IsDesignMode)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp = env.lookupVariable(UpgradeSymbols.AssignOp);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(UpgradeSymbols.DotOp);
                        // The assignment target is ResArrow(X); Y, the matched member operand, is
                        // not used in this output.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(UpgradeSymbols.IdOp);
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound shapeArgs;
                        // The ShapeName list is cached in CompoundSlot035 on first use.
                        if ((object)VbMemberAtoms.CompoundSlot035 != null) shapeArgs = VbMemberAtoms.CompoundSlot035; else {
                            shapeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.ShapeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                            VbMemberAtoms.CompoundSlot035 = shapeArgs;
                        }
                        // Yields AssignOp(DotOp(ResArrow(X), IdOp(ShapeName)),
                        // ForceType(IntegerRefType(), Z)), which forces the assigned value to the
                        // type produced by IntegerRefType.
                        result = assignOp.apply(dotOp.apply(target.crossCons(idOp.apply(shapeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.IntegerRefType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    } else result = env.lookupVariable(UpgradeSymbols.PowerpacksNoMapIntegerProperty).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.ShapeName).crossCons(env.lookupVariable(UpgradeSymbols.AmpAssignOp).apply(env.lookupVariable(UpgradeSymbols.DotRef).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(env.lookupVariable(UpgradeSymbols.SymbolY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    // Both branches of the flag test set result before this return.
                    return result;
                } else {
                    match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // A head matching neither form yields the empty Compound list.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        /// <summary>
        /// Second-pattern entry for rule 1. It accepts an AmpAssignOp node and hands its operand
        /// list to MapThirdForms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpAssignOp)) != null) {
                return MapThirdForms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 1 counterpart of MapSecondForms: DotRef(X, Y) is matched on the first operand, and
        /// the remainder goes to the label 1 callback through flatmap.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapThirdForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchThirdFirst(exp.car, cframe, env, globals);
                QueryClosure2 closure = this;
                // Label 1 routes the callback in call to BindThirdPair.
                int label = 1;
                // State layout: remaining operands, environment, globals; call casts them back in
                // that order.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Callback step for label 1. It binds SymbolZ to the sole remaining operand, on top of the
        /// frame holding X and Y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first AmpAssignOp operand for rule 1 as a DotRef node, reading its operands
        /// with ReadThirdPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DotRef)) != null) {
                return ReadThirdPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds exactly two operands to SymbolX and SymbolY, in order; other counts give the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadThirdPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First-pattern matcher for rule 1 on the whole head, accepting a DotRef node read by
        /// ReadThirdHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DotRef)) != null) {
                return ReadThirdHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same two-operand binding as the other readers, used for the DotRef form of rule 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadThirdHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument binder for rule 0, with the same one-element rule as the other binders: it
        /// binds Expression to the sole argument or returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry used by apply for closureid 0; it passes straight through to RunFourthSolve.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return RunFourthSolve(env, globals);
        }
        /// <summary>
        /// Rule 0 rewrite. Both accepted forms are handed to PowerpacksNoMapIntegerProperty under
        /// RemoveItemName, with no flag checks: a DotRef(X, Y) head as a rebuilt DotRef, and an
        /// AmpAssignOp(DotRef(X, Y), Z) head as a rebuilt AmpAssignOp. Any other head yields
        /// Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFourthSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(UpgradeSymbols.Expression).getHead(
            );
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool failed = false;
            // The DotRef form is tried first via MatchFourthHead.
            if (!((object)(match = MatchFourthHead(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                // Applies PowerpacksNoMapIntegerProperty to (RemoveItemName, DotRef(X, Y)),
                // rebuilding the read from the bound operands.
                return env.lookupVariable(UpgradeSymbols.PowerpacksNoMapIntegerProperty).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.RemoveItemName).crossCons(env.lookupVariable(UpgradeSymbols.DotRef).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(env.lookupVariable(UpgradeSymbols.SymbolY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // The AmpAssignOp form goes through MapFourthForms and the label 0 callback.
                failed = (object)(match = MatchFourthSecond(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                    // Applies PowerpacksNoMapIntegerProperty to (RemoveItemName,
                    // AmpAssignOp(DotRef(X, Y), Z)), rebuilding the whole assignment from X, Y and
                    // Z.
                    return env.lookupVariable(UpgradeSymbols.PowerpacksNoMapIntegerProperty).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbMemberAtoms.RemoveItemName).crossCons(env.lookupVariable(UpgradeSymbols.AmpAssignOp).apply(env.lookupVariable(UpgradeSymbols.DotRef).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(env.lookupVariable(UpgradeSymbols.SymbolY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SymbolZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                } else {
                    match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // A head matching neither form yields the empty Compound list.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        /// <summary>
        /// Second-pattern entry for rule 0. It accepts an AmpAssignOp node and hands its operand
        /// list to MapFourthForms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpAssignOp)) != null) {
                return MapFourthForms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 0 counterpart of MapSecondForms: DotRef(X, Y) is matched on the first operand, and
        /// the remaining operands are checked by the label 0 callback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapFourthForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchFourthFirst(exp.car, cframe, env, globals);
                QueryClosure2 closure = this;
                // Label 0 routes the callback in call to BindFourthPair.
                int label = 0;
                // State layout: remaining operands, environment, globals, matching the casts in
                // call.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Callback step for label 0. It binds SymbolZ to the single remaining operand; zero or
        /// several remaining operands give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first AmpAssignOp operand for rule 0 as a DotRef node, reading its operands
        /// with ReadFourthPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DotRef)) != null) {
                return ReadFourthPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds exactly two operands to SymbolX and SymbolY, in order; other counts fail with the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadFourthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First-pattern matcher for rule 0 on the whole head, accepting a DotRef node read by
        /// ReadFourthHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DotRef)) != null) {
                return ReadFourthHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same two-operand binding as the other readers, used for the DotRef form of rule 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadFourthHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Callback entry invoked through the GenericInternalFunction objects made in the four Map
        /// methods. label selects the Bind method, state carries the remaining operands,
        /// environment and globals, and arg is the frame produced by the DotRef match. A label
        /// outside 0 to 3 leaves the result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Each label pairs with one Map method: 3 with MapSecondForms, 2 with MapAltForms, 1
            // with MapThirdForms and 0 with MapFourthForms.
            switch (label) {
            // arg is cast to Frame, which holds as long as the matched streams yield the frames
            // returned by the Read methods.
            case 3: result = BindFirstFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 2 continues rule 2's AmpAssignOp match, binding Z with BindAltArg.
            case 2: result = BindAltArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 1 continues rule 1's AmpAssignOp match, binding Z with BindThirdPair.
            case 1: result = BindThirdPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 0 continues rule 0's AmpAssignOp match, binding Z with BindFourthPair.
            case 0: result = BindFourthPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects which of the four rules apply runs, and is carried over by getcopy; values 3, 2,
        /// 1 and 0 map to RunWithEnv, RunAlt, RunThird and RunFourth.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is not stored; only the rule selector and the environment, passed
        /// to the base, are kept.
        /// </summary>
        public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args. The binder for that rule must accept exactly
        /// one argument; its frame is adjoined to the closure's environment and the rule's result
        /// is returned. If the binder returns the empty stream, the exp parameter decides the
        /// outcome: CallXOperator gives the empty stream, any other SymbolAtom is returned as the
        /// result, and anything else raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            bool failed;
            // An unmatched closureid leaves both frame and result null, so the check after the
            // switch is skipped and null is returned.
            switch (closureid) {
            // frame is the binder's return value; the adjoin passes frame.getHead(), a Frame, to
            // the chosen rule.
            case 3: frame = BindSingleArg(args, env, globals);failed = (object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    result = RunWithEnv(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                }
                break;
            case 2: frame = BindSingleArgAlt(args, env, globals);failed = (object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    result = RunAlt(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                }
                break;
            case 1: frame = BindThirdArg(args, env, globals);failed = (object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    result = RunThird(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                }
                break;
            case 0: frame = BindFourthArg(args, env, globals);failed = (object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    result = RunFourth(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                }
                break;
            }
            // failed is reused with the opposite sense here: it becomes false only when the binder
            // returned the empty stream, that is, when the argument count was wrong.
            failed = !((object)frame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!failed) {
                // With wrong arity, an exp equal by reference to CallXOperator makes the
                // application yield the empty stream.
                failed = !((object)exp == (object)UpgradeSymbols.CallXOperator);
                if (!failed) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Any other symbol atom passed as exp is returned as the result itself.
                    failed = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!failed) {
                        result = exp;
                    } else {
                        // A non-symbol exp with wrong arity raises OutOfTheLanguageException
                        // carrying that exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // Holds the rule's output on success, the fallback value on wrong arity, or null for
            // an unmatched closureid.
            return result;
        }
        /// <summary>
        /// Makes a new closure with the same rule selector over the given environment. globals is
        /// passed as null, which the constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure2(closureid, env, null);
        }
    }
}
