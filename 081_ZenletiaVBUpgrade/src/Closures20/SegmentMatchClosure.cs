/*
 * Two closure classes implement small pattern rules. In each, apply picks a rule by closureid and
 * matches the argument list against that rule's pattern to build a frame of bindings. It then
 * adjoins the frame to the closure's environment and evaluates the rule's body there. Match
 * methods return either a Frame or KStream.theEmptyStream, and the empty stream is compared by
 * reference to mean no match. SegmentMatchClosure's rule 1 can yield several frames lazily,
 * through interleave and a GenericPromise that call resumes by label. When no rule matches, apply
 * returns the empty stream for Callxoperator, returns a symbol unchanged and throws for anything
 * else.
 */
namespace Zenletia.VBUpgrade.Closures20 {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;


    /// <summary>
    /// Holds four fixed-arity rules, ids 0 to 3, each of which yields at most one frame.
    /// </summary>
    [Serializable]
    public class PairMatchClosure : ClosureAtom {

        // bindings: Ref, TypeCompleteName
        public Flowable MatchJoinIsegs(Compound exp, Environment env, Globals globals) {
            // Each match starts from the empty frame PairFrame.nil; addBinding returns the
            // extended frame, so its result is assigned back to cframe.
            Frame cframe = PairFrame.nil;
            // The rule needs exactly two arguments; any other count gives the empty stream, and
            // apply then takes its no-match path.
            if ((((exp.Length() == 2))))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Ref, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.TypeCompleteName, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable EvalJoinIsegs(Environment env, Globals globals) {
            // With Ref bound to r and TypeCompleteName to t, the call chain works from the inside
            // out. GetType, run over SymbolTableStar, is applied to the list (r). Its result is
            // wrapped in a one-element list for GetCompleteName. TypeInheritsCompleteName is then
            // applied to (that name, t). Every inner apply passes null as its exp.
            return env.lookupVariable(UpgradeSymbols.TypeInheritsCompleteName).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Ref).crossCons((Flowable)Compound.nil),null ,globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.TypeCompleteName).crossCons((Flowable)Compound.nil)), null, globals);           
        }

        // bindings: Ref, CompleteName
        public Flowable MatchJoin(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((((exp.Length() == 2))))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Ref, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.CompleteName, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable EvalJoin(Environment env, Globals globals) {
            // Applies MatchesCompleteName to (GetCompleteName of Ref, CompleteName); unlike
            // EvalJoinIsegs, there is no GetType step.
            return env.lookupVariable(UpgradeSymbols.MatchesCompleteName).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Ref).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.CompleteName).crossCons((Flowable)Compound.nil)), null, globals);
        }

        // bindings: X
        public Flowable MatchSame(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;
                // Succeeds only when the second argument is equalp to the first. For example, (a
                // a) matches and yields TRUE, while (a b) fails, so apply falls to its no-match
                // path and does not return FALSE.
                if (cframe.getBinding(UpgradeSymbols.X).firstValue().equalp(exp.car))
                {
                    exp = exp.cdr;
                    return cframe;
                }
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable EvalSame(Environment env, Globals globals) {
            // Returns a constant; the X binding is not read.
            return Globals.TRUE;
        }

        // bindings: ExpectedCompleteName
        public Flowable MatchNonString(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // The check is inverted because MatchStringType returns the frame for an RString
            // argument. The rule therefore matches only when the first argument is not an RString,
            // and a string makes the rule fail.
            if (exp.Length() == 2 && (object)MatchStringType(exp.car, cframe, env, globals) == KStream.theEmptyStream)
            {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.ExpectedCompleteName, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// On success, returns the frame it was given, unchanged.
        /// </summary>
        public Flowable MatchStringType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (AMHelper.isType(UpgradeSymbols.RString, exp, env, globals))
                    return cframe;
            else return KStream.theEmptyStream;
        }

        public Flowable EvalNonString(Environment env, Globals globals) {
            // Returns a constant; ExpectedCompleteName is bound but not read here.
            return Globals.FALSE;
        }

        /// <summary>
        /// Chooses which rule apply runs; only the constructor sets it.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored. Only env is kept, through the base class, and each
        /// rule adjoins its frame to it.
        /// </summary>
        public PairMatchClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// args is the argument list to match; exp is the calling form, which is consulted only
        /// when the chosen rule fails.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable value = null;
            switch (closureid)
            {
                case 3:
                    value = MatchJoinIsegs(args, env, globals);
                    if (value != KStream.theEmptyStream)
                    {
                        // The head of the match result is cast to Frame, so the body sees the
                        // rule's bindings on top of the closure's environment.
                        var retval  = EvalJoinIsegs(env.adjoin((Frame)value.getHead()), globals);
                        return retval;
                    }
                    break;
                
                case 2:
                    value = MatchJoin(args, env, globals);
                    if (value != KStream.theEmptyStream)
                    {
                        var retval = EvalJoin(env.adjoin((Frame)value.getHead()), globals);
                        return retval;
                    }
                    break;
                
                case 1:
                    value = MatchSame(args, env, globals);
                    if (value != KStream.theEmptyStream)
                    {
                        var retval = (EvalSame(env.adjoin((Frame)value.getHead()), globals));
                        return retval;
                    }
                    break;                
            
                case 0:
                    value = MatchNonString(args, env, globals);
                    if (value != KStream.theEmptyStream)
                    {
                        var retval = (EvalNonString(env.adjoin((Frame)value.getHead()), globals));
                        return retval;
                    }
                    break;
               }

            // On no match, the Callxoperator form gets the empty stream, a symbol is returned as
            // it is, and any other form is rejected.
            if (value == KStream.theEmptyStream)
                if (exp == UpgradeSymbols.Callxoperator)
                    return KStream.theEmptyStream;
                else
                    // It is a variable
                    if (exp is SymbolAtom)
                    {
                        
                        return (exp);
                    }
                    else
                    {
                        // Reached when the form is neither Callxoperator nor a SymbolAtom, for
                        // example a compound.
                        throw new OutOfTheLanguageException(exp);
                    }
            return value;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps closureid but binds to the given environment; passing null globals is
            // harmless because the constructor ignores that argument.
            return new PairMatchClosure(this.closureid, env, null);
        }
    }

    /// <summary>
    /// Holds four rules; rule 1 matches inside a segment and can yield several frames.
    /// </summary>
    [Serializable]
    public class SegmentMatchClosure : ClosureAtom
    {

        // bindings: RefCompleteName, ExpectedCompleteName
        public Flowable MatchJoinIsegs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // Exactly two arguments are bound, in order, to RefCompleteName and
            // ExpectedCompleteName.
            if ((((exp.Length() == 2))))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.RefCompleteName, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.ExpectedCompleteName, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable EvalJoinIsegs(Environment env, Globals globals) {
            // Applies MatchesCompleteName to (GetMapAlias of RefCompleteName,
            // ExpectedCompleteName), where GetMapAlias is looked up in the environment directly.
            return env.lookupVariable(UpgradeSymbols.MatchesCompleteName).apply(env.lookupVariable(UpgradeSymbols.GetMapAlias).apply(env.lookupVariable(UpgradeSymbols.RefCompleteName).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ExpectedCompleteName).crossCons((Flowable)Compound.nil)), null, globals);
        }

        // bindings: FunctionRef
        public Flowable MatchCTags(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // True only for a one-element list, meaning one that is not nil and whose cdr is nil:
            // (f) matches, while () and (f g) fail.
            if (!(((object)(exp) == Compound.nil) || ((object)(exp.cdr) != Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.FunctionRef, (Flowable)exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable EvalCTags(Environment env, Globals globals) {
            // Applies HasParameterListByref to a one-element list holding what GetArgumentsInfo,
            // run over SymbolTableStar, returns for FunctionRef.
            return env.lookupVariable(UpgradeSymbols.HasParameterListByref).apply(MUtils.the_sexecuting(UpgradeSymbols.GetArgumentsInfo, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals);
        }

        /// <summary>
        /// Takes exactly one argument, which MatchSegment then requires to be a SegmentAtom.
        /// </summary>
        public Flowable MatchRelevant(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(((object)(exp) == Compound.nil) || ((object)(exp.cdr) != Compound.nil)))
                return MatchSegment(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Any argument that is not a SegmentAtom fails the rule.
            if (((object)(exp) is SegmentAtom))
                return MatchSegmentStart(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Passes the same list twice: exp is the moving cursor, and iseg marks where Args1
            // begins.
            return MatchArgs1Segment(exp, exp, cframe, env, globals);
        }
        
        // bindings: Args1
        public Flowable MatchArgs1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // tframe keeps the frame from before Args1 is added, so a resumed search adds its own
            // Args1 to that frame instead of stacking on this one.
            var tframe = (Frame) cframe;
            Flowable result = null;
            // Args1 starts empty, running from iseg up to exp, and setEnd grows it by one element
            // each time the loop advances.
            var newValue = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Args1, newValue));
            while (((object)(exp) != Compound.nil))
            {
                // On the first byref parameter found, returns that frame interleaved with a
                // promise that resumes one element later. The resumed call builds a new
                // SegmentAtom, so the Args1 already returned keeps its end. Example with (a p b),
                // where p is byref: a fails, exp becomes (p b) and Args1 is (a); p matches with
                // Args2 (b); the promise later resumes at (b).
                if ((((result = MatchByrefParam(exp, cframe, env, globals))) != KStream.theEmptyStream))               
                    return result.interleave(new GenericPromise(this, 0, new object[] { (exp), (iseg), (tframe), (env), (globals) }));
                exp = (Compound) exp.cdr;
                newValue.setEnd(exp);
            }
            // The loop has exhausted the list, so exp is nil here and this always yields the empty
            // stream.
            return MatchByrefParam(exp, cframe, env, globals);
        }
        
        public Flowable MatchByrefParam(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Fails on an empty rest or a head that is not Vb6ByrefParam; otherwise steps past the
            // parameter.
            if (((object)(exp) == Compound.nil) || (!AMHelper.isType(UpgradeSymbols.Vb6ByrefParam, exp.car, env, globals)))
                return KStream.theEmptyStream;
            else
                exp = (Compound) exp.cdr;
            return BindArgs2(exp, exp, cframe, env, globals);
        }
        
        // bindings: Args2
        public Flowable BindArgs2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Args2 covers everything after the byref parameter, through to the end of the list.
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Args2, new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable EvalRelevant(Environment env, Globals globals) {
            // Returns a constant; the Args1 and Args2 bindings are not read here.
            return Globals.TRUE;
        }
        
        public Flowable MatchSingle(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // Accepts exactly one argument of any kind and binds nothing.
            if (!(((object)(exp) == Compound.nil) || ((object)(exp.cdr) != Compound.nil)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable EvalSingle(Environment env, Globals globals) {
            // Returns a constant FALSE.
            return Globals.FALSE;
        }


        /// <summary>
        /// Runs deferred work by label. Label 0 comes from the GenericPromise in MatchArgs1Segment,
        /// whose state is (exp, iseg, tframe, env, globals). Label 1 comes from the
        /// GenericInternalFunction in apply, whose state is (globals).
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable value = null;
            switch (label) {
                case 1:
                    // Stores the adjoined environment in InternalFunction.addjoinresult, a field
                    // reached through the InternalFunction type, before evaluating with it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)( arg.getHead() ));
                    value = EvalRelevant( InternalFunction.addjoinresult , (Globals)state[0]);
                    break;

                case 0:
                    // Resumes the search at the cdr of the saved cursor, one element past the
                    // byref parameter just matched, starting again from the saved frame.
                    value = MatchArgs1Segment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }

            return value;
        }


        public int closureid = 0;
        public SegmentMatchClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Follows the same dispatch as PairMatchClosure.apply, except that rule 1 can return a
        /// stream of results.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable value = null;
            switch (closureid) {
                case 3:
                    value = MatchJoinIsegs( args, env,globals);
                    if (value != KStream.theEmptyStream)
                    {
                        var retval=(EvalJoinIsegs( env.adjoin( (Frame)value.getHead()),globals));
                        return retval;
                    }
                    break;
                
                case 2:
                    value = MatchCTags( args, env,globals);
                    if (value != KStream.theEmptyStream)
                    {
                        var retval=(EvalCTags( env.adjoin( (Frame)value.getHead()),globals));
                        return retval;
                    }
                    break;
                
                case 1:
                    value = MatchRelevant( args, env,globals);
                    if (value != KStream.theEmptyStream)
                    {
                        // For any form other than Callxoperator, only the first frame is
                        // evaluated, giving a single TRUE. Under Callxoperator, every frame in the
                        // stream is mapped.
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            var retval = (EvalRelevant( env.adjoin( (Frame)value.getHead()),globals));
                            return retval;
                        }
                        else
                        {
						    var finalsol = value;
                            // Label 1 sends each frame back through call, and flatmap joins the
                            // results, so there is one TRUE for each way to split the segment
                            // around a byref parameter.
                            InternalFunction op4 = new GenericInternalFunction(this, 1, new Object[] {globals});
                            var retval = ( finalsol.flatmap(op4));
                            return retval;
                        }
                    }
                    break;
                
                case 0:
                    value = MatchSingle( args, env,globals);
                    if (value != KStream.theEmptyStream)
                    {
                        var retval=(EvalSingle( env.adjoin( (Frame)value.getHead()),globals));
                        return retval;
                    }
                    break;
            }

            // Uses the same no-match fallback as PairMatchClosure.apply.
            if(value == KStream.theEmptyStream)
                if ((exp == UpgradeSymbols.Callxoperator))
                    return KStream.theEmptyStream;
                else
                    // It is a variable
                    if (exp is SymbolAtom)
                    {
                        return( (exp));
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
            return value;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps closureid but binds to the given environment; globals is not used by
            // the constructor.
            return new SegmentMatchClosure(this.closureid, env, null);
        }
    
    }
}
