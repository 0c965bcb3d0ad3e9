/*
 * Five pattern-matched closures live in one ClosureAtom subclass, and closureid chooses which
 * argument matcher and body apply runs. Each MatchArgsN turns the argument list into a binding
 * frame, or into a stream of frames when a pattern can match in several ways. It returns
 * KStream.theEmptyStream when the arguments do not fit. The matching BodyN then evaluates in the
 * closure's environment extended by that frame. Deferred steps (the rest of a match after one
 * argument, later alternatives of the dot search, or a body run over every frame) are packed as
 * GenericInternalFunction or GenericPromise objects carrying a label and state array, and they
 * re-enter through call. Closure 3's body builds a closure 4 over its own extended environment, so
 * closure 4 reads the z1124753 and z1124749 bindings that closure 3 made.
 */
namespace Zenletia.VBUpgrade.Closures27
{
    [System.Serializable]
    public class ValueFlowable : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matches closure 3's arguments, which must number at least two. The first is bound as
        /// z1124753, the second must be a SegmentAtom whose contents become m124762, and everything
        /// after is bound later as z1124749. The later steps are chained with flatmap, so each
        /// frame from the segment match is extended by MatchRest3 through call label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from the empty PairFrame.nil, and each successful step adds one
            // binding to it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An empty argument list cannot supply the first parameter, so the match ends with the
            // empty stream.
            bool compvar0 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!compvar0)
            {
                // The first argument is bound as it is, with no type test.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z1124753, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first argument is consumed a second one is required, so a single-argument
            // call ends here with the empty stream.
            compvar0 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!compvar0)
            {
                // Label 4 carries the remaining arguments, env and globals, and call hands each
                // frame from MatchSegmentArg3 to MatchRest3 together with them. Example: arguments
                // (x, s, a, b) with s a SegmentAtom bind z1124753 to x, m124762 to the contents of
                // s, and z1124749 to the segment over (a b).
                return MatchSegmentArg3(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes exp both as the segment start and as iseg; BindRestSegment3 builds its
            // segment from exp alone.
            return BindRestSegment3(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds z1124749 to a SegmentAtom from exp up to Compound.nil. An empty remainder
            // still binds, so this step never returns the empty stream.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z1124749, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArg3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only a SegmentAtom can fill the second parameter; any other kind of value makes
            // closure 3 reject its arguments.
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                // segmentValue() gives the segment's elements as a Compound, which
                // BindSegmentValue3 then wraps in a new segment.
                return MatchSegmentValue3(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentValue3(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds m124762 to a new SegmentAtom over the whole unpacked list; like the rest
            // binding, it accepts an empty list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124762, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Creates a closure 4 over this env so that it sees z1124753 and z1124749. That
            // closure and the m124762 value become the two arguments to m124424, and the single
            // result of that call is passed to z1124757. The closure is built with new rather than
            // getcopy, so it captures the environment of this particular call.
            return env.lookupVariable(Symbols.z1124757).apply(env.lookupVariable(Symbols.m124424).apply(new ValueFlowable(4, env, globals).crossCons(env.lookupVariable(Symbols.m124762).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Closure 4 accepts exactly one argument: the condition rejects both an empty list and
            // a list with a second element.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z1124447, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                // The frame itself is returned as the one match result, and apply reads it back
                // with getHead.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body4(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The inner ternary negates the result of m124534 applied to z1124447 and a fresh
            // z1124759 call, and the outer ternary branches on that negation. When m124534 yields
            // anything other than FALSE, the result is another z1124759 call with no arguments.
            // When it yields FALSE, z1124747 is called with z1124753 and then z1124447, followed
            // by the z1124749 segment joined on with crossAppend.
            return (env.lookupVariable(Symbols.m124534).apply(env.lookupVariable(Symbols.z1124447).crossCons(env.lookupVariable(Symbols.z1124759).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.z1124759).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(Symbols.z1124747).apply(env.lookupVariable(Symbols.z1124753).crossCons(env.lookupVariable(Symbols.z1124447).crossCons(env.lookupVariable(Symbols.z1124749).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Closure 2 needs at least two arguments: the first is bound as z1124753, the second as
        /// z1124447, and all later ones as the z1124749 segment. With exactly two arguments,
        /// z1124749 is bound to a segment over an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool compvar1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!compvar1)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z1124753, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                exp = exp.cdr;
            }
            else
            {
                // No arguments at all: no match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            compvar1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!compvar1)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z1124447, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                exp = exp.cdr;
            }
            else
            {
                // Only one argument: no match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The rest binding cannot fail, so any call with two or more arguments matches closure
            // 2.
            return BindRestSegment2(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z1124749, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Builds an executor for z1124515 aimed at the z1124447 argument through
            // MUtils.the_sexecuting. It then applies that executor to the elements of the z1124749
            // segment, joined onto an empty list with crossAppend.
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.z1124515, env.lookupVariable(Symbols.z1124447)).apply(env.lookupVariable(Symbols.z1124749).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Closure 1 takes exactly two arguments, counted with Length(); the first is bound as
        /// m124494 and the second as z1124497, and any other count gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124494, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z1124497, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First defines z1124491 in env, the closure environment already extended by the match
        /// frame. Its value is the m124492 executor on z1124493 applied to m124494, and
        /// forceAllSolutions evaluates that stream fully before any later test reads z1124491.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.z1124491, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.m124492, env.lookupVariable(Symbols.z1124493)).apply(env.lookupVariable(Symbols.m124494).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // Each "!= FALSE ? FALSE : TRUE" is a negation, so the nested ternaries form a
            // short-circuit AND of four tests. They are: z1124499 of m124494 is not FALSE,
            // z1124495 of z1124491 is FALSE, m124498 of z1124491 is not FALSE, and z1124495 of
            // (the m124496 executor on z1124491 applied to z1124497) is FALSE. The result is TRUE
            // only when all four hold; the first test that fails gives FALSE, and the calls after
            // it are never made.
            return env.lookupVariable(Symbols.z1124499).apply(env.lookupVariable(Symbols.m124494).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((env.lookupVariable(Symbols.z1124495).apply(env.lookupVariable(Symbols.z1124491).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(Symbols.m124498).apply(env.lookupVariable(Symbols.z1124491).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(Symbols.z1124495).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.m124496, env.lookupVariable(Symbols.z1124491)).apply(env.lookupVariable(Symbols.z1124497).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Closure 0 requires a first argument that is a StringAtom, whose characters are searched
        /// for a dot. Each resulting frame goes through call label 1 to MatchLastArg0 with the
        /// remaining arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchStringArg0(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                // An empty argument list cannot supply the string.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastArg0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts exactly one remaining argument and binds it as m124448, so closure 0 as a
            // whole takes exactly two arguments.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124448, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringArg0(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A first argument of any other kind gives the empty stream.
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                // toCharList turns the string into a Compound of its characters, so the dot can be
                // looked for one element at a time.
                return MatchCharList0(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The search starts with both the segment start and the current position at the head
            // of the list.
            return SearchDot0(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Looks for a dot, trying positions left to right, and yields a frame for the first one
        /// found together with a lazy promise to try later dots. Example: for "a.b.c" the first
        /// frame binds z1124453 to "a" and m124454 to "b.c". Forcing the promise resumes after that
        /// dot and yields z1124453 over "a.b" and m124454 over "c". A string with no dot gives the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchDot0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // bframe keeps the incoming frame without the z1124453 binding, so the promise that
            // resumes the search starts from it and binds a segment of its own.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            // segref's end is moved forward in place with setEnd as the scan advances, so it
            // covers the characters from iseg up to the position being tested. Each call makes its
            // own segref, so a resumed search does not change a frame that was already returned.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segref = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z1124453, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segref));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // MatchDotAndRest0 gives a frame only where the current element is the dot.
                if ((frame = MatchDotAndRest0(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // interleave merges this frame with the results of the promise; call runs that
                    // promise as label 0 to continue the search from the element after this dot.
                    return frame.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, iseg, bframe, env, globals }));
                }
                exp = exp.cdr;
                // Extends the before-the-dot segment to cover the character just passed.
                segref.setEnd(exp);
            }
            // Reached only with exp at Compound.nil, where MatchDotAndRest0 returns the empty
            // stream.
            return MatchDotAndRest0(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotAndRest0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Gives no frame unless the current element equals FormPropertyAtoms.DotChar under
            // equalp; on success the dot is skipped, so it lies in neither segment.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(FormPropertyAtoms.DotChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindAfterDot0(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAfterDot0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds m124454 to everything after the dot; a dot at the end of the string binds a
            // segment over an empty list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124454, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Appends the z1124453 and m124454 segments (the characters on either side of the dot)
            // and passes that list to m124452. It then calls z1124443 with that result and the
            // m124448 argument.
            return env.lookupVariable(Symbols.z1124443).apply(env.lookupVariable(Symbols.m124452).apply(env.lookupVariable(Symbols.z1124453).crossAppend(env.lookupVariable(Symbols.m124454).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m124448).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Resumes deferred steps by label, with the state array laid out by whichever method
        /// created the GenericInternalFunction or GenericPromise. Labels 0, 1 and 4 continue
        /// argument matching, with arg as the frame built so far. Labels 2, 3 and 5 run a body on
        /// the closure's env adjoined with the head of arg, with state[0] holding globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            switch (label)
            {
                case 5:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult and read back straight away for the body.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    retval = Body3(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 4:
                    // state holds the remaining arguments, env and globals saved by MatchArgs3.
                    retval = MatchRest3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 3:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    retval = Body2(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    retval = Body0(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 1:
                    // state holds the arguments after the string, env and globals saved by
                    // MatchArgs0.
                    retval = MatchLastArg0((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:
                    // state[0] is the position of the dot just matched, so the search restarts one
                    // element past it, with the original segment start and the frame saved before
                    // the z1124453 binding.
                    retval = SearchDot0(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
            }
            // A label outside 0 to 5 leaves retval null.
            return retval;
        }
        /// <summary>
        /// Selects which matcher and body apply uses; the values 0 to 4 each have a case, and
        /// getcopy carries the value over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is not stored; only env is passed to the base ClosureAtom.
        /// </summary>
        public ValueFlowable(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Matches args with the pattern chosen by closureid. On a match the body runs on the first
        /// frame only, unless exp is Symbols.z1124441. In that case closures 0, 2 and 3 flatmap
        /// every frame through call, so each solution is evaluated. Closures 1 and 4 always use
        /// just the first frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            // cenv stays null only when closureid has no case, in which case neither a body nor
            // the failure handling below runs.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenv = null;
            switch (closureid)
            {
                case 4:
                    if ((cenv = MatchArgs4(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // getHead takes the single frame that MatchArgs4 returned.
                        retval = Body4(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cenv.getHead()), globals);
                    }
                    break;
                case 3:
                    if ((cenv = MatchArgs3(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.z1124441)
                        {
                            retval = Body3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cenv.getHead()), globals);
                        }
                        else
                        {
                            // Label 5 makes call run Body3 once for each frame in cenv, so every
                            // solution flows into the returned stream.
                            retval = cenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    if ((cenv = MatchArgs2(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.z1124441)
                        {
                            retval = Body2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cenv.getHead()), globals);
                        }
                        else
                        {
                            // Label 3 runs Body2 for each frame in cenv.
                            retval = cenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    if ((cenv = MatchArgs1(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        retval = Body1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cenv.getHead()), globals);
                    }
                    break;
                case 0:
                    if ((cenv = MatchArgs0(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.z1124441)
                        {
                            // Only the first dot position found is used here; later positions are
                            // reached only on the flatmap path.
                            retval = Body0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cenv.getHead()), globals);
                        }
                        else
                        {
                            // Label 2 runs Body0 for each frame, covering every dot position in
                            // the string.
                            retval = cenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
            }
            // On a failed match, exp equal to Symbols.z1124441 gives the empty stream. Otherwise a
            // SymbolAtom in exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException.
            if (cenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == Symbols.z1124441)
                {
                    retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps the same closureid over the given environment; null is passed for
            // globals because the constructor does not use it.
            return new ValueFlowable(closureid, env, null);
        }
    }
}
