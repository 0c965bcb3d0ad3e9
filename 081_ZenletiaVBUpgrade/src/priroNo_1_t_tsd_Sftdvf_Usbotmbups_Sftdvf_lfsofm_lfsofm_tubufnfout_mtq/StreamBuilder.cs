/*
 * Decides whether an expression is a flow-control statement by testing it, as a stream of
 * alternatives, against seven head symbols in turn: Do, Using, While, For, ForEach, Switch and If.
 * The Do test runs at once in EvaluateEntry, and each later test is wrapped in a GenericPromise
 * whose label makes call run that test and attach a promise for the next one. Each test strips the
 * head and walks the argument list with a ChainN loop, which can suspend into a flatmap
 * continuation that call resumes through labels 0 to 6. A match yields the match frame; a miss
 * yields KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq
{
    /// <summary>
    /// Matcher property that registers itself in the environment it is built with, under
    /// RFlowCtrlStatement. Its call method is the dispatch target for every promise and
    /// continuation this class creates, so the labels used here must agree with the cases in call.
    /// </summary>
    [System.Serializable]
    public class StreamBuilder : Property
    {
        /// <summary>
        /// Entry point for one match attempt, fed by smatch with the empty PairFrame.nil.
        /// </summary>
        public Flowable EvaluateEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame iframe = cframe;
            Flowable res = null;
            res = ExpandFirst(exp, cframe, env, globals);
            // Only the Do alternative is computed now; label 12 defers the other six, so the Using
            // test runs only when the interleaved stream is read past what Do produced. The state
            // array is always laid out as expression, frame, environment, globals, which is the
            // order call casts it back in.
            return res.interleave( new GenericPromise( this, 12, new object[] { exp, iframe, env, globals } ));
        }
        /// <summary>
        /// Lazy entry for the If test, reached through label 7; like the other Resolve and Defer
        /// methods it only forwards to its Expand method.
        /// </summary>
        public Flowable ResolveSeventh(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ( ExpandSeventh(exp, cframe, env, globals) );
        }
        /// <summary>
        /// Lazy entry for the Switch test, reached through label 8.
        /// </summary>
        public Flowable DeferSixth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ( ExpandSixth(exp, cframe, env, globals) );
        }
        /// <summary>
        /// Lazy entry for the ForEach test, reached through label 9.
        /// </summary>
        public Flowable ResolveFifth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ( ExpandFifth(exp, cframe, env, globals) );
        }
        /// <summary>
        /// Lazy entry for the For test, reached through label 10.
        /// </summary>
        public Flowable DeferFourth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ( ExpandFourth(exp, cframe, env, globals) );
        }
        /// <summary>
        /// Lazy entry for the While test, reached through label 11.
        /// </summary>
        public Flowable ResolveThird(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ( ExpandThird(exp, cframe, env, globals) );
        }
        /// <summary>
        /// Lazy entry for the Using test, reached through label 12.
        /// </summary>
        public Flowable DeferSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ( ExpandSecond(exp, cframe, env, globals) );
        }
        /// <summary>
        /// Tests for an If statement and, on a match, accepts its arguments.
        /// </summary>
        public Flowable ExpandSeventh(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Returns null when exp is not headed by If; a non-null result is cast to Compound
            // below, so its cdr is the argument list.
            exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)ParserSymbols.If );
            if ( exp != null )
            {
                return ( ContinueChain6(((Compound)exp).cdr, cframe, env, globals) );

            }
            // A head mismatch gives the empty stream, which interleave can combine with the other
            // alternatives.
            return ( KStream.theEmptyStream );
        }
        /// <summary>
        /// Keeps the start of the argument list as iseg; it travels in the continuation state but
        /// the loop advances only exp.
        /// </summary>
        public Flowable ContinueChain6(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound iseg = exp;
            return ( Chain6(exp, iseg, cframe, env, globals) );
        }
        /// <summary>
        /// Walks the arguments one at a time, threading the frame from each step into the next. For
        /// (If c a b) the cdr holds 3 arguments; while every SeedFrame6 result is a singleton, the
        /// loop runs three times and reaches Finish6 with exp equal to nil.
        /// </summary>
        public Flowable Chain6(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable fres = null;
            Frame iframe = cframe;
            // Stops at the end of the argument list, so an empty list goes straight to Finish6 and
            // succeeds.
            while (( exp != Compound.nil ))
            {
                // Any result other than the empty stream counts as acceptance of this argument.
                if ( ( fres = SeedFrame6(exp.car, iframe, env, globals) ) != KStream.theEmptyStream )
                {
                    exp = exp.cdr;
                    // A singleton is unwrapped and the loop carries on synchronously, with no
                    // continuation allocated.
                    if ( fres.isSingletonStream() )
                    {
                        iframe = (Frame)fres.getHead();
                    }
                    else
                    {
                        // For a stream with several frames, the rest of the walk is handed to
                        // flatmap; label 6 makes call run Chain6 again on the remaining list for
                        // each frame, passed in as arg.
                        return ( fres.flatmap( new GenericInternalFunction( this, 6, new object[] { exp, iseg, env, globals } ) ) );
                    }
                }
                else
                {
                    // A rejected argument leaves exp non-nil, so Finish6 returns the empty stream.
                    return ( Finish6(exp, cframe, env, globals) );
                }
            }
            // Reached only when exp is nil, so Finish6 returns a frame; it is passed cframe, the
            // frame this call was entered with, not iframe.
            return ( Finish6(exp, cframe, env, globals) );
        }
        /// <summary>
        /// Per-argument step: returns the incoming frame as a Flowable without inspecting the
        /// argument, so every argument is accepted.
        /// </summary>
        public Flowable SeedFrame6(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ( cframe );
        }
        /// <summary>
        /// Succeeds with the given frame only if the whole argument list was consumed; any
        /// remaining argument means no match.
        /// </summary>
        public Flowable Finish6(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ( exp == Compound.nil )
            {
                return ( cframe );
            }
            return ( KStream.theEmptyStream );
        }
        /// <summary>
        /// Tests for a Switch statement; the same steps as the If test, with its own chain and
        /// continuation label 5.
        /// </summary>
        public Flowable ExpandSixth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)ParserSymbols.Switch );
            if ( exp != null )
            {
                // The argument list after the Switch head is walked by Chain5.
                return ( ContinueChain5(((Compound)exp).cdr, cframe, env, globals) );

            }
            return ( KStream.theEmptyStream );
        }
        public Flowable ContinueChain5(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound iseg = exp;
            return ( Chain5(exp, iseg, cframe, env, globals) );
        }
        /// <summary>
        /// Same argument walk as Chain6; a multi-frame step suspends through label 5.
        /// </summary>
        public Flowable Chain5(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable fres = null;
            Frame iframe = cframe;
            while (( exp != Compound.nil ))
            {
                if ( ( fres = SeedFrame5(exp.car, iframe, env, globals) ) != KStream.theEmptyStream )
                {
                    exp = exp.cdr;
                    if ( fres.isSingletonStream() )
                    {
                        iframe = (Frame)fres.getHead();
                    }
                    else
                    {
                        // Label 5 resumes Chain5 with the rest of the list, and the frame arrives
                        // as arg.
                        return ( fres.flatmap( new GenericInternalFunction( this, 5, new object[] { exp, iseg, env, globals } ) ) );
                    }
                }
                else
                {
                    return ( Finish5(exp, cframe, env, globals) );
                }
            }
            return ( Finish5(exp, cframe, env, globals) );
        }
        public Flowable SeedFrame5(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ( cframe );
        }
        public Flowable Finish5(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ( exp == Compound.nil )
            {
                return ( cframe );
            }
            return ( KStream.theEmptyStream );
        }
        /// <summary>
        /// Tests for a ForEach statement; the arguments go through Chain4, and label 4 resumes it.
        /// </summary>
        public Flowable ExpandFifth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)ParserSymbols.ForEach );
            if ( exp != null )
            {
                return ( ContinueChain4(((Compound)exp).cdr, cframe, env, globals) );

            }
            return ( KStream.theEmptyStream );
        }
        public Flowable ContinueChain4(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound iseg = exp;
            return ( Chain4(exp, iseg, cframe, env, globals) );
        }
        /// <summary>
        /// Walks the ForEach arguments; an empty list, or one where every step is accepted, ends in
        /// Finish4 with nil and yields a frame.
        /// </summary>
        public Flowable Chain4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable fres = null;
            Frame iframe = cframe;
            while (( exp != Compound.nil ))
            {
                if ( ( fres = SeedFrame4(exp.car, iframe, env, globals) ) != KStream.theEmptyStream )
                {
                    exp = exp.cdr;
                    if ( fres.isSingletonStream() )
                    {
                        iframe = (Frame)fres.getHead();
                    }
                    else
                    {
                        // Suspends the remaining ForEach arguments under label 4.
                        return ( fres.flatmap( new GenericInternalFunction( this, 4, new object[] { exp, iseg, env, globals } ) ) );
                    }
                }
                else
                {
                    return ( Finish4(exp, cframe, env, globals) );
                }
            }
            return ( Finish4(exp, cframe, env, globals) );
        }
        public Flowable SeedFrame4(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ( cframe );
        }
        public Flowable Finish4(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ( exp == Compound.nil )
            {
                return ( cframe );
            }
            return ( KStream.theEmptyStream );
        }
        /// <summary>
        /// Tests for a For statement; the arguments are walked by Chain3, and label 3 resumes it.
        /// </summary>
        public Flowable ExpandFourth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)ParserSymbols.For );
            if ( exp != null )
            {
                return ( ContinueChain3(((Compound)exp).cdr, cframe, env, globals) );

            }
            return ( KStream.theEmptyStream );
        }
        public Flowable ContinueChain3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound iseg = exp;
            return ( Chain3(exp, iseg, cframe, env, globals) );
        }
        /// <summary>
        /// Walks the For arguments, stepping exp and iframe together until the list is exhausted or
        /// a step is rejected.
        /// </summary>
        public Flowable Chain3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable fres = null;
            Frame iframe = cframe;
            while (( exp != Compound.nil ))
            {
                if ( ( fres = SeedFrame3(exp.car, iframe, env, globals) ) != KStream.theEmptyStream )
                {
                    exp = exp.cdr;
                    if ( fres.isSingletonStream() )
                    {
                        iframe = (Frame)fres.getHead();
                    }
                    else
                    {
                        // Suspends the remaining For arguments under label 3.
                        return ( fres.flatmap( new GenericInternalFunction( this, 3, new object[] { exp, iseg, env, globals } ) ) );
                    }
                }
                else
                {
                    return ( Finish3(exp, cframe, env, globals) );
                }
            }
            return ( Finish3(exp, cframe, env, globals) );
        }
        public Flowable SeedFrame3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ( cframe );
        }
        public Flowable Finish3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ( exp == Compound.nil )
            {
                return ( cframe );
            }
            return ( KStream.theEmptyStream );
        }
        /// <summary>
        /// Tests for a While statement; the arguments are walked by Chain2, and label 2 resumes it.
        /// </summary>
        public Flowable ExpandThird(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)ParserSymbols.While );
            if ( exp != null )
            {
                return ( ContinueChain2(((Compound)exp).cdr, cframe, env, globals) );

            }
            return ( KStream.theEmptyStream );
        }
        public Flowable ContinueChain2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound iseg = exp;
            return ( Chain2(exp, iseg, cframe, env, globals) );
        }
        /// <summary>
        /// Walks the While arguments. For (While c body), 2 accepted steps reach nil, and Finish2
        /// returns the entry frame.
        /// </summary>
        public Flowable Chain2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable fres = null;
            Frame iframe = cframe;
            while (( exp != Compound.nil ))
            {
                if ( ( fres = SeedFrame2(exp.car, iframe, env, globals) ) != KStream.theEmptyStream )
                {
                    exp = exp.cdr;
                    if ( fres.isSingletonStream() )
                    {
                        iframe = (Frame)fres.getHead();
                    }
                    else
                    {
                        // Suspends the remaining While arguments under label 2.
                        return ( fres.flatmap( new GenericInternalFunction( this, 2, new object[] { exp, iseg, env, globals } ) ) );
                    }
                }
                else
                {
                    return ( Finish2(exp, cframe, env, globals) );
                }
            }
            return ( Finish2(exp, cframe, env, globals) );
        }
        public Flowable SeedFrame2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ( cframe );
        }
        public Flowable Finish2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ( exp == Compound.nil )
            {
                return ( cframe );
            }
            return ( KStream.theEmptyStream );
        }
        /// <summary>
        /// Tests for a Using statement; the arguments are walked by Chain1, and label 1 resumes it.
        /// </summary>
        public Flowable ExpandSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)ParserSymbols.Using );
            if ( exp != null )
            {
                return ( ContinueChain1(((Compound)exp).cdr, cframe, env, globals) );

            }
            return ( KStream.theEmptyStream );
        }
        public Flowable ContinueChain1(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound iseg = exp;
            return ( Chain1(exp, iseg, cframe, env, globals) );
        }
        /// <summary>
        /// Walks the Using arguments in the same way as the other chains.
        /// </summary>
        public Flowable Chain1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable fres = null;
            Frame iframe = cframe;
            while (( exp != Compound.nil ))
            {
                if ( ( fres = SeedFrame1(exp.car, iframe, env, globals) ) != KStream.theEmptyStream )
                {
                    exp = exp.cdr;
                    if ( fres.isSingletonStream() )
                    {
                        iframe = (Frame)fres.getHead();
                    }
                    else
                    {
                        // Suspends the remaining Using arguments under label 1.
                        return ( fres.flatmap( new GenericInternalFunction( this, 1, new object[] { exp, iseg, env, globals } ) ) );
                    }
                }
                else
                {
                    return ( Finish1(exp, cframe, env, globals) );
                }
            }
            return ( Finish1(exp, cframe, env, globals) );
        }
        public Flowable SeedFrame1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ( cframe );
        }
        public Flowable Finish1(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ( exp == Compound.nil )
            {
                return ( cframe );
            }
            return ( KStream.theEmptyStream );
        }
        /// <summary>
        /// Tests for a Do statement; it is the only test that EvaluateEntry runs eagerly.
        /// </summary>
        public Flowable ExpandFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)ParserSymbols.Do );
            if ( exp != null )
            {
                return ( ContinueChain0(((Compound)exp).cdr, cframe, env, globals) );

            }
            return ( KStream.theEmptyStream );
        }
        public Flowable ContinueChain0(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound iseg = exp;
            return ( Chain0(exp, iseg, cframe, env, globals) );
        }
        /// <summary>
        /// Walks the Do arguments; label 0 is the continuation used when a step yields several
        /// frames.
        /// </summary>
        public Flowable Chain0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable fres = null;
            Frame iframe = cframe;
            while (( exp != Compound.nil ))
            {
                if ( ( fres = SeedFrame0(exp.car, iframe, env, globals) ) != KStream.theEmptyStream )
                {
                    exp = exp.cdr;
                    if ( fres.isSingletonStream() )
                    {
                        iframe = (Frame)fres.getHead();
                    }
                    else
                    {
                        // Suspends the remaining Do arguments under label 0.
                        return ( fres.flatmap( new GenericInternalFunction( this, 0, new object[] { exp, iseg, env, globals } ) ) );
                    }
                }
                else
                {
                    return ( Finish0(exp, cframe, env, globals) );
                }
            }
            return ( Finish0(exp, cframe, env, globals) );
        }
        public Flowable SeedFrame0(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ( cframe );
        }
        public Flowable Finish0(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ( exp == Compound.nil )
            {
                return ( cframe );
            }
            return ( KStream.theEmptyStream );
        }
        /// <summary>
        /// Resumes deferred work from its label. Labels 12 to 7 are promises that carry the
        /// original expression and frame, and labels 6 to 0 are flatmap continuations whose frame
        /// comes in through arg. An unlisted label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res=null;
            switch ( label ) {
            // Each promise case runs one alternative and links the next one lazily, giving the
            // order Using, While, For, ForEach, Switch, If after Do. For a While expression,
            // labels 12 and 11 run in turn: Using yields nothing, and While yields the frame.
            case 12:
                res = DeferSecond((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                res = res.interleave( new GenericPromise( this, 11, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] } ));
                break;

            case 11:
                res = ResolveThird((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                res = res.interleave( new GenericPromise( this, 10, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] } ));
                break;

            case 10:
                res = DeferFourth((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                res = res.interleave( new GenericPromise( this, 9, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] } ));
                break;

            case 9:
                res = ResolveFifth((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                res = res.interleave( new GenericPromise( this, 8, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] } ));
                break;

            case 8:
                res = DeferSixth((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                res = res.interleave( new GenericPromise( this, 7, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] } ));
                break;

            // The last alternative, If, adds no further promise, which ends the chain.
            case 7:
                res = ResolveSeventh((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;

            // Continuation cases hold the remaining list and iseg in state[0] and state[1]; arg is
            // one frame from the stream that was being flatmapped.
            case 6:
                res = Chain6((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;

            case 5:
                res = Chain5((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;

            case 4:
                res = Chain4((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;

            case 3:
                res = Chain3((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;

            case 2:
                res = Chain2((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;

            case 1:
                res = Chain1((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;

            case 0:
                res = Chain0((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;

                }
            return ( res );
        }
        /// <summary>
        /// Stores the environment and globals, tags the property as RFlowCtrlStatement, and binds
        /// this instance under that same symbol in e, so building it has the side effect of
        /// registering it.
        /// </summary>
        public StreamBuilder( Environment e, Globals g ) : base()
        {
            env = e;
            globals = g;
            type = ParserSymbols.RFlowCtrlStatement;
            env.defineVariable( ParserSymbols.RFlowCtrlStatement, (Flowable)this );
        }
        /// <summary>
        /// Matches exp with a fresh empty frame; the environment and globals passed here, not the
        /// ones stored by the constructor, are threaded through every alternative.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            Flowable fres = null;
            Frame iframe = PairFrame.nil;

            fres = EvaluateEntry(exp, iframe, env, globals);

            return ( fres );
        }
    }
}
