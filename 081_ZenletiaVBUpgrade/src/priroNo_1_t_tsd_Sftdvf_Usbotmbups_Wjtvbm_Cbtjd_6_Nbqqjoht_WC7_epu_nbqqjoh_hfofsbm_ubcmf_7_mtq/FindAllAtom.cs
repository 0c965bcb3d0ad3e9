/*
 * Matches s-expression patterns against a frame and produces a stream of frames, where the empty
 * stream means no match and a returned frame stands for a single successful result. Each matcher
 * checks one level of shape and hands the remaining arguments to the next matcher in a fixed
 * chain. A shape check is either a functor head tested through WfeHelper.wfeFunctorCheckExpression
 * or a list of exactly one element. List walkers send the first element through a matcher and
 * flatmap each resulting frame into a GenericInternalFunction continuation that carries the rest
 * of the list, env and globals. Binders extend the frame through addBinding, and ResolveMatch and
 * ResolveRepeat adjoin such a frame to env, call a looked-up function on the bound value and keep
 * or drop the frame according to the answer.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_7_mtq
{
    public partial class FindAllAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Walks a pattern list: the head goes through MatchAlternatives, and every frame it yields
        /// is passed to continuation selector 31 together with the tail, env and globals. An empty
        /// list gives the empty stream, so a nil pattern produces no frames at all rather than the
        /// incoming frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // cframe is not among the continuation's arguments; the frame the tail is matched
                // against comes from the head's results through flatmap.
                return (MatchAlternatives(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 31, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Accepts only a list of exactly one element: (p) goes on to MatchFunctorArgs with p,
        /// while () or (p q) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The nil test comes first, so exp.cdr is read only for a non-empty list.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
            else
            {
                return (MatchFunctorArgs(exp.car, cframe, env, globals));
            }
        }
        /// <summary>
        /// Succeeds when exp is a compound headed by the functor Keywords.m231926. The helper
        /// returns the checked expression or null on mismatch, and a non-null result is treated as
        /// a Compound whose cdr holds the arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231926)) != null))
            {
                // The cast relies on a non-null helper result being a Compound.
                return (BindEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Accepts only a one-element argument list whose element is equalp to
        /// CachedConstants.m232154, and then yields cframe unchanged as a single result without
        /// adding any binding. Any other shape, including an empty list or two arguments, gives the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The conditions are evaluated left to right, so exp.cdr and exp.car are read only
            // after exp is known not to be nil.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(CachedConstants.m232154))
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
            else
            {
                return cframe;
            }
        }
        /// <summary>
        /// Runs MatchInterleaved on the whole expression, then feeds each resulting frame to
        /// continuation selector 30, which receives the same exp rather than a sub-part, together
        /// with env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            matchresult = MatchInterleaved(exp, cframe, env, globals);
            return (matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, new object[] { exp, env, globals })));
        }
        /// <summary>
        /// Adds a binding of Keywords.z1232149 to the whole expression and yields the extended
        /// frame as the single result. No shape check is made, so this step never fails by itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1232149, exp));
            return cframe;
        }
        /// <summary>
        /// Combines two sources of frames for the same expression: the stream from
        /// MatchRightOperands and an alternative built as a GenericPromise with selector 29.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // frame1 holds the entry frame for the promise; cframe is not reassigned in this
            // method, so both refer to the same frame and the alternative starts from the caller's
            // bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            matchresult = MatchRightOperands(exp, cframe, env, globals);
            // interleave joins the promise's results with those in matchresult into one stream.
            return (matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 29, new object[] { exp, frame1, env, globals })));
        }
        /// <summary>
        /// Plain forwarder to MatchPrefixed, so the shapes it accepts are exactly those
        /// MatchPrefixed accepts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (MatchPrefixed(exp, cframe, env, globals));
        }
        /// <summary>
        /// Plain forwarder to MatchRepeat, which uses the same functor check on Keywords.z1232129
        /// as MatchPrefixed but continues through MatchBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (MatchRepeat(exp, cframe, env, globals));
        }
        /// <summary>
        /// Plain forwarder to MatchLast.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroup(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (MatchLast(exp, cframe, env, globals));
        }
        /// <summary>
        /// Accepts a compound headed by Keywords.z1232129 and passes its argument list to
        /// MatchHead; anything else gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1232129)) != null))
            {
                return (MatchHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Requires exactly one argument: the argument list (q) continues with q in MatchTail,
        /// while an empty or longer list yields no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
            else
            {
                return (MatchTail(exp.car, cframe, env, globals));
            }
        }
        /// <summary>
        /// Accepts a compound headed by Keywords.m232070 and walks its arguments with MatchRest.
        /// The same functor check in MatchLast continues with MatchCdr instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m232070)) != null))
            {
                return (MatchRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Matches the first argument with MatchElement and flatmaps each frame into continuation
        /// selector 26 with the remaining arguments. An empty argument list gives the empty stream,
        /// so a functor with no arguments never matches here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (MatchElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Binds the whole list as a segment by delegating to BindSegment2 with exp in both list
        /// positions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (BindSegment2(exp, exp, cframe, env, globals));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Always succeeds. It adds a binding of Keywords.m231874 to a new SegmentAtom built
            // from exp and Compound.nil, stores the extended frame back into cframe and yields it
            // as the single result.
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m231874, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Accepts a compound headed by Keywords.m231902 and passes its argument list to MatchList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null))
            {
                return (MatchList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Tests the first argument and then continues with the rest. BindValue binds the element,
        /// ResolveMatch asks the looked-up function whether that frame passes, and each surviving
        /// frame goes to continuation selector 25 with the tail. An empty argument list yields the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // BindValue runs before ResolveMatch because ApplyMatcher reads the element back
                // through the Keywords.z1232097 variable of the adjoined frame; passing cframe
                // directly would give a frame without that element's binding.
                return (ResolveMatch(BindValue(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Accepts only a one-element list and binds Keywords.z1231865 to that element, yielding
        /// the extended frame. For example, (v) binds v, while () or (v w) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, exp.car));
                return cframe;
            }
        }
        /// <summary>
        /// Filters a candidate frame through ApplyMatcher. If there is no candidate, the result is
        /// the empty stream. Otherwise the frame is adjoined to env so its bindings are visible,
        /// and the answer decides the outcome. No answer drops the frame. A single answer keeps
        /// matchresult unless that answer is Globals.FALSE. With several answers, each is mapped
        /// through continuation selector 24, which also receives matchresult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A candidate that already failed is never passed to the looked-up function.
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                // The cast requires a non-empty matchresult to be a Frame; BindValue, which
                // MatchList passes in, returns one.
                result = ApplyMatcher(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if ((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (result.isSingletonStream())
                {
                    // The comparison is by reference against Globals.FALSE: a single answer that
                    // is that object rejects the frame, and any other single answer accepts it.
                    // The kept result is the candidate frame itself, not the answer; for example,
                    // frame F with the element bound gives F back whenever the answer is anything
                    // but FALSE.
                    if ((result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    // For a multi-valued answer, the decision is left to selector 24 for each
                    // value, with the candidate frame carried in its arguments.
                    result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[] { matchresult }));
                }
                return result;
            }
        }
        /// <summary>
        /// Builds and runs a call from the environment. It reads the value of Keywords.z1232097,
        /// wraps it in a one-element list and applies to it the function that MUtils.the_sexecuting
        /// gives for Keywords.m232102 and the value of Keywords.z1232101. That result, wrapped
        /// again, goes to the function for Keywords.m232100. Finally, the function bound to
        /// Keywords.m232098 is applied to a two-element list of CachedConstants.z1232099 and that
        /// result. Every lookup reads env, so the frame adjoined by the caller must already hold
        /// Keywords.z1232097.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Arguments are built innermost first with crossCons onto Compound.nil:
            // x.crossCons(nil) is the list (x), and the outer call receives
            // (CachedConstants.z1232099 y), where y is the nested result.
            return env.lookupVariable(Keywords.m232098).apply(CachedConstants.z1232099.crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.m232100, env.lookupVariable(Keywords.z1232101)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.m232102, env.lookupVariable(Keywords.z1232101)).apply(env.lookupVariable(Keywords.z1232097).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds Keywords.z1232097 to the element under test and yields the extended frame; this is
        /// the variable ApplyMatcher reads, so the two names are tied together.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1232097, exp));
            return cframe;
        }
        /// <summary>
        /// Accepts a compound headed by Keywords.z1232129 and passes its argument list to
        /// MatchBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeat(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1232129)) != null))
            {
                return (MatchBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Requires exactly one argument and continues with it in MatchOne; an empty or longer list
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
            else
            {
                return (MatchOne(exp.car, cframe, env, globals));
            }
        }
        /// <summary>
        /// Accepts a compound headed by Keywords.m231902 and passes its argument list to MatchTwo,
        /// mirroring MatchElement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null))
            {
                return (MatchTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Same walk as MatchList, but through BindHead and ResolveRepeat. Continuation selector 23
        /// receives each surviving frame and the remaining arguments, and an empty list yields no
        /// frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // BindHead binds Keywords.z1232097 first, since ApplyRepeat reads the element back
                // from that variable in the adjoined frame.
                return (ResolveRepeat(BindHead(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Same rule as BindSingle: one-element list only, binding Keywords.z1231865 to the element
        /// and yielding the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
            else
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, exp.car));
                return cframe;
            }
        }
        /// <summary>
        /// Same filter as ResolveMatch, but it calls ApplyRepeat and maps multi-valued answers
        /// through selector 22. The candidate frame is kept for any single answer other than
        /// Globals.FALSE and dropped for FALSE or for no answer.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRepeat(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                // Adjoining the candidate, which must be a Frame when non-empty, makes its
                // Keywords.z1232097 binding visible to ApplyRepeat.
                result = ApplyRepeat(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if ((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (result.isSingletonStream())
                {
                    if ((result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    // Each value of a multi-valued answer goes to selector 22 with the candidate
                    // frame in its arguments.
                    result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[] { matchresult }));
                }
                return result;
            }
        }
        /// <summary>
        /// Builds the same nested call as ApplyMatcher, looking up Keywords.m232098,
        /// Keywords.z1232101 and Keywords.z1232097 in env, so the two produce identical calls for
        /// the same env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRepeat(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Keywords.m232098).apply(CachedConstants.z1232099.crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.m232100, env.lookupVariable(Keywords.z1232101)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.m232102, env.lookupVariable(Keywords.z1232101)).apply(env.lookupVariable(Keywords.z1232097).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds Keywords.z1232097 to the element, the variable ApplyRepeat reads, and yields the
        /// extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1232097, exp));
            return cframe;
        }
        /// <summary>
        /// Accepts a compound headed by Keywords.m232070 and walks its argument list with MatchCdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLast(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m232070)) != null))
            {
                return (MatchCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Matches the first argument with MatchOperands and flatmaps each resulting frame into
        /// continuation selector 21 with the remaining arguments, env and globals. An empty
        /// argument list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (MatchOperands(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
    }
}
