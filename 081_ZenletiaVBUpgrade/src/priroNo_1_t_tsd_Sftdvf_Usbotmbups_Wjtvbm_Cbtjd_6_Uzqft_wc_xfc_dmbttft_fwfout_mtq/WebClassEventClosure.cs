/*
 * Defines a closure atom for the Kablok runtime that rewrites one expression: it looks for a call
 * whose target names a StringAtom of the form component, UnderscoreChar, event, and logs the event
 * through the environment's LogAndGetEwi function. `apply` picks a behaviour from `closureid`: 0
 * builds a closure with id 1, 1 runs the rewrite, and 2 returns its single argument unchanged. The
 * rewrite binds the argument to ExpSymbol, tries four call shapes against its head as lazily
 * interleaved streams of frames, and keeps only the first matching frame. That frame's ComName and
 * EvenName segments become CompName and EventName, which are set in the environment before the
 * logging and `Seq` calls run. The numbered promises and continuations created while matching all
 * come back through `call`, which resumes the matching step saved under each label.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft_fwfout_mtq
{
    /// <summary>
    /// Closure that holds an environment, inherited from ClosureAtom, and a `closureid` that
    /// selects its behaviour in `apply`. Matching methods take the current frame `cframe` and
    /// return either a Frame, which acts as a one-element stream, or `KStream.theEmptyStream` on
    /// failure, so callers test results against the empty stream instead of null.
    /// </summary>
    [Serializable()]
    public class WebClassEventClosure : ClosureAtom
    {
        /// <summary>
        /// Used by closure id 2; accepts only a one-element argument list and returns a fresh frame
        /// that binds CodeSymbol to that element. For example, (x) gives a frame with CodeSymbol =
        /// x, while () or (x y) give the empty stream, which sends `apply` into its fallback.
        /// </summary>
        public Flowable BindCarToSymbol (Compound exp,Environment env,Globals globals)
        {
            Frame frame  = PairFrame.nil;
            // Both checks are needed: a nil list has no car, and a list with more than one element
            // must be rejected rather than silently truncated.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame  = frame.addBinding(new Binding(KernelSymbols.CodeSymbol,(Flowable)exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns the value that BindCarToSymbol bound, so closure id 2 hands back its argument
        /// unevaluated.
        /// </summary>
        public Flowable LookupBoundVariable (Environment env,Globals globals)
        {
            return env.lookupVariable(KernelSymbols.CodeSymbol);
        }
        
        /// <summary>
        /// Closure id 0 ignores the empty frame it is given and returns a new closure with id 1
        /// over the same environment. The caller then receives the closure that performs the
        /// rewrite.
        /// </summary>
        public Flowable CreateSelfClosure (Environment env,Globals globals)
        {
            return new WebClassEventClosure( 1,env,globals);
        }
        
        /// <summary>
        /// Same shape check as BindCarToSymbol, but it binds ExpSymbol, which RunEvaluation and
        /// EvaluateHeadAndBranch later read as the expression to rewrite.
        /// </summary>
        public Flowable BindCarToHeadSymbol (Compound exp,Environment env,Globals globals)
        {
            Frame frame  = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame  = frame.addBinding(new Binding(KernelSymbols.ExpSymbol,(Flowable)exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Runs the rewrite for closure id 1. The steps are: define CompName and EventName, fill
        /// them from the matched head, call SetObjectName with the component name, build the
        /// result, then call SetObjectName again with UnsetCompound. Every call is followed by
        /// forceAllSolutions so the lazy streams run, and their side effects happen, in this exact
        /// order. The order matters because SetObjectName must be in effect while the log entry is
        /// produced.
        /// </summary>
        public Flowable RunEvaluation (Environment env,Globals globals)
        {
            // Both variables start as nil in this environment before matching runs. The
            // setVariable calls in StoreFinalResult or AppendAndStore then update these
            // definitions, and this method reads them back later.
            env.defineVariable(KernelSymbols.CompNameSymbol,(Flowable)Compound.nil).forceAllSolutions();
            env.defineVariable(KernelSymbols.EventNameSymbol,(Flowable)Compound.nil).forceAllSolutions();
            // Fills CompName and EventName, either from the matched name segments or from
            // DefaultIdentationAtom when no call shape matches.
            EvaluateHeadAndBranch(env,globals).forceAllSolutions();
            // Passes CompName as a one-element argument list; `crossCons` with nil builds that
            // list.
            env.lookupVariable(KernelSymbols.SetObjectNameSymbol).apply(env.lookupVariable(KernelSymbols.CompNameSymbol).crossCons((Flowable)Compound.nil),null,globals).forceAllSolutions();
            // Result becomes the value of Seq applied to two arguments: first, LogAndGetEwi called
            // with WinFormsEventNotSupportedLog and EventName; second, the original expression
            // from ExpSymbol. The log call is therefore evaluated here, while the SetObjectName
            // call from the previous step is still in effect.
            env.defineVariable(KernelSymbols.ResultSymbol,env.lookupVariable(KernelSymbols.SeqSymbol).apply(env.lookupVariable(KernelSymbols.LogAndGetEwiSymbol).apply(env.lookupVariable(KernelSymbols.WinFormsEventNotSupportedLog).crossCons(env.lookupVariable(KernelSymbols.EventNameSymbol).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(KernelSymbols.ExpSymbol).crossCons((Flowable)Compound.nil)),null,globals)).forceAllSolutions();
            // UnsetCompound is created on first use and cached in Literals as a one-element list
            // holding DefaultIdentationAtom; later calls reuse the cached list.
            env.lookupVariable(KernelSymbols.SetObjectNameSymbol).apply((Literals.UnsetCompound != null ? Literals.UnsetCompound : (Literals.UnsetCompound = new Compound((Sexp)Literals.DefaultIdentationAtom,(Compound)Compound.nil))),null,globals).forceAllSolutions();
            // Reads Result back from the environment rather than returning the Seq value directly;
            // both refer to the same binding made on the line above.
            return env.lookupVariable(KernelSymbols.ResultSymbol);
        }
        
        /// <summary>
        /// Takes the head of the expression bound to ExpSymbol and matches it against the four call
        /// shapes. Only the first frame of the interleaved result stream is used; any later
        /// alternatives are never forced. With a match, the frame's bindings become visible through
        /// `adjoin` and AppendAndStore copies them out. Without one, StoreFinalResult writes the
        /// default atom into both names.
        /// </summary>
        public Flowable EvaluateHeadAndBranch (Environment env,Globals globals)
        {
            // `getHead` yields the first element of the ExpSymbol value, which is the form that
            // the shape matchers inspect.
            Sexp head  = env.lookupVariable(KernelSymbols.ExpSymbol).getHead();
            Flowable flow  = null;
            Frame frame  = PairFrame.nil;
            // Comparing against theEmptyStream is how failure is signalled; on success the
            // stream's head is a Frame that holds the ComName, EvenName, Params and possibly Item
            // bindings.
            if ((flow = InterleaveWithPromise(head,frame,env,globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flow.getHead());
                return AppendAndStore(env,globals);
            }
            else
            {
                // The fallback adjoins PairFrame.nil so StoreFinalResult runs in an environment of
                // the same form as the success branch.
                flow  = PairFrame.nil;
                env = env.adjoin((Frame)flow.getHead());
                return StoreFinalResult(env,globals);
            }
        }
        
        /// <summary>
        /// No shape matched, so both names are set to DefaultIdentationAtom. The first setVariable
        /// is forced here; the second is returned for RunEvaluation to force.
        /// </summary>
        public Flowable StoreFinalResult (Environment env,Globals globals)
        {
            env.setVariable(KernelSymbols.CompNameSymbol,Literals.DefaultIdentationAtom).forceAllSolutions();
            return env.setVariable(KernelSymbols.EventNameSymbol,Literals.DefaultIdentationAtom);
        }
        
        /// <summary>
        /// Converts the two SegmentAtom bindings from the match into values through the function
        /// bound to StringSymbol. `crossAppend` with nil turns the segment into a plain character
        /// list before the call. For example, with _ standing for UnderscoreChar, the head string
        /// "Button1_Click" yields CompName from "Button1" and EventName from "Click".
        /// </summary>
        public Flowable AppendAndStore (Environment env,Globals globals)
        {
            // ComNameSymbol and CompNameSymbol differ: the first is the matched segment in the
            // adjoined frame, the second is the variable that RunEvaluation defined.
            env.setVariable(KernelSymbols.CompNameSymbol,env.lookupVariable(KernelSymbols.StringSymbol).apply(env.lookupVariable(KernelSymbols.ComNameSymbol).crossAppend((Flowable)Compound.nil),null,globals)).forceAllSolutions();
            return env.setVariable(KernelSymbols.EventNameSymbol,env.lookupVariable(KernelSymbols.StringSymbol).apply(env.lookupVariable(KernelSymbols.EvenNameSymbol).crossAppend((Flowable)Compound.nil),null,globals));
        }
        
        /// <summary>
        /// Tries the four call shapes as one lazy stream. The Call/Id shape is evaluated now; the
        /// other three are wrapped in promise 14, which chains to 13 and 12 inside `call`. The
        /// result interleaves the Call/Id shape first, then Funcall/Id, Call/Dot/Id, and
        /// Funcall/Dot/string.
        /// </summary>
        public Flowable InterleaveWithPromise (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            Frame oldFrame  = cframe;
            Flowable deflate  = null;
            deflate  = EvaluateQuoteHead(exp,cframe,env,globals);
            // `oldFrame` is saved so the deferred alternatives start from the same frame as the
            // first one, not from any frame the first match extended.
            return deflate.interleave((Forzable)new GenericPromise(this,14,new object[]{exp,oldFrame,env,globals}));
        }
        
        /// <summary>
        /// Entry point for promise 12: the Funcall shape whose first argument is a Dot form with a
        /// bare string as its second element.
        /// </summary>
        public Flowable ProcessFrameExpression (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            return EvaluateFunctorArguments(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Entry point for promise 13: the Call shape whose first argument is a Dot form whose
        /// second element is an Id form.
        /// </summary>
        public Flowable EvaluateStep (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            return EvaluateQuotedForm(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Entry point for promise 14: the Funcall shape whose first argument is an Id form.
        /// </summary>
        public Flowable EvaluateFunctorCall (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            return EvaluateNamedArguments(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Succeeds only when wfeFunctorCheckExpression accepts `exp` against FuncallSymbol. The
        /// accepted form's cdr, its argument list, is matched next.
        /// </summary>
        public Flowable EvaluateFunctorArguments (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KernelSymbols.FuncallSymbol)) != null)
                return EvaluateArgumentList(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateArgumentList (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Matches the first argument against the Dot pattern; for each frame that yields,
                // continuation 11 binds the remaining arguments to ParamsSymbol. A Funcall form
                // with no arguments fails here.
                return EvaluateFunctorTail(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,11,new object[]{exp.cdr,env,globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation target for label 11; `exp` is the argument list after the first argument.
        /// </summary>
        public Flowable StartSegmentEvaluation (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return AddSegmentBinding(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Binds ParamsSymbol to a SegmentAtom spanning all of `exp` up to nil, so any number of
        /// trailing arguments, including none, is accepted. `iseg` is not used here.
        /// </summary>
        public Flowable AddSegmentBinding (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(KernelSymbols.ParamsSymbol,(Flowable)new SegmentAtom(exp,Compound.nil)));
        }
        
        /// <summary>
        /// The first argument must be a Dot form; its arguments are handed to EvaluateTwoArguments.
        /// </summary>
        public Flowable EvaluateFunctorTail (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KernelSymbols.DotSymbol)) != null)
                return EvaluateTwoArguments(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two elements: the first is bound to ItemSymbol without any check, and
        /// the second must be a string. Lists of any other length give the empty stream.
        /// </summary>
        public Flowable EvaluateTwoArguments (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(KernelSymbols.ItemSymbol,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            // After consuming the first element, the rest must hold exactly one element.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateStringOperand(exp.car,cframe,env,globals);
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only a StringAtom qualifies. Its characters are matched as a list, so the name split
        /// happens character by character.
        /// </summary>
        public Flowable EvaluateStringOperand (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp is StringAtom)
            {
                return StringToCharSegment(((StringAtom)exp).toCharList(),cframe,env,globals);
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the component-name segment at the first character, with zero length.
        /// </summary>
        public Flowable StringToCharSegment (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return EvaluateCharSegment(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Searches for the split point between the component and event names. ComName is bound to
        /// a SegmentAtom that begins at `iseg` and grows one character per loop step. At each
        /// position CheckNotEqualToken needs an UnderscoreChar followed by a tail free of
        /// UnderscoreChar, so only the last UnderscoreChar can split. For example, with _ standing
        /// for UnderscoreChar, "a_b_c" fails at the first one because "b_c" still contains it, and
        /// succeeds at the second with ComName "a_b" and EvenName "c".
        /// </summary>
        public Flowable EvaluateCharSegment (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Frame oldFrame  = cframe;
            Flowable flow  = null;
            // `iseg == exp` on entry, so the segment starts empty; setEnd widens it as `exp` moves
            // along the list.
            SegmentAtom isegatom  = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(KernelSymbols.ComNameSymbol,(Flowable)isegatom));
            while (exp != Compound.nil)
            {
                // The check uses `cframe`, which already holds the ComName binding with the
                // segment's current end.
                if ((flow = CheckNotEqualToken(exp,cframe,env,globals)) != KStream.theEmptyStream)
                {
                    // After the first success, promise 10 resumes the search one character further
                    // on. It starts from `oldFrame`, so the new ComName binding does not sit on
                    // top of the old one.
                    return flow.interleave((Forzable)new GenericPromise(this,10,new object[]{exp,iseg,oldFrame,env,globals}));
                }
                exp = exp.cdr;
                // ComName now covers every character before the new `exp`.
                isegatom.setEnd(exp);
            }
            // Reached when the whole string holds no split point; with `exp` nil,
            // CheckNotEqualToken fails, so an empty string or a string without UnderscoreChar
            // gives no match.
            return CheckNotEqualToken(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Consumes exactly one UnderscoreChar at the current position and matches the rest of the
        /// string as the event name.
        /// </summary>
        public Flowable CheckNotEqualToken (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp((Sexp)Literals.UnderscoreChar))
            {
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return EvaluateSegmentBody(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Binds EvenName to a segment from `iseg` that grows over each character that is not
        /// UnderscoreChar. The match succeeds only when the list runs out; an empty tail gives an
        /// empty EvenName, so a string that ends in UnderscoreChar still matches.
        /// </summary>
        public Flowable EvaluateSegmentBody (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Flowable flow  = null;
            Frame oldFrame  = cframe;
            // Like the ComName segment, this one starts empty and is widened by setEnd after each
            // accepted character.
            SegmentAtom isegatom  = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(KernelSymbols.EvenNameSymbol,(Flowable)isegatom));
            while (exp != Compound.nil)
            {
                // The per-character test runs against `oldFrame`, the frame without EvenName; its
                // result replaces `oldFrame` but does not change `cframe`.
                if ((flow = ReturnFrameIfMatches(exp.car,oldFrame,env,globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single result frame lets the loop continue in place. Otherwise
                    // continuation 9 restarts this method for each frame, with `exp` already
                    // advanced.
                    if (flow.isSingletonStream())
                    {
                        oldFrame = (Frame)flow.getHead();
                    }
                    else
                    {
                        // The continuation gets `iseg` so the EvenName segment rebuilt from the
                        // resumed call still starts at the first character after UnderscoreChar.
                        return flow.flatmap((InternalFunction)new GenericInternalFunction(this,9,new object[]{exp,iseg,env,globals}));
                    }
                }
                else
                    return FinishNilSegment(exp,cframe,env,globals);
                // Reached only after the current character was accepted, so EvenName covers it.
                isegatom.setEnd(exp);
            }
            // With `exp` nil, FinishNilSegment returns `cframe`; the early return above passes a
            // non-nil `exp` and so fails.
            return FinishNilSegment(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Inverts CheckEqualToken: returns `cframe` when the character is not UnderscoreChar and
        /// the empty stream when it is.
        /// </summary>
        public Flowable ReturnFrameIfMatches (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (CheckEqualToken(exp,cframe,env,globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        
        /// <summary>
        /// Accepts only a fully consumed list, so a segment ending early at UnderscoreChar is a
        /// failure rather than a partial match.
        /// </summary>
        public Flowable FinishNilSegment (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns `cframe` when `exp` is UnderscoreChar, according to `equalp`, and the empty
        /// stream otherwise.
        /// </summary>
        public Flowable CheckEqualToken (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (!(exp.equalp((Sexp)Literals.UnderscoreChar)))
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        
        /// <summary>
        /// Second shape: the form must be accepted against CallSymbol, and its first argument is
        /// matched as a Dot form.
        /// </summary>
        public Flowable EvaluateQuotedForm (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KernelSymbols.CallSymbol)) != null)
                return EvaluateListArguments(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateListArguments (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Continuation 8 binds the remaining call arguments to ParamsSymbol for each frame
                // that the Dot/Id match of the first argument produces.
                return EvaluateFunctorHead(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation target for label 8, which binds the arguments that follow the first one.
        /// </summary>
        public Flowable StartSymbolSegment (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return AddSymbolSegmentBinding(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Same binding as AddSegmentBinding: ParamsSymbol spans all of `exp`, whatever its length.
        /// </summary>
        public Flowable AddSymbolSegmentBinding (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(KernelSymbols.ParamsSymbol,(Flowable)new SegmentAtom(exp,Compound.nil)));
        }
        
        /// <summary>
        /// The Dot form's arguments must be an item followed by an Id form, not a bare string as in
        /// EvaluateFunctorTail.
        /// </summary>
        public Flowable EvaluateFunctorHead (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KernelSymbols.DotSymbol)) != null)
                return EvaluateBindingPair(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two elements: the first is bound to ItemSymbol as it is, and the second
        /// goes to the Id check.
        /// </summary>
        public Flowable EvaluateBindingPair (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(KernelSymbols.ItemSymbol,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateSecondFunctor(exp.car,cframe,env,globals);
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The second Dot element must be accepted against IdSymbol.
        /// </summary>
        public Flowable EvaluateSecondFunctor (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KernelSymbols.IdSymbol)) != null)
                return EvaluateSingleArgument(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The Id form must have exactly one argument.
        /// </summary>
        public Flowable EvaluateSingleArgument (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateStringArgument(exp.car,cframe,env,globals);
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// That argument must be a StringAtom; its characters feed the same search for the last
        /// UnderscoreChar used by the Funcall/Dot shape.
        /// </summary>
        public Flowable EvaluateStringArgument (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp is StringAtom)
            {
                return EvaluateCharArgument(((StringAtom)exp).toCharList(),cframe,env,globals);
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the ComName segment empty at the first character.
        /// </summary>
        public Flowable EvaluateCharArgument (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return EvaluateCharSegmentLoop(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Same split search as EvaluateCharSegment, with promise 7 resuming one character later
        /// and SkipEqualHead testing each position.
        /// </summary>
        public Flowable EvaluateCharSegmentLoop (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Frame oldFrame  = cframe;
            Flowable flow  = null;
            SegmentAtom isegatom  = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(KernelSymbols.ComNameSymbol,(Flowable)isegatom));
            while (exp != Compound.nil)
            {
                if ((flow = SkipEqualHead(exp,cframe,env,globals)) != KStream.theEmptyStream)
                {
                    // Promise 7 carries `oldFrame` so each resumed attempt starts without this
                    // attempt's ComName binding.
                    return flow.interleave((Forzable)new GenericPromise(this,7,new object[]{exp,iseg,oldFrame,env,globals}));
                }
                exp = exp.cdr;
                isegatom.setEnd(exp);
            }
            // With `exp` nil this always fails, so a string with no UnderscoreChar gives no frame
            // for this shape.
            return SkipEqualHead(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Consumes one UnderscoreChar and hands the rest to EvaluateSegmentTail as the event-name
        /// candidate.
        /// </summary>
        public Flowable SkipEqualHead (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp((Sexp)Literals.UnderscoreChar))
            {
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return EvaluateSegmentTail(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Binds EvenName and accepts it only if no UnderscoreChar appears in the rest of the
        /// string. If a character test yields more than one frame, continuation 6 resumes from
        /// there.
        /// </summary>
        public Flowable EvaluateSegmentTail (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Flowable flow  = null;
            Frame oldFrame  = cframe;
            SegmentAtom isegatom  = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(KernelSymbols.EvenNameSymbol,(Flowable)isegatom));
            while (exp != Compound.nil)
            {
                if ((flow = ReturnFrameIfNotEqual(exp.car,oldFrame,env,globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (flow.isSingletonStream())
                    {
                        oldFrame = (Frame)flow.getHead();
                    }
                    else
                    {
                        // Continuation 6 restarts this method with `exp` already past the current
                        // character and the same segment start.
                        return flow.flatmap((InternalFunction)new GenericInternalFunction(this,6,new object[]{exp,iseg,env,globals}));
                    }
                }
                else
                    return FinishSegmentFrame(exp,cframe,env,globals);
                isegatom.setEnd(exp);
            }
            // Only a fully consumed tail yields the frame with the EvenName binding.
            return FinishSegmentFrame(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Returns `cframe` for a character other than UnderscoreChar and the empty stream for
        /// UnderscoreChar.
        /// </summary>
        public Flowable ReturnFrameIfNotEqual (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (CheckSymbolEquality(exp,cframe,env,globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        
        /// <summary>
        /// Succeeds with `cframe` only when `exp` is nil.
        /// </summary>
        public Flowable FinishSegmentFrame (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns `cframe` when `exp` equals UnderscoreChar and the empty stream otherwise.
        /// </summary>
        public Flowable CheckSymbolEquality (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (!(exp.equalp((Sexp)Literals.UnderscoreChar)))
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        
        /// <summary>
        /// Third shape: accepted against FuncallSymbol, with the first argument an Id form
        /// directly.
        /// </summary>
        public Flowable EvaluateNamedArguments (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KernelSymbols.FuncallSymbol)) != null)
                return EvaluateArgumentTail(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateArgumentTail (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Continuation 5 binds the remaining Funcall arguments to ParamsSymbol.
                return EvaluateHeadFunctor(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation target for label 5.
        /// </summary>
        public Flowable StartFrameSegment (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return AddFrameSegmentBinding(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// ParamsSymbol spans the whole rest of the argument list, ending at nil.
        /// </summary>
        public Flowable AddFrameSegmentBinding (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(KernelSymbols.ParamsSymbol,(Flowable)new SegmentAtom(exp,Compound.nil)));
        }
        
        /// <summary>
        /// Unlike the Dot shapes, no ItemSymbol is bound here; the first argument is the Id form
        /// itself.
        /// </summary>
        public Flowable EvaluateHeadFunctor (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KernelSymbols.IdSymbol)) != null)
                return EvaluateSingleTail(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly one argument inside the Id form.
        /// </summary>
        public Flowable EvaluateSingleTail (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateStringLiteral(exp.car,cframe,env,globals);
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only a StringAtom continues to the character split.
        /// </summary>
        public Flowable EvaluateStringLiteral (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp is StringAtom)
            {
                return StringLiteralSegment(((StringAtom)exp).toCharList(),cframe,env,globals);
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The ComName segment starts empty at the first character.
        /// </summary>
        public Flowable StringLiteralSegment (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return EvaluateLiteralSegmentLoop(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Same search for the last UnderscoreChar; promise 4 continues one character later after
        /// the first success.
        /// </summary>
        public Flowable EvaluateLiteralSegmentLoop (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Frame oldFrame  = cframe;
            Flowable flow  = null;
            SegmentAtom isegatom  = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(KernelSymbols.ComNameSymbol,(Flowable)isegatom));
            while (exp != Compound.nil)
            {
                if ((flow = SkipMatchingHead(exp,cframe,env,globals)) != KStream.theEmptyStream)
                {
                    return flow.interleave((Forzable)new GenericPromise(this,4,new object[]{exp,iseg,oldFrame,env,globals}));
                }
                exp = exp.cdr;
                isegatom.setEnd(exp);
            }
            // Fails when `exp` is nil, covering strings without UnderscoreChar.
            return SkipMatchingHead(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Consumes one UnderscoreChar and matches the remainder as EvenName.
        /// </summary>
        public Flowable SkipMatchingHead (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp((Sexp)Literals.UnderscoreChar))
            {
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return EvaluateMatchingTail(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// EvenName grows over characters that are not UnderscoreChar; continuation 3 takes over if
        /// a character test yields several frames.
        /// </summary>
        public Flowable EvaluateMatchingTail (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Flowable flow  = null;
            Frame oldFrame  = cframe;
            SegmentAtom isegatom  = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(KernelSymbols.EvenNameSymbol,(Flowable)isegatom));
            while (exp != Compound.nil)
            {
                if ((flow = ReturnFrameIfEmpty(exp.car,oldFrame,env,globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (flow.isSingletonStream())
                    {
                        oldFrame = (Frame)flow.getHead();
                    }
                    else
                    {
                        return flow.flatmap((InternalFunction)new GenericInternalFunction(this,3,new object[]{exp,iseg,env,globals}));
                    }
                }
                else
                    return FinishFrameResult(exp,cframe,env,globals);
                isegatom.setEnd(exp);
            }
            // A fully consumed list returns `cframe` with the EvenName binding.
            return FinishFrameResult(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Inverts CheckSymbolMatch: succeeds on any character except UnderscoreChar.
        /// </summary>
        public Flowable ReturnFrameIfEmpty (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (CheckSymbolMatch(exp,cframe,env,globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        
        /// <summary>
        /// Succeeds only when `exp` is nil.
        /// </summary>
        public Flowable FinishFrameResult (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns `cframe` when `exp` equals UnderscoreChar.
        /// </summary>
        public Flowable CheckSymbolMatch (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (!(exp.equalp((Sexp)Literals.UnderscoreChar)))
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        
        /// <summary>
        /// First shape, and the only one evaluated before any promise is forced: accepted against
        /// CallSymbol, with the first argument an Id form.
        /// </summary>
        public Flowable EvaluateQuoteHead (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KernelSymbols.CallSymbol)) != null)
                return EvaluateQuoteArguments(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateQuoteArguments (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Continuation 2 binds the remaining Call arguments to ParamsSymbol.
                return EvaluateQuoteFunctor(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation target for label 2.
        /// </summary>
        public Flowable StartQuoteSegment (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return AddQuoteSegmentBinding(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// ParamsSymbol spans every argument after the first.
        /// </summary>
        public Flowable AddQuoteSegmentBinding (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(KernelSymbols.ParamsSymbol,(Flowable)new SegmentAtom(exp,Compound.nil)));
        }
        
        /// <summary>
        /// The first argument must be accepted against IdSymbol.
        /// </summary>
        public Flowable EvaluateQuoteFunctor (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KernelSymbols.IdSymbol)) != null)
                return EvaluateQuoteTail(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly one argument inside the Id form.
        /// </summary>
        public Flowable EvaluateQuoteTail (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateQuoteString(exp.car,cframe,env,globals);
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only a StringAtom continues to QuoteCharSegment.
        /// </summary>
        public Flowable EvaluateQuoteString (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp is StringAtom)
            {
                return QuoteCharSegment(((StringAtom)exp).toCharList(),cframe,env,globals);
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The ComName segment starts empty at the first character.
        /// </summary>
        public Flowable QuoteCharSegment (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return QuoteSegmentLoop(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Same search for the last UnderscoreChar; promise 1 continues one character later after
        /// the first success.
        /// </summary>
        public Flowable QuoteSegmentLoop (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Frame oldFrame  = cframe;
            Flowable flow  = null;
            SegmentAtom isegatom  = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(KernelSymbols.ComNameSymbol,(Flowable)isegatom));
            while (exp != Compound.nil)
            {
                if ((flow = SkipQuoteHead(exp,cframe,env,globals)) != KStream.theEmptyStream)
                {
                    return flow.interleave((Forzable)new GenericPromise(this,1,new object[]{exp,iseg,oldFrame,env,globals}));
                }
                exp = exp.cdr;
                isegatom.setEnd(exp);
            }
            // Fails when `exp` is nil.
            return SkipQuoteHead(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Consumes one UnderscoreChar and matches the remainder as EvenName.
        /// </summary>
        public Flowable SkipQuoteHead (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp((Sexp)Literals.UnderscoreChar))
            {
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return QuoteTailSegment(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// EvenName grows over characters that are not UnderscoreChar; continuation 0 takes over if
        /// a character test yields several frames.
        /// </summary>
        public Flowable QuoteTailSegment (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Flowable flow  = null;
            Frame oldFrame  = cframe;
            SegmentAtom isegatom  = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(KernelSymbols.EvenNameSymbol,(Flowable)isegatom));
            while (exp != Compound.nil)
            {
                if ((flow = ReturnQuoteFrame(exp.car,oldFrame,env,globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (flow.isSingletonStream())
                    {
                        oldFrame = (Frame)flow.getHead();
                    }
                    else
                    {
                        return flow.flatmap((InternalFunction)new GenericInternalFunction(this,0,new object[]{exp,iseg,env,globals}));
                    }
                }
                else
                    return FinishQuoteFrame(exp,cframe,env,globals);
                isegatom.setEnd(exp);
            }
            // A fully consumed list returns `cframe` with the EvenName binding.
            return FinishQuoteFrame(exp,cframe,env,globals);
        }
        
        /// <summary>
        /// Succeeds on any character except UnderscoreChar.
        /// </summary>
        public Flowable ReturnQuoteFrame (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (CheckQuoteToken(exp,cframe,env,globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        
        /// <summary>
        /// Succeeds only when `exp` is nil.
        /// </summary>
        public Flowable FinishQuoteFrame (Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns `cframe` when `exp` equals UnderscoreChar.
        /// </summary>
        public Flowable CheckQuoteToken (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (!(exp.equalp((Sexp)Literals.UnderscoreChar)))
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        
        
        /// <summary>
        /// Resumes work deferred by GenericPromise and GenericInternalFunction objects. `state`
        /// holds the saved arguments, and `arg` is the frame produced by the previous stream
        /// element for continuations. Promise labels 14, 13 and 12 chain the three deferred shapes.
        /// Labels 10, 7, 4 and 1 resume a split search at the next character. Labels 9, 6, 3 and 0
        /// resume an event-name scan, and labels 11, 8, 5 and 2 bind the trailing arguments. Any
        /// other label returns null.
        /// </summary>
        public override Flowable call (int label,Object[] state,Sexp arg)
        {
            Flowable result  = null;
            switch (label)
            {
                case 14: 
                    // Tries the Funcall/Id shape and interleaves it with promise 13, so the
                    // remaining shapes are built only when the stream is forced further.
                    return EvaluateFunctorCall((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave((Forzable)new GenericPromise(this,13,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
                case 13: 
                    return EvaluateStep((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave((Forzable)new GenericPromise(this,12,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
                case 12: 
                    return ProcessFrameExpression((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                // Continuations take their frame from `arg`, not from `state`, so each frame
                // produced upstream gets its own Params binding.
                case 11: 
                    return StartSegmentEvaluation((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                // `.cdr` moves past the position whose match was already returned, so the resumed
                // search never yields the same split twice.
                case 10: 
                    return EvaluateCharSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                // The state holds the remaining characters and the segment start, and `arg` is the
                // frame from the character test.
                case 9: 
                    return EvaluateSegmentBody((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
                case 8: 
                    return StartSymbolSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                case 7: 
                    return EvaluateCharSegmentLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                case 6: 
                    return EvaluateSegmentTail((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
                case 5: 
                    return StartFrameSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                case 4: 
                    return EvaluateLiteralSegmentLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                case 3: 
                    return EvaluateMatchingTail((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
                case 2: 
                    return StartQuoteSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                case 1: 
                    return QuoteSegmentLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                case 0: 
                    return QuoteTailSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
            }
            return result;
        }
        /// <summary>
        /// Selects the behaviour in `apply`: 0 builds a closure with id 1, 1 runs the rewrite, and
        /// 2 returns its argument; other values leave `result` null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// `globals` is not stored; only `env` is kept, through the base constructor.
        /// </summary>
        public WebClassEventClosure (int cid,Environment env,Globals globals):base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Matches `args` against the shape required by `closureid` and runs the body in `env`
        /// extended with the bound frame. If the shape does not match, the outcome depends on
        /// `exp`: CallXOperatorSymbol gives the empty stream, a SymbolAtom is returned as it is,
        /// and anything else throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply (Compound args,Flowable exp,Globals globals)
        {
            Flowable result  = null;
            Flowable flow  = null;
            switch (closureid)
            {
                // Expects one argument, the expression to rewrite.
                case 1: 
                    
                    flow = BindCarToHeadSymbol(args,env,globals);
                    if (flow != KStream.theEmptyStream)
                    {
                        result = RunEvaluation(env.adjoin((Frame)flow.getHead()),globals);
                    }
                    break;
                // Expects one argument, which is returned as it is.
                case 2: 
                    
                    flow = BindCarToSymbol(args,env,globals);
                    if (flow != KStream.theEmptyStream)
                    {
                        result = LookupBoundVariable(env.adjoin((Frame)flow.getHead()),globals);
                    }
                    break;
                // Accepts only an empty argument list; any argument makes the call fall through to
                // the failure handling below.
                case 0: 
                    if (args == Compound.nil)
                    {
                        flow  = PairFrame.nil;
                        result  = CreateSelfClosure(env.adjoin((Frame)flow.getHead()),globals);
                    }
                    else
                        flow = KStream.theEmptyStream;
                    break;
            }
            // For id 1 or 2 this is reached when the argument count is not one; for id 0, when any
            // argument is given. An id other than 0, 1 or 2 leaves `flow` null and skips this
            // block.
            if (flow == KStream.theEmptyStream)
            {
                // `exp` is compared by reference with the kernel symbol, not by `equalp`.
                if (exp == KernelSymbols.CallXOperatorSymbol)
                {
                    result = KStream.theEmptyStream;
                }
                else
                    if (exp is SymbolAtom)
                    {
                        // A symbol is returned as it is, leaving the caller to treat the failed
                        // application as that symbol.
                        result = exp;
                    }
                    else
                        throw new OutOfTheLanguageException(exp);
            }
            return result;
        }
        
        /// <summary>
        /// Keeps `closureid` but binds the copy to the given environment; passing null for
        /// `globals` has no effect because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new WebClassEventClosure(closureid,env,null);
        }

    }

}
