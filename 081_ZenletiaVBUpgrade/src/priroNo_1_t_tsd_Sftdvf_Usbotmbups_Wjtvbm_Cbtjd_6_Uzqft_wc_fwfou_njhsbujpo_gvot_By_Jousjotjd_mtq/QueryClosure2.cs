/*
 * Rewrites pieces of an upgraded program tree by pattern-matching their argument lists against
 * fixed shapes and building replacement expressions from the matched parts. The closure id picks
 * one of four rules in apply. Each rule first binds argument parts into a new Frame through a
 * chain of small matchers, where theEmptyStream means no match. On a match, the frame is adjoined
 * to the closure environment and a builder method assembles the result by looking up functions and
 * bound names in that environment. The matchers that need lazy or multiple solutions hand control
 * back through call, using the integer labels that GenericPromise and GenericInternalFunction
 * carry.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
    /// <summary>
    /// Single closure type whose behaviour is chosen by closureid. It is serializable, so the id
    /// and the inherited environment are what a copy or a deserialized instance carries.
    /// </summary>
    [System.Serializable]
    public class QueryClosure2 : ClosureAtom
    {
        /// <summary>
        /// Chooses the rule run by apply. Only 0 to 3 are handled. Any other value skips every
        /// case, leaves res null, and makes apply return null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored. Each later call receives globals again as a
        /// parameter.
        /// </summary>
        public QueryClosure2(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// A rule that does not match falls through to the shared check after the switch. exp is
        /// both the fallback value and the marker that chooses between "first solution only" and
        /// "all solutions" in rule 1.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable returnres = null;
            Flowable res = null;
            switch (closureid)
            {
                // Rule 3 takes two arguments, an event parameter name and an argument segment, and
                // builds a definition of the cancel variable.
                case 3:
                    res = BindPairFrame(args, env, globals);
                    if (res != KStream.theEmptyStream)
                    {
                        returnres = EvaluateClosureBody(env.adjoin((Frame)res.getHead()), globals);
                    }
                    break;
                // Rule 2 takes a single expression and rewrites it into a call to
                // ChangeCalleventparams with a newly built parameter object.
                case 2:
                    res = BindSingleArgFrame(args, env, globals);
                    if (res != KStream.theEmptyStream)
                    {
                        returnres = ProcessSegmentEnv(env.adjoin((Frame)res.getHead()), globals);
                    }
                    break;
                // Rule 1 takes a single VbSubDecl form and wraps it with logging and
                // event-parameter conversion.
                case 1:
                    res = ExpandListHead(args, env, globals);
                    if (res != KStream.theEmptyStream)
                    {
                        // Without CallXOperator only the first matching frame is used. With it,
                        // every frame in res is rewritten through flatmap, and call handles each
                        // one under label 1.
                        if (exp != SymbolRegistry.CallXOperator)
                        {
                            returnres = ApplyEnvironmentUpdate(env.adjoin((Frame)res.getHead()), globals);
                        }
                        else
                        {
                            // Label 1 sends each frame to call, which adjoins it to this closure's
                            // env and runs ApplyEnvironmentUpdate.
                            var temp = res;
                            returnres = temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                // Rule 0 takes the same two-argument shape as rule 3 but needs two VbArg items in
                // the segment and defines the URL variable instead.
                case 0:
                    res = BindPairArgs(args, env, globals);
                    if (res != KStream.theEmptyStream)
                    {
                        returnres = EvaluateCallSite(env.adjoin((Frame)res.getHead()), globals);
                    }
                    break;
            }
            // Reached when the selected matcher found no binding. Under CallXOperator that means
            // zero solutions. A bare symbol is returned unchanged. Any other expression is outside
            // the handled language and raises OutOfTheLanguageException.
            if (res == KStream.theEmptyStream)
            {
                if (exp == SymbolRegistry.CallXOperator)
                    returnres = KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        returnres = exp;
                    else
                        throw new OutOfTheLanguageException(exp);
            }
            return returnres;
        }
        /// <summary>
        /// Succeeds only for exactly two arguments, binding the first to EventParamName and the
        /// second to Args. For example, (e s) gives EventParamName=e and Args=s, while one or three
        /// arguments give theEmptyStream.
        /// </summary>
        public Flowable BindPairFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.EventParamName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvaluateClosureBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ExpandClosureBody(env, globals);
        }
        /// <summary>
        /// Expects Args to hold a segment containing exactly one VbArg form with three parts. When
        /// it does, the result is a Segment holding one Def. When it does not, the result is an
        /// empty Segment rather than a failure.
        /// </summary>
        public Flowable ExpandClosureBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp pe = env.lookupVariable(SymbolRegistry.Args).getHead();
            Flowable tmpFrame;
            Frame cframe = PairFrame.nil;
            // Starts from an empty frame, so the names bound by the nested matchers (F1, Type1,
            // CancelVariable) are added on top of the bindings already in env.
            tmpFrame = EvaluateSegmentExpr(pe, cframe, env, globals);
            if (tmpFrame != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmpFrame.getHead());
                // Builds Segment(Def(CancelVariable, Boolean(), Dot(Id(EventParamName),
                // Id(CachedListD)))). CachedListD is created on first use and kept in
                // SymbolAtomTable, so later calls reuse the same one-item list.
                return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.CancelVariable).crossCons(env.lookupVariable(SymbolRegistry.Boolean).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(((Compound)SymbolAtomTable.CachedListD ?? (SymbolAtomTable.CachedListD = new Compound(SymbolAtomTable.ListItemD, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
            }
            else
            {
                // Adjoins an empty frame so that the fallback looks up Segment the same way the
                // matched branch does.
                tmpFrame = PairFrame.nil;
                env = env.adjoin((Frame)tmpFrame.getHead());
                return env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals);
            }
        }

        /// <summary>
        /// The first step of the match is that only a SegmentAtom passes. Its contents are then
        /// checked as a plain list.
        /// </summary>
        public Flowable EvaluateSegmentExpr(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return EvaluateSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires a list of exactly one item. An empty list or a list of two or more items gives
        /// theEmptyStream.
        /// </summary>
        public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateFunctorArgs(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns a non-null value only when exp is a VbArg form.
            // The cast to Compound then gives access to its argument tail through cdr.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
            {
                return BindThreeArgFrame(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the three VbArg parts in order to F1, Type1 and CancelVariable. Any length other
        /// than 3 fails. Each cdr step moves to the next part.
        /// </summary>
        public Flowable BindThreeArgFrame(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.CancelVariable, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts only a one-item argument list and binds that item to Exp.
        /// </summary>
        public Flowable BindSingleArgFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The order matters here. NewParam has to be defined in env before the lookup in the next
        /// statement can find it.
        /// </summary>
        public Flowable ProcessSegmentEnv(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions is called on the stream that defineVariable returns, so the
            // definition is evaluated here rather than left pending.
            env.defineVariable(SymbolRegistry.NewParam, BuildSegmentFrame(env, globals)).forceAllSolutions();
            // Returns ChangeCalleventparams(Exp, NewParam), passing the original expression
            // together with the newly built parameter object.
            return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.NewParam).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Looks for a call form in Exp. If one matches, ResolveSegmentFrame builds the object from
        /// the call's parameters. If none matches, the same New(Constructor(CachedListB), Param())
        /// is built with no URL.
        /// </summary>
        public Flowable BuildSegmentFrame(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp pe = env.lookupVariable(SymbolRegistry.Exp).getHead();
            Flowable tmpFrame;
            Frame cframe = PairFrame.nil;
            // ExpandSegmentPair can yield frames from both the CallKeyword and the Funcall
            // patterns. Only the head of the stream is adjoined on the next line.
            tmpFrame = ExpandSegmentPair(pe, cframe, env, globals);
            if (tmpFrame != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmpFrame.getHead());
                return ResolveSegmentFrame(env, globals);
            }
            {
                // Reached only when no call form matched, because the branch above always returns.
                // The block builds the default object with an empty Param.
                tmpFrame = PairFrame.nil;
                env = env.adjoin((Frame)tmpFrame.getHead());
                return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(((Compound)SymbolAtomTable.CachedListB ?? (SymbolAtomTable.CachedListB = new Compound(SymbolAtomTable.ListItemB, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
            }
        }
        /// <summary>
        /// The call's parameter segment must hold exactly two items, bound as PdispVariable and
        /// UrlVariable. Only the URL is passed on, as Param(UrlVariable). Any other parameter count
        /// gives the same result as having no call form.
        /// </summary>
        public Flowable ResolveSegmentFrame(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp pe = env.lookupVariable(SymbolRegistry.Params).getHead();
            Flowable tmpFrame;
            Frame cframe = PairFrame.nil;
            // Passes PairFrame.nil instead of the local cframe. Both are empty frames here, so
            // this does not change the result.
            tmpFrame = MatchSegmentFrame(pe, PairFrame.nil, env, globals);
            if (tmpFrame != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmpFrame.getHead());
                return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(((Compound)SymbolAtomTable.CachedListB ?? (SymbolAtomTable.CachedListB = new Compound(SymbolAtomTable.ListItemB, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(env.lookupVariable(SymbolRegistry.UrlVariable).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                tmpFrame = PairFrame.nil;
                env = env.adjoin((Frame)tmpFrame.getHead());
                return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(((Compound)SymbolAtomTable.CachedListB ?? (SymbolAtomTable.CachedListB = new Compound(SymbolAtomTable.ListItemB, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
            }
        }
        /// <summary>
        /// Wraps BindTwoSymbolFrame. It fails at once on anything that is not a SegmentAtom, and on
        /// success it returns the extended frame itself as the stream value.
        /// </summary>
        public Flowable MatchSegmentFrame(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable tmpFrame;
            if ((expr is SegmentAtom))
            {
                tmpFrame = BindTwoSymbolFrame(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
                if (tmpFrame != KStream.theEmptyStream)
                {
                    cframe = (Frame)tmpFrame;
                }
                else
                    return KStream.theEmptyStream;
            }
            else
                return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// For example, a segment (p u) gives PdispVariable=p and UrlVariable=u. A segment of one
        /// or three items fails.
        /// </summary>
        public Flowable BindTwoSymbolFrame(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PdispVariable, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.UrlVariable, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// localframe captures the incoming frame so that the deferred Funcall match starts from
        /// the same bindings as the CallKeyword match.
        /// </summary>
        public Flowable ExpandSegmentPair(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame localframe = cframe;
            Flowable temp = null;
            temp = CheckFunctorFirst(exp, cframe, env, globals);
            // The Funcall alternative is wrapped in a GenericPromise with label 2, so it is
            // computed only when interleave asks for it. call then routes it to ExpandExpression
            // with the saved exp, frame, env and globals.
            return temp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, localframe, env, globals }));
        }
        public Flowable ExpandExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ExpandWithFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches a Funcall form and hands its argument tail to BindHeadSegment.
        /// </summary>
        public Flowable ExpandWithFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Funcall)) != null)
            {
                return BindHeadSegment(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least one argument. The first becomes FunctionRef and everything after it,
        /// possibly an empty list, goes to BindSegmentRest.
        /// </summary>
        public Flowable BindHeadSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Always succeeds. It binds Params to a SegmentAtom over the remaining arguments so that
        /// MatchSegmentFrame can later check their count.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// The CallKeyword counterpart of ExpandWithFunctor. It produces the same FunctionRef and
        /// Params bindings, so later steps do not depend on which form matched.
        /// </summary>
        public Flowable CheckFunctorFirst(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallKeyword)) != null)
            {
                return BindHeadRest(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same rule as BindHeadSegment. An empty argument list fails, and otherwise the head is
        /// bound to FunctionRef.
        /// </summary>
        public Flowable BindHeadRest(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Rule 1's entry matcher. The argument list must hold exactly one item, which must be a
        /// VbSubDecl form.
        /// </summary>
        public Flowable ExpandListHead(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return ExpandFirstItem(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable ExpandFirstItem(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
            {
                return BindSevenArgFrame(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The VbSubDecl tail must have exactly seven parts, bound in order to Modifiers, Type,
        /// MethodName, Args, Imps, Body and HandlesName. With six parts, for example, the match
        /// fails and apply uses its fallback.
        /// </summary>
        public Flowable BindSevenArgFrame(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 7)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Mutates env before building its result. It defines Controlname and replaces Body, then
        /// rebuilds the VbSubDecl from the current bindings, so the rebuilt declaration contains
        /// the new Body.
        /// </summary>
        public Flowable ApplyEnvironmentUpdate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Controlname is computed as GetComponentId(AmpId(MethodName)) and defined in env
            // before the returned expression is built.
            env.defineVariable(SymbolRegistry.Controlname, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.AmpId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            // The new Body is Seq applied to the result of
            // RubyEventWebBrowserDocumentCompleteParameterCorrection(ListItemC, Args), followed by
            // the old Body's items spliced in by crossAppend. The correction therefore comes first
            // in the sequence. setVariable is used because Body is already bound by the matched
            // frame.
            env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventWebBrowserDocumentCompleteParameterCorrection).apply(((Sexp)SymbolAtomTable.ListItemC).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
            // The result is Seq(LogAndGetEwi(LogmObjNotUpgraded, LogItemA, LogItemB),
            // ChangeRubyEventParamsToWfcEvents(segment, decl)). The segment holds two VbArg forms
            // built with FALSE, and decl is the VbSubDecl rebuilt from all seven bindings.
            return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.LogAndGetEwi).apply(env.lookupVariable(SymbolRegistry.LogmObjNotUpgraded).crossCons(((Sexp)SymbolAtomTable.LogItemA).crossCons(((Sexp)SymbolAtomTable.LogItemB).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(((Compound)SymbolAtomTable.CachedListA ?? (SymbolAtomTable.CachedListA = new Compound(SymbolAtomTable.ListItemA, Compound.nil))), null, globals).crossCons(((Sexp)SymbolAtomTable.NilOperand).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(((Compound)SymbolAtomTable.CachedListB ?? (SymbolAtomTable.CachedListB = new Compound(SymbolAtomTable.ListItemB, Compound.nil))), null, globals).crossCons(((Sexp)SymbolAtomTable.ListItemC).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Compound.nil))))))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Has the same shape and bindings as BindPairFrame and is used as rule 0's entry matcher.
        /// </summary>
        public Flowable BindPairArgs(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.EventParamName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvaluateCallSite(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSegmentBody(env, globals);
        }
        /// <summary>
        /// Expects Args to be a segment of exactly two VbArg forms. On a match it returns a Segment
        /// holding Def(UrlVariable, Object(), Dot(Id(EventParamName), Id(CachedListE))). Otherwise
        /// it returns an empty Segment.
        /// </summary>
        public Flowable EvaluateSegmentBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp pe = env.lookupVariable(SymbolRegistry.Args).getHead();
            Flowable tmpFrame;
            Frame cframe = PairFrame.nil;
            tmpFrame = EvaluateSegmentAtom(pe, cframe, env, globals);
            if (tmpFrame != KStream.theEmptyStream)
            {
                // Only the first frame produced by the segment match is used to build the result.
                env = env.adjoin((Frame)tmpFrame.getHead());
                return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.UrlVariable).crossCons(env.lookupVariable(SymbolRegistry.Object).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(((Compound)SymbolAtomTable.CachedListE ?? (SymbolAtomTable.CachedListE = new Compound(SymbolAtomTable.ListItemE, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
            }
            else
            {
                tmpFrame = PairFrame.nil;
                env = env.adjoin((Frame)tmpFrame.getHead());
                return env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals);
            }
        }
        /// <summary>
        /// Anything other than a SegmentAtom fails here before any item is inspected.
        /// </summary>
        public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return FlatmapSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first item against VbArg, then, for each frame that match yields, matches
        /// the rest of the list through call label 0. For example, (a b) checks a and then requires
        /// the remaining (b) to be one VbArg, while (a b c) fails because two items remain.
        /// </summary>
        public Flowable FlatmapSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The rest of the list, env and globals are saved in the function state. The frame
                // is supplied per solution as the call argument.
                return ResolveSecondFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires the rest of the segment to be exactly one item, which keeps rule 0 at exactly
        /// two VbArg items in total.
        /// </summary>
        public Flowable ProcessFirstItem(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateFirstFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvaluateFirstFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
            {
                return BindThreeSymbolFrame(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the second VbArg's parts to F2, Type2 and UrlVariable on top of the F1 frame. Its
        /// third part becomes the URL used in the Def.
        /// </summary>
        public Flowable BindThreeSymbolFrame(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.F2, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type2, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.UrlVariable, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks the first segment item against VbArg. Its three parts go to F1, Type1 and
        /// PdispVariable.
        /// </summary>
        public Flowable ResolveSecondFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
            {
                return BindThreeSymbolArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindThreeSymbolArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.PdispVariable, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Callback entry for the deferred work created in this class. Each label must match the
        /// state array built at its creation site: label 2 carries four items, label 1 carries only
        /// globals, and label 0 carries the rest of the list, env and globals.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 2:
                    result = ExpandExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 1:
                    // The frame comes from arg.getHead() and is adjoined to the closure's own env,
                    // not an env saved in state. The adjoined env is stored in the static
                    // InternalFunction.addjoinresult before use.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ApplyEnvironmentUpdate(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    // Here arg is the frame produced by ResolveSecondFunctor and is cast straight
                    // to Frame, with no getHead call.
                    result = ProcessFirstItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// The copy keeps the rule id and takes the new environment. It passes null for globals,
        /// which the constructor does not store anyway.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure2(closureid, env, null);
        }

    }
}
