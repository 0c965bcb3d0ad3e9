/*
 * Rewrites one argument list by pattern matching. The closureid of each BranchStream picks one of
 * four shapes. apply matches the incoming args against that shape and binds pattern variables into
 * a Frame. It then builds a new expression from those bindings by calling procedures looked up in
 * the environment. A matcher returns KStream.theEmptyStream for no match, a Frame for a single
 * match, or a lazy stream built with flatmap and interleave. Each deferred step in that stream is
 * a GenericInternalFunction or GenericPromise that later calls back into call with a numeric label
 * and a captured state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfnpwfHpup_mtq
{
    /// <summary>
    /// Closure whose behaviour is chosen by closureid. The label numbers given to
    /// GenericInternalFunction and GenericPromise below must stay in step with the switch cases in
    /// call; renumbering one side alone would send continuations to the wrong method.
    /// </summary>
    [System.Serializable]
    public class BranchStream : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Matches an argument list of exactly one element. An empty list, or a list with a second
        /// element, yields the empty stream. Otherwise the returned Frame binds m166596 to that
        /// element. For args (x) the frame holds m166596 = x; for (x y) there is no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame theframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            theframe = theframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m166596, exp.car));

            // The Frame itself serves as the Flowable result for a single solution; apply reads it
            // back through getHead.
            return theframe;

        }

        /// <summary>
        /// Applies the procedure bound to m166594 to the two-element list
        /// (UnexpectedStructureMessage, matched element). It forces all solutions of that call so
        /// it runs to completion here, not lazily, and then hands back the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportUnexpectedStructure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(RuleSymbols.m166594).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)GotoRuleAtoms.UnexpectedStructureMessage).crossCons(env.lookupVariable(RuleSymbols.m166596).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // The value of m166596 is returned as it was bound, so the result equals the input
            // element whatever the m166594 call did.
            return env.lookupVariable(RuleSymbols.m166596);
        }

        /// <summary>
        /// Matches a list of at least three elements. The first is bound to m166532, the second to
        /// z1166533, and the third must fit the block pattern checked by MatchBlockFunctor. Each
        /// frame from that pattern then goes through continuation label 6, which binds everything
        /// after the third element to z1166301. A list that runs out at any step gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchWithBlock(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame theframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool cond=(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!cond)
            {
                // Every later step extends this frame, so the bindings for the first two elements
                // are present in all block solutions.
                theframe = theframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m166532, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            cond = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!cond)
            {
                theframe = theframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166533, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            cond = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!cond)
            {
                // exp.cdr, the elements after the block, is captured in state, so label 6 gives
                // every block solution the same tail binding; that tail may be empty.
                return MatchBlockFunctor(exp.car, theframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        }

        /// <summary>
        /// Target of label 6: arg, the frame from the block match, is the frame extended here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindBranchTailSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranchTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The segment runs from exp to the end of the list, with nil as its end. Assigning to
            // cframe only changes the local parameter; the extended frame is the return value.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166301, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }


        /// <summary>
        /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression against m166558 returns
        /// non-null. That returned expression, cast to Compound, supplies its cdr as the argument
        /// list for MatchBlockArguments. A null result means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBlockFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m166558)) != null)
            {
                return MatchBlockArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        }

        /// <summary>
        /// Requires exactly two arguments. The first is bound to z1166559 and the second goes on to
        /// MatchBlockSegment. No arguments, one argument, or three or more give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBlockArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool cond = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!cond)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166559, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            // exp is now the list after the first argument, so it must be non-empty and end right
            // after its car, which leaves a single second argument.
            cond = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!cond)
            {
                return MatchBlockSegment(exp.car, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        }

        /// <summary>
        /// The second block argument must be a SegmentAtom; the list from its segmentValue is what
        /// ScanBlockItems searches. Any other expression kind yields no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBlockSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return ScanBlockItems(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        }

        /// <summary>
        /// Starts the scan with the cursor and the segment start both at the head of the list, so
        /// the prefix segment begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanBlockItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ScanBlockItemsFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazily finds every position in the list whose element matches the item pattern. m166560
        /// is bound to the prefix from iseg up to the cursor exp, and MatchItemAndRest tries the
        /// element at the cursor. On the first success, the result is interleaved with a label 5
        /// promise that resumes the scan one element further. Example for (a b c) where only b
        /// matches: a fails and the prefix grows to (a). b succeeds with prefix (a) and rest (c).
        /// The promise later retries at (c) with prefix (a b), fails, and ends empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanBlockItemsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame from before the prefix binding is kept for the promise, so a resumed scan
            // binds m166560 afresh on this frame rather than on one that already holds it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable endstream = null; 
            // The prefix segment runs from iseg to the cursor, so it covers exactly the elements
            // already skipped: none on the first call, more on a resumed one.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg2= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp);

            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m166560, iseg2));

            // Each pass either returns on a match or advances the cursor by one element, so the
            // loop ends at the list's nil end.
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The frame passed on carries the prefix binding, so each item solution sees
                // m166560 alongside the item and rest bindings.
                endstream = MatchItemAndRest(exp, cframe, env, globals);
                // A non-empty result is returned at once, before setEnd touches iseg2 again. Later
                // positions come only through the promise, which captures exp, iseg and origframe
                // for call label 5.
                if (endstream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
                    return endstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, iseg, origframe, env, globals }));
                exp = exp.cdr;
                // The prefix now reaches the new cursor, ahead of the next MatchItemAndRest
                // attempt.
                iseg2.setEnd(exp);

            }
             // Reached only with a nil cursor, where MatchItemAndRest gives the empty stream. A
             // list with no matching element therefore yields no solutions, and an empty list
             // never enters the loop.
             return MatchItemAndRest(exp, cframe, env, globals);


        }

        /// <summary>
        /// Matches the element at exp against the item pattern. Through label 4 it then binds
        /// everything after that element to m166564. A nil exp has no element and gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp.cdr is captured for label 4, so the rest binding starts right after the matched
            // element.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchItemFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;


        }

        /// <summary>
        /// Target of label 4; the extended frame becomes one solution of the item match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindItemTailSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The rest segment spans from exp to the end of the list and is empty when the matched
            // item was the last element.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m166564, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }


        /// <summary>
        /// The same functor check as MatchBlockFunctor, here against z1166561; the cdr of the
        /// returned expression goes to MatchItemArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1166561)) != null)
            {
                return MatchItemArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires exactly three arguments, bound in order to m166562, z1166563 and z1166567;
            // any other Length gives the empty stream. The cdr step after each binding walks the
            // three elements.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m166562, exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166563, exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166567, exp.car));
                exp = exp.cdr;

                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }



        /// <summary>
        /// Rebuilds the block-matched branch from the frame bindings joined into env. The result is
        /// z1166527 applied to three parts. First comes z1166315 applied to m166532's elements,
        /// then the block m166558(z1166559, z1166315(prefix elements, z1166561(m166562, z1166563),
        /// rest elements)). Second comes z1166315 applied to z1166533's elements, then
        /// z1166565(m166566(m166562), z1166567). Third come the elements of z1166301. The item's
        /// third argument thus leaves the item and reappears at the end of the second part, paired
        /// with m166566 of its first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBranchWithBlock(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            env.lookupVariable(RuleSymbols.z1166527).apply
            (
                env.lookupVariable(RuleSymbols.z1166315).apply
                (
                    env.lookupVariable(RuleSymbols.m166532).crossAppend
                    (
                        env.lookupVariable(RuleSymbols.m166558).apply
                        (
                            env.lookupVariable(RuleSymbols.z1166559).crossCons
                            (
                                env.lookupVariable(RuleSymbols.z1166315).apply
                                (
                                    env.lookupVariable(RuleSymbols.m166560).crossAppend
                                    (
                                        env.lookupVariable(RuleSymbols.z1166561).apply
                                        (
                                            env.lookupVariable(RuleSymbols.m166562).crossCons
                                            (
                                                env.lookupVariable(RuleSymbols.z1166563).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                            )
                                            , null, globals
                                        )
                                        .crossCons(env.lookupVariable(RuleSymbols.m166564).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                    )
                                    , null, globals
                                )
                                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                            )
                            , null, globals
                        )
                        .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    )
                    , null, globals
                )
                .crossCons
                (
                    env.lookupVariable(RuleSymbols.z1166315).apply
                    (
                        env.lookupVariable(RuleSymbols.z1166533).crossAppend
                        (
                            env.lookupVariable(RuleSymbols.z1166565).apply
                            (
                                env.lookupVariable(RuleSymbols.m166566).apply
                                (
                                    env.lookupVariable(RuleSymbols.m166562).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                    , null, globals
                                )
                                .crossCons(env.lookupVariable(RuleSymbols.z1166567).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                                , null, globals
                            )
                            .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        )
                        , null, globals
                    )
                    .crossCons(env.lookupVariable(RuleSymbols.z1166301).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                )
                , null, globals
            );
        }

        /// <summary>
        /// Takes the same first two bindings as MatchBranchWithBlock, but the third element must
        /// match the label pattern in MatchLabelElement. Label 2 then binds the elements after it
        /// to z1166301. A list shorter than three elements gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchWithLabel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame theframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool cond = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!cond)
            {
                theframe = theframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding
                        (RuleSymbols.m166532, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            cond = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!cond)
            {
                theframe = theframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166533, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            cond = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!cond)
            {
                // exp.cdr, the elements after the label, is captured so label 2 can bind them as
                // the branch tail.
                return MatchLabelElement(exp.car, theframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        }

        /// <summary>
        /// Target of label 2: arg is the frame produced by the label match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLabelBranchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindLabelBranchTailSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLabelBranchTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The tail segment runs from exp to the list's end and is empty when the label was the
            // last element.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166301, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }



        /// <summary>
        /// Matches exp against the label functor, then binds m166542 to the whole original element
        /// through label 1. This method's exp is not the variable reassigned inside
        /// MatchLabelFunctor, so the full expression, head included, is what gets bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
            returnvalue = MatchLabelFunctor(exp, cframe, env, globals);
            return returnvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, env, globals }));

        }

        /// <summary>
        /// Target of label 1: adds the m166542 binding to each frame produced by the functor match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLabelElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m166542, exp));
            return cframe;

        }

        /// <summary>
        /// Functor check against z1166551; the cdr of the returned expression holds the label
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1166551)) != null)
            {
                return MatchLabelArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The first label argument must be equalp to GotoRuleAtoms.DefaultLabelIdAtom. An
            // empty argument list, or any other first argument, means no match.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(GotoRuleAtoms.DefaultLabelIdAtom))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            exp = exp.cdr;


            // Whatever follows the first argument, possibly nothing, is bound as one segment to
            // z1166547.
            return BindLabelArgumentsSegment(exp, exp, cframe, env, globals);
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLabelArgumentsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166547, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }




        /// <summary>
        /// Builds z1166527 applied to three parts. First comes z1166315 applied to m166532's
        /// elements with the whole label element m166542 added at the end. Second comes z1166533
        /// unchanged. Third come the elements of z1166301. The matched label thus moves from its
        /// own position into the first part.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBranchWithLabel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            env.lookupVariable(RuleSymbols.z1166527).apply
            (
                env.lookupVariable(RuleSymbols.z1166315).apply
                (
                    env.lookupVariable(RuleSymbols.m166532)
                    .crossAppend(env.lookupVariable(RuleSymbols.m166542)
                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    , null, globals
                )
                .crossCons
                (
                    env.lookupVariable(RuleSymbols.z1166533).crossCons
                    (
                        env.lookupVariable(RuleSymbols.z1166301).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    )
                ), null, globals
            );

        }

        /// <summary>
        /// Binds the first three elements to m166532, z1166533 and z1166537, and the remainder,
        /// possibly empty, to z1166301 as a segment. Any list of three or more elements matches and
        /// returns a single Frame; shorter lists give the empty stream. For (p q r s t) the
        /// bindings are p, q, r and the segment (s t).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSimpleBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame theframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool cond = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!cond)
            {
                theframe = theframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding
                        (RuleSymbols.m166532, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            cond = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!cond)
            {
                theframe = theframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166533, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            cond = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!cond)
            {
                // This third binding is the value that BuildSimpleBranch appends into the second
                // part.
                theframe = theframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166537, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;


            // exp is passed as both the tail and iseg; it already points past the third element.
            return BindSimpleBranchTail(exp, exp, theframe, env, globals);

        }

        /// <summary>
        /// The segment spans from exp to the end of the list, so a list of exactly three elements
        /// binds an empty tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSimpleBranchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1166301, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Builds z1166527 applied to three parts. First comes m166532. Second comes z1166315
        /// applied to z1166533's elements followed by z1166537. Third come the elements of
        /// z1166301. For the (p q r s t) example, r is added after the elements of q inside the
        /// z1166315 call, and s and t follow as separate arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSimpleBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            env.lookupVariable(RuleSymbols.z1166527).apply
            (
                env.lookupVariable(RuleSymbols.m166532).crossCons
                (
                    env.lookupVariable(RuleSymbols.z1166315).apply(
                        env.lookupVariable(RuleSymbols.z1166533).crossAppend(env.lookupVariable(RuleSymbols.z1166537).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        , null, globals)
                        .crossCons(env.lookupVariable(RuleSymbols.z1166301).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                )
                , null, globals
            );
        }

        /// <summary>
        /// Dispatch point for every deferred step created above. label selects the method, state
        /// holds the values captured when the continuation was made, and arg is the stream element
        /// passed on. Labels 0, 3 and 7 build results, labels 1, 2, 4 and 6 add bindings, and label
        /// 5 resumes the block scan. An unlisted label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable endflowable = null;
            switch (label)
            {
                case 7:

                    // The frame from arg.getHead() is adjoined to the closure's inherited env. The
                    // result is stored in the static InternalFunction.addjoinresult and passed
                    // straight to the builder. For the build labels, state holds only Globals.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    endflowable = BuildBranchWithBlock(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;

                case 6:

                    // state follows the order captured in MatchBranchWithBlock: tail list, env,
                    // globals.
                    endflowable = BindBranchTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;

                case 5:

                    // state[0] is the cursor where the last match succeeded, so resuming at its
                    // cdr skips that position. state[1] keeps the original segment start, and
                    // state[2] is the frame without the prefix binding.
                    endflowable = ScanBlockItemsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[4]));
                    break;

                case 4:

                    // state follows the order captured in MatchItemAndRest: rest list, env,
                    // globals.
                    endflowable = BindItemTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;

                case 3:

                    // Same adjoin-and-build sequence as label 7, for the label shape.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    endflowable = BuildBranchWithLabel(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;

                case 2:

                    endflowable = BindLabelBranchTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;

                case 1:

                    // state[0] is the whole label element captured in MatchLabelElement.
                    endflowable = BindLabelElement((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                    break;

                case 0:

                    // Same adjoin-and-build sequence as label 7, for the simple shape.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    endflowable = BuildSimpleBranch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;
            }
            return endflowable;
        }

        /// <summary>
        /// Selects which of the four shapes apply matches; set by the constructor and carried over
        /// by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; env goes to the base closure and is the env read by
        /// apply and call.
        /// </summary>
        public BranchStream(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args against the shape for closureid and builds the rewrite. When exp is not
        /// m166314, only the first frame from clean.getHead() is used and the build runs at once.
        /// When exp is m166314, clean is flatmapped through a build continuation (label 7, 3 or 0)
        /// so that every solution lazily yields a rewrite. Shape 3 always takes the first frame. A
        /// closureid outside 0 to 3 leaves clean and the result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable endflowable = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable clean = null;
            switch (closureid)
            {
                case 3:
                    clean = MatchSingleArgument(args, env, globals);
                    if (clean != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The adjoined environment makes m166596 visible to
                        // ReportUnexpectedStructure through lookupVariable.
                        endflowable = ReportUnexpectedStructure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)clean.getHead()), globals);
                    }
                    break;

                case 2:

                    clean = MatchBranchWithBlock(args, env, globals);
                    if (clean != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // A reference comparison with the m166314 symbol chooses between
                        // first-solution and all-solutions mode.
                        if (exp != RuleSymbols.m166314)
                        {
                            endflowable = BuildBranchWithBlock(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)clean.getHead()), globals);
                            break;
                        }
                        // Only globals is captured; the frame arrives later as the stream element
                        // handed to call.
                        endflowable = clean.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals }));
                    }
                    break;

                case 1:

                    clean = MatchBranchWithLabel(args, env, globals);
                    // A matching list must carry a label whose first argument equals
                    // DefaultLabelIdAtom, so other labelled branches fall through to the no-match
                    // handling below.
                    if (clean != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != RuleSymbols.m166314)
                        {
                            endflowable = BuildBranchWithLabel(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)clean.getHead()), globals);
                        }
                        else
                            endflowable = clean.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                    }
                    break;

                case 0:

                    clean = MatchSimpleBranch(args, env, globals);
                    // Any list of three or more elements matches here, so the no-match path below
                    // is reached only for shorter lists.
                    if (clean != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != RuleSymbols.m166314)
                        {
                            endflowable = BuildSimpleBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)clean.getHead()), globals);
                            break;
                        }
                        endflowable = clean.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                    }
                    break;
            }
            // On no match: in all-solutions mode the answer is the empty stream, a SymbolAtom exp
            // is returned as the result, and any other exp raises OutOfTheLanguageException
            // carrying exp.
            if (clean == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == RuleSymbols.m166314)
                {
                    endflowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    endflowable = exp;
                }
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return endflowable;
        }

        /// <summary>
        /// Copies the closure onto another environment with the same closureid; null is passed for
        /// globals, which the constructor does not keep.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new BranchStream(closureid, env, null);
        }



    }

}
