/*
 * Implements several pattern-matching rewrite rules over s-expression syntax trees as one closure
 * class, with apply choosing a rule by closureid. In each rule a binder matches the arguments and
 * builds a Frame of pattern-variable bindings, or returns KStream.theEmptyStream to mean no match.
 * On success a body method runs in the closure's environment extended with that frame, and it
 * builds new trees by applying functions looked up by symbol. Multi-step matches chain through
 * flatmap, interleave and promises, which carry a numeric label and a state array back into call.
 * ExpandTemplate creates closure id 2 and passes it to MapSegment, so one rule drives another.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq {
    /// <summary>
    /// apply picks a rule by closureid and call resumes a suspended match step by label. Every
    /// matcher signals failure by returning the shared KStream.theEmptyStream, which callers
    /// compare by reference, and success by returning the extended Frame.
    /// </summary>
    [System.SerializableAttribute()]
    public class RuleClosure7: ClosureAtom {
        /// <summary>
        /// Binder for rule 3: succeeds only when args holds exactly one element, binding it to Exp
        /// in a fresh frame. A frame is returned directly as the single solution.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // The negated test is true only for a one-element list. For (x) the list is not nil
            // and its cdr is nil, so it binds. For () or (x y) it falls to the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, (Flowable) exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 3. It first defines NewParam as the constructor expression built by
        /// CollectSegmentMatches, then forces that value. Only then does it pass Exp and NewParam
        /// to the function bound to ChangeCalleventparams, which needs NewParam already defined in
        /// env.
        /// </summary>
        public Flowable ApplyCollectedSegments(Environment env, Globals globals) {
            ((Sexp) (env.defineVariable(SymbolRegistry.NewParam, CollectSegmentMatches(env, globals)))).forceAllSolutions();
            return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.NewParam).crossCons(Compound.nil)), (Flowable) null, globals);
        }
        /// <summary>
        /// Matches the head of Exp against a call form, using either the CallKeyword or the Funcall
        /// functor. Only the first frame found is used. Whether or not it matches, the result is a
        /// New expression around a Constructor of the cached one-element EventArgsTypeList. Only a
        /// matching call with exactly seven arguments gets a Param holding two of them; any other
        /// input gets an empty Param.
        /// </summary>
        public Flowable CollectSegmentMatches(Environment env, Globals globals) {
            Sexp iv = env.lookupVariable(SymbolRegistry.Exp).getHead();
            Flowable flow = (Flowable) null;
            Frame cframe = PairFrame.nil;
            // InterleaveMatches gives a stream of frames from both call shapes. Taking getHead
            // keeps only the first solution, so a tree matching both shapes is expanded once.
            if ((flow = InterleaveMatches(iv, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) flow.getHead());
                return ExpandSegmentTail(env, globals);
            } else {
                // No call form matched. The empty frame is adjoined only to keep the same env
                // shape as the match branch, and the result is the argument-less constructor form.
                cframe = PairFrame.nil;
                env = env.adjoin((Frame) cframe.getHead());
                return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply((Compound) ((SymbolAtomTable.EventArgsTypeList == null) ? (SymbolAtomTable.EventArgsTypeList = new Compound(SymbolAtomTable.EventArgsTypeAtom, Compound.nil)) : SymbolAtomTable.EventArgsTypeList), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Compound.nil, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
            }
        }
        /// <summary>
        /// Second stage of rule 3. It reads the Params segment bound by BindSegmentRest or
        /// BindBodySegment and tries to split it into seven named call arguments.
        /// </summary>
        public Flowable ExpandSegmentTail(Environment env, Globals globals) {
            Sexp iv = env.lookupVariable(SymbolRegistry.Params).getHead();
            Flowable flow = (Flowable) null;
            Frame cframe = PairFrame.nil;
            // MatchSegmentFrame starts from an empty frame rather than the frame just adjoined.
            // The seven new bindings are therefore layered on top of env by a further adjoin.
            if ((flow = MatchSegmentFrame(iv, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) flow.getHead());
                // Of the seven bound arguments only UrlVariable and TargetFrameNameVariable are
                // passed on, in that order, as the Param list of the new constructor call.
                return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply((Compound) ((SymbolAtomTable.EventArgsTypeList == null) ? (SymbolAtomTable.EventArgsTypeList = new Compound(SymbolAtomTable.EventArgsTypeAtom, Compound.nil)) : SymbolAtomTable.EventArgsTypeList), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(env.lookupVariable(SymbolRegistry.UrlVariable).crossCons(env.lookupVariable(SymbolRegistry.TargetFrameNameVariable).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
            } else {
                cframe = PairFrame.nil;
                env = env.adjoin((Frame) cframe.getHead());
                // The argument count was not seven, or Params was not a segment. The same
                // constructor is built with an empty Param list.
                return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply((Compound) ((SymbolAtomTable.EventArgsTypeList == null) ? (SymbolAtomTable.EventArgsTypeList = new Compound(SymbolAtomTable.EventArgsTypeAtom, Compound.nil)) : SymbolAtomTable.EventArgsTypeList), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Compound.nil, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
            }
        }
        /// <summary>
        /// Requires a SegmentAtom and matches its list value against the seven-slot pattern. Any
        /// other atom, or a wrong length, gives the empty stream. The cast of flow to Frame relies
        /// on BindSevenFields returning a frame whenever it does not fail.
        /// </summary>
        public Flowable MatchSegmentFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            Flowable flow;
            if (expr is SegmentAtom) {
                flow = BindSevenFields(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
                if (flow != KStream.theEmptyStream) {
                    cframe = (Frame) flow;
                } else {
                    return KStream.theEmptyStream;
                }
            } else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Positional binder for a seven-element call argument list. It binds the elements in order
        /// to Pdisp, Url, Flags, TargetFrameName, Postdata, Headers and Cancel.
        /// </summary>
        public Flowable BindSevenFields(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The exact length test is the only guard; once it passes, each cdr step below is
            // known to stay inside the list. Six or eight arguments both fail here.
            if (exp.Length() == 7) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PdispVariable, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.UrlVariable, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.FlagsVariable, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TargetFrameNameVariable, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PostdataVariable, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.HeadersVariable, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.CancelVariable, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Produces the matches of exp as a CallKeyword form, interleaved with its matches as a
        /// Funcall form. The second alternative is wrapped in a GenericPromise with label 8, so it
        /// is only computed when the stream is pulled past the first branch.
        /// </summary>
        public Flowable InterleaveMatches(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame iseg = cframe;
            Flowable flow = (Flowable) null;
            flow = MatchFunctorHead(exp, cframe, env, globals);
            // Label 8 in call unpacks this state array as exp, frame, env and globals, in this
            // order. iseg holds the frame as it was on entry, so the deferred branch starts from
            // the same bindings.
            return flow.interleave(new GenericPromise(this, 8, new object[]{exp, iseg, env, globals}));
        }
        /// <summary>
        /// Deferred alternative reached through label 8. It simply delegates to the Funcall
        /// matcher.
        /// </summary>
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Funcall variant of the call pattern. wfeFunctorCheckExpression returns null when exp is
        /// not a form with that functor, and otherwise a Compound whose cdr holds the operands.
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // exp is reassigned to the checked form. From here on its car is the functor and its
            // cdr the argument list.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.Funcall);
            if (exp != null) {
                return MatchSequenceHead(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first operand to FunctionRef and the rest to Params. It fails only on an empty
        /// operand list.
        /// </summary>
        public Flowable MatchSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, (Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            // exp is passed twice, and BindSegmentRest uses only the first copy.
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Wraps the remaining operands in a SegmentAtom, so Params holds the whole tail as one
        /// value. It never fails, even for an empty tail. The assignment to cframe only supplies
        /// the return value.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// CallKeyword variant of the call pattern, tried first by InterleaveMatches. It matches
        /// the same shape as MatchFunctorTail.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.CallKeyword);
            if (exp != null) {
                return MatchBodyTail(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same binding as MatchSequenceHead, but reached from the CallKeyword branch. Both
        /// branches produce frames with identical variable names.
        /// </summary>
        public Flowable MatchBodyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, (Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return BindBodySegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Identical to BindSegmentRest. Params receives the tail segment and the match always
        /// succeeds.
        /// </summary>
        public Flowable BindBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Binder for rule 1. args must be exactly one element, and that element must be a
        /// VbSubDecl form with seven operands.
        /// </summary>
        public Flowable ExtractSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchArgumentFunctor(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the VbSubDecl functor before binding the declaration's seven parts.
        /// </summary>
        public Flowable MatchArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.VbSubDecl);
            if (exp != null) {
                return BindRuleFields(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the seven declaration operands in order to Modifiers, Type, MethodName, Args,
        /// Imps, Body and HandlesName. ExpandTemplate rebuilds the declaration from the same seven
        /// variables in the same order, so any reordering here must be mirrored there.
        /// </summary>
        public Flowable BindRuleFields(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 7) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 1. It defines Controlname and NewDefs from the bound parts, then maps
        /// closure id 2 over NewDefs into BackAssignments. Next it rewrites Body as Seq(NewDefs ++
        /// Body ++ BackAssignments). It returns a Seq of a logged EWI entry and a
        /// ChangeRubyEventParamsToWfcEvents call. Each defineVariable result is forced so that
        /// later lookups see a computed value.
        /// </summary>
        public Flowable ExpandTemplate(Environment env, Globals globals) {
            ((Sexp) (env.defineVariable(SymbolRegistry.Controlname, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.AmpId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals)))).forceAllSolutions();
            ((Sexp) (env.defineVariable(SymbolRegistry.NewDefs, env.lookupVariable(SymbolRegistry.RubyEventWebBrowserBeforeNavigate2ParameterCorrection).apply(((Sexp) SymbolAtomTable.ListItemC).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Compound.nil)), (Flowable) null, globals)))).forceAllSolutions();
            ((Sexp) (env.defineVariable(SymbolRegistry.BackAssignments, env.lookupVariable(SymbolRegistry.MapSegment).apply(new RuleClosure7(2, env, globals).crossCons(env.lookupVariable(SymbolRegistry.NewDefs).crossCons(Compound.nil)), (Flowable) null, globals)))).forceAllSolutions();
            // BackAssignments is computed on the line above, before Body is reassigned here, so
            // closure 2 looks up Body before this rewrite. The crossAppend chain splices the three
            // lists in order. For example, NewDefs (d1), Body (b1 b2) and BackAssignments (a1)
            // give Seq(d1 b1 b2 a1).
            env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.NewDefs).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(env.lookupVariable(SymbolRegistry.BackAssignments).crossAppend(Compound.nil))), (Flowable) null, globals)).forceAllSolutions();
            // The second Seq element passes two things to ChangeRubyEventParamsToWfcEvents. One is
            // a Segment of two VbArg forms built from the cached lists. The other is a VbSubDecl
            // rebuilt from the seven bound parts, with Body now holding the rewritten sequence.
            return env.lookupVariable(SymbolRegistry.Seq).apply(
                env.lookupVariable(SymbolRegistry.LogAndGetEwi).apply(env.lookupVariable(SymbolRegistry.LogmObjNotUpgraded).crossCons(((Sexp) SymbolAtomTable.LogArgAtomA).crossCons(((Sexp) SymbolAtomTable.LogArgAtomB).crossCons(Compound.nil))), (Flowable) null, globals).crossCons(
                env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(
                    env.lookupVariable(SymbolRegistry.Segment).apply(
                        env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((Compound) ((SymbolAtomTable.CachedListA == null) ? (SymbolAtomTable.CachedListA = new Compound(SymbolAtomTable.ListItemA, Compound.nil)) : SymbolAtomTable.CachedListA), (Flowable) null, globals).crossCons(((Sexp) SymbolAtomTable.NilOperand).crossCons(Compound.nil))), (Flowable) null, globals).crossCons(
                        env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((Compound) ((SymbolAtomTable.EventArgsTypeList == null) ? (SymbolAtomTable.EventArgsTypeList = new Compound(SymbolAtomTable.EventArgsTypeAtom, Compound.nil)) : SymbolAtomTable.EventArgsTypeList), (Flowable) null, globals).crossCons(((Sexp) SymbolAtomTable.ListItemC).crossCons(Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(
                    env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Compound.nil))))))), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
        }
        /// <summary>
        /// Binder for rule 2, used by MapSegment on each NewDefs element. It binds the single
        /// argument to NewDef and fails unless exactly one argument is given.
        /// </summary>
        public Flowable ExtractFirstBinding(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.NewDef, (Flowable) exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ApplyFirstMatch(Environment env, Globals globals) {
            return ResolveFirstMatch(env, globals);
        }
        /// <summary>
        /// Chooses a statement for one definition. A Def whose initial value has the nested
        /// Call/Dot shape gives Nop. A plain three-operand Def gives an Assign back, but only when
        /// IsVarAsignedQ does not return FALSE for that variable within Body. Anything else gives
        /// Nop.
        /// </summary>
        public Flowable ResolveFirstMatch(Environment env, Globals globals) {
            Sexp iv = env.lookupVariable(SymbolRegistry.NewDef).getHead();
            Flowable flow = (Flowable) null;
            Frame cframe = PairFrame.nil;
            // The leading-pair pattern is tried first. A Def that fits both patterns, such as one
            // built by the first Def in ResolveTwoFieldRule, therefore yields Nop and never an
            // assignment.
            bool c = (flow = MatchLeadingPair(iv, cframe, env, globals)) != KStream.theEmptyStream;
            if (c) {
                env = env.adjoin((Frame) flow.getHead());
                return env.lookupVariable(SymbolRegistry.Nop).apply(Compound.nil, (Flowable) null, globals);
            } else {
                // Fallback pattern: a Def with exactly three operands, whatever shape the initial
                // value has.
                c = (flow = MatchSubstitution(iv, cframe, env, globals)) != KStream.theEmptyStream;
                if (c) {
                    env = env.adjoin((Frame) flow.getHead());
                    // Only the head of the IsVarAsignedQ result is compared with Globals.FALSE.
                    // When it is not FALSE, the result is Assign(InitVal, Id(VarName)), built from
                    // the InitVal bound by BindThreeFields.
                    return env.lookupVariable(SymbolRegistry.IsVarAsignedQ).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.VarName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(Compound.nil))), (Flowable) null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolRegistry.Nop).apply(Compound.nil, (Flowable) null, globals) : env.lookupVariable(SymbolRegistry.Assign).apply(env.lookupVariable(SymbolRegistry.InitVal).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.VarName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
                } else {
                    // Neither pattern matched, so the definition contributes a Nop and still fills
                    // its place in the mapped list.
                    cframe = PairFrame.nil;
                    env = env.adjoin((Frame) cframe.getHead());
                    return env.lookupVariable(SymbolRegistry.Nop).apply(Compound.nil, (Flowable) null, globals);
                }
            }
        }
        /// <summary>
        /// Checks for a Def form and then requires exactly three operands.
        /// </summary>
        public Flowable MatchSubstitution(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.Def);
            if (exp != null) {
                return BindThreeFields(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds VarName, VarType and InitVal positionally. Any length other than three fails.
        /// </summary>
        public Flowable BindThreeFields(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.VarName, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.VarType, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.InitVal, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry to the nested pattern Def(VarName, VarType, Call(Dot(Dot(EventArgs,
        /// Id(MemberAtomA)), Id(MemberAtomB)))). Each nested step checks one functor or one arity.
        /// </summary>
        public Flowable MatchLeadingPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.Def);
            if (exp != null) {
                return BindLeadingPair(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first two Def operands, then requires exactly one more operand, which is the
        /// initial value. A Def with two or four operands fails here.
        /// </summary>
        public Flowable BindLeadingPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool c = exp != Compound.nil;
            if (c) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.VarName, (Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            c = exp != Compound.nil;
            if (c) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.VarType, (Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            // c is true when zero or two or more operands remain, so only a single remaining
            // operand goes on to the nested match.
            c = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!c) {
                return MatchTrailingExpression(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The initial value must be a CallKeyword form.
        /// </summary>
        public Flowable MatchTrailingExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.CallKeyword);
            if (exp != null) {
                return ExtractPairBody(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The call must have exactly one operand.
        /// </summary>
        public Flowable ExtractPairBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchPairItem(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That operand must be a DotKeyword form, whose operands are matched element by element
        /// next.
        /// </summary>
        public Flowable MatchPairItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.DotKeyword);
            if (exp != null) {
                return MapRuleOverList(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first Dot operand with MatchHeadFunctor. Through flatmap with label 6, each
        /// resulting frame is then checked against the remaining operands by MatchPairHead. An
        /// empty operand list fails.
        /// </summary>
        public Flowable MapRuleOverList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable flow1;
                flow1 = MatchHeadFunctor(exp.car, cframe, env, globals);
                // The state array holds the unmatched tail, env and globals. Label 6 adds the
                // frame from the flatmapped stream as the arg parameter.
                return flow1.flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The tail of the outer Dot must be exactly one element.
        /// </summary>
        public Flowable MatchPairHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchPairHeadItem(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That element must be an Id form.
        /// </summary>
        public Flowable MatchPairHeadItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.IdKeyword);
            if (exp != null) {
                return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Succeeds only for a one-element list whose element equalp MemberAtomB, and adds no
            // bindings. An Id with any other member, or with extra operands, fails.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SymbolAtomTable.MemberAtomB))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first operand of the outer Dot must itself be a Dot form.
        /// </summary>
        public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.DotKeyword);
            if (exp != null) {
                return BindHeadPair(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the inner Dot's first operand to EventArgs without checking its shape. It then
        /// requires exactly one more operand, which must be an Id.
        /// </summary>
        public Flowable BindHeadPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool c = exp != Compound.nil;
            if (c) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.EventArgs, (Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            c = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!c) {
                return MatchTailFunctor(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The inner Dot's second operand must be an Id form.
        /// </summary>
        public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.IdKeyword);
            if (exp != null) {
                return MatchSingleTailMarker(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches only an Id holding exactly MemberAtomA by equalp, and binds nothing.
        /// </summary>
        public Flowable MatchSingleTailMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SymbolAtomTable.MemberAtomA))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binder for rule 0: exactly two arguments, bound to EventParamName and Args. One or three
        /// arguments fail.
        /// </summary>
        public Flowable BindTwoFields(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.EventParamName, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ExpandTwoFieldRule(Environment env, Globals globals) {
            return ResolveTwoFieldRule(env, globals);
        }
        /// <summary>
        /// Body of rule 0. When Args is a segment of exactly seven VbArg forms, each with three
        /// operands, it returns a Segment of three Defs for UrlVariable, TargetFrameNameVariable
        /// and CancelVariable, each reading a member of Id(EventParamName). Otherwise it returns an
        /// empty Segment.
        /// </summary>
        public Flowable ResolveTwoFieldRule(Environment env, Globals globals) {
            Sexp iv = env.lookupVariable(SymbolRegistry.Args).getHead();
            Flowable flow = (Flowable) null;
            Frame cframe = PairFrame.nil;
            // The result of MapSegmentList may contain several frames, but only the first is
            // adjoined.
            if ((flow = MatchSegmentAtom(iv, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) flow.getHead());
                // The Url Def wraps its member access in CallKeyword(Dot(Dot(...),
                // Id(MemberAtomB))). The other two use a single Dot over MemberAtomC or
                // MemberAtomD. Each one-element member list is created on first use and cached in
                // a SymbolAtomTable static field.
                return env.lookupVariable(SymbolRegistry.Segment).apply(
                    env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.UrlVariable).crossCons(env.lookupVariable(SymbolRegistry.StringKeyword).apply(Compound.nil, (Flowable) null, globals).crossCons(
                        env.lookupVariable(SymbolRegistry.CallKeyword).apply(
                            env.lookupVariable(SymbolRegistry.DotKeyword).apply(
                                env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((Compound) ((SymbolAtomTable.MemberListA == null) ? (SymbolAtomTable.MemberListA = new Compound(SymbolAtomTable.MemberAtomA, Compound.nil)) : SymbolAtomTable.MemberListA), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(
                                env.lookupVariable(SymbolRegistry.IdKeyword).apply((Compound) ((SymbolAtomTable.MemberListB == null) ? (SymbolAtomTable.MemberListB = new Compound(SymbolAtomTable.MemberAtomB, Compound.nil)) : SymbolAtomTable.MemberListB), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals).crossCons(
                    env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.TargetFrameNameVariable).crossCons(env.lookupVariable(SymbolRegistry.StringKeyword).apply(Compound.nil, (Flowable) null, globals).crossCons(
                        env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((Compound) ((SymbolAtomTable.MemberListC == null) ? (SymbolAtomTable.MemberListC = new Compound(SymbolAtomTable.MemberAtomC, Compound.nil)) : SymbolAtomTable.MemberListC), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals).crossCons(
                    env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.CancelVariable).crossCons(env.lookupVariable(SymbolRegistry.Boolean).apply(Compound.nil, (Flowable) null, globals).crossCons(
                        env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((Compound) ((SymbolAtomTable.MemberListD == null) ? (SymbolAtomTable.MemberListD = new Compound(SymbolAtomTable.MemberAtomD, Compound.nil)) : SymbolAtomTable.MemberListD), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals);
            } else {
                // The Args shape did not match. An empty Segment is returned, so the caller
                // receives no definitions.
                cframe = PairFrame.nil;
                env = env.adjoin((Frame) cframe.getHead());
                return env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, (Flowable) null, globals);
            }
        }
        /// <summary>
        /// Args must be a SegmentAtom. Its list value is then matched one VbArg per element.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return MapSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First of seven chained steps. Each step matches the current head element and then
        /// flatmaps the frame into the next step with the tail. The labels run 5, 4, 3, 2, 1, 0, so
        /// the seven elements bind PdispVariable, UrlVariable, FlagsVariable,
        /// TargetFrameNameVariable, PostdataVariable, HeadersVariable and CancelVariable in order.
        /// </summary>
        public Flowable MapSegmentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable flow1;
                flow1 = MatchSixthFieldHead(exp.car, cframe, env, globals);
                return flow1.flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second element: binds F2, Type2 and UrlVariable via MatchFifthFieldHead, then continues
        /// at label 4. A list that ends early fails here or at a later step.
        /// </summary>
        public Flowable MapSegmentListStep4(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable flow1;
                flow1 = MatchFifthFieldHead(exp.car, cframe, env, globals);
                return flow1.flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MapSegmentListStep3(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable flow1;
                flow1 = MatchFourthFieldHead(exp.car, cframe, env, globals);
                return flow1.flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MapSegmentListStep2(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable flow1;
                flow1 = MatchThirdFieldHead(exp.car, cframe, env, globals);
                return flow1.flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MapSegmentListStep1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable flow1;
                flow1 = MatchThreeFieldHeadAlt(exp.car, cframe, env, globals);
                return flow1.flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Sixth element: binds F6, Type6 and HeadersVariable, then label 0 requires exactly one
        /// more element.
        /// </summary>
        public Flowable MapSegmentListStep0(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable flow1;
                flow1 = MatchThreeFieldHead(exp.car, cframe, env, globals);
                return flow1.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Final step: exactly one element must remain. A list of eight or more elements fails
        /// here, as does one of six.
        /// </summary>
        public Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchRuleHead(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.VbArg);
            if (exp != null) {
                return BindThreeFieldRule(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the seventh VbArg's three operands to F7, Type7 and CancelVariable.
        /// </summary>
        public Flowable BindThreeFieldRule(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.F7, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type7, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.CancelVariable, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Each per-element matcher checks the VbArg functor. Its paired binder then requires
        /// exactly three operands and binds the third one to the call-argument variable for that
        /// position.
        /// </summary>
        public Flowable MatchThreeFieldHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.VbArg);
            if (exp != null) {
                return BindThreeFieldsAlt(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindThreeFieldsAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.F6, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type6, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.HeadersVariable, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchThreeFieldHeadAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.VbArg);
            if (exp != null) {
                return BindThreeFieldsSecond(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindThreeFieldsSecond(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.F5, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type5, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PostdataVariable, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchThirdFieldHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.VbArg);
            if (exp != null) {
                return BindThirdFields(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindThirdFields(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.F4, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type4, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TargetFrameNameVariable, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchFourthFieldHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.VbArg);
            if (exp != null) {
                return BindFourthFields(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindFourthFields(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.F3, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type3, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.FlagsVariable, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchFifthFieldHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.VbArg);
            if (exp != null) {
                return BindFifthFields(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindFifthFields(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.F2, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type2, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.UrlVariable, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSixthFieldHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.VbArg);
            if (exp != null) {
                return BindSixthFields(((Compound) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first VbArg's three operands to F1, Type1 and PdispVariable.
        /// </summary>
        public Flowable BindSixthFields(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PdispVariable, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation entry point used by GenericPromise and GenericInternalFunction. label
        /// selects the resumed step, state holds the values captured when the step was suspended,
        /// and arg carries the frame produced by the previous stream element. An unknown label
        /// returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = (Flowable) null;
            switch (label) {
                // Deferred Funcall branch from InterleaveMatches. It has no incoming frame, so
                // state supplies the starting frame.
                case(8): {
                    result = MatchExpression(((Sexp) (state[0])), ((Frame) (state[1])), ((Environment) (state[2])), ((Globals) (state[3])));
                    break;
                }
                // Resumes rule 1 for each frame of the VbSubDecl match. The frame is adjoined to
                // this closure's own env field, since the state array holds only globals.
                case(7): {
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = ExpandTemplate(InternalFunction.addjoinresult, ((Globals) (state[0])));
                    break;
                }
                // Checks the remaining Dot operand after the head pair has matched.
                case(6): {
                    result = MatchPairHead(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                }
                // Labels 5 down to 1 advance the seven-element VbArg chain one element each. The
                // tail is kept in state[0] and the accumulated frame arrives in arg.
                case(5): {
                    result = MapSegmentListStep4(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                }
                case(4): {
                    result = MapSegmentListStep3(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                }
                case(3): {
                    result = MapSegmentListStep2(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                }
                case(2): {
                    result = MapSegmentListStep1(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                }
                case(1): {
                    result = MapSegmentListStep0(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                }
                case(0): {
                    result = MatchSegmentHead(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Selects which rule apply runs. It is set only by the constructor and copied by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored. Only env reaches the base class.
        /// </summary>
        public RuleClosure7(int cid, Environment env, Globals globals): base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid. Each case binds args; on success it adjoins the first
        /// frame to the captured env and runs the rule body. When binding fails, the caller's exp
        /// decides the outcome below. Any id other than 0 to 3 leaves both s and result null and
        /// returns null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = (Flowable) null;
            Flowable s = (Flowable) null;
            switch (closureid) {
                case(2): {
                    // Rule 2 rewrites one definition into Nop or a back-assignment. It is applied
                    // per element by MapSegment in ExpandTemplate.
                    s = ExtractFirstBinding(args, env, globals);
                    if (s != KStream.theEmptyStream) {
                        result = ApplyFirstMatch(env.adjoin((Frame) s.getHead()), globals);
                    }
                    break;
                }
                case(3): {
                    s = BindSingleArgument(args, env, globals);
                    if (s != KStream.theEmptyStream) {
                        result = ApplyCollectedSegments(env.adjoin((Frame) s.getHead()), globals);
                    }
                    break;
                }
                // Rule 1 expands a VbSubDecl.
                case(1): {
                    s = ExtractSingleArgument(args, env, globals);
                    if (s != KStream.theEmptyStream) {
                        // Unless the caller passed CallXOperator, only the first match is
                        // expanded. With CallXOperator, every match frame is expanded lazily
                        // through label 7 and a stream of results is returned.
                        if (exp != SymbolRegistry.CallXOperator) {
                            result = ExpandTemplate(env.adjoin((Frame) s.getHead()), globals);
                        } else {
                            result = s.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
                        }
                    }
                    break;
                }
                // Rule 0 turns an event parameter name and a segment of seven VbArg forms into
                // three Def statements.
                case(0): {
                    s = BindTwoFields(args, env, globals);
                    if (s != KStream.theEmptyStream) {
                        result = ExpandTwoFieldRule(env.adjoin((Frame) s.getHead()), globals);
                    }
                    break;
                }
            }
            // Failure handling depends on the caller's marker. CallXOperator gets an empty stream,
            // so callers can try other rules. A SymbolAtom marker is returned unchanged. Any other
            // marker raises OutOfTheLanguageException.
            if (s == KStream.theEmptyStream) {
                if (exp == SymbolRegistry.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else {
                    if (exp is SymbolAtom) {
                        result = exp;
                    } else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Makes a closure with the same rule id bound to the given environment. Passing null for
        /// globals has no effect because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RuleClosure7(closureid, env, null);
        }
    }
}
