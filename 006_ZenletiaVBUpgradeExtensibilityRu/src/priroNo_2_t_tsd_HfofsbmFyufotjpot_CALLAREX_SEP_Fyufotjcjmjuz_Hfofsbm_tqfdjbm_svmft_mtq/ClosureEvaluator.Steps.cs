/*
 * Matches nested s-expressions against expected functor symbols and list shapes, and returns
 * streams in which KStream.theEmptyStream means no match and a returned Frame is a successful
 * result. Each method checks one layer and passes the inner part to the next method. A layer is a
 * functor test through WfeHelper.wfeFunctorCheckExpression, an exact one-element list, or a nil
 * tail. Multi-element lists are split: the head goes to one method, and the cdr, environment and
 * globals go to a GenericInternalFunction continuation applied through flatmap. The segment
 * methods bind a SegmentAtom over a run of list elements in a new frame and move its end with
 * setEnd as the walk advances. The frame from before that binding is kept separately and handed to
 * continuations and promises.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq
{
    #region Class ClosureEvaluator
    public  partial class ClosureEvaluator: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        #region ClosureEvaluator.EvaluateSequence
        /// <summary>
        /// Evaluates the head of a non-empty list and then hands the cdr, env and globals to a
        /// continuation for each result of that head; an empty list fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The head is evaluated from the empty PairFrame.nil, not from a caller frame, so no
            // earlier bindings are visible to it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // flatmap applies the continuation to every result of m1922 and merges the
                // streams; if m1922 yields the empty stream the continuation never runs and the
                // call fails.
                return this.m1922(exp.car,nframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,106,new object[]{exp.cdr,env,globals}));
            }
            else
            {
                // Callers detect failure by reference comparison with theEmptyStream, so failure
                // must return this exact instance rather than any other empty stream.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluateSequence
        #region ClosureEvaluator.EvaluateSingle
        /// <summary>
        /// Accepts only a list of exactly one element: for (x) it evaluates x through
        /// EvaluateFunctorBody, while () and (x y) both fail.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.EvaluateFunctorBody(exp.car,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluateSingle
        #region ClosureEvaluator.EvaluateFunctorBody
        /// <summary>
        /// Succeeds only when exp is a compound whose functor is RdoSymbols.Seq, since the helper
        /// returns null otherwise. On success, exp is reassigned to the checked expression and its
        /// argument list, the cdr, goes on to EvaluateArguments.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,RdoSymbols.Seq))!=null)
            {
                // The cast depends on a non-null result from the functor check being a Compound.
                return this.EvaluateArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluateFunctorBody
        #region ClosureEvaluator.EvaluateArguments
        /// <summary>
        /// Starts the segment search with the segment start and the current position both at the
        /// head of the argument list.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateSegments(exp,exp,cframe,env,globals);
        }
        #endregion EvaluateArguments
        #region ClosureEvaluator.EvaluateSegments
        /// <summary>
        /// Walks the list to the first position where EvaluateRest succeeds, with RdoSymbols.With1
        /// bound to a SegmentAtom running from iseg to the current position. For (a b c) with iseg
        /// = exp, the first try has the segment end at (a b c). If it fails, the end moves to (b c)
        /// and then to (c) before each new try.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Holds the frame from before the With1 binding; the promise below gets this frame,
            // not the extended cframe.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_eframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled = null;
            // seg is bound into the frame once, and afterwards only its end is moved with setEnd;
            // the frame is not rebound inside the loop.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.With1,seg));
            while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // At the first position where EvaluateRest yields results, the loop stops. Those
                // results are interleaved with a promise carrying exp, iseg and the pre-binding
                // frame, so that further results come from it.
                if((evaled=this.EvaluateRest(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return evaled.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,105,new object[]{exp,iseg,temp_eframe,env,globals}));
                }
                else
                {
                    // EvaluateRest failed here, so step one element forward and move the segment
                    // end to the new position.
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            // Reached only once exp is nil, and EvaluateRest fails on nil, so a list where no
            // position succeeds yields the empty stream.
            return this.EvaluateRest(exp,cframe,env,globals);
        }
        #endregion EvaluateSegments
        #region ClosureEvaluator.EvaluateRest
        /// <summary>
        /// Evaluates the head with EvaluateHead in the given frame and passes the cdr, env and
        /// globals to a continuation for each result; an empty list fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.EvaluateHead(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,104,new object[]{exp.cdr,env,globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluateRest
        #region ClosureEvaluator.BindSegmentHead
        /// <summary>
        /// Starts the segment binding at the current list position.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSegment(exp,exp,cframe,env,globals);
        }
        #endregion BindSegmentHead
        #region ClosureEvaluator.BindSegment
        /// <summary>
        /// Binds RdoSymbols.With2 to a SegmentAtom from exp to nil, covering the whole rest of the
        /// list. It returns the extended frame as the result, so it succeeds for any list,
        /// including an empty one.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.With2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        #endregion BindSegment
        #region ClosureEvaluator.EvaluateHead
        /// <summary>
        /// Succeeds only on a compound with functor RdoSymbols.Do, and passes that compound's
        /// argument list to EvaluatePair.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,RdoSymbols.Do))!=null)
            {
                return this.EvaluatePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluateHead
        #region ClosureEvaluator.EvaluatePair
        /// <summary>
        /// For a non-empty list, runs z11965 on the head and then two chained flatmap stages. The
        /// first is given only env and globals, and the second is given the cdr. If any stage
        /// yields nothing, the pair fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The stage without the cdr is applied to each head result before the stage
                // holding the rest of the list, so the rest is only reached through results of the
                // first stage.
                return this.z11965(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,84,new object[]{env,globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,103,new object[]{exp.cdr,env,globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluatePair
        #region ClosureEvaluator.EvaluateCombined
        /// <summary>
        /// Requires exactly one element, as in EvaluateSingle, but continues with EvaluateOperator
        /// instead of EvaluateFunctorBody.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCombined(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.EvaluateOperator(exp.car,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluateCombined
        #region ClosureEvaluator.EvaluateOperator
        /// <summary>
        /// Checks for the same RdoSymbols.Seq functor as EvaluateFunctorBody but sends the
        /// arguments down the operand chain instead.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,RdoSymbols.Seq))!=null)
            {
                return this.EvaluateOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluateOperator
        #region ClosureEvaluator.EvaluateOperands
        /// <summary>
        /// Begins the operand segment search with start and current position both at the list head.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateOperandSegments(exp,exp,cframe,env,globals);
        }
        #endregion EvaluateOperands
        #region ClosureEvaluator.EvaluateOperandSegments
        /// <summary>
        /// Performs the same search as EvaluateSegments but binds RdoSymbols.LoopStat1 and tries
        /// EvaluateTail at each position. For (a b), the tries are at (a b) and then (b), with the
        /// segment end moved between them.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Pre-binding frame, passed to the promise so that it does not inherit the LoopStat1
            // binding made next.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_eframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            // The same seg object is bound here and later only has its end moved; no rebinding
            // happens in the loop.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.LoopStat1,seg));
            while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if((evaled=this.EvaluateTail(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The first successful position ends the loop, and its results are interleaved
                    // with a promise carrying the position, the segment start and the pre-binding
                    // frame.
                    return evaled.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,102,new object[]{exp,iseg,temp_eframe,env,globals}));
                }
                else
                {
                    // No result at this position, so advance one element and move the segment end
                    // with it.
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            // Only reached with exp nil, and EvaluateTail fails on nil, so exhausting the list
            // yields the empty stream.
            return this.EvaluateTail(exp,cframe,env,globals);
        }
        #endregion EvaluateOperandSegments
        #region ClosureEvaluator.EvaluateTail
        /// <summary>
        /// Evaluates the head through EvaluateInterleaved and passes the cdr to a continuation for
        /// each result; an empty list fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.EvaluateInterleaved(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,101,new object[]{exp.cdr,env,globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluateTail
        #region ClosureEvaluator.EvaluateAll
        /// <summary>
        /// Starts the split walk with segment start and position both at the head of the list.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateSplitSegments(exp,exp,cframe,env,globals);
        }
        #endregion EvaluateAll
        #region ClosureEvaluator.EvaluateSplitSegments
        /// <summary>
        /// Binds RdoSymbols.LoopStat2 to the run of elements consumed, and succeeds only if every
        /// element passes MatchFrame. For (a b c) where no element matches the Sch pattern, each
        /// step keeps the frame, and the walk returns cframe with the segment running to nil. If b
        /// matches, the walk fails at b.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSplitSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled = null;
            // eframe is threaded through the MatchFrame calls and replaced by each singleton
            // result. cframe holds the LoopStat2 binding and is what a finished walk returns.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame eframe = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.LoopStat2,seg));
            while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Each element is tested against the latest eframe, not against the frame holding
                // the segment binding.
                if((evaled=this.MatchFrame(exp.car,eframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single result becomes the new eframe and the loop goes on in place;
                    // otherwise each result is passed with the remaining list and iseg to a
                    // flatmap continuation.
                    if(evaled.isSingletonStream())
                    {
                        eframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)evaled.getHead();
                    }
                    else
                    {
                        return evaled.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,100,new object[]{exp,iseg,env,globals}));
                    }
                }
                else
                {
                    // exp is still non-nil here, so FinishFrame fails: one failing element makes
                    // the whole walk fail.
                    return this.FinishFrame(exp,cframe,env,globals);
                }
                // Moves the segment end past the element just consumed, so the bound segment
                // covers every element accepted so far.
                seg.setEnd(exp);
            }
            // The loop only leaves normally with exp nil, so FinishFrame returns cframe with its
            // LoopStat2 binding.
            return this.FinishFrame(exp,cframe,env,globals);
        }
        #endregion EvaluateSplitSegments
        #region ClosureEvaluator.MatchFrame
        /// <summary>
        /// Acts as a negated match: it succeeds with the unchanged frame only when exp does not
        /// match the RdoSymbols.Sch pattern in env, and it fails when it does match.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Runs MatchSchArgs with an EnvironmentMatcher over env and then flatmaps a
            // SchMatcherInternalFunction for RdoSymbols.Sch; each step builds its own
            // SchMatcherFuncList. Any non-empty outcome counts as a match.
            if(new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new EnvironmentMatcher(env),null),exp,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RdoSymbols.Sch,new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new EnvironmentMatcher(env),null),exp,env))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // No match was found, so the frame is returned unchanged as the single result.
                return cframe;
            }
        }
        #endregion MatchFrame
        #region ClosureEvaluator.FinishFrame
        /// <summary>
        /// Succeeds with cframe only when the list has been fully consumed; any remaining element
        /// means failure.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion FinishFrame
        #region ClosureEvaluator.EvaluateInterleaved
        /// <summary>
        /// Interleaves the results of m2008 on exp with a promise carrying exp and the frame, so
        /// both sources contribute to the returned stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Nothing is bound in this method, so temp_eframe is the same frame the promise would
            // get from cframe.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_eframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaled = null;
            evaled = this.m2008(exp,cframe,env,globals);
            return evaled.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,99,new object[]{exp,temp_eframe,env,globals}));
        }
        #endregion EvaluateInterleaved
        #region ClosureEvaluator.EvaluateForm
        /// <summary>
        /// Entry to the form chain, which delegates unchanged to EvaluateFormBody.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateFormBody(exp,cframe,env,globals);
        }
        #endregion EvaluateForm
        #region ClosureEvaluator.EvaluateFormBody
        /// <summary>
        /// Succeeds only on a compound with functor RdoSymbols.CallExplicit, and passes its
        /// argument list on.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,RdoSymbols.CallExplicit))!=null)
            {
                return this.EvaluateFormTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluateFormBody
        #region ClosureEvaluator.EvaluateFormTail
        /// <summary>
        /// The CallExplicit form must have exactly one argument; for a form with zero or two
        /// arguments the chain fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.EvaluateFormHead(exp.car,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluateFormTail
        #region ClosureEvaluator.EvaluateFormHead
        /// <summary>
        /// The single argument must itself be a compound with functor RdoSymbols.Call, whose
        /// arguments go to EvaluateFormPair.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,RdoSymbols.Call))!=null)
            {
                return this.EvaluateFormPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluateFormHead
        #region ClosureEvaluator.EvaluateFormPair
        /// <summary>
        /// Runs m2038 on the first Call argument and passes the remaining arguments to a
        /// continuation for each result; a Call with no arguments fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.m2038(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,98,new object[]{exp.cdr,env,globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluateFormPair
        #region ClosureEvaluator.EvaluateFormRest
        /// <summary>
        /// Checks the head with EvaluateFormOperator and passes the cdr to a continuation for each
        /// result; an empty list fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return this.EvaluateFormOperator(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,97,new object[]{exp.cdr,env,globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluateFormRest
        #region ClosureEvaluator.EvaluateFormAll
        /// <summary>
        /// Starts binding the form segment at the current list position.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindFormSegment(exp,exp,cframe,env,globals);
        }
        #endregion EvaluateFormAll
        #region ClosureEvaluator.BindFormSegment
        /// <summary>
        /// Binds RdoSymbols.StatQuery to a SegmentAtom from exp to nil, covering all remaining
        /// elements. It always returns the extended frame as its result.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.StatQuery,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        #endregion BindFormSegment
        #region ClosureEvaluator.EvaluateFormOperator
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds only on a compound with functor RdoSymbols.ParamList, whose argument list
            // goes to FinishFormFrame.
            if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,RdoSymbols.ParamList))!=null)
            {
                return this.FinishFormFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion EvaluateFormOperator
        #region ClosureEvaluator.FinishFormFrame
        /// <summary>
        /// Accepts only an empty argument list, so ParamList() succeeds with cframe while
        /// ParamList(x) fails.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFormFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion FinishFormFrame
    }
    #endregion Class ClosureEvaluator
}
