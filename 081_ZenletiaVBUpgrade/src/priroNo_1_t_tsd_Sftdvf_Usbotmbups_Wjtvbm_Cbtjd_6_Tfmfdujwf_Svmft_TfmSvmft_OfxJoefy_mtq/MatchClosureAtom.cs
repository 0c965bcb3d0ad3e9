/*
 * Implements a rule closure whose numeric id picks one of four behaviours: each checks the shape
 * of its argument list, binds the parts into a fresh frame, adjoins that frame to the captured
 * environment, and then either returns a bound value or applies a procedure looked up by symbol in
 * that environment. Failure at any binding step is the shared empty stream, while success is a
 * Frame returned as a Flowable. When binding fails, apply hands back the symbol it was called
 * with. The nested matcher checks one nested pattern shape and returns the caller's frame when the
 * shape fits. Deferred steps run through call, with a label and a state array that select the
 * continuation.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    
    /// <summary>
    /// A closure whose apply dispatches on closureid. Shape checks feed frame bindings, and those
    /// bindings feed procedure calls through the adjoined environment.
    /// </summary>
    [Serializable()]
    public class MatchClosureAtom : ClosureAtom
    {
        /// <summary>
        /// Chooses the branch in apply (ids 0 to 3). getcopy carries it over, so copies keep the
        /// same behaviour.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored. Only the environment reaches the base class.
        /// </summary>
        public MatchClosureAtom(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Accepts exactly two arguments, binding CodeSymbol to the first and IndexNameSymbol to
        /// the second. Any other length gives the empty stream, which apply treats as a failed
        /// match.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(Symbols.CodeSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.IndexNameSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Expects CodeSymbol and IndexNameSymbol to be bound in env. It applies the procedure
        /// bound to NewIndexDefaultSymbol to the two-element list (code indexname), passing null as
        /// the calling expression.
        /// </summary>
        public Flowable ApplyMatchProcedure(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.NewIndexDefaultSymbol).apply(
                env.lookupVariable(Symbols.CodeSymbol).crossCons(
                    env.lookupVariable(Symbols.IndexNameSymbol).crossCons(((Flowable)(Compound.nil)))),
                ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Binds CodeSymbol to the first argument, then requires exactly one more argument. For
        /// example, (a b) continues with b, while (a) or (a b c) yield the empty stream.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool tmp = (object)(exp) != (object)(Compound.nil);
            if (tmp)
            {
                cframe = cframe.addBinding(new Binding(Symbols.CodeSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // True only when the remainder is a one-element list, so trailing extra arguments
            // reject the call.
            tmp = (((object)(exp) != (object)(Compound.nil)) && ((object)(exp.cdr) == (object)(Compound.nil)));
            if (tmp)
            {
                return ExpandMatchResult(AddItemBinding(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Filters a candidate frame. The frame is kept only when CheckEmptyMatch, run in the
        /// environment extended by that frame, does not answer FALSE. An empty-stream input
        /// short-circuits to the empty stream.
        /// </summary>
        public Flowable ExpandMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            bool tmp = (object)(matchresult) != (object)(KStream.theEmptyStream);
            if ((tmp == false))
            {
                return KStream.theEmptyStream;
            }
            // The candidate frame must be adjoined first, because CheckEmptyMatch looks up
            // VarNameSymbol and CodeSymbol, which only that frame binds.
            Flowable result = CheckEmptyMatch(env.adjoin(((Frame)((object)(matchresult)))), globals);
            tmp = (object)(result) != (object)(KStream.theEmptyStream);
            if (tmp)
            {
                // A single answer is decided at once: anything other than FALSE returns the
                // original frame, and FALSE drops it.
                if (result.isSingletonStream())
                {
                    tmp = (object)(result) != (object)(Globals.FALSE);
                    if (tmp)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    // For a multi-valued answer, each element goes to call with label 1, which
                    // keeps the stored frame for every non-FALSE element.
                    object[] optargs = new object[1];
                    optargs[0] = matchresult;
                    result = result.flatmap(new GenericInternalFunction(this, 1, optargs));
                }
            }
            return result;
        }
        
        /// <summary>
        /// Applies the procedure bound to FindIdSymbol to (varname code). It then inverts the head
        /// of the answer: a non-FALSE head gives FALSE, and a FALSE head gives TRUE.
        /// </summary>
        public Flowable CheckEmptyMatch(Environment env, Globals globals)
        {
            Flowable result;
            Flowable found = env.lookupVariable(Symbols.FindIdSymbol).apply(
                env.lookupVariable(Symbols.VarNameSymbol).crossCons(
                    env.lookupVariable(Symbols.CodeSymbol).crossCons(((Flowable)(Compound.nil)))),
                ((Flowable)(null)), globals);
            // Only the head of the returned stream is inspected, so any later values are ignored.
            if (((object)(found.getHead()) != (object)(Globals.FALSE)))
            {
                result = Globals.FALSE;
            }
            else
            {
                result = Globals.TRUE;
            }
            return result;
        }
        
        /// <summary>
        /// Extends cframe with VarNameSymbol bound to exp. The extended frame is returned, not
        /// written back into the caller's variable.
        /// </summary>
        public Flowable AddItemBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.VarNameSymbol, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Applies the procedure bound to RemUnusedNewIndexSymbol to (varname code). Both names
        /// must already be bound in env through an adjoined frame.
        /// </summary>
        public Flowable ApplyTailProcedure(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.RemUnusedNewIndexSymbol).apply(
                env.lookupVariable(Symbols.VarNameSymbol).crossCons(
                    env.lookupVariable(Symbols.CodeSymbol).crossCons(((Flowable)(Compound.nil)))),
                ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Same two-argument shape check as BindPairArguments, but the second argument is bound to
        /// VarNameSymbol instead of IndexNameSymbol.
        /// </summary>
        public Flowable BindPairSymbols(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(Symbols.CodeSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.VarNameSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns the first argument bound by BindPairSymbols, unchanged.
        /// </summary>
        public Flowable LookupFirstVariable(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.CodeSymbol);
        }
        
        /// <summary>
        /// Binds VarNameSymbol to the first argument and requires exactly one more argument, the
        /// pattern. That pattern is matched by SegmentPatternMatcher, with cframe already holding
        /// VarNameSymbol, which MatchFunctorArguments reads.
        /// </summary>
        public Flowable BindItemSymbol(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool tmp = (object)(exp) != (object)(Compound.nil);
            if (tmp)
            {
                cframe = cframe.addBinding(new Binding(Symbols.VarNameSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            tmp = (((object)(exp) != (object)(Compound.nil)) && ((object)(exp.cdr) == (object)(Compound.nil)));
            if (tmp)
            {
                // Each frame produced by MatchSchArgs is flatmapped through
                // SchMatcherInternalFunction, keyed by SchSymbol, using the same matcher list and
                // pattern.
                return new MatchSchArgs().apply(new SchMatcherFuncList(new SegmentPatternMatcher(env), null), exp.car, cframe, env, globals)
                    .flatmap(new SchMatcherInternalFunction(Symbols.SchSymbol, new SchMatcherFuncList(new SegmentPatternMatcher(env), null), exp.car, env));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies the Nop procedure to no arguments, then Caret to (sch nop), and finally
        /// FixNewIndexAdds to (varname caret). The order matters because each result feeds the next
        /// call.
        /// </summary>
        public Flowable ApplyGatherProcedure(Environment env, Globals globals)
        {
            Flowable nop = env.lookupVariable(Symbols.NopSymbol).apply(Compound.nil, ((Flowable)(null)), globals);
            Flowable caret = env.lookupVariable(Symbols.CaretSymbol).apply(
                env.lookupVariable(Symbols.SchSymbol).crossCons(nop.crossCons(((Flowable)(Compound.nil)))),
                ((Flowable)(null)), globals);
            return env.lookupVariable(Symbols.FixNewIndexAddsSymbol).apply(
                env.lookupVariable(Symbols.VarNameSymbol).crossCons(caret.crossCons(((Flowable)(Compound.nil)))),
                ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Runs the continuations queued by flatmap. State slot 0 holds Globals for labels 0 and 2,
        /// but holds the candidate frame for label 1.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 2:
                    // The extended environment is stored in a static field on InternalFunction
                    // before use. That slot is shared by every instance, not kept per closure.
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)((object)(arg.getHead()))));
                    result = ApplyTailProcedure(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 1:
                    // Passes the stored frame through for any non-FALSE element and drops it for
                    // FALSE, matching the singleton case in ExpandMatchResult.
                    if (((object)(arg) != (object)(Globals.FALSE)))
                    {
                        result = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)((object)(arg.getHead()))));
                    result = ApplyGatherProcedure(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// The exp parameter is the calling expression. For ids 2 and 0, when exp is
        /// CallXOperatorSymbol every candidate frame is processed through call; otherwise only the
        /// head frame is used. Ids 3 and 1 always use the head frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable valid = null;
            bool tmp;
            // An id outside 0 to 3 leaves valid null, which is not the empty stream, so the method
            // returns null.
            switch (this.closureid)
            {
                case 3:
                    valid = BindPairArguments(args, this.env, globals);
                    tmp = (object)(valid) != (object)(KStream.theEmptyStream);
                    if (tmp)
                    {
                        result = ApplyMatchProcedure(this.env.adjoin(((Frame)((object)(valid.getHead())))), globals);
                    }
                    break;
                case 2:
                    valid = MatchSingleArgument(args, this.env, globals);
                    tmp = (object)(valid) != (object)(KStream.theEmptyStream);
                    if (tmp)
                    {
                        // With the CallX operator as caller, the frame stream is flatmapped with
                        // label 2. Each frame gets its own adjoined environment before
                        // ApplyTailProcedure runs.
                        tmp = (object)(exp) != (object)(Symbols.CallXOperatorSymbol);
                        if (tmp)
                        {
                            result = ApplyTailProcedure(this.env.adjoin(((Frame)((object)(valid.getHead())))), globals);
                        }
                        else
                        {
                            object[] optargs = new object[1];
                            optargs[0] = globals;
                            result = valid.flatmap(new GenericInternalFunction(this, 2, optargs));
                        }
                    }
                    break;
                case 1:
                    valid = BindPairSymbols(args, this.env, globals);
                    tmp = (object)(valid) != (object)(KStream.theEmptyStream);
                    if (tmp)
                    {
                        // Id 1 returns the first argument without calling any procedure.
                        result = LookupFirstVariable(this.env.adjoin(((Frame)((object)(valid.getHead())))), globals);
                    }
                    break;
                case 0:
                    valid = BindItemSymbol(args, this.env, globals);
                    tmp = (object)(valid) != (object)(KStream.theEmptyStream);
                    if (tmp)
                    {
                        tmp = (object)(exp) != (object)(Symbols.CallXOperatorSymbol);
                        if (tmp)
                        {
                            result = ApplyGatherProcedure(this.env.adjoin(((Frame)((object)(valid.getHead())))), globals);
                        }
                        else
                        {
                            object[] optargs = new object[1];
                            optargs[0] = globals;
                            result = valid.flatmap(new GenericInternalFunction(this, 0, optargs));
                        }
                    }
                    break;
            }
            // Fallback when the arguments did not fit. Under the CallX operator the answer is the
            // empty stream, so no results are produced.
            tmp = (object)(valid) != (object)(KStream.theEmptyStream);
            if ((tmp == false))
            {
                tmp = (object)(exp) != (object)(Symbols.CallXOperatorSymbol);
                if ((tmp == false))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    // Otherwise a symbol caller is returned unchanged. Any other exp, including
                    // null, raises OutOfTheLanguageException.
                    tmp = (object)(exp) is SymbolAtom;
                    if ((tmp == false))
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                    else
                    {
                        result = exp;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Rebinds the same behaviour to a new environment. Globals is passed as null, which the
        /// constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MatchClosureAtom(this.closureid, env, null);
        }
        
        /// <summary>
        /// A pattern matcher used by BindItemSymbol. The chain succeeds only for a DefList form
        /// with an empty segment followed by a one-item segment holding a Def form of (varname,
        /// (Integer), NoneInteger). On success it returns the unchanged frame.
        /// </summary>
        [Serializable()]
        public class SegmentPatternMatcher : SchMatcherFunc
        {
            private Environment env = null;
            
            public SegmentPatternMatcher(Environment e) : 
                    base()
            {
                this.env = e;
            }
            
            /// <summary>
            /// wfeFunctorCheckExpression returns null on a mismatch. A non-null result is treated
            /// as a compound whose cdr is the argument list.
            /// </summary>
            public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefListSymbol);
                if ((exp != null))
                {
                    return MatchSegmentList(((Compound)(exp)).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// The first argument must be a SegmentAtom whose isEmpty is true, and exactly one
            /// argument must follow it. Anything else yields the empty stream.
            /// </summary>
            public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                bool tmp = (object)(exp) != (object)(Compound.nil);
                if (tmp)
                {
                    tmp = (exp.car is SegmentAtom) && ((SegmentAtom)(exp.car)).isEmpty();
                    if ((tmp == false))
                    {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                tmp = (((object)(exp) != (object)(Compound.nil)) && ((object)(exp.cdr) == (object)(Compound.nil)));
                if (tmp)
                {
                    return MatchSegmentAtom(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp is SegmentAtom))
                {
                    return MatchSingleSegment(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// The segment's contents must be a one-element list. Both an empty segment and one
            /// with two or more items are rejected.
            /// </summary>
            public Flowable MatchSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                bool tmp = (((object)(exp) == (object)(Compound.nil)) || ((object)(exp.cdr) != (object)(Compound.nil)));
                if ((tmp == false))
                {
                    return MatchFunctorHead(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefSymbol);
                if ((exp != null))
                {
                    return MatchFunctorArguments(((Compound)(exp)).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// The first Def argument must equalp the VarNameSymbol value in cframe, so cframe must
            /// carry that binding. A second argument must follow.
            /// </summary>
            public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // The nil test comes first, so getBinding runs only for a non-empty argument list.
                bool tmp = (((object)(exp) != (object)(Compound.nil)) && cframe.getBinding(Symbols.VarNameSymbol).firstValue().equalp(exp.car));
                if (tmp)
                {
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                tmp = (object)(exp) != (object)(Compound.nil);
                if (tmp)
                {
                    // The arguments after the second are saved for label 0, which checks them once
                    // MatchFunctorPrefix has produced its frames.
                    object[] optargs = new object[3];
                    optargs[0] = exp.cdr;
                    optargs[1] = env;
                    optargs[2] = globals;
                    return MatchFunctorPrefix(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, optargs));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Accepts only a one-element list whose element equalp Constants.NoneInteger. For
            /// example, (NoneInteger) returns cframe, while nil or a two-element list gives the
            /// empty stream.
            /// </summary>
            public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                bool tmp = ((((object)(exp) == (object)(Compound.nil)) || ((object)(exp.cdr) != (object)(Compound.nil))) 
                            || (exp.car.equalp(Constants.NoneInteger) == false));
                if ((tmp == false))
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// The second Def argument must be an Integer functor with no arguments of its own,
            /// which MatchTerminator checks.
            /// </summary>
            public Flowable MatchFunctorPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IntegerSymbol);
                if ((exp != null))
                {
                    return MatchTerminator(((Compound)(exp)).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Success means returning the caller's frame unchanged. No binding is added by this
            /// matcher.
            /// </summary>
            public Flowable MatchTerminator(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                bool tmp = (object)(exp) == (object)(Compound.nil);
                if (tmp)
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Label 0 resumes MatchFunctorArguments: arg is a frame from MatchFunctorPrefix, and
            /// the state array holds the saved tail, environment and globals.
            /// </summary>
            public override Flowable call(int label, Object[] state, Sexp arg)
            {
                Flowable result = null;
                switch (label)
                {
                    case 0:
                        result = MatchEmptyTail(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                        break;
                }
                return result;
            }
            
            /// <summary>
            /// Entry point used by the matcher framework, starting the chain at the outermost
            /// DefList check.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchExpression(exp, cframe, env, globals);
            }
        }
    }
}
