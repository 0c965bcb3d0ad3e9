/*
 * Rewrites Switch, For and ForEach statement forms, given as s-expressions, into new forms. In the
 * output, inner statements and, for Switch, the selector expression are passed through the
 * ResumeNext generator functions bound in the environment. The closure id picks one rule. apply
 * runs a Match* chain that yields a stream of binding frames, or theEmptyStream on failure; a
 * Build* method then reads those bindings through an environment adjoined with one frame and
 * assembles the output by applying functions looked up by symbol. Multi-step matches are chained
 * with flatmap and interleave over GenericInternalFunction and GenericPromise objects whose
 * integer labels route back into call, so the labels used in constructors and the cases in call
 * must stay in step. BuildSwitch hands each case to a new id-3 closure that carries the switch's
 * environment.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq
{


    #region " Closures "

    /// <summary>
    /// One closure type serves five rewrite rules, chosen by closureid. It keeps no state other
    /// than that id and the environment held by the ClosureAtom base, which apply and call read as
    /// env.
    /// </summary>
    [System.Serializable()]
    public class SwitchLoopClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        #region " Initialization "

        /// <summary>
        /// Rule selector used by apply: 0 is For, 1 is ForEach, 2 is Switch, 3 is a single Case
        /// inside a switch, and 4 produces an empty segment. BuildSwitch creates id 3 closures, and
        /// getcopy carries the id over to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The environment goes to the base class and becomes the env field that apply and call
        /// adjoin match frames onto. For id 3 closures built in BuildSwitch, this is the switch's
        /// own environment.
        /// </summary>
        public SwitchLoopClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {

            closureid = cid;
        }

        #endregion //End of Initialization Code

        #region " Main Code "
        /// <summary>
        /// Matches args against the rule picked by closureid, then builds the rewritten form. When
        /// exp is CallXOperator, every match frame is rewritten through flatmap, and a failed match
        /// yields theEmptyStream. Otherwise only the head frame is used, and a failed match returns
        /// exp when it is a symbol or throws OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // result holds the built form; r holds the stream of match frames, which the failure
            // check after the switch tests.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            // An id outside 0 to 4 matches no case, so r and result both stay null. The failure
            // check does not fire, and null is returned.
            switch (closureid)
            {
                case 3:
                    {

                        // Id 3 expects exactly one argument, the case expression; no CallXOperator
                        // branch exists here, so only the first frame is rewritten.
                        r = MatchCaseArgs(args, env, globals);
                        if (r != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            // The head of r is the match frame; adjoining it to the closure's env
                            // makes the Case binding visible to BuildCase.
                            result = BuildCase(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead())), globals);
                        }

                        break;
                    }
                case 4:
                    {

                        // Id 4 succeeds on exactly one argument and binds nothing, so
                        // BuildEmptySegment receives env adjoined with an empty frame.
                        r = MatchEmptyArgs(args, env, globals);
                        if (r != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            result = BuildEmptySegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead())), globals);
                        }

                        break;
                    }
                case 2:
                    {

                        // The first argument must be a Switch form; any further arguments become
                        // ExtraParams.
                        r = MatchSwitchArgs(args, env, globals);
                        if (r != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            // Without the CallXOperator marker, only the first frame of a possibly
                            // multi-frame match stream is built.
                            if (exp != OnErrorSymbols.CallXOperator)
                            {
                                result = BuildSwitch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead())), globals);
                            }
                            else
                            {
                                // Label 8 in call adjoins each frame to env and runs BuildSwitch,
                                // so every alternative match is rewritten.
                                result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, globals));
                            }
                        }

                        break;
                    }
                case 1:
                    {

                        // The first argument must be a ForEach form; the remaining arguments
                        // become ExtraParams.
                        r = MatchForEachArgs(args, env, globals);
                        if (r != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            if (exp != OnErrorSymbols.CallXOperator)
                            {
                                result = BuildForEach(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead())), globals);
                            }
                            else
                            {
                                // Label 4 in call builds a ForEach rewrite for each frame in r.
                                result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, globals));
                            }
                        }

                        break;
                    }
                case 0:
                    {

                        // The first argument must be a For form; the remaining arguments become
                        // ExtraParams.
                        r = MatchForArgs(args, env, globals);
                        if (r != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            if (exp != OnErrorSymbols.CallXOperator)
                            {
                                result = BuildFor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead())), globals);
                            }
                            else
                            {
                                // Label 1 in call builds a For rewrite for each frame in r.
                                result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, globals));
                            }
                        }

                        break;
                    }
            }

            // A failed match is reported by the identity of theEmptyStream, so each Match* method
            // must return that exact object and not some other empty stream.
            if (r == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // In the CallXOperator flatmap mode, a non-match contributes no results instead of
                // raising an error.
                if (exp == OnErrorSymbols.CallXOperator)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                // A symbol given as exp is passed through unchanged when the arguments do not fit
                // the rule.
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    return exp;
                }
                else
                {
                    // Any other non-symbol exp that fails to match is reported as outside the
                    // language.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }

            // Reached only on success, or with null for an unknown id.
            return result;
        }

        /// <summary>
        /// Succeeds only for a list of exactly one element. For (x) it returns the empty PairFrame,
        /// which apply treats as a one-frame stream; for () or (x y) it returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The nil check must come first because reading cdr on the empty list is not
            // meaningful here.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Calls the function bound to Segment with no arguments and returns whatever it gives
        /// back. apply uses this for id 4 closures.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEmptySegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return env.lookupVariable(OnErrorSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }




        /// <summary>
        /// Matches the first argument as a Switch statement. Each frame it yields is extended with
        /// an ExtraParams segment that covers every remaining argument. An empty argument list
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSwitchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = MatchSwitchStatement(exp.car, cframe, env, globals);
                // Label 7 sends each frame, together with the argument tail exp.cdr, to
                // MatchSwitchExtraParams; the tail needs no particular length.
                return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp.cdr, env, globals));
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds ExtraParams to the whole list given. For a switch called with (sw a b), this is
        /// the segment [a b]; with (sw) it is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSwitchExtraParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSwitchExtraParams(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The iseg parameter is not read; the segment runs from exp to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSwitchExtraParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Returns the extended frame itself, which serves as the one-frame result stream.
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.ExtraParams, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// The functor and part checks run first. Label 6 then adds a Switch binding that holds the
        /// whole statement exp, not the part after the functor, so BuildSwitch can inspect the
        /// original form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSwitchStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;

            r = MatchSwitchFunctor(exp, cframe, env, globals);
            return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp, env, globals));
        }
        /// <summary>
        /// Adds the Switch binding to the frame produced by the part matcher. The original exp is
        /// passed in through the state array of label 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSwitch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Switch, exp));
            return cframe;
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not headed by SwitchKeyword.
        /// Otherwise the result is treated as a Compound, and its cdr (the parts after the keyword)
        /// goes on to MatchSwitchParts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSwitchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OnErrorSymbols.SwitchKeyword);
            if (exp != null)
            {
                // The cast relies on a non-null check result being a Compound.
                return MatchSwitchParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least one part. The first part is bound to SExpr as the selector expression,
        /// and all later parts become the Cases segment, which may be empty. For (e c1 c2), SExpr
        /// is e and Cases is [c1 c2].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSwitchParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // addBinding returns the extended frame, so the result must be reassigned before
                // the Cases binding is added on top.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.SExpr, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // Passing the same list as both exp and iseg keeps the call shape used by the other
            // segment binders.
            return BindCases(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Cases to the segment from exp to the end of the list; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCases(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Cases, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Builds SwitchKeyword applied to the selector followed by the rewritten cases, spliced
        /// in. The type name of the Switch binding is compared to the constant m178614. When
        /// IsEqual returns FALSE, the selector becomes GenerateResumeNextExpr applied to SExpr and
        /// the ResArrow form of that type name; otherwise SExpr is used unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSwitch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Each element of the flattened Cases segment is mapped through a new id 3 closure
            // built over this env. Its BuildCase run can therefore look up this switch's
            // ExtraParams. crossAppend splices the mapped cases after the selector instead of
            // nesting them as one list.
            return env.lookupVariable(OnErrorSymbols.SwitchKeyword).apply(
    (env.lookupVariable(OnErrorSymbols.IsEqual).apply(
    Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(
        OnErrorSymbols.TypeName,
        env.lookupVariable(OnErrorSymbols.Switch)
    ).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedConstants.m178614)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
    null,
    globals).getHead()
            == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
    ? env.lookupVariable(OnErrorSymbols.GenerateResumeNextExpr).apply(env.lookupVariable(OnErrorSymbols.SExpr).crossCons(env.lookupVariable(OnErrorSymbols.ResArrow).apply(
        Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(
            OnErrorSymbols.TypeName,
            env.lookupVariable(OnErrorSymbols.Switch)
        ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
        null,
        globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
        null,
        globals)
    : env.lookupVariable(OnErrorSymbols.SExpr)).crossCons(env.lookupVariable(OnErrorSymbols.MapSegment).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.SwitchLoopClosure(3, env, globals)
    .crossCons(env.lookupVariable(OnErrorSymbols.SegmentFlatten).apply(
        env.lookupVariable(OnErrorSymbols.Cases).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
        null,
        globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
    null,
    globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Accepts exactly one argument and binds it to Case. MapSegment in BuildSwitch is expected
        /// to call the id 3 closure once per case element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Case, exp.car));

                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// A thin entry point for the case rewrite; all the work happens in BuildCaseBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return BuildCaseBody(env, globals);
        }
        /// <summary>
        /// Tries three shapes in order: a CaseKeyword form, an ElseKeyword form, and otherwise any
        /// other expression. The first that matches decides the output, so changing the order would
        /// change which rewrite applies to a form that could match more than one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCaseBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Case was bound by MatchCaseArgs; getHead gives the single expression stored in that
            // binding.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp caseExp = env.lookupVariable(OnErrorSymbols.Case).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame of the MatchConds stream is used, so Conds takes the first
            // split that MatchConds finds.
            if ((r = MatchCaseFunctor(caseExp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead()));
                // Rebuilds the case as CaseKeyword applied to the spliced Conds, followed by
                // GenerateResumeNextStat applied to the case's statement and then the ExtraParams
                // segment. ExtraParams comes from the switch environment that this closure was
                // built with.
                return env.lookupVariable(OnErrorSymbols.CaseKeyword).apply(env.lookupVariable(OnErrorSymbols.Conds).crossAppend(env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(
     env.lookupVariable(OnErrorSymbols.Stmt).crossCons(env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
     null,
     globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            if ((r = MatchElseFunctor(caseExp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Else form: ElseKeyword applied to one argument, the ResumeNext form of its
                // single statement followed by ExtraParams.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead()));
                return env.lookupVariable(OnErrorSymbols.ElseKeyword).apply(env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(
            env.lookupVariable(OnErrorSymbols.Stmt).crossCons(env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
     null,
     globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else
            {
                // Any other case expression is wrapped whole. An empty frame is adjoined so that
                // env has the same layering as in the other two branches, and
                // GenerateResumeNextStat receives Case followed by ExtraParams.
                r = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead()));
                return env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(
            env.lookupVariable(OnErrorSymbols.Case).crossCons(env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
     null,
     globals);
            }
        }
        /// <summary>
        /// Matches an Else form headed by ElseKeyword; the parts after the keyword must be exactly
        /// one statement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElseFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OnErrorSymbols.ElseKeyword);
            if (exp != null)
            {
                return MatchElseParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one part is required: (s) binds Stmt to s, while () or (s t) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElseParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Stmt, exp.car));
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches a Case form headed by CaseKeyword and passes the parts after the keyword to
        /// MatchCaseParts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OnErrorSymbols.CaseKeyword);
            if (exp != null)
            {
                return MatchCaseParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts the condition scan with an empty Conds segment; the start and the current
        /// position are the same list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchConds(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Splits the parts into a leading Conds segment and one trailing Stmt. The segment grows
        /// one element at a time until exactly one element remains. For (c1 c2 s), it skips c1 and
        /// c2 and then binds Stmt to s with Conds = [c1 c2]. A parts list of () fails, and (s)
        /// gives an empty Conds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConds(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // cf keeps the frame without the Conds binding, so the retry promise can start again
            // from a clean frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            // The segment runs from iseg up to, but not including, exp; it starts empty when the
            // two are equal.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds seg by reference, so the setEnd calls below change the Conds value
            // in the frame that a successful match returns.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Conds, seg));

            // Each step tests whether the remaining tail is exactly one element long.
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // MatchCaseStatement succeeds only on a one-element tail, so the first success is
                // the only split that the loop can find.
                if ((r = MatchCaseStatement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 5 lazily retries MatchConds from one element further on, with a new
                    // segment built on cf. From (s) that retry sees an empty tail and yields
                    // nothing, so interleaving adds no second result for this pattern.
                    return r.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, exp, iseg, cf, env, globals));
                }

                // Advancing exp and moving the segment end together keeps Conds equal to every
                // element that has been skipped.
                exp = exp.cdr;
                seg.setEnd(exp);
            }

            // Reached with an empty tail, so this returns theEmptyStream.
            return MatchCaseStatement(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Stmt when exactly one element remains; for any other length it returns
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseStatement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Stmt, exp.car));
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument as a ForEach statement. Label 3 then binds the remaining
        /// arguments as ExtraParams on each frame. An empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForEachArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = MatchForEachFunctor(exp.car, cframe, env, globals);
                return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds ExtraParams to the argument tail that follows the ForEach form, however long it
        /// is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForEachExtraParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindForEachExtraParams(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds ExtraParams to the segment from exp to the end of the list; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindForEachExtraParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.ExtraParams, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Matches a form headed by ForEachKeyword and passes the parts after the keyword to
        /// MatchForEachParts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForEachFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OnErrorSymbols.ForEachKeyword);
            if (exp != null)
            {
                return MatchForEachParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least two parts. The first becomes Element, the second becomes Group, and the
        /// rest are split into Staments and NextStat. For (e g s1 s2 n), Element is e and Group is
        /// g.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForEachParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Element, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A form with only an element part and no group fails here.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Group, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // The remaining parts, possibly empty, are scanned with Staments starting empty.
            return MatchForEachStatements(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedily takes a leading run of parts as Staments, then binds everything after that run
        /// as NextStat, without backtracking. A part joins the run only if it satisfies
        /// StatementRule and is equalp to the first part accepted into the run. For (s s x y),
        /// where x fails either test, Staments is [s s] and NextStat is [x y]. If the first part
        /// fails, Staments is empty and NextStat holds every part.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForEachStatements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            // cf collects the StThen binding used by MatchThenStatement. The frame passed to
            // MatchNextStat is cframe, which holds Staments but not the StThen binding from cf.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // As in MatchConds, seg is held by reference in the binding, so setEnd widens the
            // bound Staments segment.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Staments, seg));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Each candidate part is checked against cf, so after the first accepted part,
                // later parts are compared with the StThen value bound from it.
                if ((r = MatchThenStatement(exp.car, cf, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single resulting frame is carried on in this loop; a multi-frame result
                    // has to fork.
                    if (r.isSingletonStream())
                    {
                        cf = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead());
                    }
                    else
                    {
                        // Label 2 restarts this method for each frame, with exp already advanced
                        // and a new segment from iseg. Each branch therefore keeps the Staments
                        // and StThen bindings it has gathered so far.
                        return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp, iseg, env, globals));
                    }
                }
                else
                {
                    // The first failing part ends Staments. That part and every part after it
                    // become NextStat.
                    return MatchNextStat(exp, cframe, env, globals);
                }

                // Runs only after a successful part, after exp has moved past it.
                seg.setEnd(exp);
            }

            // Every part was accepted, so NextStat is bound to an empty segment.
            return MatchNextStat(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts exp only if AMHelper.isType reports it as a StatementRule. On success it returns
        /// cframe, with StThen newly bound to exp if it was not bound before.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThenStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(OnErrorSymbols.StatementRule, exp, env, globals))
            {
                // A StThen value that is already present means an earlier part was accepted, and
                // this part must be equalp to it.
                if (cframe.getValue(OnErrorSymbols.StThen) != null)
                {
                    // equalp compares structure, so a different expression of the same rule type
                    // is still rejected.
                    if (!cframe.getBinding(OnErrorSymbols.StThen).firstValue().equalp(exp))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    // The first accepted part fixes StThen for the rest of the scan.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.StThen, exp));
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
        }
        /// <summary>
        /// Binds NextStat to the tail from the current position; the same list is passed as iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNextStat(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindNextStat(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds NextStat to the segment from exp to the end of the list; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNextStat(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.NextStat, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Builds ForEachKeyword applied to Element, Group, the rewritten statement block, and the
        /// NextStat parts spliced in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildForEach(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // When IsEmptySegment says Staments is not empty, the block is GenerateResumeNextStat
            // applied to Staments followed by ExtraParams. When Staments is empty, the block is
            // the result of the Segment function with no arguments, and ExtraParams does not
            // appear in the output.
            return env.lookupVariable(OnErrorSymbols.ForEachKeyword).apply(
    env.lookupVariable(OnErrorSymbols.Element).crossCons(env.lookupVariable(OnErrorSymbols.Group).crossCons(((env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(
            env.lookupVariable(OnErrorSymbols.Staments).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            null,
            globals).getHead()
            == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
            ? env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(env.lookupVariable(OnErrorSymbols.Staments).crossAppend(env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            null,
            globals)
            : env.lookupVariable(OnErrorSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossCons(
            env.lookupVariable(OnErrorSymbols.NextStat).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
    null,
    globals);
        }
        /// <summary>
        /// Matches the first argument as a For statement; label 0 then binds the remaining
        /// arguments as ExtraParams on each frame. An empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = MatchForFunctor(exp.car, cframe, env, globals);
                return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds ExtraParams to the argument tail that follows the For form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForExtraParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindForExtraParams(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds ExtraParams to the segment from exp to the end of the list; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindForExtraParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.ExtraParams, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Matches a form headed by ForKeyword and passes the parts after the keyword to
        /// MatchForParts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OnErrorSymbols.ForKeyword);
            if (exp != null)
            {
                return MatchForParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least two parts: ForControl first and ForStatement second. Any remaining parts,
        /// even none, become Next. For (c b n1 n2), Next is [n1 n2].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.ForControl, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A For form with only a control part fails here.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.ForStatement, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // The tail after the two fixed parts is passed to BindNext.
            return BindNext(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Next to the segment from exp to the end of the list; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNext(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Next, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Builds ForKeyword applied to ForControl, then GenerateResumeNextStat applied to
        /// ForStatement followed by ExtraParams, then the Next parts spliced in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return env.lookupVariable(OnErrorSymbols.ForKeyword).apply(env.lookupVariable(OnErrorSymbols.ForControl).crossCons(env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(
            env.lookupVariable(OnErrorSymbols.ForStatement).crossCons(env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            null,
            globals).crossCons(env.lookupVariable(OnErrorSymbols.Next).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
            null,
            globals);
        }
        /// <summary>
        /// Continuation dispatcher for the labels given to GenericInternalFunction and
        /// GenericPromise in this class. Each label's state array holds the extra constructor
        /// arguments in order. For example, label 7 receives [argument tail, env, globals], and
        /// label 5 receives [exp, iseg, cf, env, globals].
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 8:
                    {
                        // Labels 8, 4 and 1 come from apply's CallXOperator branch, where the only
                        // state is globals. The frame is adjoined to the closure's own env field
                        // and stored in the static InternalFunction.addjoinresult, then read back
                        // at once.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                        result = BuildSwitch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                        break;
                    }
                case 7:
                    {
                        // Label 7 is the second step of Switch argument matching: arg is one frame
                        // from MatchSwitchStatement, and ExtraParams is added to it.
                        result = MatchSwitchExtraParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                case 6:
                    {
                        // Label 6 adds the Switch binding for the whole statement to a frame from
                        // MatchSwitchFunctor.
                        result = BindSwitch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                case 5:
                    {
                        // Label 5 is the lazy retry from MatchConds, taking the cdr of the stored
                        // position so the scan resumes one element further on.
                        result = MatchConds(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                    }
                case 4:
                    {
                        // Label 4 builds the ForEach rewrite for one frame from the CallXOperator
                        // flatmap.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                        result = BuildForEach(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                        break;
                    }
                case 3:
                    {
                        // Label 3 adds ExtraParams to a frame from MatchForEachFunctor.
                        result = MatchForEachExtraParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                case 2:
                    {
                        // Label 2 resumes MatchForEachStatements for one frame of a multi-frame
                        // statement match, with state holding the advanced position and iseg.
                        result = MatchForEachStatements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                case 1:
                    {
                        // Label 1 builds the For rewrite for one frame from the CallXOperator
                        // flatmap.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                        result = BuildFor(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                        break;
                    }
                case 0:
                    {
                        // Label 0 adds ExtraParams to a frame from MatchForFunctor.
                        result = MatchForExtraParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
            }

            return result;
        }

        #endregion //End of Main Code

        #region " Metodos Adicionales "

        /// <summary>
        /// Returns a new closure with the same rule id bound to the given environment. Globals is
        /// passed as null, and the constructor does not store it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {

            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.SwitchLoopClosure(closureid, env, null);

        }

        #endregion //End of Metodos Adicionales Code

    }

    #endregion //End of Closures Pattern logic section

}
