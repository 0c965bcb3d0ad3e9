/*
 * Matches an argument list of the shape "leading run, one element whose checked form is a compound
 * headed by BitOrOperator, trailing run" and rewrites a match into a call of one comparison
 * operator chosen by closureid. apply picks one of four parallel pipelines: closureid 3, 2, 1 and
 * 0 end in LessOrEqualOperator, GreaterOperator, LessOperator and NotEqualsOperator. Each pipeline
 * scans split points (JoinSegments*), tests the element at the cursor (JoinExpression*,
 * JoinKeyword*), binds the runs around it (Bind*), and builds the rewritten form (Result*).
 * Deferred steps are stored as this object plus an integer label and a state array inside flatmap
 * and interleave streams, and call dispatches on that label back into the matching method. Every
 * frame that reaches a Result* method carries the bindings S1, Func2, S3 and S2, which it reads
 * back from an environment extended with that frame.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    /// <summary>
    /// One class serves all four rewrites. Only closureid decides which pipeline apply runs, and
    /// getcopy keeps that id when it builds a copy for another environment.
    /// </summary>
    [System.Serializable]
    public class CrossJoinClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry point of the closureid 3 pipeline. The cursor and the start of S1 both begin at
        /// the first argument, so S1 starts as an empty run. The frame starts empty, and every
        /// binding of a match is layered on top of it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartJoin(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // PairFrame.nil is the starting frame. addBinding returns the frame that the later
            // steps keep passing along.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.JoinSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans split points for the closureid 3 pipeline. iseg marks where S1 starts, and exp is
        /// the element being tested. At the first position whose element yields frames, it returns
        /// those frames interleaved with a deferred call that resumes at the next position.
        /// Otherwise it widens S1 and moves on. Example with args (a b (| c d) e): a and b fail, S1
        /// grows to a b, the third element matches, and the resumed scan later tests e with S1 = a
        /// b (| c d).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // cframe2 is the frame from before S1 is bound. A resumed scan starts from it and
            // binds a new S1, instead of stacking a second S1 binding on the first.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
            // The segment runs from iseg up to the cursor. At the start of a scan both are the
            // same list, so S1 holds nothing yet.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // S1 is bound to this very segatom object, and the setEnd calls below act on that same
            // object. Moving the cursor therefore widens S1 without adding another binding.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segatom));
            // The loop ends when the cursor reaches Compound.nil, which happens only when every
            // remaining element has failed.
            while(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // This is a reference comparison with the shared empty stream. A failed position
                // returns KStream.theEmptyStream itself, so any other object counts as at least
                // one candidate frame.
                if((object)(res = this.JoinEach(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = res;
                    Zenletia.Kablok.Runtime.utils.DelayedCallInterface delf_1_1 = this;
                    // Label 10 selects the case in call that resumes this scan one element further
                    // along.
                    int lbl_1_1 = 10;
                    object[] largs_1_1;
                    {
                        largs_1_1 = new object[5];
                        // The cursor is saved at the matching element, not past it. Case 10 takes
                        // its cdr before resuming, so the matched element is not tested again.
                        largs_1_1[0] = exp;
                        largs_1_1[1] = iseg;
                        // The saved frame is cframe2, which has no S1. The resumed call builds and
                        // binds a new SegmentAtom, so its setEnd calls act on that new object
                        // rather than on the one bound in frames already produced.
                        largs_1_1[2] = cframe2;
                        largs_1_1[3] = env;
                        largs_1_1[4] = globals;
                    }
                    // The frames found here are combined by interleave with a deferred
                    // continuation of the scan. Later split points are searched only when that
                    // continuation is called.
                    return o.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(delf_1_1, lbl_1_1, largs_1_1));
                }
                // The failed element moves into S1: after failing at a, S1 = a; after failing at
                // b, S1 = a b.
                exp = exp.cdr;
                segatom.setEnd(exp);
            }
            // Reached only with exp equal to Compound.nil. There JoinEach returns theEmptyStream,
            // so an empty list, or a list where no element matches, yields no frames.
            return this.JoinEach(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the element at the cursor with JoinExpression. For each frame that test produces,
        /// it binds the run after the element as S2. Returns theEmptyStream for an empty list, and
        /// JoinSegments relies on that to stop its scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // cframe already holds S1. JoinExpression adds Func2 and S3 for exp.car when that
                // element passes.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = this.JoinExpression(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface delf_1_2 = this;
                // Label 9 routes each frame from o to StartJoinFramed. state[0] is exp.cdr, the
                // part of the list after the matched element, which becomes S2.
                int lbl_1_2 = 9;
                object[] largs_1_2;
                {
                    largs_1_2 = new object[3];
                    largs_1_2[0] = exp.cdr;
                    largs_1_2[1] = env;
                    largs_1_2[2] = globals;
                }
                // flatmap hands each produced frame to call as arg, and case 9 casts it back to a
                // Frame.
                return o.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delf_1_2, lbl_1_2, largs_1_2));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second half of a match, reached from case 9. cframe already holds S1, Func2 and S3, and
        /// exp is everything after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartJoinFramed(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S2 to the segment from exp to the end of the list (Compound.nil), so S2 takes
        /// every element after the match, possibly none. The extended frame itself is returned as
        /// the stream, giving one frame per successful split point.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Passes the candidate element through WfeHelper.wfeCheckExpression. A null result fails
        /// this position with theEmptyStream. Any other result is treated as a Compound and handed
        /// to JoinKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != (object)null)
            {
                return this.JoinKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts the element only if its head is BitOrOperator, either bare or as the expression
        /// inside a typed expression. The head is bound as Func2, and the remaining items go to
        /// BindRest as S3. Example: (| c d) gives Func2 = | and S3 = c d, while (+ c d) gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty compound has no head to test, so it fails at the else branch.
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if(!(exp.car.equalp(Symbols.BitOrOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Func2 keeps the head exactly as written, including any typed wrapper.
                // ResultOfJoin later looks it up and applies it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                // Steps past the head so that only the operands are left for S3.
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S3 to the operand list from exp to its end and returns the frame as a one-frame
        /// stream. This finishes the frame that JoinEach then passes on through label 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Rebuilds the argument list with the matched element rewritten, then applies
        /// LessOrEqualOperator to it. From the inside out: Func2 is applied to the S3 operands,
        /// that result is wrapped in a one-element list and passed to ParenOperator, the
        /// ParenOperator result is consed onto the S2 run, and the S1 run is appended in front.
        /// Example: S1 = a b, Func2 = |, S3 = c d and S2 = e give LessOrEqualOperator the list (a b
        /// P e). Here P is ParenOperator applied to (R), and R is | applied to (c d).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResultOfJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.LessOrEqualOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Entry point of the closureid 2 pipeline. It works like StartJoin but runs through the
        /// methods suffixed Two and Three, so a match ends in ResultTwo and GreaterOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartJoinTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Empty starting frame; S1, Func2, S3 and S2 are all added on top of it during a
            // match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.JoinSegmentsTwo(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split-point scan for the closureid 2 pipeline, with the same steps as JoinSegments. S1
        /// grows as the cursor passes failing elements. The first position that yields frames is
        /// returned interleaved with a deferred resumption.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinSegmentsTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This frame has no S1; it is saved so that a resumed scan can bind a fresh
            // SegmentAtom for S1.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The S1 binding refers to segatom, which setEnd below keeps widening in place.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segatom));
            while(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if((object)(res = this.JoinEachTwo(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = res;
                    Zenletia.Kablok.Runtime.utils.DelayedCallInterface delf_1_3 = this;
                    // Label 7 is the case in call that resumes this scan. It takes the cdr of the
                    // saved cursor first.
                    int lbl_1_3 = 7;
                    object[] largs_1_3;
                    {
                        largs_1_3 = new object[5];
                        largs_1_3[0] = exp;
                        largs_1_3[1] = iseg;
                        largs_1_3[2] = cframe2;
                        largs_1_3[3] = env;
                        largs_1_3[4] = globals;
                    }
                    return o.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(delf_1_3, lbl_1_3, largs_1_3));
                }
                exp = exp.cdr;
                // Widens S1 so that it ends just before the new cursor.
                segatom.setEnd(exp);
            }
            // The cursor is Compound.nil here, so this returns theEmptyStream and the scan yields
            // nothing further.
            return this.JoinEachTwo(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests one element through JoinExpressionThree. Each resulting frame goes to label 6,
        /// which binds the remainder exp.cdr as S2 through StartJoinThree. An empty list gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinEachTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = this.JoinExpressionThree(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface delf_1_4 = this;
                // Label 6 maps to StartJoinThree in call. state carries the rest of the list, env
                // and globals.
                int lbl_1_4 = 6;
                object[] largs_1_4;
                {
                    largs_1_4 = new object[3];
                    largs_1_4[0] = exp.cdr;
                    largs_1_4[1] = env;
                    largs_1_4[2] = globals;
                }
                return o.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delf_1_4, lbl_1_4, largs_1_4));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reached from case 6 with a frame that already has S1, Func2 and S3. It binds S2 through
        /// BindThree.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartJoinThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindThree(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S2 to everything from exp to the list end, as BindSegment does, and returns the
        /// frame as the result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Same gate as JoinExpression. A null from wfeCheckExpression fails the position;
        /// otherwise the checked form goes to JoinKeywordThree.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinExpressionThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != (object)null)
            {
                return this.JoinKeywordThree((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same head test as JoinKeyword. Only BitOrOperator, bare or inside a typed expression,
        /// passes; it becomes Func2, and the operands go to BindRestThree.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinKeywordThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if(!(exp.car.equalp(Symbols.BitOrOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Func2 keeps the head as written, and ResultTwo applies it to S3.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindRestThree(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the operands as S3, from exp to the list end, completing the frame for the
        /// closureid 2 pipeline.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Builds the same rewritten list as ResultOfJoin: the S1 run, then ParenOperator over
        /// Func2 applied to S3, then the S2 run. It applies GreaterOperator to that list and is
        /// used by closureid 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResultTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.GreaterOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Entry point of the closureid 1 pipeline. The scan runs through the methods suffixed Four
        /// and Five and ends in ResultFive and LessOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartJoinFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.JoinSegmentsFour(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split-point scan for the closureid 1 pipeline, identical in structure to JoinSegments.
        /// S1 is the run before the cursor, and the first matching position is returned interleaved
        /// with a deferred resumption.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinSegmentsFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This frame has no S1; a resumed scan starts from it and binds a new segment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segatom));
            while(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if((object)(res = this.JoinEachFour(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = res;
                    Zenletia.Kablok.Runtime.utils.DelayedCallInterface delf_1_5 = this;
                    // Label 4 is the case in call that resumes this scan at the cdr of the saved
                    // cursor.
                    int lbl_1_5 = 4;
                    object[] largs_1_5;
                    {
                        largs_1_5 = new object[5];
                        largs_1_5[0] = exp;
                        largs_1_5[1] = iseg;
                        largs_1_5[2] = cframe2;
                        largs_1_5[3] = env;
                        largs_1_5[4] = globals;
                    }
                    return o.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(delf_1_5, lbl_1_5, largs_1_5));
                }
                exp = exp.cdr;
                // Widens S1 to end just before the new cursor position.
                segatom.setEnd(exp);
            }
            // Only reached at Compound.nil, where JoinEachFour gives theEmptyStream.
            return this.JoinEachFour(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests one element through JoinExpressionFive. Each resulting frame goes to label 3,
        /// which binds exp.cdr as S2 through StartJoinFive.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinEachFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = this.JoinExpressionFive(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface delf_1_6 = this;
                // Label 3 maps to StartJoinFive in call.
                int lbl_1_6 = 3;
                object[] largs_1_6;
                {
                    largs_1_6 = new object[3];
                    largs_1_6[0] = exp.cdr;
                    largs_1_6[1] = env;
                    largs_1_6[2] = globals;
                }
                return o.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delf_1_6, lbl_1_6, largs_1_6));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reached from case 3 with a frame holding S1, Func2 and S3. It binds the trailing run as
        /// S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartJoinFive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindFive(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S2 from exp to the list end and returns the frame as a one-frame stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// A null from wfeCheckExpression fails the position; otherwise the checked form goes to
        /// JoinKeywordFive.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinExpressionFive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != (object)null)
            {
                return this.JoinKeywordFive((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a compound headed by BitOrOperator, bare or typed. It binds that head as
        /// Func2 and passes the operands to BindRestFive.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinKeywordFive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if(!(exp.car.equalp(Symbols.BitOrOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindRestFive(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the operands as S3, from exp to the list end.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestFive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Same rewritten list as ResultOfJoin, with LessOperator as the outer operator; used by
        /// closureid 1. Example: S1 empty, Func2 = |, S3 = x and S2 = y give LessOperator the list
        /// (P y), where P is ParenOperator applied to (| applied to (x)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResultFive(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.LessOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Entry point of the closureid 0 pipeline. The scan runs through the methods suffixed Six
        /// and Seven and ends in ResultSeven and NotEqualsOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartJoinSix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.JoinSegmentsSix(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split-point scan for the closureid 0 pipeline, with the same steps as JoinSegments. S1
        /// widens past failing elements, and the first matching position is returned interleaved
        /// with a deferred resumption.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinSegmentsSix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This frame has no S1; it is saved so that resumption binds a new SegmentAtom rather
            // than widening the one already handed out.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, segatom));
            while(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if((object)(res = this.JoinEachSix(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = res;
                    Zenletia.Kablok.Runtime.utils.DelayedCallInterface delf_1_7 = this;
                    // Label 1 is the case in call that resumes this scan at the cdr of the saved
                    // cursor.
                    int lbl_1_7 = 1;
                    object[] largs_1_7;
                    {
                        largs_1_7 = new object[5];
                        largs_1_7[0] = exp;
                        largs_1_7[1] = iseg;
                        largs_1_7[2] = cframe2;
                        largs_1_7[3] = env;
                        largs_1_7[4] = globals;
                    }
                    return o.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(delf_1_7, lbl_1_7, largs_1_7));
                }
                exp = exp.cdr;
                // Widens S1 to end just before the new cursor position.
                segatom.setEnd(exp);
            }
            // The cursor is Compound.nil here, so the result is theEmptyStream.
            return this.JoinEachSix(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests one element through JoinExpressionSeven. Each resulting frame goes to label 0,
        /// which binds exp.cdr as S2 through StartJoinSeven.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinEachSix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = this.JoinExpressionSeven(exp.car, cframe, env, globals);
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface delf_1_8 = this;
                // Label 0 maps to StartJoinSeven in call.
                int lbl_1_8 = 0;
                object[] largs_1_8;
                {
                    largs_1_8 = new object[3];
                    largs_1_8[0] = exp.cdr;
                    largs_1_8[1] = env;
                    largs_1_8[2] = globals;
                }
                return o.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delf_1_8, lbl_1_8, largs_1_8));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reached from case 0 with a frame holding S1, Func2 and S3. It binds the trailing run as
        /// S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartJoinSeven(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSeven(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S2 from exp to the list end and returns the frame as a one-frame stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSeven(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// A null from wfeCheckExpression fails the position; otherwise the checked form goes to
        /// JoinKeywordSeven.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinExpressionSeven(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != (object)null)
            {
                return this.JoinKeywordSeven((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a compound headed by BitOrOperator, bare or typed. It binds that head as
        /// Func2 and passes the operands to BindRestSeven.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinKeywordSeven(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if(!(exp.car.equalp(Symbols.BitOrOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindRestSeven(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the operands as S3, from exp to the list end.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSeven(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Same rewritten list as ResultOfJoin, with NotEqualsOperator as the outer operator; used
        /// by closureid 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResultSeven(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.NotEqualsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Dispatcher for every deferred step. label picks the step, state is the array saved when
        /// the stream was built, and arg is the element the stream supplies. Each pipeline owns
        /// three labels. Labels 11, 8, 5 and 2 build a result from one frame; 10, 7, 4 and 1 resume
        /// a split-point scan; 9, 6, 3 and 0 bind S2 after a matched element. Any other label
        /// leaves result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch(label)
            {
                case 11:
                {
                    // Extends the closure's env with the frame at the head of arg. The extended
                    // environment is first stored in the static InternalFunction.addjoinresult, so
                    // that field holds whatever the most recent result case wrote. state[0] is the
                    // Globals saved by apply.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = this.ResultOfJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                }
                case 10:
                {
                    // state[0] is the cursor as it was when the match was found.
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
                    // Its cdr is the first position not yet tried, so the resumed scan does not
                    // repeat the matched element.
                    exp = exp.cdr;
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1];
                    // This is the frame saved without S1, so JoinSegments binds a fresh S1 running
                    // from iseg to the new cursor.
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2];
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3];
                    Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[4];
                    result = this.JoinSegments(exp, iseg, cframe, env, globals);
                    break;
                }
                case 9:
                {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1];
                    Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[2];
                    // arg is a frame from the element match, holding S1, Func2 and S3. state[0] is
                    // the list after that element, which becomes S2.
                    result = this.StartJoinFramed(exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, env, globals);
                    break;
                }
                case 8:
                {
                    // Result step for closureid 2. It extends env with the head frame of arg,
                    // records the result in the static field, and calls ResultTwo.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = this.ResultTwo(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                }
                case 7:
                {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
                    // Skips the matched element before resuming JoinSegmentsTwo.
                    exp = exp.cdr;
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1];
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2];
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3];
                    Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[4];
                    result = this.JoinSegmentsTwo(exp, iseg, cframe, env, globals);
                    break;
                }
                case 6:
                {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1];
                    Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[2];
                    // Binds S2 for the closureid 2 pipeline onto the frame passed as arg.
                    result = this.StartJoinThree(exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, env, globals);
                    break;
                }
                case 5:
                {
                    // Result step for closureid 1. It extends env with the head frame of arg and
                    // calls ResultFive.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = this.ResultFive(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                }
                case 4:
                {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
                    // Skips the matched element before resuming JoinSegmentsFour.
                    exp = exp.cdr;
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1];
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2];
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3];
                    Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[4];
                    result = this.JoinSegmentsFour(exp, iseg, cframe, env, globals);
                    break;
                }
                case 3:
                {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1];
                    Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[2];
                    // Binds S2 for the closureid 1 pipeline onto the frame passed as arg.
                    result = this.StartJoinFive(exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, env, globals);
                    break;
                }
                case 2:
                {
                    // Result step for closureid 0. It extends env with the head frame of arg and
                    // calls ResultSeven.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = this.ResultSeven(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                }
                case 1:
                {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
                    // Skips the matched element before resuming JoinSegmentsSix.
                    exp = exp.cdr;
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1];
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2];
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3];
                    Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[4];
                    result = this.JoinSegmentsSix(exp, iseg, cframe, env, globals);
                    break;
                }
                case 0:
                {
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1];
                    Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[2];
                    // Binds S2 for the closureid 0 pipeline onto the frame passed as arg.
                    result = this.StartJoinSeven(exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, env, globals);
                    break;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Selects the pipeline in apply: 3 is LessOrEqualOperator, 2 is GreaterOperator, 1 is
        /// LessOperator and 0 is NotEqualsOperator. The constructor sets it, and getcopy carries it
        /// over.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// cid becomes closureid, and env goes to the base ClosureAtom constructor.
        /// </summary>
        public CrossJoinClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the pipeline chosen by closureid on args. The exp parameter acts as a mode switch.
        /// When it is the CallXOperator object itself, every matching frame is rewritten lazily
        /// through flatmap; otherwise only the first frame is used and its result is returned
        /// directly. Example: closureid 1, args (a (| c) b) and exp not CallXOperator give
        /// LessOperator applied to (a P b), where P is ParenOperator applied to (| applied to (c)).
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Stays null when closureid is outside 0 to 3. Then no branch below runs, the fallback
            // check does not match, and apply returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable args_1_9 = null;
            if(this.closureid == 3)
            {
            
                args_1_9 = this.StartJoin(args, env, globals);
                // Any stream other than the shared theEmptyStream means at least one split point
                // matched.
                if(args_1_9 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Identity comparison: only the very CallXOperator object selects the
                    // all-results mode.
                    if((object)exp != (object)Symbols.CallXOperator)
                    {
                        // Only the head frame is used. Later split points behind the interleave
                        // continuation are not requested in this mode.
                        result = this.ResultOfJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args_1_9.getHead()), globals);
                    }
                    else
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = args_1_9;
                        Zenletia.Kablok.Runtime.utils.DelayedCallInterface delf_1_10 = this;
                        // Label 11 sends each frame to ResultOfJoin through call. globals is the
                        // only state it needs.
                        int lbl_1_10 = 11;
                        object[] largs_1_10;
                        {
                            largs_1_10 = new object[1];
                            largs_1_10[0] = globals;
                        }
                        result = o.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delf_1_10, lbl_1_10, largs_1_10));
                    }
                }
            }
            else
            {
            
            if(this.closureid == 2)
            {
            
                // GreaterOperator pipeline. The flow is the same as the closureid 3 branch, with
                // ResultTwo and label 8.
                args_1_9 = this.StartJoinTwo(args, env, globals);
                if(args_1_9 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if((object)exp != (object)Symbols.CallXOperator)
                    {
                        result = this.ResultTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args_1_9.getHead()), globals);
                    }
                    else
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = args_1_9;
                        Zenletia.Kablok.Runtime.utils.DelayedCallInterface delf_1_11 = this;
                        // Label 8 applies ResultTwo to each frame of the stream.
                        int lbl_1_11 = 8;
                        object[] largs_1_11;
                        {
                            largs_1_11 = new object[1];
                            largs_1_11[0] = globals;
                        }
                        result = o.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delf_1_11, lbl_1_11, largs_1_11));
                    }
                }
            }
            else
            {
            
            if(this.closureid == 1)
            {
            
                // LessOperator pipeline, using ResultFive and label 5.
                args_1_9 = this.StartJoinFour(args, env, globals);
                if(args_1_9 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if((object)exp != (object)Symbols.CallXOperator)
                    {
                        result = this.ResultFive(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args_1_9.getHead()), globals);
                    }
                    else
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = args_1_9;
                        Zenletia.Kablok.Runtime.utils.DelayedCallInterface delf_1_12 = this;
                        // Label 5 applies ResultFive to each frame of the stream.
                        int lbl_1_12 = 5;
                        object[] largs_1_12;
                        {
                            largs_1_12 = new object[1];
                            largs_1_12[0] = globals;
                        }
                        result = o.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delf_1_12, lbl_1_12, largs_1_12));
                    }
                }
            }
            else
            {
            
            if(this.closureid == 0)
            {
            
                // NotEqualsOperator pipeline, using ResultSeven and label 2.
                args_1_9 = this.StartJoinSix(args, env, globals);
                if(args_1_9 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if((object)exp != (object)Symbols.CallXOperator)
                    {
                        result = this.ResultSeven(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)args_1_9.getHead()), globals);
                    }
                    else
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = args_1_9;
                        Zenletia.Kablok.Runtime.utils.DelayedCallInterface delf_1_13 = this;
                        // Label 2 applies ResultSeven to each frame of the stream.
                        int lbl_1_13 = 2;
                        object[] largs_1_13;
                        {
                            largs_1_13 = new object[1];
                            largs_1_13[0] = globals;
                        }
                        result = o.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delf_1_13, lbl_1_13, largs_1_13));
                    }
                }
            }
            }
            }
            }
            // Fallback for when the chosen pipeline found no match. In all-results mode the answer
            // is an empty stream. Otherwise a symbol passed as exp is returned unchanged, and any
            // other exp raises OutOfTheLanguageException.
            if(args_1_9 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if((object)exp == (object)Symbols.CallXOperator)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A SymbolAtom is itself used as the result stream, so the unmatched form
                    // evaluates to that symbol.
                    if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds a new closure with the same closureid bound to the given environment. globals is
        /// passed as null, and the constructor shown does not read it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq.CrossJoinClosure(this.closureid, env, null);
        }
    }
}
