/*
 * Matches s-expression patterns over strings and returns Flowable streams of frames, where the
 * empty stream means no match and a returned frame means success. Each chain checks a functor head
 * with WfeHelper, takes the expected number of arguments, converts a string argument to a list of
 * characters, and then scans that list while storing segment bindings in the frame. A segment
 * bound by one chain under m138070 is read back by MatchSegmentElements. Separate launcher methods
 * check that a condition is constant and install two pattern variables into an environment.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
    #region Globals
    #endregion
    #region Class
    public partial class RuleClosure : ClosureAtom
    {
        #region Launcher methods 
        /// <summary>
        /// A symbolic argument raises an exception. Globals.FALSE is replaced by a stream built by
        /// applying looked-up environment functions and then flatmapping through an internal
        /// continuation. Any other argument is returned unchanged as its own result.
        /// </summary>
        public Flowable EvaluateConditional(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if(arg == Globals.FALSE)
				return env.lookupVariable(PatternSymbols.m138110).apply(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction(this,39,env,globals));
			else return arg;
        }
        /// <summary>
        /// After the same symbolic check, both branches give back the argument itself, because
        /// FALSE is detected by reference equality.
        /// </summary>
        public Flowable ReduceConditionalConstant(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if(arg == Globals.FALSE)
				return Globals.FALSE;
			else return arg;
        }
        /// <summary>
        /// Sets m137784 first and forces every one of its solutions eagerly, then sets z1137783;
        /// only the second setVariable result is returned.
        /// </summary>
        public Flowable InstallMatcherRules(Environment env, Globals globals)
        {
            env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m138102).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)))),null,globals)).forceAllSolutions();
            return env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m138104).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals));
        }
        /// <summary>
        /// Has the same body as InstallMatcherRules and sets the same two variables in the same
        /// order.
        /// </summary>
        public Flowable InstallMatcherRuleSet(Environment env, Globals globals)
        {
            env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m138102).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)))),null,globals)).forceAllSolutions();
            return env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m138104).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals));
        }
        #endregion
        #region SchemeMatcher
        /// <summary>
        /// Succeeds only when exp is a call to functor z1138049; its argument list goes on to
        /// MatchArgumentList2.
        /// </summary>
        public Flowable MatchFunctorArguments2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.z1138049)) != null) return MatchArgumentList2((Compound)exp.cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument must satisfy MatchFunctorHead2, and each frame it yields is passed to
        /// a continuation that also holds the remaining arguments. An empty argument list fails.
        /// </summary>
        public Flowable MatchArgumentList2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchFunctorHead2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,38,exp.cdr,env,globals));
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one element; both an empty list and a longer list yield the empty
        /// stream.
        /// </summary>
        public Flowable MatchSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            return MatchStringAtom2(exp.car, cframe, env, globals);
        }
        public Flowable MatchStringAtom2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) return MatchCharSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentElements(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks that exp repeats, character by character, the segment already bound under
        /// m138070, from its start up to its end. A binding that is not a SegmentAtom throws.
        /// </summary>
        public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			Compound endp = null;
			Compound oldpatt = null;
            // Only the first value of the binding is used.
            Sexp oldSeg = cframe.getBinding(PatternSymbols.m138070).firstValue();
            if(oldSeg is SegmentAtom)
			{
				SegmentAtom seg = (SegmentAtom) oldSeg;
				endp = seg.getEnd();
				oldpatt = seg.getStart();
			}
			else
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			// Start and end are compared by reference, so the walk stops at the exact cell where
			// the segment ends. Example: a segment covering a b compared against a b c passes this
			// loop, then fails in MatchEndOfSequence because c is left over.
			while(oldpatt != endp)
			{
				if(exp != Compound.nil)
				{
					if(!exp.car.equalp(oldpatt.car))
						return KStream.theEmptyStream;
				}
				else
					return KStream.theEmptyStream;
				oldpatt = oldpatt.cdr;
				exp = exp.cdr;
			}
            return MatchEndOfSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds, by returning the frame unchanged, only when the input is fully consumed.
        /// </summary>
        public Flowable MatchEndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Accepts only a call to functor m137814 whose single argument is a string.
        /// </summary>
        public Flowable MatchFunctorHead2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.m137814)) != null) return MatchRestArguments2((Compound)exp.cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchRestArguments2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            return MatchStringTerm(exp.car, cframe, env, globals);
        }
        public Flowable MatchStringTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) return MatchSegmentStart(((StringAtom)exp).toCharList(), cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Begins the leading segment as empty, with both its start and its current end at the head
        /// of the list.
        /// </summary>
        public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentRepeat(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Grows the segment bound under m138070 one cell at a time until MatchSegmentTail succeeds
        /// at the current position. The first success is interleaved with a lazy promise that
        /// carries the position and the original frame, so further alternatives are produced only
        /// on demand.
        /// </summary>
        public Flowable MatchSegmentRepeat(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            var cframeCopy = cframe;
            Flowable tempFlowable = null;
            // The SegmentAtom is created once and extended in place with setEnd, so it is not
            // rebound on each step.
            SegmentAtom cseg = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(PatternSymbols.m138070, cseg));
			while (exp != Compound.nil)
			{
				tempFlowable = MatchSegmentTail(exp, cframe, env, globals);
				// Example with a delimiter D: for a b D c, positions a and b fail, the segment
				// grows to a b, and the tail succeeds at D.
				if (tempFlowable != KStream.theEmptyStream)
				{
					return tempFlowable.interleave(new GenericPromise(this,37,exp,iseg,cframeCopy,env,globals));
				}
				else
				{
					exp = exp.cdr;
					cseg.setEnd(exp);
				}
			}
            // At this point exp is nil, so MatchSegmentTail yields the empty stream.
            return MatchSegmentTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// The current cell must equal the delimiter constant z1138055. The remainder after the
        /// delimiter starts the second segment.
        /// </summary>
        public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if (exp != Compound.nil && exp.car.equalp(SyntaxConstants.z1138055))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
            return MatchSequenceItems(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds m138060 to a segment starting at the remainder and extends it over every element
        /// that is not the delimiter.
        /// </summary>
        public Flowable MatchSequenceItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            var cframeCopy = cframe;
            Flowable stuff = null;
            SegmentAtom cseg = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(PatternSymbols.m138060, cseg));
			while (exp != Compound.nil)
			{
				// Each element is checked against cframeCopy, not against the frame that holds the
				// m138060 binding.
				stuff = MatchOptionalEnd(exp.car, cframeCopy, env, globals);
				if (stuff != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single resulting frame is carried forward in the loop. Several results are
					// instead handed, together with the rest of the list, to a flatmap
					// continuation.
					if(stuff.isSingletonStream())
					{
						cframeCopy = (Frame) stuff.getHead();
					}
					else
					{
                        return stuff.flatmap(new GenericInternalFunction(this,36,exp,iseg,env,globals));
					}
				}
				else
				{
					// Reaching a delimiter leaves exp non-nil, so MatchEmptyTail fails. A second
					// delimiter therefore rejects the whole match.
					return MatchEmptyTail(exp, cframe, env, globals);
				}
				cseg.setEnd(exp);
			}
            // When the list is exhausted, the frame with the m138060 binding is returned. In the a
            // b D c example, m138070 covers a b and m138060 covers c.
            return MatchEmptyTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Inverts MatchEmptyAtom: the delimiter fails, and any other element returns the frame.
        /// </summary>
        public Flowable MatchOptionalEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (MatchEmptyAtom(exp, cframe, env, globals) != KStream.theEmptyStream) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable MatchEmptyAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(SyntaxConstants.z1138055)) return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Accepts a call to functor m137822 and matches its first argument with z1138279, chaining
        /// the rest through a continuation. An empty argument list fails.
        /// </summary>
        public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.m137822)) != null) return MatchFunctorArgs((Compound)exp.cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return z1138279(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,35,exp.cdr,env,globals));
            else return KStream.theEmptyStream;
        }
        public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds z1137819 to a segment from exp to the end of the list and returns the extended
        /// frame as a one-result success.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(PatternSymbols.z1137819, new SegmentAtom(exp, Compound.nil)));
        }
        #endregion
    }
    #endregion
}
