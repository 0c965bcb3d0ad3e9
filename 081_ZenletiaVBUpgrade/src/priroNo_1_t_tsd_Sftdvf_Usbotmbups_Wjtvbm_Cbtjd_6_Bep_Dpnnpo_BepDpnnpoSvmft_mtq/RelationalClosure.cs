/*
 * Rewrites parsed VB declarations through three relations held in one closure, with closureid
 * choosing which one apply runs. Relation 2 matches a single VbSubDecl term and binds its seven
 * fields. It splits the method-name string at its last separator character into Component and
 * Event segments. It then rebuilds the declaration with new parameters and a wrapped body, both
 * chosen by the event name. Relations 0 and 1 take a sender and an argument list and build a
 * Segment of correction statements plus one ArgToLocalVar call. A step that can yield several
 * frames hands its remaining work to a labelled GenericInternalFunction or GenericPromise, which
 * the runtime passes back to call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq
{
    /// <summary>
    /// The env read in apply and call is not declared in this class, so it comes from ClosureAtom;
    /// the constructor hands it to base.
    /// </summary>
    [Serializable]
    public class RelationalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element argument list. For (g) it matches g starting from a fresh
        /// empty frame; for () or (g h ...) it yields the empty stream, which apply treats as no
        /// match.
        /// </summary>
        public Flowable EvaluateGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The double negation reads as: exp is non-nil and exp.cdr is nil.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return EvaluateMatchedGoal(exp.car, frame, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// wfeFunctorCheckExpression gives back a non-null expression when exp has VbSubDecl as its
        /// functor. Its cdr is then the field list, so the functor itself is dropped before
        /// binding.
        /// </summary>
        public Flowable EvaluateMatchedGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl)) != null)
            {
                return BindTwoTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Walks the first three fields. Modifiers and TypeName are bound directly, while the third
        /// field, the method name, goes through EvaluateThenContinue, which can fail or yield
        /// several frames. Each frame from that stream resumes through call label 3, which hands
        /// the remaining fields to BindFourTerms. A list shorter than three fails at the first
        /// absent field with the empty stream.
        /// </summary>
        public Flowable BindTwoTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            bool isNil = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil)
            {
                // The label 3 state is {remaining fields, env, globals}. The frame itself arrives
                // as the flatmap argument, so it is not stored.
                Flowable stream = EvaluateThenContinue(exp.car, cframe, env, globals);
                RelationalClosure self = this;
                int i = (int)3;
                object[] arr = new object[3];
                arr[0] = exp.cdr;
                arr[1] = env;
                arr[2] = globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, i, arr));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly four remaining fields, so the whole VbSubDecl has seven: Modifiers,
        /// TypeName, MethodName, Args, Imps, Body and HandlesName. Any other count gives the empty
        /// stream and drops that frame. On success the extended frame is returned directly as the
        /// solution.
        /// </summary>
        public Flowable BindFourTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Imps, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Body, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandlesName, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the method-name string through EvaluateStringAtom. For each frame that split
        /// produces, label 2 binds MethodName to the unsplit atom. The original exp is kept in the
        /// state array because the split binds only Component and Event.
        /// </summary>
        public Flowable EvaluateThenContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable result = null;
            result = EvaluateStringAtom(exp, cframe, env, globals);
            Flowable stream = result;
            RelationalClosure self = this;
            int i = (int)2;
            object[] arr = new object[3];
            arr[0] = exp;
            arr[1] = env;
            arr[2] = globals;
            return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, i, arr));
        }
        /// <summary>
        /// Continuation for label 2. It adds the whole method-name atom to a frame that already
        /// holds Component and Event.
        /// </summary>
        public Flowable BindSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodName, exp));
            return cframe;
        }
        /// <summary>
        /// Only string atoms are split. A symbol or compound method name makes the whole VbSubDecl
        /// match fail.
        /// </summary>
        public Flowable EvaluateStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return EvaluateCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the split with both the cursor and the segment start on the first character.
        /// </summary>
        public Flowable EvaluateCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches for a prefix that ends just before a separator character and binds that prefix
        /// as Component. exp is the cursor and iseg the start of the prefix. The SegmentAtom is
        /// bound before the loop and widened with setEnd as the cursor moves. When
        /// SkipSeparatorGoal succeeds, the bound Component therefore covers iseg up to the
        /// separator. Example with characters a ? b ? c, where ? is the separator: the split after
        /// a fails because the tail b ? c still holds a ?. The split after b succeeds with
        /// Component a?b and Event c.
        /// </summary>
        public Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The label 1 retry resumes from this frame, not from the frame carrying this
            // attempt's Component binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Component, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((result = SkipSeparatorGoal(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Flowable stream = result;
                    RelationalClosure self = this;
                    int i = (int)1;
                    object[] arr = new object[5];
                    arr[0] = exp;
                    arr[1] = iseg;
                    arr[2] = startFrame;
                    arr[3] = env;
                    arr[4] = globals;
                    // Returning here leaves this segment's end fixed. The promise, when forced,
                    // calls InterleaveSegments again, which builds a new SegmentAtom instead of
                    // widening this one. The retry's solutions are interleaved with the current
                    // ones.
                    return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, i, arr));
                }
                // The cursor steps past a character that is either not a separator or is a
                // separator whose tail failed, and the bound segment grows to include it.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only with exp nil, where SkipSeparatorGoal gives the empty stream. A name
            // with no usable separator therefore produces no frames.
            return SkipSeparatorGoal(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when the cursor sits on the separator atom CompoundCache.z1209055. It
        /// steps over that one character and matches everything after it as Event.
        /// </summary>
        public Flowable SkipSeparatorGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CompoundCache.z1209055)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return ConjoinSegmentGoals(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Event to the whole remaining character list, but only if none of those characters
        /// is the separator. Each character is checked with RequireEndMarker against current, which
        /// lacks the Event binding. A separator ends the match through CheckEmptyTail on a non-nil
        /// list, which fails. When the list runs out, the frame with Event is returned. If the
        /// separator was the last character, Event is an empty segment.
        /// </summary>
        public Flowable ConjoinSegmentGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame current = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Event, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((result = RequireEndMarker(exp.car, current, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A singleton result continues the loop in place. Otherwise each frame resumes
                    // the remaining characters through label 0, with state {rest, iseg, env,
                    // globals}.
                    if (result.isSingletonStream())
                    {
                        current = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
                    }
                    else
                    {
                        Flowable stream = result;
                        RelationalClosure self = this;
                        int i = (int)0;
                        object[] arr = new object[4];
                        arr[0] = exp;
                        arr[1] = iseg;
                        arr[2] = env;
                        arr[3] = globals;
                        return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, i, arr));
                    }
                }
                else
                {
                    return CheckEmptyTail(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            return CheckEmptyTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds by passing cframe through only when exp is not the separator. It is the
        /// negation of MatchEndMarker.
        /// </summary>
        public Flowable RequireEndMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (MatchEndMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds with cframe only when the character list is exhausted.
        /// </summary>
        public Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds with cframe only when exp equals the separator atom under equalp.
        /// </summary>
        public Flowable MatchEndMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!exp.equalp(CompoundCache.z1209055))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Runs in the environment extended with the matched frame and defines the helper variables
        /// used to build the rewritten declaration. Each statement's stream is forced at once, so
        /// its definition is in place before the next statement looks it up. ComponentName and
        /// EventName are the two split segments passed through StringType.
        /// </summary>
        public Flowable DefineCoreRelations(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            env.defineVariable(Symbols.ComponentName, env.lookupVariable(Symbols.StringType).apply(env.lookupVariable(Symbols.Component).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            env.defineVariable(Symbols.EventName, env.lookupVariable(Symbols.StringType).apply(env.lookupVariable(Symbols.Event).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // SenderName here is a fixed cached constant, not a value taken from the matched
            // declaration.
            env.defineVariable(Symbols.SenderName, CompoundCache.m208996).forceAllSolutions();
            // Stays nil unless EventName equals one of the three constants tested below.
            env.defineVariable(Symbols.ParameterCorrectionLambda, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            env.defineVariable(Symbols.LocalValueToEventArgsLambda, env.lookupVariable(Symbols.AdodcRecordsetEventsCommonSetLocalValueToEventArgs)).forceAllSolutions();
            // NewParameters is a Segment of two entries. The first is a ColonVbArg for the sender,
            // built from FALSE, a ColonConstructor of a cached one-element list, and SenderName.
            // The second comes from comparing EventName with three cached constants in turn; the
            // first equal one runs RunFirstBranch, RunSecondBranch or RunThirdBranch. If none is
            // equal, the always-true TRUE test makes the entry nil. Each cached list is created on
            // first use and stored back in CompoundCache for later calls.
            env.defineVariable(Symbols.NewParameters, env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.ColonVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.z1209001 != null ? CompoundCache.z1209001 : (CompoundCache.z1209001 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209000, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.SenderName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(CompoundCache.m209026.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? RunFirstBranch(env, globals) : env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(CompoundCache.m209010.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? RunSecondBranch(env, globals) : env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(CompoundCache.m209006.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? RunThirdBranch(env, globals) : ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // This reads ParameterCorrectionLambda as the branch above left it, so the two
            // statements must keep this order. Body is overwritten with the correction statements
            // for SenderName and Args, then the old body, then the LocalValueToEventArgsLambda
            // statements for Args, all joined by SeqOp.
            env.setVariable(Symbols.Body, env.lookupVariable(Symbols.SeqOp).apply(env.lookupVariable(Symbols.ParameterCorrectionLambda).apply(env.lookupVariable(Symbols.SenderName).crossCons(env.lookupVariable(Symbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(Symbols.Body).crossAppend(env.lookupVariable(Symbols.LocalValueToEventArgsLambda).apply(env.lookupVariable(Symbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
            // The rebuilt VbSubDecl keeps six fields as matched and takes the new Body. It is
            // handed, together with NewParameters, to ChangeRubyEventParamsToWfcEvents, and the
            // result is wrapped in a one-element SeqOp.
            return env.lookupVariable(Symbols.SeqOp).apply(env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(Symbols.NewParameters).crossCons(env.lookupVariable(Symbols.VbSubDecl).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Runs for the first EventName constant. It sets AdodcWillChangeRecordParameterCorrection
        /// as the correction and returns a ColonVbArg built from a lazily cached list and
        /// CompoundCache.z1209005.
        /// </summary>
        public Flowable RunFirstBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            env.setVariable(Symbols.ParameterCorrectionLambda, env.lookupVariable(Symbols.AdodcWillChangeRecordParameterCorrection)).forceAllSolutions();
            return env.lookupVariable(Symbols.ColonVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.z1209025 != null ? CompoundCache.z1209025 : (CompoundCache.z1209025 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209024, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(CompoundCache.z1209005.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Runs for the second EventName constant. It sets AdodcWillMoveParameterCorrection and
        /// returns a ColonVbArg of the same shape with its own cached list.
        /// </summary>
        public Flowable RunSecondBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            env.setVariable(Symbols.ParameterCorrectionLambda, env.lookupVariable(Symbols.AdodcWillMoveParameterCorrection)).forceAllSolutions();
            return env.lookupVariable(Symbols.ColonVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.z1209009 != null ? CompoundCache.z1209009 : (CompoundCache.z1209009 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m209008, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(CompoundCache.z1209005.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Runs for the third EventName constant. It sets AdodcMoveCompleteParameterCorrection, and
        /// its cached list lives in the m209004 field.
        /// </summary>
        public Flowable RunThirdBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            env.setVariable(Symbols.ParameterCorrectionLambda, env.lookupVariable(Symbols.AdodcMoveCompleteParameterCorrection)).forceAllSolutions();
            return env.lookupVariable(Symbols.ColonVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.m209004 != null ? CompoundCache.m209004 : (CompoundCache.m209004 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1209003, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(CompoundCache.z1209005.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Used for closureid 1. It requires exactly two arguments, bound as SenderName and Args in
        /// a fresh frame; any other count fails the match.
        /// </summary>
        public Flowable BindPairFrameA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SenderName, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds a Segment from AdodcWillMoveParameterCorrection applied to SenderName and Args.
        /// One ArgToLocalVar statement follows, taking SegmentRef of the cached m208916 and Args, a
        /// ColonConstructor of a cached list, Nothing() and FALSE.
        /// </summary>
        public Flowable BuildAppendResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.AdodcWillMoveParameterCorrection).apply(env.lookupVariable(Symbols.SenderName).crossCons(env.lookupVariable(Symbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(Symbols.ArgToLocalVar).apply(env.lookupVariable(Symbols.SegmentRef).apply(CompoundCache.m208916.crossCons(env.lookupVariable(Symbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.m209532 != null ? CompoundCache.m209532 : (CompoundCache.m209532 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1209531, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Nothing).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Performs the same two-argument binding as BindPairFrameA, for closureid 0.
        /// </summary>
        public Flowable BindPairFrameB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SenderName, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Follows the same shape as BuildAppendResult, but uses
        /// AdodcRecordsetEventsCommonParamsCorrection and an ArgToLocalVar over SegmentFirst of
        /// Args. A ColonId entry takes the place of Nothing().
        /// </summary>
        public Flowable BuildSelectResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.AdodcRecordsetEventsCommonParamsCorrection).apply(env.lookupVariable(Symbols.SenderName).crossCons(env.lookupVariable(Symbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(Symbols.ArgToLocalVar).apply(env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.m208960 != null ? CompoundCache.m208960 : (CompoundCache.m208960 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1208959, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ColonId).apply(CompoundCache.m208962 != null ? CompoundCache.m208962 : (CompoundCache.m208962 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1208961, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Dispatches every continuation built in this class by its label. The state layout must
        /// match the label: 0 {rest, iseg, env, globals}, 1 {cursor, iseg, startFrame, env,
        /// globals}, 2 {name atom, env, globals}, 3 {remaining fields, env, globals}, 4 {globals}.
        /// Labels 0, 2 and 3 take the frame from arg, label 4 takes it from arg's head, and label 1
        /// ignores arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 4:
                    // Label 4 extends the closure's own env with the frame. It stores that
                    // environment in InternalFunction.addjoinresult and passes it on to
                    // DefineCoreRelations.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = DefineCoreRelations(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 3:
                    result = BindFourTerms((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 2:
                    result = BindSingleTerm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    // Label 1 resumes the prefix search one character past the separator where the
                    // previous success stopped.
                    result = InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 0:
                    result = ConjoinSegmentGoals((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// globals is accepted but not stored; env goes to ClosureAtom.
        /// </summary>
        public RelationalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Selects the relation apply runs: 2 rewrites a VbSubDecl, while 1 and 0 build sender and
        /// argument segments.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Matches args for the relation chosen by closureid, then builds the result in env
        /// adjoined with the matched frame. For closureid 2 without CallXOperator, only the first
        /// matching frame is used. With CallXOperator, every matching frame is rewritten through
        /// label 4.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable match = null;
            switch (closureid)
            {
                case 2:
                    match = EvaluateGoal(args, env, globals);
                    if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = DefineCoreRelations(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), globals);
                        }
                        else
                        {
                            Flowable stream = match;
                            RelationalClosure self = this;
                            int i = (int)4;
                            object[] arr = new object[1];
                            arr[0] = globals;
                            result = stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, i, arr));
                        }
                    }
                    break;
                case 1:
                    match = BindPairFrameA(args, env, globals);
                    if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = BuildAppendResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), globals);
                    }
                    break;
                case 0:
                    match = BindPairFrameB(args, env, globals);
                    if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = BuildSelectResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), globals);
                    }
                    break;
            }
            // On a failed match, CallXOperator gives the empty stream and a SymbolAtom exp is
            // returned unchanged. Any other exp raises OutOfTheLanguageException.
            if (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Binds the same relation, by closureid, to another environment. globals is passed as
        /// null, and the constructor does not read it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RelationalClosure(this.closureid, env, null);
        }
    }
}
