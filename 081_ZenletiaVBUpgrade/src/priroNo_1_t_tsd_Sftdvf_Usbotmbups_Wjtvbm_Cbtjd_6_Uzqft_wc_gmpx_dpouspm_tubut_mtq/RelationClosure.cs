/*
 * Matches an argument list against a pattern of three parts and builds a result from the bindings
 * it finds. The pattern is any prefix, then one element that is neither a comment statement nor a
 * directive, then only comment statements up to the end. apply picks a behaviour by closureid: 3
 * runs this split search, 2 binds the whole list as one segment, and 1 and 0 give fixed answers
 * for an empty list. The search runs SolveGoals, SolveNext and SolveFrom in turn, and each step
 * adds one binding to the frame returned by addBinding. Deferred alternatives are GenericPromise
 * or GenericInternalFunction objects that call back into call with a numeric label and a state
 * array. A found frame is adjoined to the closure's environment, where AppendAnswers or ForceEmpty
 * read the bindings back by symbol, set PreStats and return a segment.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
	
    [System.Serializable()]
    public class RelationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the branch taken in apply. getcopy carries it over, so copies behave the same.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored. Only the environment reaches the base class.
        /// </summary>
        public RelationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The search starts from an empty frame, so every binding in a result comes from this
            // search.
            Frame cframe = PairFrame.nil;
            return SolveGoals(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each position of exp as the split point, earliest first. The elements passed over
        /// go into the Comments1 segment, which begins at iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This is the frame before Comments1 is bound. The resumed search (label 3) restarts
            // from it and adds a fresh segment of its own.
            Frame upframe = cframe;
            Flowable stream = null;
            // The segment starts empty, because iseg and exp are the same on the first call.
            // setEnd then grows it as exp advances.
            SegmentAtom newseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Comments1, newseg));
            while (exp != Compound.nil)
            {
                // The first split that yields answers is returned at once. newseg is not touched
                // after that, so the Comments1 binding in those answers stays fixed.
                if ((stream = SolveNext(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Label 3 resumes the search one element further on, with the same iseg and
                    // the outer frame. Later split points are only explored when the stream is
                    // pulled.
                    return stream.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, upframe, env, globals}));
                }
                exp = exp.cdr;
                // Moves the end of the segment past the skipped element. The binding already in
                // cframe refers to this same object.
                newseg.setEnd(exp);
            }
            // exp is nil at this point, so SolveNext returns the empty stream: no split was found.
            return SolveNext(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The element at exp becomes AStat only when SolveHead gives the empty stream, that is,
        /// when it is neither a comment statement nor a directive. An empty list has no such
        /// element and fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveNext(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (SolveHead(exp.car, cframe, env, globals) != KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                // Binds the chosen statement, then hands the rest of the list to SolveFrom, which
                // requires it to hold only comments.
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.AStat, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return SolveFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Comments2 to the segment after AStat and requires every remaining element to be a
        /// comment statement. For [s, c1, c2], a split at s gives Comments2 = [c1, c2]. Everything
        /// after AStat must be a comment, so at most one split position can succeed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable things = null;
            Frame upframe = cframe;
            SegmentAtom newseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Comments2, newseg));
            while (exp != Compound.nil)
            {
                // The test is made against upframe. RequireType gives back the frame it was handed
                // when the element is a comment statement.
                if ((things = RequireType(exp.car, upframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single answer is followed in this loop. Several answers are handed to
                    // label 2, which runs SolveFrom again on each frame.
                    if (things.isSingletonStream())
                    {
                        upframe = (Frame) things.getHead();
                    }
                    else
                    {
                        return things.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals}));
                    }
                }
                else
                {
                    // A non-comment element was found. Because exp is not nil here, RequireEnd
                    // gives the empty stream and this split fails.
                    return RequireEnd(exp, cframe, env, globals);
                }
                newseg.setEnd(exp);
            }
            // The list was exhausted, so the frame holding Comments2 is the answer.
            return RequireEnd(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Accepts only elements of type VbCommentStatement. On success the frame comes back
            // unchanged as a one-frame answer.
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbCommentStatement, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds only at the end of the list and adds no binding.
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Gives answers when the element is a comment statement, interleaved with the directive
        /// test deferred as label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame upframe = cframe;
            Flowable stream = null;
            stream = RequireGoalType(exp, cframe, env, globals);
            return stream.interleave(new GenericPromise(this, 1, new object[] { exp, upframe, env, globals}));
        }

        /// <summary>
        /// Second alternative of SolveHead: the element must be a VbDirective.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbDirective, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireGoalType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(VbSymbolAtoms.VbCommentStatement, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// env must be an environment adjoined with a found frame, so that Comments1, AStat and
        /// Comments2 resolve.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendAnswers(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The prefix segment with AStat appended is passed to the function bound to
            // SegmentSymbol. Its result is stored as PreStats, and forceAllSolutions is called on
            // what setVariable returns.
            env.setVariable(VbSymbolAtoms.PreStats, env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.Comments1).crossAppend(env.lookupVariable(VbSymbolAtoms.AStat).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // The answer is the trailing comment segment.
            return env.lookupVariable(VbSymbolAtoms.Comments2);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return BindEmptySegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Comments to a segment that starts at exp and ends at nil, covering the whole
        /// argument list. There is no test, so this never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Comments, new SegmentAtom(exp, Compound.nil)));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceEmpty(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The SegmentSymbol function gets an empty list here, so PreStats is built from
            // nothing before the comments.
            env.setVariable(VbSymbolAtoms.PreStats, env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
            return env.lookupVariable(VbSymbolAtoms.Comments);
        }
        
        /// <summary>
        /// Used by closureid 1. It ignores env and gives a fixed token atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrueAnswer(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VisualBasicTokens.SelectCaseAtom;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FalseAnswer(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VisualBasicTokens.BlankPlaceholderAtom;
        }
        
        /// <summary>
        /// Continuation entry point for the deferred objects created in this class. label chooses
        /// the step, state holds the arguments captured when the object was built, and arg is the
        /// frame or stream being continued.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable res = null;
            
            switch(label)
            {
                
                case 4:
                // arg is a found frame stream; its head is adjoined to the environment, stored in
                // the shared InternalFunction.addjoinresult, and then read by AppendAnswers.
                res = AppendAnswers(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                
                break;
                case 3:
                // state[0] is the element just tried, so taking cdr resumes SolveGoals at the next
                // split point with the saved iseg and outer frame.
                res = SolveGoals(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                
                break;
                case 2:
                // arg is one of the several frames from RequireType. SolveFrom goes on from the
                // saved position with that frame.
                res = SolveFrom((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                 
                break;
                case 1: 
                res = RequireSymbol((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                
                break;
                case 0:
                // Same as label 4, but for the closureid 2 path through ForceEmpty.
                res = ForceEmpty(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
                
            }
            return res;
        }
        
        /// <summary>
        /// globals is passed as null; the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
        {
            return new RelationClosure(closureid, env, null);
        }
        
        /// <summary>
        /// exp selects the calling mode. With CallXOperator every answer frame is mapped lazily
        /// into a result stream; otherwise only the first frame is used and its result is returned
        /// directly.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {   
            Flowable flowable = null;
            Flowable res = null;
            
            switch(this.closureid)
            {
                
                case 3:
                // Split search. In non-stream mode the first frame, which is the only possible
                // split, feeds AppendAnswers.
                res = SolveAll(args, env, globals);
                if (res != KStream.theEmptyStream)
                {
                    if (exp != VbSymbolAtoms.CallXOperator)
                    {
                        flowable = AppendAnswers(env.adjoin((Frame) res.getHead()), globals);
                    }
                    else
                    {
                        return res.flatmap(new GenericInternalFunction(this, 4, new object[] {globals}));
                    }
                }
                break;
                case 2:
                // SolveEmpty always produces a frame, so this branch always reaches ForceEmpty,
                // directly or through label 0.
                res = SolveEmpty(args, env, globals);
                if (res != KStream.theEmptyStream)
                {
                    if (exp != VbSymbolAtoms.CallXOperator)
                    {
                        flowable = ForceEmpty(env.adjoin((Frame) res.getHead()), globals);
                    }
                    else
                    {
                        return res.flatmap(new GenericInternalFunction(this, 0, new object[] {globals}));
                    }
                }
                break;
                case 1:
                // The fixed answer applies only to an empty argument list. Any argument gives the
                // empty stream and falls through to the failure handling below.
                if (args == Compound.nil)
                {
                    res = PairFrame.nil;
                    flowable = TrueAnswer(env.adjoin((Frame) res.getHead()), globals);
                }
                else
                {
                    res = KStream.theEmptyStream;
                }
                break;
                case 0:
                if (args == Compound.nil)
                {
                    res = PairFrame.nil;
                    flowable = FalseAnswer(env.adjoin((Frame) res.getHead()), globals);
                }
                else
                {
                    res = KStream.theEmptyStream;
                }
                break;
                
            }
            // Failure handling. Stream mode gives the empty stream, a symbol exp is returned as
            // the value itself, and anything else is rejected with OutOfTheLanguageException.
            if (res == KStream.theEmptyStream)
            {
                if (exp == VbSymbolAtoms.CallXOperator)
                {
                    flowable = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    flowable = (Flowable) exp;
                }
                else {
                    throw new OutOfTheLanguageException(exp);
                }
            }    
            return flowable;
        }
        
    }
}
