/*
 * Matches expressions against functors with no arguments, for a boolean form that works over
 * streams of frames. On success a matcher yields the current frame as a one-element result; on
 * failure it yields the shared KStream.theEmptyStream. Test helpers reject symbolic conditions and
 * pass constants through. The heads of the Type and Modifiers variables in the environment feed
 * two searches, and each search's outcome becomes TRUE or FALSE by a reference comparison with the
 * empty stream. The segment search walks a list, binding S1 to the prefix before each candidate
 * element, and defers later alternatives through GenericPromise and interleave.
 */
namespace TyperCorrector
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    public partial class BooleanFormAtom : ClosureAtom
    {
        /// <summary>
        /// Succeeds only when exp is the very Compound.nil instance, meaning no arguments are left;
        /// any other list yields no solutions.
        /// </summary>
        public Flowable FrameOrEmptyStream(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                // A Frame is itself a Flowable, so returning it unchanged gives a stream with
                // exactly one solution.
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A symbolic argument throws UnknownErrorException; otherwise the constant comes back as
        /// is, so FALSE stays FALSE and any other constant counts as true.
        /// </summary>
        public Flowable EvaluateTestConstant(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (object.ReferenceEquals(arg, Globals.FALSE))
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        
        public Flowable EvaluateNegatedCondition(Environment env, Globals globals)
        {
            Flowable condition;
            // Negates the head of the IsType binding: any value other than the FALSE instance
            // becomes FALSE, and FALSE becomes TRUE.
            if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.IsType).getHead(), Globals.FALSE))
            {
                condition = Globals.FALSE;
            }
            else
            {
                condition = Globals.TRUE;
            }
            // The negated constant is passed to the continuation built with index 4 and the
            // current env and globals.
            return condition.flatmap(new GenericInternalFunction(this, 4, env, globals));
        }
        
        public Flowable EvaluateAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateBranches(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Short-circuit or: a non-FALSE constant is returned at once, and the Type search below
        /// never runs.
        /// </summary>
        public Flowable EvaluateConditionalOr(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (!object.ReferenceEquals(arg, Globals.FALSE))
            {
                return arg;
            }
            else
            {
                // Only when the first operand is FALSE does the Type search run, with its TRUE or
                // FALSE outcome handed to the continuation built with index 3.
                return this.EvaluateAnyBranch(env, globals).flatmap(new GenericInternalFunction(this, 3, env, globals));
            }
        }
        
        public Flowable EvaluateAnyBranch(Environment env, Globals globals)
        {
            Sexp exp;
            // The head of the Type binding is the expression to match, starting from the empty
            // PairFrame.nil.
            exp = env.lookupVariable(SymbolCatalog.Type).getHead();
            Flowable result;
            result = null;
            Frame cframe;
            cframe = PairFrame.nil;
            // Success is decided by a reference comparison with the shared empty stream, without
            // pulling any element from result.
            if (!object.ReferenceEquals((result = this.EvaluateRemainingBranches(exp, cframe, env, globals)), KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }
        }
        
        public Flowable EvaluateRemainingBranches(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframeold;
            cframeold = cframe;
            Flowable result;
            result = null;
            // The first alternative matches exp as an AmpVariant term with no arguments.
            result = this.EvaluateSequenceTail(exp, cframe, env, globals);
            // Later alternatives are deferred in a GenericPromise built from the original frame
            // and interleaved after the first, so they are evaluated only if the stream is
            // consumed further.
            return result.interleave(new GenericPromise(this, 2, exp, cframeold, env, globals));
        }
        
        public Flowable ForwardSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateSequence(exp, cframe, env, globals);
        }
        
        public Flowable EvaluateSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound matched;
            // wfeFunctorCheckExpression gives null when exp lacks the AmpObject functor; otherwise
            // the cdr of the match holds its arguments, which must be empty.
            if (!object.ReferenceEquals((matched = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpObject)), null))
            {
                return this.ReturnFrameAtEnd(matched.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns cframe unchanged when exp is Compound.nil, else the empty stream.
        /// </summary>
        public Flowable ReturnFrameAtEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateSequenceTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound matched;
            if (!object.ReferenceEquals((matched = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVariant)), null))
            {
                return this.ReturnFrameWhenNil(matched.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ReturnFrameWhenNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same contract as EvaluateTestConstant: throws on symbolic input and otherwise returns
        /// the constant.
        /// </summary>
        public Flowable EvaluateTestValue(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (object.ReferenceEquals(arg, Globals.FALSE))
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        
        public Flowable EvaluateBranches(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound matched;
            if (!object.ReferenceEquals((matched = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVariant)), null))
            {
                return this.ReturnEnvironmentIfNil(matched.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ReturnEnvironmentIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateRepeatedSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound matched;
            // Matches an AmpVoid term with no arguments; a null match or any argument yields the
            // empty stream.
            if (!object.ReferenceEquals((matched = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVoid)), null))
            {
                return this.ReturnFrameIfEmpty(matched.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateAllBranches(Environment env, Globals globals)
        {
            Sexp exp;
            // The head of the Modifiers binding is the value searched, starting from an empty
            // frame.
            exp = env.lookupVariable(SymbolCatalog.Modifiers).getHead();
            Flowable result;
            result = null;
            // TRUE here means EvaluateEachBranch returned a frame, which happens only when the
            // segment search found nothing.
            if (!object.ReferenceEquals((result = this.EvaluateEachBranch(exp, PairFrame.nil, env, globals)), KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }
        }
        
        public Flowable EvaluateEachBranch(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Negation as failure: any result from the segment search makes this branch fail. When
            // the search fails, the unchanged frame is the single solution, so no bindings from
            // the search escape.
            if (!object.ReferenceEquals(this.EvaluateSegmentBranch(expr, cframe, env, globals), KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        
        public Flowable EvaluateSegmentBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A value that is not a SegmentAtom cannot match and yields no solutions.
            if ((exp is SegmentAtom))
            {
                return this.EvaluateSegmentBody(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateSegmentSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// exp is the moving cursor and iseg the fixed start of the list. S1 is bound once to a
        /// SegmentAtom from iseg up to the cursor, which starts empty.
        /// </summary>
        public Flowable EvaluateSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframeold;
            cframeold = cframe;
            Flowable result;
            result = null;
            SegmentAtom asSegment;
            asSegment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, asSegment));
            while (!object.ReferenceEquals(exp, Compound.nil))
            {
                // At the first position whose element matches, the result is returned with the
                // later positions deferred in a GenericPromise that holds the current cursor, iseg
                // and the frame without S1.
                if (!object.ReferenceEquals((result = this.EvaluateSegmentHead(exp, cframe, env, globals)), KStream.theEmptyStream))
                {
                    return result.interleave(new GenericPromise(this, 1, exp, iseg, cframeold, env, globals));
                }
                exp = exp.cdr;
                // setEnd changes the atom already bound in cframe, so S1 grows over every element
                // skipped. Example: for the list a, p, b with p an AmpPrivate term, a fails, the
                // cursor moves to p, and S1 covers just a when p matches.
                asSegment.setEnd(exp);
            }
            // With the cursor at nil this call returns the empty stream, so running off the end of
            // the list means no match.
            return this.EvaluateSegmentHead(exp, cframe, env, globals);
        }
        
        public Flowable EvaluateSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!object.ReferenceEquals(exp, Compound.nil))
            {
                // The element is matched first, and its frame then flows to the continuation built
                // with index 0 together with exp.cdr, the elements after the match.
                return this.EvaluateBindingHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentValue2(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentValue2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The SegmentAtom runs from exp to Compound.nil, so S2 covers every element from exp
            // to the end of the list.
            return cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable EvaluateBindingHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound matched;
            // Matches an AmpPrivate term with no arguments; the frame passes through without new
            // bindings.
            if (!object.ReferenceEquals((matched = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpPrivate)), null))
            {
                return this.ReturnFrameAfterBinding(matched.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ReturnFrameAfterBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
