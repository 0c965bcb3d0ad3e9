/*
 * Tests whether a call's single string argument ends in a fixed four-element character suffix and,
 * on a match, hands the part before that suffix to two closures looked up in the environment. The
 * closure id picks one of four matcher chains; each chain differs only in the four atoms it
 * compares. Each chain runs apply, then Run…Pattern, then Run…StringPattern, then Run…CharPattern,
 * then Run…SegmentPattern, which calls Match…FramePattern at each split point. A successful match
 * yields a frame binding Symbols.LibraryNameAtom to the prefix segment, and Expand…FramePattern
 * consumes that frame. The call method is the shared re-entry point for deferred stream work,
 * keyed by the integer labels that apply and the segment scanners pass in.
 */
using System;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
    /// <summary>
    /// Closure atom whose behaviour is chosen entirely by closureid; the environment it captures is
    /// inherited from ClosureAtom and read through the env member.
    /// </summary>
    [Serializable()]
    public class PatternClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

    /// <summary>
    /// Selects the matcher chain in apply: 3 runs the first chain, 2 the second, 1 the third and 0
    /// the fourth. Any other value matches no case, leaves e null and makes apply return null.
    /// </summary>
    public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored, so each use of globals comes from the arguments of
        /// apply or call. The environment goes to the base class, and the expand steps adjoin
        /// matched frames onto it.
        /// </summary>
        public PatternClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):  base(env)
        {
    closureid = cid;
        }
        
        /// <summary>
        /// Runs the chain chosen by closureid on args. When the chain yields frames and exp is not
        /// Symbols.CallXOperatorAtom, only the first frame is expanded. When exp is that atom,
        /// every frame is expanded through flatmap. When nothing matches, the result depends on
        /// exp, as handled after the switch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;

        Zenletia.Kablok.Runtime.evaluator.streams.Flowable e = null;
            // Each case pairs a chain with an odd call label: 3 uses 7, 2 uses 5, 1 uses 3 and 0
            // uses 1. The even label just below each odd one is used by that chain's segment
            // scanner for its continuation promise.
            switch(closureid)
            {
            case 3: 
            {
                // Returns KStream.theEmptyStream unless args is a one-element list holding a
                // string that ends in this chain's suffix.
                e = RunFirstPattern(args,env,globals);
                if (e != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Identity comparison against the symbol object. Any other exp takes the
                    // single-result path.
                    if (exp != Symbols.CallXOperatorAtom)
                    {
                        // Only the head frame is used here. It is adjoined onto the captured
                        // environment so that Symbols.LibraryNameAtom resolves to the matched
                        // prefix while ExpandFramePattern runs.
                        res = ExpandFramePattern(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)e.getHead())), globals);
                    }
                    else
                    {
                        // Each frame in e reaches call with label 7 as arg, and state[0] carries
                        // globals. Label 7 repeats the adjoin-and-expand step of the other branch,
                        // but for every frame.
                        res = (e).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals }));
                    }
                }
                
                break;
            }

            case 2: 
            {
                // Same shape as case 3 but for the second chain. Its frames go to
                // ExpandSecondFramePattern, directly or through call label 5.
                e = RunSecondPattern(args,env,globals);
                if (e != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != Symbols.CallXOperatorAtom)
                    {
                        res = ExpandSecondFramePattern(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)e.getHead())), globals);
                    }
                    else
                    {
                        res = (e).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
                    }
                }
                
                break;
            }

            case 1: 
            {
                // Third chain. Its all-results path goes through call label 3, which expands with
                // ExpandThirdFramePattern.
                e = RunThirdPattern(args,env,globals);
                if (e != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != Symbols.CallXOperatorAtom)
                    {
                        res = ExpandThirdFramePattern(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)e.getHead())), globals);
                    }
                    else
                    {
                        res = (e).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                    }
                }
                
                break;
            }

            case 0: 
            {
                // Fourth chain. Its all-results path goes through call label 1, which expands with
                // ExpandFourthFramePattern.
                e = RunFourthPattern(args,env,globals);
                if (e != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != Symbols.CallXOperatorAtom)
                    {
                        res = ExpandFourthFramePattern(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)e.getHead())), globals);
                    }
                    else
                    {
                        res = (e).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                    }
                }
                
                break;
            }

            }
            // Reached only when the chosen chain found no match, whether the argument was not a
            // one-element string list or the string lacked the suffix. A null e from an unmatched
            // closureid skips this block.
            if (e == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // In the all-results mode, no match means an empty stream rather than an error.
                if (exp == Symbols.CallXOperatorAtom)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // In the single-result mode, a symbol exp is returned unchanged as the
                    // fallback value.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        res = exp;
                    }
                    else
                    {
                        // Any other exp in the single-result mode is rejected with
                        // OutOfTheLanguageException carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            
            return res;
        }
        
        /// <summary>
        /// Dispatches deferred work by label. Odd labels (7, 5, 3, 1) come from apply's flatmap and
        /// expand one matched frame taken from arg.getHead(). Even labels (6, 4, 2, 0) come from
        /// the segment scanners' promises and resume a scan one element past the last match. For
        /// even labels, state must hold, in order, the matched position, the whole char list, the
        /// frame before the segment binding, the environment and globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;

            switch (label)
            {
        case 7 : 
        { 
            // The adjoined environment goes through the static InternalFunction.addjoinresult and
            // is read back on the next line. The value is therefore shared state that any other
            // user of that field can overwrite between calls.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
            res = ExpandFramePattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
        }
        case 6 : 
        { 
            // Resumes RunSegmentPattern at the cdr of the position that last matched, with the
            // original list and the saved frame. The resumed scan rebuilds the
            // Symbols.LibraryNameAtom binding from scratch for the new position.
            res = RunSegmentPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
            break;
        }
        case 5 : 
        { 
            // Label 5 is the per-frame expansion for the second chain, set up by closureid 2 in
            // apply.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
            res = ExpandSecondFramePattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
        }
        case 4 : 
        { 
            // Label 4 continues the second chain's scan after a match.
            res = RunSecondSegmentPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
            break;
        }
        case 3 : 
        { 
            // Label 3 is the per-frame expansion for the third chain, set up by closureid 1 in
            // apply.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
            res = ExpandThirdFramePattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
        }
        case 2 : 
        { 
            // Label 2 continues the third chain's scan after a match.
            res = RunThirdSegmentPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
            break;
        }
        case 1 : 
        { 
            // Label 1 is the per-frame expansion for the fourth chain, set up by closureid 0 in
            // apply.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
            res = ExpandFourthFramePattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
        }
        case 0 : 
        { 
            // Label 0 continues the fourth chain's scan after a match.
            res = RunFourthSegmentPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
            break;
        }
        }
            

            return res;
        }
        
        /// <summary>
        /// Makes a closure with the same closureid over a different environment. Passing null for
        /// globals has no effect because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PatternClosure3(closureid,env,null);
        }
        
        /// <summary>
        /// Accepts only a list of exactly one element. The empty list and lists of two or more
        /// elements both give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            

			// Matching starts from an empty frame, so the only binding a successful match carries
			// is the Symbols.LibraryNameAtom segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame argenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Read as: exp is non-empty and its cdr is nil. For example, a list of two strings has
            // a non-nil cdr and is rejected.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
	            
                    return RunStringPattern(exp.car, argenv, env, globals);
	        }
            else
    	    {
    	        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    	    }
        }
        
        /// <summary>
        /// Non-string arguments such as numbers, symbols or lists yield the empty stream instead of
        /// an error. apply then falls back on exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                // The string becomes a list of character atoms, which the segment scanner walks
                // one cons cell at a time.
                return RunCharPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCharPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The same list is passed twice: once as the scan position and once as iseg, the fixed
            // start of the segment bound to Symbols.LibraryNameAtom.
            return RunSegmentPattern(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Tries each split point of the list from left to right. The elements before the split are
        /// bound as a segment, and the elements from the split onward must match the four-element
        /// suffix. On the first success it returns that frame interleaved with a promise (label 6)
        /// to keep scanning from the next element. On a list that is empty from the start, only the
        /// final check runs, and it fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame as it was before the segment binding. The continuation must start from
            // this frame so that a resumed scan adds its own binding rather than stacking a second
            // one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedcframe = cframe;

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = null;
            // The segment begins at iseg and ends at exp. On the first pass both refer to the same
            // cell, so the prefix is empty.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tail = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds the tail object itself. The setEnd calls below therefore change
            // what Symbols.LibraryNameAtom denotes in cframe until a match returns.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.LibraryNameAtom, tail));
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Only a remainder of exactly four elements can match. For a 7-element string the
                // splits at 0, 1 and 2 fail, and the split at 3 matches with the first 3 elements
                // bound. The continuation then sees remainders of 3 or fewer elements, so it adds
                // no further frame.
                if ((head = MatchFramePattern(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return head.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, iseg, savedcframe, env, globals }));
                }
                
                // The position advances first and the segment end follows it, so the segment
                // always covers exactly the elements skipped so far.
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                tail.setEnd(exp);
            }
            
            // Final attempt with the empty remainder. Its length is 0, so it returns the empty
            // stream.
            return MatchFramePattern(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Succeeds only if the remaining list has exactly four elements equal, in order, to
        /// DotCharAtom, LetterDLowerAtom, LetterRLowerAtom and LetterVAtom. On success it returns
        /// cframe unchanged as the Flowable result, which apply and call read back through getHead
        /// and cast to Frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFramePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length check comes first, so the cdr casts below never step past the end of the
            // list.
            if (exp.Length() == 4)
            {
                // Each element is compared with equalp, and the first mismatch returns at once.
                if (!exp.car.equalp(NativeDeclarationAtoms.DotCharAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                if (!exp.car.equalp(NativeDeclarationAtoms.LetterDLowerAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                if (!exp.car.equalp(NativeDeclarationAtoms.LetterRLowerAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                if (!exp.car.equalp(NativeDeclarationAtoms.LetterVAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                
                // Returning the frame is what apply treats as a non-empty result.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs inside an environment where Symbols.LibraryNameAtom holds the matched prefix
        /// segment. The segment, combined by crossAppend with nil, is the argument to the closure
        /// bound to Symbols.StringAtom. That result, combined by crossCons with nil, is the
        /// argument to the closure bound to Symbols.GetNativeLibraryNameAtom, and the outer call's
        /// result is returned. Lookups go through env, so all three names must be bound there or in
        /// the adjoined frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFramePattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The closures are applied with a null exp argument.
            return env.lookupVariable(Symbols.GetNativeLibraryNameAtom).apply(env.lookupVariable(Symbols.StringAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Entry of the second chain. It uses the same one-element-string rule as RunFirstPattern
        /// and differs only in the suffix its matcher compares.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            

			Zenletia.Kablok.Runtime.evaluator.environments.Frame argenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
	            
                    // The empty starting frame ends up carrying only the segment binding, as in
                    // the first chain.
                    return RunSecondStringPattern(exp.car, argenv, env, globals);
	        }
            else
    	    {
    	        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    	    }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                // The string becomes a character list for the second chain's segment scan.
                return RunSecondCharPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondCharPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The same list serves as both scan position and segment start.
            return RunSecondSegmentPattern(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// The second chain's split-point scan. It works like RunSegmentPattern, but its
        /// continuation promise uses label 4 and each split is tested with MatchSecondFramePattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedcframe = cframe;

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tail = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.LibraryNameAtom, tail));
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((head = MatchSecondFramePattern(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The saved frame and the original list are stored so that call label 4 can
                    // resume one element later.
                    return head.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, savedcframe, env, globals }));
                }
                
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                // The segment end follows the advanced position, as in the first chain.
                tail.setEnd(exp);
            }
            
            return MatchSecondFramePattern(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Requires exactly four remaining elements equal to DotCharAtom, LetterDLowerAtom,
        /// LetterLLowerAtom and LetterLLowerAtom. The last two positions compare against the same
        /// atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFramePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length check comes first, so the cdr casts below stay inside the list.
            if (exp.Length() == 4)
            {
                if (!exp.car.equalp(NativeDeclarationAtoms.DotCharAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                if (!exp.car.equalp(NativeDeclarationAtoms.LetterDLowerAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                if (!exp.car.equalp(NativeDeclarationAtoms.LetterLLowerAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                if (!exp.car.equalp(NativeDeclarationAtoms.LetterLLowerAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                
                // A match returns the frame that holds the prefix segment.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same expansion as ExpandFramePattern: the prefix goes through the Symbols.StringAtom
        /// closure, then through the Symbols.GetNativeLibraryNameAtom closure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondFramePattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.GetNativeLibraryNameAtom).apply(env.lookupVariable(Symbols.StringAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Entry of the third chain, selected by closureid 1. It applies the one-element-string
        /// rule before scanning.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunThirdPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            

			Zenletia.Kablok.Runtime.evaluator.environments.Frame argenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
	            
                    // The string argument starts matching from an empty frame.
                    return RunThirdStringPattern(exp.car, argenv, env, globals);
	        }
            else
    	    {
    	        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    	    }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunThirdStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                // The string becomes a character list for the third chain's segment scan.
                return RunThirdCharPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunThirdCharPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The same list serves as both scan position and segment start.
            return RunThirdSegmentPattern(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// The third chain's split-point scan. Its continuation promise uses label 2, which call
        /// turns back into a scan one element further on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunThirdSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedcframe = cframe;

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tail = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.LibraryNameAtom, tail));
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((head = MatchThirdFramePattern(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The promise keeps the matched position, the original list, the pre-binding
                    // frame, the environment and globals, in the order call expects.
                    return head.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, iseg, savedcframe, env, globals }));
                }
                
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                tail.setEnd(exp);
            }
            
            // The final attempt on the empty remainder always fails the length test.
            return MatchThirdFramePattern(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Requires exactly four remaining elements equal to DotCharAtom, LetterOAtom,
        /// LetterCLowerAtom and LetterXAtom, in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFramePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length check comes first, so the cdr casts below stay inside the list.
            if (exp.Length() == 4)
            {
                if (!exp.car.equalp(NativeDeclarationAtoms.DotCharAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                if (!exp.car.equalp(NativeDeclarationAtoms.LetterOAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                if (!exp.car.equalp(NativeDeclarationAtoms.LetterCLowerAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                if (!exp.car.equalp(NativeDeclarationAtoms.LetterXAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                
                // A match returns the frame that holds the prefix segment.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same expansion as the other chains, applied to the prefix the third matcher left bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdFramePattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.GetNativeLibraryNameAtom).apply(env.lookupVariable(Symbols.StringAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Entry of the fourth chain, selected by closureid 0. It applies the one-element-string
        /// rule before scanning.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFourthPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            

			Zenletia.Kablok.Runtime.evaluator.environments.Frame argenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
	            
                    // The string argument starts matching from an empty frame.
                    return RunFourthStringPattern(exp.car, argenv, env, globals);
	        }
            else
    	    {
    	        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    	    }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFourthStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                // The string becomes a character list for the fourth chain's segment scan.
                return RunFourthCharPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFourthCharPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The same list serves as both scan position and segment start.
            return RunFourthSegmentPattern(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// The fourth chain's split-point scan. Its continuation promise uses label 0, and each
        /// split is tested with MatchFourthFramePattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFourthSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedcframe = cframe;

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tail = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.LibraryNameAtom, tail));
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((head = MatchFourthFramePattern(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 0 in call resumes this scan from the cdr of exp.
                    return head.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, iseg, savedcframe, env, globals }));
                }
                
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                // The segment end follows the advanced position, so the bound prefix stays aligned
                // with the split.
                tail.setEnd(exp);
            }
            
            // The final attempt on the empty remainder always fails the length test.
            return MatchFourthFramePattern(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Requires exactly four remaining elements equal to DotCharAtom, LetterLLowerAtom,
        /// LetterIAtom and LetterBAtom, in that order. Any other length or element gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthFramePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length check comes first, so the cdr casts below stay inside the list.
            if (exp.Length() == 4)
            {
                if (!exp.car.equalp(NativeDeclarationAtoms.DotCharAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                if (!exp.car.equalp(NativeDeclarationAtoms.LetterLLowerAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                if (!exp.car.equalp(NativeDeclarationAtoms.LetterIAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                if (!exp.car.equalp(NativeDeclarationAtoms.LetterBAtom)) {
                
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                
                // A match returns the frame that holds the prefix segment.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same expansion as the other chains, applied to the prefix the fourth matcher left bound
        /// under Symbols.LibraryNameAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourthFramePattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.GetNativeLibraryNameAtom).apply(env.lookupVariable(Symbols.StringAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
}
}
