namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_4_mtq {
    /// <summary>
    /// closureid picks the body. 3 runs the four Call-rewriting patterns on Expression. 2 runs the
    /// DotMarker read and AssignMarker rules that end in CoordConv or
    /// ConvertBasicBoundPropertyToPixel. 1 runs the DotMarker read and AssignMarker rules built on
    /// VisibleMember. 0 applies MapTagProperty to X. The many small matching methods below are the
    /// steps of those bodies, linked through flatmap, interleave and the numbered labels in call.
    /// </summary>
    [System.Serializable]
    public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Arity check and binding for closureid 3. The negated test is true only when exp is a
        /// non-empty list whose cdr is Compound.nil. So args (e) yields a new frame, started from
        /// PairFrame.nil, that holds Expression = e, while () or (e f) yields theEmptyStream. apply
        /// compares the result with theEmptyStream by reference; on success it adjoins the result's
        /// getHead() to the closure environment and calls EvaluateFirst.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // exp.car is stored as a Flowable. EvaluateAlternatives reads it back through
                // lookupVariable(Expression).getHead().
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            } else {
                // The shared empty-stream object is returned rather than null, because apply's
                // identity test against it is what sends control to the fallback path.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for closureid 3 once BindSingleArgFrame has succeeded. It adds nothing and
        /// forwards the same environment to EvaluateAlternatives.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateAlternatives(env, globals);
        }
        /// <summary>
        /// Tries four Call patterns on the bound Expression in a fixed order and returns the
        /// rewrite of the first that matches. Every pattern needs a CallMarker compound with three
        /// arguments: a DotMarker pair whose second operand is an IdMarker holding exactly
        /// ZOrderMember, a ParamListMarker list, and a final Globals.TRUE. The patterns differ only
        /// in the parameter list. The first takes an empty list or only bare DefaultValueMarker
        /// entries. The second and third test the first entry against specific values. The fourth
        /// takes any list, so moving it earlier would hide the other three rewrites.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead() takes the first value of the Expression binding. The matchers below work
            // on this single s-expression, not on the stream.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(KnownSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Every alternative starts from this same empty frame, so bindings made by a failed
            // attempt never reach the next attempt.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // First pattern. Each parameter entry must be a DefaultValueMarker compound with no
            // arguments (checked by MatchLoopTwo), and zero entries also pass, so a Call with an
            // empty parameter list lands here. On success the frame holds X, the first DotMarker
            // operand.
            if (((object)(result=MatchFunctorAltThird(exp, cframe, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Only the head frame of the match result is adjoined; any further frames in the
                // stream are ignored. env is a parameter, so reassigning it affects only this
                // call.
                env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // Builds CallKeyword applied to a single argument. That argument is DotKeyword
                // applied to (ArrowRes applied to X) and (IdKeyword applied to
                // BringToFrontCompound). The parameter list and the TRUE flag do not appear in the
                // result. BringToFrontCompound is created on first use as a one-element Compound
                // of BringToFrontMember and stored back into ControlExtenderSymbols, so later
                // rewrites reuse that same object.
                return env.lookupVariable(KnownSymbols.CallKeyword).apply(env.lookupVariable(KnownSymbols.DotKeyword).apply(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.IdKeyword).apply((ControlExtenderSymbols.BringToFrontCompound!=null?ControlExtenderSymbols.BringToFrontCompound:ControlExtenderSymbols.BringToFrontCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.BringToFrontMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            } else {if (((object)(result=MatchFunctorTerm(exp, cframe, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
// Second pattern, reached only when the first failed. The first parameter must be equalp to
// MousePointerDefaultValue or pass the IsRefTo test against BringToFrontConstantName
// (MatchInterleaveSexp), and every later parameter must be a bare DefaultValueMarker. The rewrite
// built below is identical to the first pattern's.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
return env.lookupVariable(KnownSymbols.CallKeyword).apply(env.lookupVariable(KnownSymbols.DotKeyword).apply(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.IdKeyword).apply((ControlExtenderSymbols.BringToFrontCompound!=null?ControlExtenderSymbols.BringToFrontCompound:ControlExtenderSymbols.BringToFrontCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.BringToFrontMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
} else {if (((object)(result=MatchFunctorOperand(exp, cframe, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
// Third pattern. It has the same shape, but the first parameter must equal RemoveAtIndexOneValue
// or pass IsRefTo against SendToBackConstantName (MatchWithInterleave). At least one parameter is
// required, since MatchRestOfList fails on Compound.nil.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
// Same rewrite as the first two patterns, except that IdKeyword receives SendToBackCompound, built
// lazily from SendToBackMember and cached the same way.
return env.lookupVariable(KnownSymbols.CallKeyword).apply(env.lookupVariable(KnownSymbols.DotKeyword).apply(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.IdKeyword).apply((ControlExtenderSymbols.SendToBackCompound!=null?ControlExtenderSymbols.SendToBackCompound:ControlExtenderSymbols.SendToBackCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.SendToBackMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
} else {if (((object)(result=MatchHeadAndFlatten(exp, cframe, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
// Fourth pattern, which accepts any parameter list. MatchHeadAndFlatten builds one frame holding
// X, FuncName (the whole DotMarker compound), Rest (a SegmentAtom over the parameter list) and
// Expr (the whole Call expression).
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
// When CurrentMigrationToNewNetPlatform, applied to no arguments, yields a first value other than
// Globals.FALSE, LogWasNotUpgradedFunc is applied to ZOrderSupportCompound (a cached one-element
// Compound of ZOrderMember). Its result is then applied again to the list (Expr). Otherwise
// ForceAndJoinSolutions builds the rewrite, reading X, Rest and FuncName from this adjoined env.
return ((object)env.lookupVariable(KnownSymbols.CurrentMigrationToNewNetPlatform).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()!=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(KnownSymbols.LogWasNotUpgradedFunc).apply((ControlExtenderSymbols.ZOrderSupportCompound!=null?ControlExtenderSymbols.ZOrderSupportCompound:ControlExtenderSymbols.ZOrderSupportCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.ZOrderMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(KnownSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals):ForceAndJoinSolutions(env, globals));
} else {
// No pattern matched. The result is the empty list Compound.nil, not theEmptyStream, so apply
// hands it back as an ordinary value.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
}
}
        }
        /// <summary>
        /// Builds the fourth pattern's rewrite after a logging step. It reads X, Rest and FuncName
        /// from env, so the caller must pass an environment already adjoined with
        /// MatchHeadAndFlatten's frame, as EvaluateAlternatives does.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAndJoinSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // LogEwi is applied to the list (LogmErrorBehaviorDifferent), and forceAllSolutions
            // drives the resulting stream through. The value is discarded, so the call is kept for
            // its effects, and it runs before the branch choice, so both branches get it.
            env.lookupVariable(KnownSymbols.LogEwi).apply(env.lookupVariable(KnownSymbols.LogmErrorBehaviorDifferent).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
            // Both branches apply CallKeyword to a list that begins with IdKeyword applied to
            // ZOrderCompound (a cached one-element Compound of ZOrderSupportTypeName), then
            // ArrowRes applied to X. If GenerateCSharp's first value is not Globals.FALSE, a third
            // argument follows: ForceType applied to IntegerMarker() consed onto
            // Rest.crossAppend(nil). Otherwise the result of ForceArgTypes applied to (FuncName
            // Rest) is added through crossAppend as the remaining arguments.
            return ((object)env.lookupVariable(KnownSymbols.GenerateCSharp).getHead()!=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(KnownSymbols.CallKeyword).apply(env.lookupVariable(KnownSymbols.IdKeyword).apply((ControlExtenderSymbols.ZOrderCompound!=null?ControlExtenderSymbols.ZOrderCompound:ControlExtenderSymbols.ZOrderCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.ZOrderSupportTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.ForceType).apply(env.lookupVariable(KnownSymbols.IntegerMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.Rest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals):env.lookupVariable(KnownSymbols.CallKeyword).apply(env.lookupVariable(KnownSymbols.IdKeyword).apply((ControlExtenderSymbols.ZOrderCompound!=null?ControlExtenderSymbols.ZOrderCompound:ControlExtenderSymbols.ZOrderCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.ZOrderSupportTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.ForceArgTypes).apply(env.lookupVariable(KnownSymbols.FuncName).crossCons(env.lookupVariable(KnownSymbols.Rest).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
        }
        /// <summary>
        /// Matcher for the fourth pattern. MatchFunctorArgs does the structural check and binds X,
        /// FuncName and Rest; each frame it yields then gains an Expr binding through continuation
        /// label 21.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadAndFlatten(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result=MatchFunctorArgs(exp, cframe, env, globals);
            // The state array {exp, env, globals} is what call unpacks for label 21. Each frame
            // produced by MatchFunctorArgs arrives as call's arg, and exp is still the full Call
            // expression because the reassignment happens inside the callee.
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Label 21 continuation. It binds Expr to the original Call expression in the frame handed
        /// in and returns that frame as the single result.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBindingToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Accepts only a CallMarker compound and passes its argument list, the cdr of what
        /// wfeFunctorCheckExpression returned, to MatchArgList. A null from the check means the
        /// marker did not match, and the result is theEmptyStream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.CallMarker))!=null) {
                return MatchArgList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first Call argument with MatchTerm. For each frame that produces, matching
        /// resumes at label 20 (MatchArgListNext) with the remaining arguments, which are captured
        /// as exp.cdr. A Call with no arguments fails here.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchTerm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 20 continuation. The second Call argument must be a ParamListMarker compound; each
        /// resulting frame resumes at label 19 to check what follows it.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgListNext(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchFunctorExpressionAlt(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 19 continuation. It succeeds only when exactly one argument remains and that
        /// argument is equalp to Globals.TRUE. A remaining list (TRUE) returns cframe; (), (TRUE
        /// x), or (y) with y not equal to TRUE returns theEmptyStream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a ParamListMarker compound and passes the whole parameter list on without
        /// looking at its entries, which is why the fourth pattern accepts any parameters.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpressionAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.ParamListMarker))!=null) {
                return MatchFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the parameter list twice, as exp and iseg, to AppendSegmentBinding.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AppendSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a SegmentAtom built from the parameter list and Compound.nil, so all the
        /// parameters, however many, sit in one binding. The value of the assignment expression,
        /// the extended frame, is returned.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Matches the first Call argument with MatchWfeFunctorLeft, then label 18 binds FuncName
        /// to that same argument for each frame produced. exp here is the untouched argument.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result=MatchWfeFunctorLeft(exp, cframe, env, globals);
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Label 18 continuation. FuncName is bound to the entire DotMarker compound, which
        /// ForceAndJoinSolutions later passes to ForceArgTypes together with Rest.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSexpBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.FuncName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Requires a DotMarker compound and hands its operand list to MatchPairArgs; anything else
        /// yields theEmptyStream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeFunctorLeft(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker))!=null) {
                return MatchPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X to the first DotMarker operand, then requires exactly one more operand and
        /// matches it with MatchSingleSexp. For an operand list of a followed by an IdMarker
        /// compound holding ZOrderMember, the match succeeds with X = a. Lists (a) and (a b c)
        /// fail, and the frame already extended with X is then dropped.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp=exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The negated test is true only when exactly one element remains: exp is not nil and
            // its cdr is nil.
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchSingleSexp(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second DotMarker operand must be an IdMarker compound; its argument list goes to
        /// MatchTrailingEmpty.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.IdMarker))!=null) {
                return MatchTrailingEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The IdMarker argument list must be exactly one element that is equalp to ZOrderMember.
        /// The frame passes through with no new binding.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlExtenderSymbols.ZOrderMember))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for the third pattern. A CallMarker compound's argument list goes to
        /// MatchSequenceRest.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.CallMarker))!=null) {
                return MatchSequenceRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first Call argument through MatchFunctorHead, a DotMarker pair that binds X
        /// with an IdMarker ZOrderMember second operand. Each frame resumes at label 17 on the
        /// remaining arguments. An empty argument list fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 17 continuation. The second Call argument must be a ParamListMarker compound
        /// accepted by MatchFunctorAlt; each frame resumes at label 16 to check the trailing
        /// argument.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRestAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchFunctorAlt(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 16 continuation. Exactly one argument must remain and it must be equalp to
        /// Globals.TRUE; otherwise the result is theEmptyStream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires ParamListMarker and sends its entries to MatchRestOfList.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.ParamListMarker))!=null) {
                return MatchRestOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first parameter goes through MatchWithInterleave, which can yield more than one
        /// frame. Each frame resumes at label 15, which checks every remaining parameter with
        /// MatchCompoundSegment. An empty parameter list fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchWithInterleave(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts MatchAllSegments with the remaining parameters as both the cursor and iseg.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchAllSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the parameter list and checks each entry with MatchItem. While every check yields
        /// a single frame, the loop carries that frame in cframe1. When a check yields several
        /// frames, the method returns a flatmap that resumes it at label 14 for each frame. A
        /// failing entry leaves exp non-nil, so FinishMatch returns theEmptyStream. Example: for
        /// (d1 d2), where both are bare DefaultValueMarker compounds, the loop runs twice and ends
        /// on nil; for (d1 v) it fails at v.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1=cframe;
            // The loop exits only when the cursor reaches Compound.nil; the other exits are the
            // early returns inside it.
            while (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {if (((object)(result=MatchItem(exp.car, cframe1, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
exp=exp.cdr;
// A singleton result is unwrapped with getHead() and reused as cframe1, so a run of single-frame
// entries is handled in this loop without one flatmap per entry.
if (!result.isSingletonStream()) {
// exp has already been advanced, so each resumed frame continues at the next entry instead of
// checking this one again. iseg is carried along unchanged.
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { exp, iseg, env, globals }));
} else {cframe1=(Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
}
} else {
// exp still points at the entry that failed, so FinishMatch gets a non-nil list and returns
// theEmptyStream.
return FinishMatch(exp, cframe, env, globals);
}
}
// Reached after the whole list is consumed, including the case of an empty list, so FinishMatch
// returns a frame. It receives the frame this call started with, not cframe1; the entry matchers
// here return the frame they were given, so no binding is lost.
return FinishMatch(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks a single entry by delegating to MatchItemFunctor.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchItemFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns cframe only when the cursor is Compound.nil, that is, when every entry matched.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An entry must be a DefaultValueMarker compound, and FinishMatchTail then requires that
        /// it have no arguments.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DefaultValueMarker))!=null) {
                return FinishMatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only an empty argument list, so a DefaultValueMarker compound with any argument
        /// fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Offers two ways for the first parameter to match. CheckQuoteMatch (equalp to
        /// RemoveAtIndexOneValue) is tried now. The IsRefTo test against SendToBackConstantName is
        /// handed to interleave as a GenericPromise under label 13 rather than computed here. If
        /// both succeed the stream can hold two frames, which is why the entry loops handle
        /// non-singleton results.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // cframe1 keeps the incoming frame so the deferred alternative starts from the same
            // bindings as the literal one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream1 = null;
            stream1=CheckQuoteMatch(exp, cframe, env, globals);
            // call unpacks the state {exp, cframe1, env, globals} for label 13. Unlike the flatmap
            // continuations, this one takes its frame from state, not from arg.
            return stream1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] { exp, cframe1, env, globals }));
        }
        /// <summary>
        /// Label 13 body. It binds Ref to the parameter and keeps that frame only if the IsRefTo
        /// check passes.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndPostProcess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ResolveMatchResult(AddMatchBinding(exp, cframe, env, globals), env, globals);
        }
        /// <summary>
        /// Literal alternative. When exp is equalp to RemoveAtIndexOneValue it returns the frame
        /// unchanged, adding no binding.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQuoteMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.RemoveAtIndexOneValue))
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Filters a candidate frame by the IsRefTo test. An empty candidate gives theEmptyStream.
        /// Otherwise LookupMatchEnv runs in env adjoined with the candidate, so Ref resolves to the
        /// parameter. A single result other than Globals.FALSE keeps the candidate; a single FALSE
        /// or an empty result drops it; a multi-valued result is mapped through label 12, which
        /// keeps the candidate once for each non-FALSE value.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fsucc;
            if ((object)matchresult==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                fsucc=null;
                // The cast to Frame holds here because the candidate comes from AddMatchBinding,
                // which returns the frame it extended.
                if (((object)(fsucc=LookupMatchEnv(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
if (fsucc.isSingletonStream()) {
// The single result is compared by reference with Globals.FALSE, so any other value, including one
// that is not a boolean, counts as success.
if ((object)fsucc!=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
fsucc=matchresult;
}
else {
fsucc=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
else {
// call unpacks the state {matchresult} for label 12 and compares each value arriving as arg with
// Globals.FALSE.
fsucc = fsucc.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { matchresult }));
}
}
else {fsucc=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// Returns the candidate frame, a stream that repeats it once per accepting value, or
// theEmptyStream.
return fsucc;
            }
        }
        /// <summary>
        /// Applies the function bound to IsRefTo to the list (Ref SendToBackConstantName), reading
        /// Ref from the adjoined candidate frame.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupMatchEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KnownSymbols.IsRefTo).apply(env.lookupVariable(KnownSymbols.Ref).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.SendToBackConstantName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Binds Ref to the parameter under test. This frame becomes the match result when the test
        /// passes, so Ref remains bound in later steps.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddMatchBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// First Call argument of the third pattern. It must be a DotMarker compound, whose
        /// operands are checked by MatchPairSecond.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker))!=null) {
                return MatchPairSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same check as MatchPairArgs: X is bound to the first operand, and exactly one more
        /// operand must follow, which MatchOperandThird then checks.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp=exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchOperandThird(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second operand must be an IdMarker compound; its argument list goes to
        /// CheckTrueTail.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.IdMarker))!=null) {
                return CheckTrueTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The IdMarker argument list must be exactly (ZOrderMember) by equalp; otherwise the
        /// result is theEmptyStream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrueTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlExtenderSymbols.ZOrderMember))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for the second pattern. A CallMarker compound's arguments go to MatchRestArgs.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.CallMarker))!=null) {
                return MatchRestArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument goes through MatchPrimary; each frame resumes at label 11
        /// (MatchArgsChain) with the remaining arguments. An empty argument list fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchPrimary(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 11 continuation. The second argument must be a ParamListMarker compound accepted
        /// by MatchSexpAlt; frames resume at label 10 for the trailing TRUE check.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchSexpAlt(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 10 continuation. Exactly one argument must remain and it must be equalp to
        /// Globals.TRUE.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrueTailAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// ParamListMarker check for the second pattern; the entries go to MatchSegmentArgs.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.ParamListMarker))!=null) {
                return MatchSegmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first parameter goes through MatchInterleaveSexp, which accepts the literal
        /// MousePointerDefaultValue or IsRefTo against BringToFrontConstantName. Each frame resumes
        /// at label 9 to check every later parameter. An empty list fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchInterleaveSexp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts MatchSegmentLoop with the remaining parameters as both cursor and iseg.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same loop as MatchAllSegments, with MatchSexpDispatch as the entry check, label 8 to
        /// resume after an entry that yields several frames, and CheckEndOfList at the end.
        /// Example: (d), where d is a bare DefaultValueMarker compound, succeeds; (d e) fails at e
        /// and leaves the cursor non-nil.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1=cframe;
            while (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {if (((object)(result=MatchSexpDispatch(exp.car, cframe1, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
exp=exp.cdr;
if (!result.isSingletonStream()) {
// The cursor has been advanced before it is captured, so each resumed frame continues with the
// entry after this one.
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp, iseg, env, globals }));
} else {cframe1=(Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
}
} else {
// The cursor is still on the entry that failed, so CheckEndOfList returns theEmptyStream.
return CheckEndOfList(exp, cframe, env, globals);
}
}
// The whole list was consumed, so the frame this call received is returned; the entry checks here
// add no bindings.
return CheckEndOfList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks a single entry by delegating to MatchFunctorSeg.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFunctorSeg(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns cframe only when the cursor reached Compound.nil.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An entry must be a DefaultValueMarker compound; CheckNilTail then requires that it have
        /// no arguments.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSeg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DefaultValueMarker))!=null) {
                return CheckNilTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only an empty argument list.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same two-way match as MatchWithInterleave, but the literal is MousePointerDefaultValue
        /// and the deferred alternative (label 7) tests IsRefTo against BringToFrontConstantName.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaveSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream1 = null;
            stream1=MatchQuoteHead(exp, cframe, env, globals);
            // call unpacks the state {exp, cframe1, env, globals} for label 7, which takes its
            // frame from the state, not from arg.
            return stream1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, cframe1, env, globals }));
        }
        /// <summary>
        /// Label 7 body. It binds Ref to the parameter, then keeps the frame only if the IsRefTo
        /// check passes.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFlatmapSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ResolveMatchResultAlt(AddMatchBindingAlt(exp, cframe, env, globals), env, globals);
        }
        /// <summary>
        /// Literal alternative. It succeeds with the frame unchanged when exp is equalp to
        /// MousePointerDefaultValue.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuoteHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.MousePointerDefaultValue))
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Same filtering as ResolveMatchResult, but it uses LookupMatchEnvAlt and continuation
        /// label 6.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResultAlt(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fsucc;
            if ((object)matchresult==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                fsucc=null;
                // The candidate comes from AddMatchBindingAlt, which always returns a frame, so
                // the cast for adjoin holds.
                if (((object)(fsucc=LookupMatchEnvAlt(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
if (fsucc.isSingletonStream()) {
// Compared by reference with Globals.FALSE, so any other single value keeps the candidate frame.
if ((object)fsucc!=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
fsucc=matchresult;
}
else {
fsucc=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
else {
// call unpacks the state {matchresult} for label 6 and tests each value arriving as arg.
fsucc = fsucc.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { matchresult }));
}
}
else {fsucc=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return fsucc;
            }
        }
        /// <summary>
        /// Applies IsRefTo to the list (Ref BringToFrontConstantName), with Ref resolved from the
        /// candidate frame.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupMatchEnvAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KnownSymbols.IsRefTo).apply(env.lookupVariable(KnownSymbols.Ref).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.BringToFrontConstantName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Binds Ref to the parameter under test; Ref stays in the frame if the test passes.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddMatchBindingAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// First Call argument of the second pattern. It must be a DotMarker compound, checked by
        /// MatchPairRest.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker))!=null) {
                return MatchPairRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X to the first operand and requires exactly one more operand, which
        /// MatchOperandSecond checks.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp=exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchOperandSecond(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second operand must be an IdMarker compound; its argument list goes to
        /// CheckTrueTailThird.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.IdMarker))!=null) {
                return CheckTrueTailThird(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The IdMarker argument list must be exactly (ZOrderMember) by equalp.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrueTailThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlExtenderSymbols.ZOrderMember))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for the first pattern. A CallMarker compound's arguments go to MatchListRest.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAltThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.CallMarker))!=null) {
                return MatchListRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument goes through MatchFunctorThree; each frame resumes at label 5
        /// (MatchHeadList) with the remaining arguments.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchFunctorThree(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 5 continuation. The second argument must be a ParamListMarker compound whose
        /// entries all pass MatchLoopTwo; frames resume at label 4.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchFunctorOp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 4 continuation. Exactly one argument must remain and it must be equalp to
        /// Globals.TRUE.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrueTailFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// ParamListMarker check for the first pattern; the entries go to MatchSegmentOp.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.ParamListMarker))!=null) {
                return MatchSegmentOp(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts MatchLoopTwo with the entries as both cursor and iseg.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentOp(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchLoopTwo(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Loop that requires every parameter entry to be a bare DefaultValueMarker compound.
        /// Unlike the second and third patterns there is no special first entry, so an empty list
        /// passes at once through CheckEmptyTwo(nil, cframe). Label 3 resumes the loop for each
        /// frame when an entry yields several.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoopTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1=cframe;
            while (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {if (((object)(result=MatchSexpTwo(exp.car, cframe1, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
exp=exp.cdr;
if (!result.isSingletonStream()) {
// The cursor is advanced before capture, so resumed frames start at the next entry.
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
} else {cframe1=(Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
}
} else {
// The cursor is still on the failing entry, so the result is theEmptyStream and
// EvaluateAlternatives moves on to the second pattern.
return CheckEmptyTwo(exp, cframe, env, globals);
}
}
// The whole list matched, and the frame this call received is returned.
return CheckEmptyTwo(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks a single entry by delegating to MatchFunctorTwo.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFunctorTwo(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns cframe only at the end of the list.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An entry must be a DefaultValueMarker compound, and CheckEmptyThree requires that it
        /// have no arguments.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DefaultValueMarker))!=null) {
                return CheckEmptyThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only an empty argument list.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First Call argument of the first pattern. It must be a DotMarker compound, checked by
        /// MatchPairThree.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker))!=null) {
                return MatchPairThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X to the first operand and requires exactly one more operand, which
        /// MatchOperandFour checks.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp=exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchOperandFour(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second operand must be an IdMarker compound; its argument list goes to
        /// CheckTrueTailFifth.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.IdMarker))!=null) {
                return CheckTrueTailFifth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The IdMarker argument list must be exactly (ZOrderMember) by equalp.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrueTailFifth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ControlExtenderSymbols.ZOrderMember))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Arity check for closureid 2, with the same rule as BindSingleArgFrame. Args (e) binds
        /// Expression = e in a fresh frame; any other length gives theEmptyStream and sends apply
        /// to its fallback.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for closureid 2; it forwards to EvaluateSecondBody unchanged.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateSecondBody(env, globals);
        }
        /// <summary>
        /// Rewrites a DotMarker read that has exactly two operands, or an AssignMarker whose target
        /// is such a read and which has exactly one value; any other shape gives Compound.nil. The
        /// read pattern is tried first, so an AssignMarker expression never reaches it, since its
        /// functor differs.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(KnownSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchFunctorSeven binds X and Y from a DotMarker compound with exactly two operands.
            // For example, DotMarker with operands a and b gives X = a and Y = b, while one or
            // three operands fail.
            if (((object)(result=MatchFunctorSeven(exp, cframe, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // Applies CoordConv to six arguments: DotMarker's function applied to (X Y);
                // DotKeyword applied to ArrowRes(X) and IdKeyword(ZOrderMemberCompound);
                // CoordPixel; GetScaleMode applied to DotMarker(X Y); Compound.nil; and AxisX.
                // DotMarker is looked up in env here and applied as a function, whereas the
                // matchers compare against the symbol itself. ZOrderMemberCompound is a lazily
                // created one-element Compound of WidthMember, cached in ControlExtenderSymbols.
                return env.lookupVariable(KnownSymbols.CoordConv).apply(env.lookupVariable(KnownSymbols.DotMarker).apply(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.DotKeyword).apply(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.IdKeyword).apply((ControlExtenderSymbols.ZOrderMemberCompound!=null?ControlExtenderSymbols.ZOrderMemberCompound:ControlExtenderSymbols.ZOrderMemberCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.WidthMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.CoordPixel).crossCons(env.lookupVariable(KnownSymbols.GetScaleMode).apply(env.lookupVariable(KnownSymbols.DotMarker).apply(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(KnownSymbols.AxisX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            } else {if (((object)(result=MatchFunctorFive(exp, cframe, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
// Assign case. MatchFunctorFive has bound X and Y from the target, Expr to the whole target, and Z
// to the single assigned value.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
// Passes the constant WidthMember, followed by X, Expr, Z and AxisX, to the function bound to
// ConvertBasicBoundPropertyToPixel.
return env.lookupVariable(KnownSymbols.ConvertBasicBoundPropertyToPixel).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ControlExtenderSymbols.WidthMember).crossCons(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Expr).crossCons(env.lookupVariable(KnownSymbols.Z).crossCons(env.lookupVariable(KnownSymbols.AxisX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
} else {
// Neither the read nor the assignment shape matched, so the empty list is returned as the value.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
        }
        /// <summary>
        /// Requires an AssignMarker compound; its argument list goes to MatchListFive.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorFive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.AssignMarker))!=null) {
                return MatchListFive(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument must be a two-operand DotMarker compound (MatchSexpFive); each frame
        /// resumes at label 2, which needs exactly one more argument. Example: AssignMarker over
        /// (DotMarker a b) and v ends with X = a, Y = b, Expr = the DotMarker compound, and Z = v.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListFive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchSexpFive(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 2 continuation. It binds Z to the single remaining argument; zero remaining
        /// arguments, or two or more, give theEmptyStream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBindingSymbolFive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Z, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the target with MatchFunctorSix, then label 1 binds Expr to the whole target for
        /// each frame. exp is captured before the callee narrows its own copy.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpFive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result=MatchFunctorSix(exp, cframe, env, globals);
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Label 1 continuation. It binds Expr to the complete DotMarker target in the frame passed
        /// in.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddMatchBindingThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// The target must be a DotMarker compound; its operands go to MatchTwoArgs.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker))!=null) {
                return MatchTwoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exact count test through Length(): only a two-element operand list binds X and then Y,
        /// in order. Any other length yields theEmptyStream with no bindings.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp=exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Read pattern for closureid 2. It requires a DotMarker compound, whose operands go to
        /// MatchTwoArgsAlt.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSeven(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker))!=null) {
                return MatchTwoArgsAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X and Y only when there are exactly two operands, as Length() == 2 checks;
        /// otherwise theEmptyStream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp=exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Arity check for closureid 1, with the same rule as the other Expression binders: a
        /// single argument is bound as Expression, and any other count fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgFrameAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for closureid 1; it forwards to EvaluateThirdBody unchanged.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateThirdBody(env, globals);
        }
        /// <summary>
        /// Rewrites a two-operand DotMarker read, or an AssignMarker with such a target and exactly
        /// one value, into expressions on VisibleMember; any other shape gives Compound.nil. The
        /// read pattern is tried first.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(KnownSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchFunctorTen binds X and Y when Expression is a DotMarker compound with exactly
            // two operands.
            if (((object)(result=MatchFunctorTen(exp, cframe, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // The result is DotKeyword applied to ArrowRes(X) and
                // IdKeyword(WhatsThisHelpIdCompound), where that lazily cached compound wraps
                // VisibleMember.
                return env.lookupVariable(KnownSymbols.DotKeyword).apply(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.IdKeyword).apply((ControlExtenderSymbols.WhatsThisHelpIdCompound!=null?ControlExtenderSymbols.WhatsThisHelpIdCompound:ControlExtenderSymbols.WhatsThisHelpIdCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.VisibleMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            } else {if (((object)(result=MatchFunctorEight(exp, cframe, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
// Assign case. X and Y come from the DotMarker target and Value from the single assigned
// expression.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
// Applies AssignKeyword to the same DotKeyword target as the read case and to ForceType applied to
// BooleanMarker() and Value. Example: AssignMarker over (DotMarker a b) and v becomes
// Assign(Dot(ArrowRes(a), Id(VisibleMember)), ForceType(BooleanMarker(), v)).
return env.lookupVariable(KnownSymbols.AssignKeyword).apply(env.lookupVariable(KnownSymbols.DotKeyword).apply(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.IdKeyword).apply((ControlExtenderSymbols.WhatsThisHelpIdCompound!=null?ControlExtenderSymbols.WhatsThisHelpIdCompound:ControlExtenderSymbols.WhatsThisHelpIdCompound=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlExtenderSymbols.VisibleMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.ForceType).apply(env.lookupVariable(KnownSymbols.BooleanMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
} else {
// No shape matched, so the empty list is returned as the value.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
        }
        /// <summary>
        /// Requires an AssignMarker compound; its argument list goes to MatchListEight.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorEight(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.AssignMarker))!=null) {
                return MatchListEight(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The target goes through MatchFunctorNine; each frame resumes at label 0 to bind the
        /// assigned value.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListEight(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchFunctorNine(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 0 continuation. It binds Value to the single remaining argument and fails when
        /// none, or more than one, remains.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBindingEight(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The target must be a DotMarker compound; its operands go to MatchTwoArgsNine.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorNine(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker))!=null) {
                return MatchTwoArgsNine(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X and Y only for exactly two operands.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgsNine(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp=exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Read pattern for closureid 1. It requires a DotMarker compound, whose operands go to
        /// MatchTwoArgsTen.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotMarker))!=null) {
                return MatchTwoArgsTen(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds X and Y only for exactly two operands; other lengths give theEmptyStream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgsTen(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp=exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Arity check for closureid 0. Args (e) binds X = e directly, not Expression, because
        /// EvaluateFourthBody reads X.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgFrameThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 0. It applies MapTagProperty to the list (X) with no pattern
        /// matching, so any single argument is accepted.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KnownSymbols.MapTagProperty).apply(env.lookupVariable(KnownSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Selects which of the four bodies apply runs, from 0 to 3. It is set by the constructor
        /// and carried into copies by getcopy.
        /// </summary>
        public  int closureid=0;
        /// <summary>
        /// env is handed to the ClosureAtom base, and apply later reads it back as the inherited
        /// env.
        /// </summary>
        public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid=cid;
}
        
        /// <summary>
        /// Resumes a suspended match. GenericInternalFunction and GenericPromise objects built with
        /// this closure and a label call back here with the state array captured at that point. For
        /// flatmap continuations, arg is the frame produced so far and is cast to Frame. For the
        /// promise labels 13 and 7, the frame comes from state. Labels 12 and 6 receive one IsRefTo
        /// value in arg.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case 21: result=AddBindingToFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            case 20: result=MatchArgListNext((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            case 19: result=MatchEmptyTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            case 18: result=AddSexpBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            case 17: result=MatchSequenceRestAlt((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            case 16: result=MatchEmptyCheck((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            case 15: result=MatchCompoundSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            // Labels 14, 8 and 3 carry four state slots (cursor, iseg, env, globals) because they
            // resume an entry loop partway through the list.
            case 14: result=MatchAllSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
            // Label 13 resumes the deferred IsRefTo alternative for the third pattern's first
            // parameter, starting from the frame captured before interleave.
            case 13: result=MatchAndPostProcess((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
            // Label 12, and label 6 below, keep the captured candidate frame for any value that is
            // not Globals.FALSE by reference. A FALSE value returns theEmptyStream at once.
            case 12: if ((object)arg!=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}break;
            case 11: result=MatchArgsChain((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            case 10: result=CheckTrueTailAlt((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            case 9: result=MatchListEntry((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            case 8: result=MatchSegmentLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
            // Label 7 resumes the deferred IsRefTo alternative for the second pattern's first
            // parameter.
            case 7: result=MatchFlatmapSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
            case 6: if ((object)arg!=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
}
else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}break;
            case 5: result=MatchHeadList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            case 4: result=CheckTrueTailFourth((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            case 3: result=MatchLoopTwo((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);break;
            case 2: result=AddBindingSymbolFive((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            case 1: result=AddMatchBindingThree((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            case 0: result=AddBindingEight((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
            }
            // A label outside 0 to 21 leaves result null.
            return result;
        }
        /// <summary>
        /// Runs the body chosen by closureid when the argument list binds. args is the argument
        /// list, exp is examined only in the fallback, and env is the environment inherited from
        /// ClosureAtom.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable env2=null;
            // Each case first runs its binder; only a non-empty result leads to its body, which
            // runs against env adjoined with the binder's head frame.
            switch (closureid) {
            case 3:
            if (((object)(env2=BindSingleArgFrame(args, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
result=EvaluateFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
}break;
            case 2:
            if (((object)(env2=BindFirstArgFrame(args, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
result=EvaluateSecondAlt(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
}break;
            case 1:
            if (((object)(env2=BindFirstArgFrameAlt(args, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
result=EvaluateThirdAlt(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
}break;
            case 0:
            if (((object)(env2=BindFirstArgFrameThird(args, env, globals))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
result=EvaluateFourthBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
}break;
            }
            // Fallback when the binder reported a wrong-sized argument list.
            if ((object)env2==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// If exp is the CallXOperator object itself, the result is theEmptyStream. Otherwise a SymbolAtom
// exp is returned as it is, and any other exp raises OutOfTheLanguageException. Example: two
// arguments with a SymbolAtom exp give back that symbol.
if ((object)exp==(object)KnownSymbols.CallXOperator) {
result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else { if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
result=exp;
}
else { throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
// Returns the body's value when the binding succeeded, or otherwise the value chosen by the
// fallback.
return result;
        }
        /// <summary>
        /// Makes a new closure with the same closureid over the given environment, passing null for
        /// globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure2(closureid, env, null);
        }
    }
}
