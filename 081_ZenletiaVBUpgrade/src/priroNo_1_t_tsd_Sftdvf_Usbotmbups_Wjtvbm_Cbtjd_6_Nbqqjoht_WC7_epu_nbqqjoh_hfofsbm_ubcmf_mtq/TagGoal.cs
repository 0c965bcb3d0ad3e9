/*
 * Rewrites matched expression trees using one of four rules, picked by the closure id given at
 * construction: 3 for BorderWidth, 2 for BorderStyle, 1 for colour and 0 for AddItem. apply binds
 * its single argument to SymbolCatalog.Expression and runs the chosen rule. Each rule body first
 * tries an access pattern (DotType X Y) and then an assignment pattern (AmpersandEqualsMarker
 * (DotType X Y) Z), and adjoins the matched frame to the environment before building the
 * replacement expression. Assignment matching runs in two stages: the target is matched into a
 * frame, then flatmap calls back into call with a label and a state array to bind the assigned
 * value. Several outputs depend on whether the GlobalShapeToPowerpacks variable is bound to
 * anything other than Globals.FALSE. The single-element identifier lists passed to IdMarker are
 * built on first use and kept in static VbRuntimeNames fields shared by all instances.
 */
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
#pragma warning disable 109
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
    /// <summary>
    /// Marked serializable. The only field declared here is closureid, which selects the rule in
    /// apply, so it is the state a serialized instance must keep to behave the same.
    /// </summary>
    [System.Serializable]
    public class TagGoal : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts an argument list of exactly one element and returns a new frame that binds
        /// SymbolCatalog.Expression to it. For example, (E) yields {Expression = E}, while () or (E
        /// F) yields KStream.theEmptyStream, which apply treats as a wrong argument count. The env
        /// and globals parameters are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBorderWidthArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame φtest__0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only when exp is not nil and its cdr is nil, that is, when the list has exactly
            // one element. Both nil checks compare references against the Compound.nil singleton.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The element is cast to Flowable and bound without being evaluated. The rule body
                // reads it back with getHead before matching.
                φtest__0 = φtest__0.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return φtest__0;
            }
            // Returned for an empty list or a list with more than one element. apply then skips
            // BorderWidthRule and decides the result from exp instead.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry point that apply uses for closure id 3. It only forwards to the body, so the
        /// environment it receives must already hold the Expression binding made by
        /// BindBorderWidthArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BorderWidthRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BorderWidthRuleBody(env, globals);
        }
        /// <summary>
        /// Tries the access pattern before the assignment pattern and returns the rewrite of the
        /// first pattern that matches. When neither matches it returns Compound.nil, and apply
        /// passes that value on unchanged, so an unmatched expression is not reported as an error
        /// here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BorderWidthRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The argument was bound as a Flowable, and getHead recovers the expression itself for
            // the matchers.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable φtest__1 = null;
            // The same empty frame is passed to both match attempts. The matchers reassign only
            // their own parameter, so this local stays the empty frame for the second attempt.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A successful match returns the frame itself as a Flowable. Any result other than the
            // theEmptyStream sentinel counts as success, judged by reference comparison. Example:
            // (DotType a b) binds X = a and Y = b.
            if (!((object)(φtest__1 = MatchBorderWidthAccess(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Adjoining the match frame makes SymbolX and SymbolY, plus SymbolZ for
                // assignments, visible to the lookupVariable calls that build the output.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)φtest__1.getHead());
                // When GlobalShapeToPowerpacks holds anything other than Globals.FALSE, the result
                // is DotMarker applied to (ArrowRes(X), IdMarker(BorderWidth)), and the original Y
                // is dropped. The check is a reference comparison, so any value other than FALSE
                // counts as on. Otherwise X.Y is rebuilt with DotType and passed to the function
                // that LogWasNotUpgradedFunc returns for the BorderWidth list. Both branches share
                // the PendingCompound24 list, which is created on first use.
                return 
              (object)env.lookupVariable(SymbolCatalog.GlobalShapeToPowerpacks).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound24 != null ? VbRuntimeNames.PendingCompound24 : VbRuntimeNames.PendingCompound24 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BorderWidth, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply((VbRuntimeNames.PendingCompound24 != null ? VbRuntimeNames.PendingCompound24 : VbRuntimeNames.PendingCompound24 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BorderWidth, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(SymbolCatalog.DotType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // Reached only when the access pattern fails. A match needs (AmpersandEqualsMarker
            // (DotType X Y) Z) with exactly these operand counts; for example,
            // (AmpersandEqualsMarker (DotType a b) c) binds X = a, Y = b and Z = c.
            if (!((object)(φtest__1 = MatchBorderWidthAssignment(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)φtest__1.getHead());
                // With the flag on, this builds AssignOperator over the
                // DotMarker/ArrowRes/IdMarker(BorderWidth) target, with the value
                // ForceType(IntegerType(), Z); IntegerType is applied to an empty argument list.
                // With the flag off, it rebuilds AmpersandEqualsMarker(DotType(X, Y), Z) and
                // passes it to the function that LogWasNotUpgradedFunc returns for BorderWidth.
                return 
              (object)env.lookupVariable(SymbolCatalog.GlobalShapeToPowerpacks).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.AssignOperator).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound24 != null ? VbRuntimeNames.PendingCompound24 : VbRuntimeNames.PendingCompound24 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BorderWidth, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply((VbRuntimeNames.PendingCompound24 != null ? VbRuntimeNames.PendingCompound24 : VbRuntimeNames.PendingCompound24 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BorderWidth, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(SymbolCatalog.AmpersandEqualsMarker).apply(env.lookupVariable(SymbolCatalog.DotType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            φtest__1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Neither pattern matched. Compound.nil is the no-rewrite result, and apply hands it
            // back to its caller.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// First stage of the assignment pattern. wfeFunctorCheckExpression checks exp against
        /// AmpersandEqualsMarker; a non-null result is treated as a compound whose cdr, the operand
        /// list, goes to the parts matcher. A null result means no match and yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBorderWidthAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpersandEqualsMarker)) != null) {
                return MatchBorderWidthAssignmentParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the operand list of an assignment. The first operand must fit the (DotType X Y)
        /// target pattern, and the operands after it are bound later, once per target frame,
        /// through flatmap. An empty operand list fails at once with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBorderWidthAssignmentParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Compound.nil here means the AmpersandEqualsMarker expression had no operands at all.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Returns either a frame holding X and Y, or theEmptyStream when the first operand
                // is not a two-operand DotType expression.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable φtest__2 = MatchBorderWidthAssignmentTarget(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface call = this;
                // Label 3 must match the case in call that dispatches to BindBorderWidthValue.
                int label = 3;
                // The order of the state array (remaining operands, env, globals) must match the
                // casts in call, which read state[0] as a Compound, state[1] as an Environment and
                // state[2] as Globals.
                object[] state = new object[]{exp.cdr, env, globals};
                // GenericInternalFunction carries this instance, the label and the state. Each
                // frame produced by the target match comes back as the arg of call, which then
                // binds the assigned value into that frame.
                return φtest__2.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(call, label, state));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Second stage of the assignment match, reached only through call with label 3. exp is the
        /// operand list after the target, and cframe is the frame already holding X and Y. Exactly
        /// one remaining operand is required and is bound to SymbolZ. For (c) the frame gains Z =
        /// c; () or (c d) gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBorderWidthValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Extends the target frame rather than starting a new one, so the frame returned
                // carries X, Y and Z together into BorderWidthRuleBody.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks that the assignment target has DotType as its functor and hands its operands to
        /// BindBorderWidthAssignmentTarget. Any target rejected by wfeFunctorCheckExpression yields
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBorderWidthAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null) {
                return BindBorderWidthAssignmentTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two operands and binds the first to SymbolX and the second to SymbolY,
        /// walking the list with cdr. (a b) gives X = a and Y = b, while (a) or (a b c) fails with
        /// theEmptyStream. The bindings are the same as in BindBorderWidthAccess.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBorderWidthAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Length is checked first, so the cdr steps below stay within the list.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Access pattern for BorderWidth, tried first by BorderWidthRuleBody with an empty frame.
        /// It requires DotType as the functor and passes the operands to BindBorderWidthAccess.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBorderWidthAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null) {
                return BindBorderWidthAccess(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the two operands of (DotType X Y) to SymbolX and SymbolY and returns the frame.
        /// Any other operand count, for example three, gives theEmptyStream, and the rule body then
        /// moves on to the assignment pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBorderWidthAccess(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same one-argument check as the other argument binders. Exactly one element is bound to
        /// SymbolCatalog.Expression for BorderStyleRule; any other length gives theEmptyStream and
        /// sends apply to its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBorderStyleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame φtest__3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                φtest__3 = φtest__3.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return φtest__3;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry point for closure id 2. It forwards to the body with the environment that already
        /// holds Expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BorderStyleRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BorderStyleRuleBody(env, globals);
        }
        /// <summary>
        /// Follows the same order as the other rule bodies: access pattern, then assignment
        /// pattern, then Compound.nil. Unlike BorderWidth, the access rewrite here ignores the
        /// GlobalShapeToPowerpacks flag. With the flag off, the assignment goes through
        /// AssignBorderStyleWithoutPowerpacks, which converts the value instead of logging it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BorderStyleRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable φtest__4 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Binds X and Y from (DotType X Y). The frame is then adjoined so the builder can look
            // them up.
            if (!((object)(φtest__4 = MatchBorderStyleAccess(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)φtest__4.getHead());
                // Always produces DotMarker(ArrowRes(X), IdMarker(BorderStyle)) and discards Y.
                // The BorderStyle list is built once into PendingCompound93 and reused by both
                // assignment rewrites below.
                return env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound93 != null ? VbRuntimeNames.PendingCompound93 : VbRuntimeNames.PendingCompound93 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BorderStyle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // Matches (AmpersandEqualsMarker (DotType X Y) Z) through the two-stage matcher, which
            // resumes in call with label 2.
            if (!((object)(φtest__4 = MatchBorderStyleAssignment(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)φtest__4.getHead());
                // With the flag on, assigns BorderStyleConstantsToPowerpacksBorderStyle(Z) to the
                // DotMarker target. With the flag off, it delegates to
                // AssignBorderStyleWithoutPowerpacks, which needs this adjoined env because it
                // reads SymbolX and SymbolZ from it and defines NewZ in it.
                return 
              (object)env.lookupVariable(SymbolCatalog.GlobalShapeToPowerpacks).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.AssignOperator).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound93 != null ? VbRuntimeNames.PendingCompound93 : VbRuntimeNames.PendingCompound93 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BorderStyle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.BorderStyleConstantsToPowerpacksBorderStyle).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : AssignBorderStyleWithoutPowerpacks(env, globals);
            }
            φtest__4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Requires an env holding SymbolX and SymbolZ, as adjoined by BorderStyleRuleBody. It
        /// first defines NewZ in env as the result of ConvertBorderStyleValue and calls
        /// forceAllSolutions on what defineVariable returns. The assignment built afterwards looks
        /// NewZ up, so the definition must come first. Example: a Z equal to
        /// VbRuntimeNames.ZeroAtomValue gives AssignOperator(target, IdMarker(NoneBorderStyle)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignBorderStyleWithoutPowerpacks(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.NewZ, ConvertBorderStyleValue(env, globals))).forceAllSolutions();
            // The target is the same DotMarker(ArrowRes(X), IdMarker(BorderStyle)) used by the
            // flag-on branch, so only the assigned value differs between the two modes.
            return env.lookupVariable(SymbolCatalog.AssignOperator).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound93 != null ? VbRuntimeNames.PendingCompound93 : VbRuntimeNames.PendingCompound93 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BorderStyle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.NewZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Maps the assigned value in SymbolZ to one of two IdMarker results. A value equalp to
        /// VbRuntimeNames.ZeroAtomValue becomes the NoneBorderStyle identifier, and every other
        /// value becomes FixedSingleBorderStyle. Both branches return an IdMarker result, so there
        /// is no failure path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertBorderStyleValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Reads the value bound by BindBorderStyleValue. The env must be the one adjoined in
            // BorderStyleRuleBody.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.SymbolZ).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable φtest__5 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchZeroValue returns the empty frame it is given when it matches, so the adjoin
            // below adds no bindings. The call only decides which branch applies.
            if (!((object)(φtest__5 = MatchZeroValue(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)φtest__5.getHead());
                // The NoneBorderStyle list is cached in PendingCompound26, separate from the
                // PendingCompound25 list used by the fallback.
                return env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound26 != null ? VbRuntimeNames.PendingCompound26 : VbRuntimeNames.PendingCompound26 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.NoneBorderStyle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            φtest__5 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)φtest__5.getHead());
            // Fallback for any value not equal to ZeroAtomValue. It builds the identifier for
            // FixedSingleBorderStyle.
            return env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound25 != null ? VbRuntimeNames.PendingCompound25 : VbRuntimeNames.PendingCompound25 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.FixedSingleBorderStyle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// A literal pattern. It returns cframe unchanged when expr is equalp to
        /// VbRuntimeNames.ZeroAtomValue and theEmptyStream otherwise. It binds nothing, so callers
        /// only learn whether it matched. It uses equalp rather than the reference comparisons used
        /// for sentinels elsewhere in this class.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.ZeroAtomValue)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same first stage as the BorderWidth assignment matcher. It requires
        /// AmpersandEqualsMarker as the functor and passes the operand list on; a null from
        /// wfeFunctorCheckExpression gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBorderStyleAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpersandEqualsMarker)) != null) {
                return MatchBorderStyleAssignmentParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the target first, then defers binding of the value to call with label 2, which
        /// routes to BindBorderStyleValue. An empty operand list fails immediately.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBorderStyleAssignmentParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable φtest__6 = MatchBorderStyleAssignmentTarget(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface call = this;
                // Label 2 ties this continuation to the BindBorderStyleValue case in call. apply
                // uses the same number for this rule but in a separate switch, so each must be
                // kept in step on its own.
                int label = 2;
                // The state array keeps the order that call expects: operands after the target,
                // then env, then globals.
                object[] state = new object[]{exp.cdr, env, globals};
                return φtest__6.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(call, label, state));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Called back from call with the target frame as cframe and the operands after the target
        /// as exp. Exactly one operand is required and becomes SymbolZ, which both
        /// ConvertBorderStyleValue and the flag-on rewrite read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBorderStyleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The target must have DotType as its functor. Its operands go to
        /// BindBorderStyleAssignmentTarget for the two-operand check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBorderStyleAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null) {
                return BindBorderStyleAssignmentTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds X and Y from exactly two operands: (a b) gives X = a and Y = b. Other lengths give
        /// theEmptyStream, and the whole assignment match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBorderStyleAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Access pattern for BorderStyle, tried before the assignment pattern. It requires DotType
        /// as the functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBorderStyleAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null) {
                return BindBorderStyleAccess(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Two-operand binder for the access pattern. The frame returned here is what
        /// BorderStyleRuleBody adjoins before it builds the rewrite.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBorderStyleAccess(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// One-argument binder for the colour rule, closure id 1. (E) binds Expression = E, and any
        /// other length yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame φtest__7 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                φtest__7 = φtest__7.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return φtest__7;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards to ColorRuleBody. The env passed in must already hold the Expression binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ColorRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ColorRuleBody(env, globals);
        }
        /// <summary>
        /// Rewrites colour reads and writes. In both rewrites the member identifier depends on the
        /// GlobalShapeToPowerpacks flag: BorderColor when the flag is anything but Globals.FALSE,
        /// and BackColor otherwise. Each identifier is cached in its own static list,
        /// PendingCompound27 or PendingCompound28.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ColorRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable φtest__8 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Access pattern: (DotType X Y) with two operands; for example, (DotType a b) binds X
            // = a and Y = b.
            if (!((object)(φtest__8 = MatchColorAccess(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)φtest__8.getHead());
                // Builds FuncallMarker(IdMarker(ColorToOle), DotMarker(ArrowRes(X), member)), so
                // the read is wrapped in a call to the ColorToOle identifier. Y is not used.
                return env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound29 != null ? VbRuntimeNames.PendingCompound29 : VbRuntimeNames.PendingCompound29 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.ColorToOle, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((object)env.lookupVariable(SymbolCatalog.GlobalShapeToPowerpacks).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound27 != null ? VbRuntimeNames.PendingCompound27 : VbRuntimeNames.PendingCompound27 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BorderColor, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound28 != null ? VbRuntimeNames.PendingCompound28 : VbRuntimeNames.PendingCompound28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BackColor, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // Assignment pattern: (AmpersandEqualsMarker (DotType X Y) Z), resumed through call
            // with label 1 to bind Z.
            if (!((object)(φtest__8 = MatchColorAssignment(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)φtest__8.getHead());
                // Builds AssignOperator(DotMarker(ArrowRes(X), member), ReturnColorValue(Z)). The
                // member is chosen the same way as in the access rewrite, so for a given flag
                // value reads and writes use the same identifier.
                return env.lookupVariable(SymbolCatalog.AssignOperator).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((object)env.lookupVariable(SymbolCatalog.GlobalShapeToPowerpacks).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound27 != null ? VbRuntimeNames.PendingCompound27 : VbRuntimeNames.PendingCompound27 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BorderColor, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound28 != null ? VbRuntimeNames.PendingCompound28 : VbRuntimeNames.PendingCompound28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BackColor, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ReturnColorValue).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            φtest__8 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// First stage of colour assignment matching. It requires AmpersandEqualsMarker as the
        /// functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColorAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpersandEqualsMarker)) != null) {
                return MatchColorAssignmentParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the target with MatchColorAssignmentTarget and continues through flatmap with
        /// label 1. The state array carries the remaining operands, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColorAssignmentParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable φtest__9 = MatchColorAssignmentTarget(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface call = this;
                // Must equal the case number in call that calls BindColorValue.
                int label = 1;
                object[] state = new object[]{exp.cdr, env, globals};
                return φtest__9.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(call, label, state));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds SymbolZ to the single value operand. Zero remaining operands, or more than one,
        /// fail the assignment match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColorValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks the DotType functor on the colour assignment target.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColorAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null) {
                return BindColorAssignmentTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Two-operand binder for the colour assignment target. Its bindings are the same as in
        /// BindColorAccess.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColorAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Colour access pattern, tried first by ColorRuleBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColorAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null) {
                return BindColorAccess(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds X and Y for a colour access. Only a list of exactly two operands matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColorAccess(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// One-argument binder for closure id 0. Any other argument count returns theEmptyStream,
        /// which apply turns into its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddItemArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame φtest__10 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                φtest__10 = φtest__10.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return φtest__10;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards to AddItemRuleBody with the environment that holds Expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddItemRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddItemRuleBody(env, globals);
        }
        /// <summary>
        /// Unlike the other three rules, neither rewrite here checks GlobalShapeToPowerpacks or
        /// uses ArrowRes. Both rebuild the original expression from X and Y and pass it, together
        /// with VbRuntimeNames.AddItem, to the PowerpacksNoMapIntegerProperty function. Returns
        /// Compound.nil when neither pattern matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddItemRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable φtest__11 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Access pattern: a two-operand DotType expression binds X and Y.
            if (!((object)(φtest__11 = MatchAddItemAccess(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)φtest__11.getHead());
                // The argument list is (AddItem, DotType(X, Y)). AddItem is cast straight to Sexp
                // and consed on, not wrapped by IdMarker like the identifiers in the other rules.
                return env.lookupVariable(SymbolCatalog.PowerpacksNoMapIntegerProperty).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.AddItem).crossCons(env.lookupVariable(SymbolCatalog.DotType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // Assignment pattern, resumed through call with label 0 to bind Z.
            if (!((object)(φtest__11 = MatchAddItemAssignment(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)φtest__11.getHead());
                // Same call shape as the access case, except that the second argument is the
                // rebuilt assignment AmpersandEqualsMarker(DotType(X, Y), Z).
                return env.lookupVariable(SymbolCatalog.PowerpacksNoMapIntegerProperty).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.AddItem).crossCons(env.lookupVariable(SymbolCatalog.AmpersandEqualsMarker).apply(env.lookupVariable(SymbolCatalog.DotType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            φtest__11 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Checks the AmpersandEqualsMarker functor before the AddItem assignment operands are
        /// matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddItemAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpersandEqualsMarker)) != null) {
                return MatchAddItemAssignmentParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the target, then continues through flatmap with label 0, which call resolves to
        /// BindAddItemValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddItemAssignmentParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable φtest__12 = MatchAddItemAssignmentTarget(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface call = this;
                // Label 0 selects BindAddItemValue in call.
                int label = 0;
                object[] state = new object[]{exp.cdr, env, globals};
                return φtest__12.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(call, label, state));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds SymbolZ from the one operand left after the target. The frame passed in already
        /// holds X and Y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddItemValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires DotType as the functor of the AddItem assignment target.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddItemAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null) {
                return BindAddItemAssignmentTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly two operands bind X and Y; any other count fails the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddItemAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// AddItem access pattern, tried before the assignment pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddItemAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null) {
                return BindAddItemAccess(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds X and Y from a two-operand DotType expression for the AddItem access rewrite.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddItemAccess(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation entry used by GenericInternalFunction. label picks the value binder that
        /// finishes an assignment match. state holds the remaining operands, env and globals in
        /// that order, and arg is a frame produced by the target match. Labels 3, 2, 1 and 0 serve
        /// BorderWidth, BorderStyle, colour and AddItem.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable φtest__13 = null;
            switch (label) {
                case 3:
                    // arg is cast to Frame because the target binders return their frame as the
                    // stream element. state[0] is the operand list after the target.
                    φtest__13 = BindBorderWidthValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 2:
                    φtest__13 = BindBorderStyleValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    φtest__13 = BindColorValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:
                    φtest__13 = BindAddItemValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return φtest__13;
        }
        /// <summary>
        /// Selects which rule apply runs. It is set by the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored. Only env goes to the base constructor, and cid
        /// becomes closureid.
        /// </summary>
        public TagGoal(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
        base(env) {
        closureid = cid;
        }
        /// <summary>
        /// Binds the single argument and runs the rule chosen by closureid, returning its rewrite,
        /// or Compound.nil when the rule's patterns do not match. exp is consulted only when the
        /// argument count is wrong: CallXOperator gives theEmptyStream, a SymbolAtom is returned as
        /// it is, and anything else raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable φtest__14 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            // Each case adjoins the argument frame to env, the environment held by the base class
            // from construction, and not to any caller environment.
            switch (closureid) {
                case 3:
                    bindings = BindBorderWidthArguments(args, env, globals);
                    // The bindings are a frame returned as a Flowable, so getHead is cast back to
                    // Frame before adjoining.
                    if (!((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        φtest__14 = BorderWidthRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 2:
                    bindings = BindBorderStyleArguments(args, env, globals);
                    if (!((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        φtest__14 = BorderStyleRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 1:
                    bindings = BindColorArguments(args, env, globals);
                    if (!((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        φtest__14 = ColorRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 0:
                    bindings = BindAddItemArguments(args, env, globals);
                    if (!((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        φtest__14 = AddItemRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    }
                    break;
            }
            // Reached when bindings equals theEmptyStream, meaning the argument list did not have
            // exactly one element.
            if ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Reference comparison with SymbolCatalog.CallXOperator; in that case the closure
                // yields theEmptyStream instead of a value.
                if ((object)exp == (object)SymbolCatalog.CallXOperator) {
                    φtest__14 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    // A symbol exp is passed back unchanged as the result.
                    φtest__14 = exp;
                }
                else {
                    // Any other exp is rejected with an OutOfTheLanguageException that carries it.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            // Holds the rule's result, including Compound.nil when its patterns failed, or the
            // value chosen by the argument-count fallback.
            return φtest__14;

        }
        /// <summary>
        /// Creates a new instance over the given env with the same closureid, so the copy runs the
        /// same rule. globals is passed as null, which the constructor ignores.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new TagGoal(closureid, env, null);
        }
    }
}
#pragma warning restore 109
