/*
 * Implements a compiled match closure over Kablok s-expressions. Argument binders turn a call's
 * argument list into a frame, and the evaluation entry tries three alternatives in order,
 * continuing in whichever first yields a frame. Matcher methods share one contract: they take an
 * expression, the frame built so far, the environment and globals, and return
 * KStream.theEmptyStream on failure or a frame or stream of frames on success. Segment matchers
 * scan a list from left to right, binding a SegmentAtom for the skipped prefix, and interleave the
 * first success with a promise that holds the scan position. Helper values are stored in the
 * environment with defineVariable and forced with forceAllSolutions, so later steps read them back
 * by symbol and must run after them.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq
{
    [System.Serializable]
    public partial class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts an argument list only if it holds exactly one element. The non-nil check rejects
        /// (), and the cdr check rejects two or more elements. So (x) yields a frame with z1181669
        /// bound to x, while () or (x y) yield the empty stream. On success the new frame itself is
        /// returned as the Flowable result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                nframe = nframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1181669, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)nframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Defines m182106 as nil in env and forces that definition at once, so the variable exists
        /// before StepRecursion assigns and reads it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolTable2.m182106, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
            return StepRecursion(env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StepRecursion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Wraps env in a new Environment built on it before the assignment and lookups below.
            env = new Zenletia.Kablok.Runtime.evaluator.environments.Environment(env);
            // Sets m182106 to m182108 applied to (z1181669, r). Here r is the procedure that
            // the_sexecuting gives for z1182109 and m182110's value, applied to the single
            // argument z1181735(z1181669, z1181863). Argument lists are cons chains ending in
            // Compound.nil, and the result is forced immediately.
            env.setVariable(SymbolTable2.m182106, env.lookupVariable(SymbolTable2.m182108).apply(env.lookupVariable(SymbolTable2.z1181669).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.z1182109, env.lookupVariable(SymbolTable2.m182110)).apply(env.lookupVariable(SymbolTable2.z1181735).apply(env.lookupVariable(SymbolTable2.z1181669).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolTable2.z1181863).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // If m182112 applied to the new m182106 has a head equal to Globals.FALSE, m182106 is
            // returned unchanged. Otherwise the result is m182108 applied to z1181669 and
            // z1181735(z1181669, z1182111): the same shape as the step above, but with z1182111
            // and no the_sexecuting call.
            return env.lookupVariable(SymbolTable2.m182112).apply(env.lookupVariable(SymbolTable2.m182106).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolTable2.m182106) : env.lookupVariable(SymbolTable2.m182108).apply(env.lookupVariable(SymbolTable2.z1181669).crossCons(env.lookupVariable(SymbolTable2.z1181735).apply(env.lookupVariable(SymbolTable2.z1181669).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolTable2.z1182111).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Accepts only an argument list of length exactly 2. For (p q) the frame binds z1181669 to
        /// p and then m181776 to q, and that frame is returned. Any other length yields the empty
        /// stream, which callers detect by reference comparison.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                nframe = nframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1181669, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                nframe = nframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m181776, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)nframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Delegates to EvaluateAlternatives, which reads m181776, the variable BindTwoArguments
        /// binds to the second argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateAlternatives(env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The subject for all three alternatives is the head of m181776's value, and each try
            // starts from an empty frame.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolTable2.m181776).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The first alternative to return something other than the empty stream wins, and
            // later ones are not tried. Order therefore decides the branch when several could
            // match. The winner's result head is cast to Frame and adjoined to env before its
            // continuation runs.
            if ((result = m181782(head, nframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return m181786(env, globals);
            }
            else
            {
                if ((result = m181858(head, nframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                    return DefineMatchVariables(env, globals);
                }
                else
                {
                    if ((result = MatchAndContinue(head, nframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                        return ResolveBranches(env, globals);
                    }
                    else
                    {
                        // When no alternative matches, the result is Compound.nil, not the empty
                        // stream.
                        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                    }
                }
            }
        }

        /// <summary>
        /// Builds four values in order, forcing each one: m181860 = m181716(z1181669); z1181861 =
        /// m181862 applied to z1181735(m181860, z1181863); z1181787 = m181788(z1181669); z1181789 =
        /// m181788 applied to m181716(z1181669). The order matters because z1181861 is computed
        /// from m181860, and HasSolution reads z1181861 back from env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolTable2.m181860, env.lookupVariable(SymbolTable2.m181716).apply(env.lookupVariable(SymbolTable2.z1181669).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolTable2.z1181861, env.lookupVariable(SymbolTable2.m181862).apply(env.lookupVariable(SymbolTable2.z1181735).apply(env.lookupVariable(SymbolTable2.m181860).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolTable2.z1181863).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolTable2.z1181787, env.lookupVariable(SymbolTable2.m181788).apply(env.lookupVariable(SymbolTable2.z1181669).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolTable2.z1181789, env.lookupVariable(SymbolTable2.m181788).apply(env.lookupVariable(SymbolTable2.m181716).apply(env.lookupVariable(SymbolTable2.z1181669).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
            // Returns ConstantTable.m181948 when HasSolution succeeds. TestMatchSucceeds is
            // checked only if HasSolution fails, and its success also gives m181948; otherwise the
            // result is ConstantTable.m181964.
            return HasSolution(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ConstantTable.m181948 : TestMatchSucceeds(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ConstantTable.m181948 : ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ConstantTable.m181964 : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Tests whether z1181861's value has at least one solution. Its head is matched from an
        /// empty frame, the stream is flatmapped through continuation 55 with env and globals, and
        /// the answer is Globals.TRUE for a non-empty stream and FALSE for the empty one. Callers
        /// read the answer through getHead().
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolTable2.z1181861).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchExpression2(head, nframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 55, new object[]
            {
                env,
                globals
            })) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Delegates to CheckSucceeds; the result is Globals.TRUE or Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Check(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckSucceeds(env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes the expression and the current frame to EvaluateWithBinding unchanged.
            return EvaluateWithBinding(exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSucceeds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Resolves m181876 through the_sexecuting with z1181489's value and calls it with no
            // arguments (Compound.nil). The head of its result becomes the subject to match.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ires = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.m181876, env.lookupVariable(SymbolTable2.z1181489)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only whether the match stream is empty matters here; any solution frames are dropped
            // and reduced to TRUE or FALSE.
            return MatchSegment(ires, nframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only a SegmentAtom can proceed, with its list contents passed to MatchSegmentValue.
            // Anything else, including a plain list, fails with the empty stream.
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts the scan with both the segment start and the current position at exp.
            return InterleaveSegmentGoals(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Finds the first position where ChainSegmentGoals succeeds, with m181708 bound to a
        /// SegmentAtom built from iseg and that position. Example: for (a b c) with the first
        /// success at b, the try at (a b c) fails. exp then moves to (b c), setEnd moves the atom's
        /// end there, and the next try succeeds with the atom spanning a. That first success is
        /// interleaved with promise 53, which holds exp, iseg and the original frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the caller's frame without the m181708 binding; this is the frame handed to
            // the promise, not the extended cframe.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The atom is bound once and then changed in place by setEnd in the loop, so the
            // binding follows the scan without rebuilding the frame.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m181708, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segAtom));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((result = ChainSegmentGoals(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 53, new object[]
                    {
                        exp,
                        iseg,
                        tframe,
                        env,
                        globals
                    }));
                }
                exp = exp.cdr;
                segAtom.setEnd(exp);
            }
            // Reached only when no position succeeded, including an empty input list. Since exp is
            // now Compound.nil, ChainSegmentGoals returns the empty stream.
            return ChainSegmentGoals(exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainSegmentGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The first element is matched with MatchListAtom, and each resulting frame is
            // flatmapped through continuation 52, which carries exp.cdr, env and globals. An empty
            // list yields the empty stream, so the chosen position needs at least one element.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchListAtom(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 52, new object[]
                {
                    exp.cdr,
                    env,
                    globals
                }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrameWithSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts with the segment start and the current position both at exp.
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds m181698 to a SegmentAtom running from exp to Compound.nil, the list's end, and
            // returns the extended frame as a one-frame result. There is no failing branch.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m181698, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only a ListAtom can match, and its expanded content is matched element by element;
            // other atoms fail with the empty stream.
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom)
            {
                return MatchListContent(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom)exp).getExpandedListContent(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The head element's result from BindTailVariable is passed through
                // ApplyMatchResultTail, and continuation 51 then proceeds with exp.cdr. An empty
                // content list fails, so () never matches here.
                return ApplyMatchResultTail(BindTailVariable(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 51, new object[]
                {
                    exp.cdr,
                    env,
                    globals
                }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndingAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-empty list is converted with withEndingAtomToKons before matching; the empty
            // list fails.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchEnding(exp.withEndingAtomToKons(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes the expression and frame on unchanged to MatchEndingSegment.
            return MatchEndingSegment(exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Like MatchSegment but on the ending path: only a SegmentAtom proceeds, and other
            // values fail.
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchEndingSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndingSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts the ending scan with the segment start and the current position both at exp.
            return InterleaveEndingGoals(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Runs the same scan as InterleaveSegmentGoals, but binds the prefix atom to m181926,
        /// tries each position with ChainEndingGoals and resumes with promise 50. For (f g) with
        /// success only at g, the atom's end moves from (f g) to (g) before the successful try.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveEndingGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // This binding is also changed in place by setEnd, and tframe keeps the frame without
            // it for the promise.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m181926, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segAtom));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((result = ChainEndingGoals(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 50, new object[]
                    {
                        exp,
                        iseg,
                        tframe,
                        env,
                        globals
                    }));
                }
                exp = exp.cdr;
                segAtom.setEnd(exp);
            }
            // No position succeeded, so with exp at nil ChainEndingGoals returns the empty stream.
            return ChainEndingGoals(exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainEndingGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The current element must pass MatchFunctor, and continuation 49 then carries the
                // remaining elements with env and globals.
                return MatchFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 49, new object[]
                {
                    exp.cdr,
                    env,
                    globals
                }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts with the segment start and the current position both at exp.
            return BindFunctorTail(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds m181916 to a SegmentAtom from exp to the list's end and returns the frame.
            // This matches BindSegmentTail except for the symbol.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m181916, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returning null means exp failed the check against m181668,
            // which gives the empty stream. Otherwise its returned value replaces exp and is cast
            // to Compound.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolTable2.m181668)) != null)
            {
                // Only the cdr, the part after the head, is passed to EvaluateFirstExpression with
                // the current frame.
                return EvaluateFirstExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
