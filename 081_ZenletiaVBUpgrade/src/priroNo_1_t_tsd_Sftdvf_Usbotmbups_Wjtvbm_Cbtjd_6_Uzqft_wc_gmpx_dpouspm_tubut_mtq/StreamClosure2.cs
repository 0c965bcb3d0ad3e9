/*
 * Implements three rewrite rules for a switch-like s-expression form, and closureid picks the
 * rule. Each rule matches the argument list against a pattern and collects bindings in a Frame. It
 * then builds a replacement expression from operators and bound values looked up in an environment
 * extended with that frame. Rule 2 takes an expression and a segment of cases; rule 1 takes an
 * expression, leading comment statements and a default case; rule 0 takes an expression, leading
 * comments and a case with conditions, and recurses on the remaining cases. Match steps return
 * KStream.theEmptyStream on failure or a frame on success; steps that must run over several frames
 * go through flatmap or interleave with GenericInternalFunction or GenericPromise objects, whose
 * numeric label and state array lead back into call. apply is the entry point; its exp argument
 * decides whether only the first frame or every frame is built.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
    [System.Serializable()]
    public class StreamClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
	/// <summary>
	/// Chooses the rule apply runs: 2, 1 or 0 each select their own matcher and builder, and
	/// getcopy carries the number over to the copy.
	/// </summary>
	public int closureid = 0;
        //This is the constructor with a constructor argument
        public StreamClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            // Only cid is stored here; globals is not kept, and env is handed to the base
            // constructor, which is where the env member read by call and apply comes from.
            this.closureid = cid;
        }

        //here begins the reu=implementation of the first match function
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rule 2's matcher. The frame starts empty and gains one binding per pattern variable;
            // an empty argument list fails at once with the empty stream.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first argument, whatever its shape, becomes ExprSymbol, and exp then moves
                // on to the remaining arguments.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExprSymbol, exp.car));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Passes only when exactly one argument remains, so the whole list must have two
            // items: for (x seg) matching continues with seg, while (x) or (x seg y) yield the
            // empty stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.EvaluateSegmentAtom(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The second argument must be a SegmentAtom, and its contents from segmentValue are
        /// matched as a list; any other atom or compound fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return this.EvaluateSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the segment match with the start and the current position both at the head of the
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSegmentArgument(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Cases to a new SegmentAtom covering the whole list from exp to nil, with no
            // check on the items, so an empty segment also matches; the extended frame itself is
            // returned, and apply reads it back with getHead.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Cases, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsOfBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Builds rule 2's result: the ExprSymbol value is put in front of the items of the
            // Cases value, and that list is passed to the ConvertSwitchToIf operator. env must
            // already be extended with the matched frame, as apply and call label 8 arrange,
            // because ExprSymbol and Cases are looked up in it.
            return env.lookupVariable(VbSymbolAtoms.ConvertSwitchToIf).apply(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.Cases).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }





        //here begins the reu=implementation of the first match function
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rule 1's matcher has the same first step as rule 2: the first argument is bound to
            // ExprSymbol, and an empty list fails.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExprSymbol, exp.car));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Both segment pointers start at the second argument, so the Comments segment begins
            // empty.
            return this.SequenceSegmentArguments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedily takes the longest run of leading VbCommentStatement items into Comments, then
        /// matches the rest of the list as the case. cframe1 is the frame without the Comments
        /// binding and is threaded through the per-item check. cframe holds the binding, whose
        /// SegmentAtom sa is moved with setEnd as the run grows, so the frame passed on sees the
        /// final extent. Example: for (c1 c2 k), the loop advances twice, Comments covers c1 and
        /// c2, and MapRemainingArguments starts at k. The run is never shortened afterwards.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match65137 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
            // The start is iseg and the end is exp. On the first call they are the same list, so
            // the segment is empty; on re-entry through call label 6, iseg still points at the
            // first comment.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Comments, sa));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first non-comment item ends the run, and that item is then matched as the
                // case.
                if ((match65137 = this.CheckSegmentType(exp.car, cframe1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return this.MapRemainingArguments(exp, cframe, env, globals);
                }
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
                // A successful check returns a frame, which is used as a one-item stream; its head
                // becomes the frame for checking the next item.
                if (match65137.isSingletonStream())
                {
                    cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)match65137.getHead();
                }
                else
                {
                    // If the check yields several frames, each one resumes this loop through call
                    // label 6 with the rest of the list and the same segment start, so a fresh
                    // SegmentAtom and Comments binding are built for each frame.
                    return match65137.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp, iseg, env, globals }));
                }
                // Extends Comments over the item just accepted. sa is already inside cframe's
                // binding, so no rebinding is needed.
                sa.setEnd(exp);
            }
            // Reached when the list runs out with only comments. MapRemainingArguments then gets
            // nil and returns the empty stream, so rule 1 needs a case after the comments.
            return this.MapRemainingArguments(exp, cframe, env, globals);
        }


        //match is a boolean function
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Succeeds only for items that AMHelper.isType reports as VbCommentStatement. On
            // success the frame is returned unchanged, so no binding is added for each comment.
            if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbCommentStatement, exp, env, globals)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }




        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapRemainingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matches exp.car as the case. Each frame that match produces continues through call
            // label 5 with the items after the case, which become UnreachableCases. A nil list
            // fails.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.EvaluateFunctorArgument(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds everything from exp to the end of the list as UnreachableCases, with no check
            // on the items; an empty tail gives an empty segment and still succeeds.
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.UnreachableCases, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-null result from wfeFunctorCheckExpression with CaseMarker counts as a match.
            // That result replaces exp, and its cdr, the list after the functor, is matched next.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker)) != null)
            {
                return this.EvaluateRestFunctorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The case must have at least one argument. Its first argument has to be the bare
            // DefaultMarker form, and each frame from that match continues through call label 4
            // with the arguments after it.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.EvaluateFunctorOperator(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts exactly one remaining item and binds it to Stat: for (default s), Stat is s,
            // while (default) and (default s t) fail.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Stat, exp.car));
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The first case argument must have DefaultMarker as its functor and nothing after it;
            // ReturnFrameIfNil checks the part after it.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.DefaultMarker)) != null)
            {
                return this.ReturnFrameIfNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds with the unchanged frame only on an empty list: the DefaultMarker form with
            // no arguments passes, and with any argument it fails.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }



        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNestedAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Builds rule 1's result. ToResArrow is applied to a one-item list holding the
            // Comments value, and that result is crossAppended in front of a one-item list holding
            // ToResArrow applied to Stat; SeqOperator receives the combined list. env must contain
            // the matched frame, as in ApplyConsOfBindings.
            return env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.Comments).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.Stat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }





        //here begins the reu=implementation of the first match function
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOfSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rule 0's matcher starts like the other two: it binds the first argument to
            // ExprSymbol and fails on an empty list.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExprSymbol, exp.car));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The Comments segment again begins empty at the second argument.
            return this.ProcessSegmentStream(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Runs the same greedy comment scan as SequenceSegmentArguments. It differs only in using
        /// CheckSegmentOrFrame as the per-item check, call label 2 as the re-entry point for a
        /// multi-frame result, and MapRestOfArguments for the case. Example: for (x c k1 k2),
        /// Comments covers c and matching continues at (k1 k2), with k1 as the case.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match65137 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
            // The start stays at iseg while the end moves forward; on a call from
            // BindFirstOfSequence, both are the same list.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Comments, sa));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first non-comment item ends the run here and is matched as the case.
                if ((match65137 = this.CheckSegmentOrFrame(exp.car, cframe1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return this.MapRestOfArguments(exp, cframe, env, globals);
                }
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
                if (match65137.isSingletonStream())
                {
                    // With a single frame, the scan simply continues from that frame.
                    cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)match65137.getHead();
                }
                else
                {
                    // Label 2 resumes this method for each frame, with the list after the accepted
                    // item and the original segment start.
                    return match65137.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
                }
                // Widens Comments, already bound in cframe, to include the accepted item.
                sa.setEnd(exp);
            }
            // Only comments and no case are left, so MapRestOfArguments fails on nil.
            return this.MapRestOfArguments(exp, cframe, env, globals);
        }


        //match is a boolean function
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentOrFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Uses the same test as CheckSegmentType: a VbCommentStatement passes and returns the
            // frame unchanged, and anything else fails.
            if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbCommentStatement, exp, env, globals)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }




        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapRestOfArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first non-comment item must be a CaseMarker form. Each frame from its match
                // continues through call label 1, where the items after it become RestCases.
                return this.EvaluateFunctorTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFromCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts the RestCases segment at the first item after the matched case.
            return this.BindSegmentDefinition(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds all items after the first case to RestCases without checking them. An empty
            // tail gives an empty segment, which BuildCombinedStream tests with IsEmptySegment.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.RestCases, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires the CaseMarker functor, then passes the case's arguments on to be split
            // into conditions and a statement.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker)) != null)
            {
                return this.EvaluateTailArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Begins the Conditions segment empty at the first case argument.
            return this.InterleaveArguments(exp, exp, cframe, env, globals);
        }

        //here begins the reu=implementation of the second match function
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Splits the case arguments so that Conditions holds all but the last and
            // StatementName holds the last. cframe1 keeps the frame from before the Conditions
            // binding, for the alternative the promise resumes. Example: for (c1 c2 s),
            // BindLastOfArguments fails at (c1 c2 s) and at (c2 s), sa grows to cover c1 and c2,
            // and at (s) StatementName is bound to s.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match65136 = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // sa is bound before the loop and then extended in place with setEnd, so the frame
            // returned at the match sees every condition skipped so far.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Conditions, sa));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A failure here only means more than one item remains. The item is added to
                // Conditions and the scan moves on.
                if ((match65136 = this.BindLastOfArguments(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
                    sa.setEnd(exp);
                    continue;
                }
                // interleave joins the match with a GenericPromise for label 0, which restarts the
                // split one item further on, from cframe1 and with the same segment start. Since
                // the match happens at the last item, that restart gets nil and yields the empty
                // stream.
                return match65136.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, iseg, cframe1, env, globals }));
            }
            // Reached only when the case has no arguments; BindLastOfArguments then fails on nil.
            return this.BindLastOfArguments(exp, cframe, env, globals);
        }


        //match is a boolean function
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastOfArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds only on a one-item list and binds StatementName to that item; nil, or two
            // or more items, fail.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.StatementName, exp.car));
            return cframe;
        }




        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCombinedStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Builds rule 0's result. SeqOperator receives the ToResArrow result for Comments,
            // crossAppended in front of a one-item list holding an IfOperator form. IfOperator
            // gets, in order: SwitchConditionsToIfCondition applied to ExprSymbol followed by the
            // Conditions items, then ToResArrow applied to StatementName, then the items of the
            // else part. The else part is ConvertCasesToElseif applied to ExprSymbol and the
            // RestCases items when IsEmptySegment's head is Globals.FALSE, and otherwise
            // NopOperator applied to an empty list.
            return env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.Comments).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(env.lookupVariable(VbSymbolAtoms.IfOperator).apply(env.lookupVariable(VbSymbolAtoms.SwitchConditionsToIfCondition).apply(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.Conditions).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.StatementName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((env.lookupVariable(VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(VbSymbolAtoms.RestCases).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.ConvertCasesToElseif).apply(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.RestCases).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(VbSymbolAtoms.NopOperator).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        //Main matchfunction call method
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // Dispatches continuations: label picks the step to resume, state holds what that step
            // captured when its GenericInternalFunction or GenericPromise was built, and arg is
            // the item handed over by the stream. Labels 8, 7 and 3 are the build steps of rules
            // 2, 1 and 0; labels 6 and 2 resume the comment scans; labels 5, 4 and 1 continue the
            // case matches; label 0 is the promise that restarts the condition split.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match65137 = null;
            switch (label)
            {
                case 8:
                    // The build labels adjoin arg.getHead() onto the closure's env, while the
                    // matching labels cast arg itself to Frame. The static
                    // InternalFunction.addjoinresult is read on the very next line, before any
                    // other build label can overwrite it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    match65137 = this.ApplyConsOfBindings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 7:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    match65137 = this.BuildNestedAppend(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 6:
                    // Label 6: state is {rest of list, segment start, env, globals} from
                    // SequenceSegmentArguments, and arg is the frame the scan resumes from.
                    match65137 = this.SequenceSegmentArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 5:
                    // Label 5: state is {items after the case, env, globals}, so that tail is
                    // bound to UnreachableCases on arg.
                    match65137 = this.BindRestArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 4:
                    // Label 4: state holds the case arguments after the DefaultMarker form, and
                    // these must be exactly the one statement.
                    match65137 = this.BindLastArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 3:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    match65137 = this.BuildCombinedStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 2:
                    // Label 2 resumes ProcessSegmentStream with the same state layout as label 6.
                    match65137 = this.ProcessSegmentStream((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 1:
                    // Label 1 binds RestCases on arg from the tail saved in state[0].
                    match65137 = this.BindSegmentFromCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:
                    // Label 0 ignores arg. It restarts the split at the cdr of the saved list,
                    // from the saved frame cframe1 and the saved segment start.
                    match65137 = this.InterleaveArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
            }
            return match65137;
        }

        

        //Main apply method- where everything starts.
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Runs the matcher that closureid selects on args and, if it succeeds, builds the
            // rewrite. When exp is CallXOperator, which is compared by reference, every frame in
            // the match stream is built through flatmap with labels 8, 7 or 3, giving a stream of
            // results. For any other exp, only the first frame, taken with getHead, is adjoined to
            // env and built directly.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match65137 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matcharg65137 = null;
            switch (this.closureid)
            {
                case 2:
                    // matcharg65137 receives either the empty stream or the frame result of rule
                    // 2's matcher.
                    matcharg65137 = this.BindHeadAndEvaluate(args, env, globals);
                    if (matcharg65137 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != VbSymbolAtoms.CallXOperator)
                        {
                            match65137 = this.ApplyConsOfBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matcharg65137.getHead()), globals);
                        }
                        else
                        {
                            // state carries only globals; call label 8 adjoins each frame and runs
                            // ApplyConsOfBindings.
                            match65137 = matcharg65137.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    // Rule 1: a match is built by BuildNestedAppend, directly or through call
                    // label 7.
                    matcharg65137 = this.BindFirstArgument(args, env, globals);
                    if (matcharg65137 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != VbSymbolAtoms.CallXOperator)
                        {
                            match65137 = this.BuildNestedAppend(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matcharg65137.getHead()), globals);
                        }
                        else
                        {
                            match65137 = matcharg65137.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    // Rule 0: a match is built by BuildCombinedStream, directly or through call
                    // label 3.
                    matcharg65137 = this.BindFirstOfSequence(args, env, globals);
                    if (matcharg65137 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != VbSymbolAtoms.CallXOperator)
                        {
                            match65137 = this.BuildCombinedStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matcharg65137.getHead()), globals);
                        }
                        else
                        {
                            match65137 = matcharg65137.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
            }
            // On a failed match, the result depends on exp: CallXOperator gets the empty stream, a
            // SymbolAtom is returned as it is, and anything else raises OutOfTheLanguageException
            // carrying exp.
            if (matcharg65137 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == VbSymbolAtoms.CallXOperator)
                {
                    match65137 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        match65137 = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return match65137;
        }




        //clone generator.
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps the rule number but takes the new env; globals is passed as null, and
            // the constructor does not store it anyway.
            return new StreamClosure2(this.closureid, env, null);
        }
    }
}
