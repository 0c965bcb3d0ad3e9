/*
 * Matches argument lists against nested %method, %args and %variable forms and builds a result
 * from the matched pieces, using one of four rules chosen by closureid. Matching is written in
 * continuation style: each matcher returns a stream of Frames, and flatmap or interleave passes
 * each frame to a GenericInternalFunction or GenericPromise, which calls back into call with a
 * numeric label and a state array holding the remaining input, environment and globals. Segment
 * loops try every split point of a list, binding the prefix before the matched element and, after
 * a match, the suffix as SegmentAtoms. apply runs the matcher, adjoins the first frame (or every
 * frame for CallXOperator) to the closure's environment and evaluates the rule's result there.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{


    /// <summary>
    /// A closure whose behaviour depends only on closureid and on the environment it was built
    /// with. The same instance is the target of every continuation it creates, so the data for a
    /// pending step travels in the continuation's state array rather than in fields.
    /// </summary>
    [Serializable()]
    public class PatternClosure : ClosureAtom
    {
        /// <summary>
        /// Picks the rule apply runs: 0 accepts two empty segments, 1 compares two %variable
        /// entries, 2 unites two values, 3 keeps one of two %method entries with the same name.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored. env goes to the base ClosureAtom and is read back as
        /// env whenever a result is built.
        /// </summary>
        public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Continuation dispatcher. Each GenericInternalFunction or GenericPromise below carries
        /// this closure, a label and the values it was given, and arrives here with those values as
        /// state and, for flatmap continuations, the current stream element as arg. Labels 0, 2, 7,
        /// 10, 12 and 15 resume a split-point loop one element further on, while the others finish
        /// a step whose first half produced the frame in arg. Every label number here must match
        /// the constructor call that names it.
        /// </summary>
        public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable __result = null;
            Flowable result2 = null;
            switch (label)
            {
                // Runs for each answer of closure 3 when apply was asked for all answers. The
                // answer's head is adjoined to the closure environment as a frame, and the merge
                // result is built there. The adjoined environment passes through the static
                // InternalFunction.addjoinresult field, which every caller shares, before it is
                // used. state[0] is the globals.
                case 19:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(
                    arg.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame
                    );

                    // BuildMatchResult reads Method1, Method2 and all S, M, SameName, Type and
                    // Args bindings from this adjoined environment.
                    __result = BuildMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);

                    break;

                // Continues closure 3 after its first argument matched. state[0] is the remaining
                // argument list and arg is the frame holding the S1, M1, SameName, Type1, Args1
                // and Method1 bindings.
                case 18:
                    __result = MatchPairTail((Compound)state[0], arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;

                // Last step of closure 3. With both arguments matched, MatchesStubArgsQ is run on
                // Args1 and Args2 in the frame's bindings, and its answer decides whether that
                // frame survives. An empty stream rejects the frame. A single FALSE answer rejects
                // it, and any other single answer keeps it.
                case 17:
                    result2 = null;
                    result2 = BuildSegmentList(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame), (Globals)state[1]);
                    if (result2 == KStream.theEmptyStream)
                    {
                        __result = KStream.theEmptyStream;
                    }
                    else if (result2.isSingletonStream())
                    {
                        if (result2 != Globals.FALSE)
                        {
                            // The frame itself is returned as the single surviving answer, since a
                            // Frame is a Flowable.
                            return arg;
                        }
                        else
                        {
                            __result = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // Several answers are each checked by label 16, which keeps the frame
                        // when an answer is not FALSE.
                        return result2.flatmap((InternalFunction)new GenericInternalFunction(this, 16, arg));
                    }

                    break;

                // state[0] is the frame from label 17, not the single element.
                case 16:
                    // arg is one answer of MatchesStubArgsQ, and each answer that is not FALSE
                    // passes the same frame on once.
                    if (arg != Globals.FALSE)
                    {
                        __result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }

                    break;

                // Promise from MatchSegmentLoop. It restarts the split search at the element after
                // the one that matched (state[0].cdr), with the same list start (state[1]) and the
                // frame from before the S2-1 binding (state[2]).
                case 15:
                    __result = MatchSegmentLoop(((Compound)state[0]).cdr as Compound, state[1] as Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]); break;

                // An element of the second segment matched. state[0] is everything after it, which
                // becomes S2-2.
                case 14:
                    __result = MatchTailFrom((Compound)state[0], arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;

                case 13:
                    // Binds Method2 to the whole element (state[0]) whose %method body matched,
                    // not just its arguments.
                    __result = BindElement((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;

                case 12:
                    // Promise from MatchFunctorLoop. It resumes the search inside the second
                    // method one part further on, from the frame before M2-1.
                    __result = MatchFunctorLoop(((Compound)state[0]).cdr as Compound, state[1] as Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]); break;

                case 11:
                    // The second method's %args matched. The parts after it (state[0]) become
                    // M2-2.
                    __result = MatchKeywordPrefix((Compound)state[0], arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;

                case 10:
                    // Promise from MatchLeadingSegmentLoop. It resumes the search over the first
                    // segment one element further on, from the frame before S1-1.
                    __result = MatchLeadingSegmentLoop(((Compound)state[0]).cdr as Compound, state[1] as Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]); break;

                case 9:
                    // An element of the first segment matched. The elements after it become S1-2.
                    __result = MatchSequenceTail((Compound)state[0], arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;

                case 8:
                    // Binds Method1 to the whole element (state[0]) whose %method body matched.
                    __result = BindSequenceItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;

                case 7:
                    // Promise from MatchSequenceFunctorLoop. It resumes the search inside the
                    // first method one part further on, from the frame before M1-1.
                    __result = MatchSequenceFunctorLoop(((Compound)state[0]).cdr as Compound, state[1] as Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]); break;

                case 6:
                    // The first method's %args matched. The parts after it become M1-2.
                    __result = MatchTypedHead((Compound)state[0], arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;

                case 5:
                    // Closure 1 counterpart of label 19. Each answer's head frame is adjoined, and
                    // BuildTermResult runs in that environment, again through the shared static
                    // field.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(
                    arg.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame
                    );

                    __result = BuildTermResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);

                    break;

                case 4:
                    // The first %variable entry and its type matched. state[0] is the remaining
                    // argument list, which must hold exactly one more segment.
                    __result = MatchPairHead((Compound)state[0], arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;

                case 3:
                    // The second segment's first element matched. The elements after it become
                    // Rest2.
                    __result = MatchPairFrom((Compound)state[0], arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;

                case 2:
                    // Promise from MatchPairItemLoop. It resumes the search over the second
                    // %variable entry's arguments one element further on, from the frame before
                    // V3.
                    __result = MatchPairItemLoop(((Compound)state[0]).cdr as Compound, state[1] as Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]); break;

                case 1:
                    // The first segment's first element matched. Its remaining elements become
                    // Rest1.
                    __result = MatchTermList((Compound)state[0], arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]); break;

                case 0:
                    // Promise from MatchTermLoop. It resumes the search over the first %variable
                    // entry's arguments one element further on, from the frame before V1.
                    __result = MatchTermLoop(((Compound)state[0]).cdr as Compound, state[1] as Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]); break;
            }
            return __result;
        }
        /// <summary>
        /// Runs the matcher for closureid on args, then builds the rule's result in env extended by
        /// a match frame. When exp is CallXOperator, closures 3 and 1 return a stream over every
        /// matching frame through labels 19 and 5. Otherwise only the first frame is used, even
        /// when several match. exp also chooses the fallback when nothing matched.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable __result = null;
            Flowable aux = null;

            switch (closureid)
            {
                case 3:
                    // Example: two segment arguments, each holding a %method entry with the same
                    // name, whose %args lists pass MatchesStubArgsQ, give one frame for that pair.
                    // Several qualifying pairs give several frames.
                    aux = MatchSequence(args, env, globals);
                    if (aux != KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.CallXOperator)
                        {
                            // aux.getHead() is the first matching frame. Adjoining it makes the
                            // match variables visible to lookupVariable in BuildMatchResult.
                            __result = BuildMatchResult(env.adjoin(aux.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
                        }
                        else
                        {
                            // flatmap hands each matched frame to label 19 with globals as the
                            // only state, so the caller gets one result per match.
                            return aux.flatmap((InternalFunction)new GenericInternalFunction(this, 19, globals));
                        }
                    }
                    break;
                case 2:
                    // Fails only when the argument count is not two. The values themselves are not
                    // inspected.
                    aux = ParseTwoArgs(args, env, globals);
                    if (aux != KStream.theEmptyStream)
                    {
                        __result = BuildTwoArgResult(env.adjoin(aux.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
                    }

                    break;
                case 1:
                    // Closure 1 needs two segments whose first elements are %variable entries
                    // carrying a type.
                    aux = MatchPairList(args, env, globals);
                    if (aux != KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.CallXOperator)
                        {
                            __result = BuildTermResult(env.adjoin(aux.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
                        }
                        else
                        {
                            // Label 5 builds BuildTermResult for every matching frame instead of
                            // the first only.
                            return aux.flatmap((InternalFunction)new GenericInternalFunction(this, 5, globals));
                        }
                    }
                    break;
                case 0:
                    // Succeeds only when both arguments are empty segments, and the result is then
                    // TRUE.
                    aux = MatchEmptyPair(args, env, globals);
                    if (aux != KStream.theEmptyStream)
                    {
                        __result = ReturnTrue(env.adjoin(aux.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
                    }

                    break;
            }
            // Reached when the selected matcher found nothing. A CallXOperator caller receives no
            // answers, a SymbolAtom exp is handed back unchanged, and any other exp is reported as
            // OutOfTheLanguageException.
            if (aux == KStream.theEmptyStream)
            {
                if (exp == SymbolAtoms.CallXOperator)
                {
                    __result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    __result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return __result;
        }
        /// <summary>
        /// Makes a closure with the same rule bound to another environment. Passing null for
        /// globals is harmless because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PatternClosure(closureid, env, null);
        }
        /// <summary>
        /// Entry for closure 3. The first argument must be a segment containing a %method entry,
        /// matched by MatchLeadingSegment. Label 18 then requires exactly one more argument and
        /// matches it the same way. Matching starts from the empty PairFrame.nil, so every binding
        /// in a result comes from this match. An empty argument list fails at once.
        /// </summary>
        public Flowable MatchSequence(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return MatchLeadingSegment(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 18, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument must be left. A missing second argument, or one followed by more,
        /// fails the match. Each frame from matching it goes to label 17 for the MatchesStubArgsQ
        /// check.
        /// </summary>
        public Flowable MatchPairTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchElement(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 17, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Calls MatchesStubArgsQ with the two %args argument lists, Args1 and Args2, looked up in
        /// an environment that already has the match frame adjoined. Labels 17 and 16 test its
        /// answers against FALSE.
        /// </summary>
        public Flowable BuildSegmentList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.MatchesStubArgsQ).apply(
            env.lookupVariable(SymbolAtoms.Args1).crossCons(
                env.lookupVariable(SymbolAtoms.Args2).crossCons(Compound.nil) as Flowable
            )
            , (Flowable)null, globals);
        }
        public Flowable MatchElement(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Matches closure 3's second argument, which must be a SegmentAtom.
            return MatchSegmentAtom(exp, cframe, env, globals);
        }
        public Flowable MatchSegmentAtom(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentValue(exp.segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSegmentValue(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Starts the split search at the head of the list, so the first try has an empty S2-1.
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each element of the segment as the %method entry, in order, binding S2-1 to the
        /// elements before it. seg runs from the list start iseg to exp and is widened in place
        /// with setEnd each time exp moves on, so one binding serves every failed try in this call.
        /// The first position that yields frames returns them interleaved with a promise (label
        /// 15). That promise restarts this method one element further, from aframe, the frame
        /// before S2-1, so it makes a new SegmentAtom and the frames already returned keep their
        /// prefix.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame aframe = cframe;
            Flowable ires = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S2Dash1, seg)
            );
            // Example: for (a b c) where only b matches, the try at a has S2-1 = (), the try at b
            // has S2-1 = (a) and returns, and the promise later tries c with S2-1 = (a b).
            while (exp != Compound.nil)
            {
                if ((ires = MatchRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return ires.interleave(new GenericPromise(this, 15, exp, iseg, aframe, env, globals));
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Here exp is nil and MatchRest returns the empty stream, so a list with no matching
            // element, or an empty list, yields no frames.
            return MatchRest(exp, cframe, env, globals);
        }
        public Flowable MatchRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Matches the element at the split point against a %method pattern. Label 14 then
            // binds the elements after it.
            if (exp != Compound.nil)
            {
                return MatchHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 14, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchTailFrom(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Binds S2-2 to the elements from exp to the end of the list. The frame returned is
            // the single answer.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.S2Dash2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)
            )
            );
        }
        /// <summary>
        /// Matches the element's %method body, and label 13 adds Method2 bound to the whole element
        /// for each resulting frame. exp is still the original element here, because
        /// MatchFunctorBody reassigns only its own parameter.
        /// </summary>
        public Flowable MatchHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable aux = null;
            aux = MatchFunctorBody(exp, cframe, env, globals);
            return aux.flatmap((InternalFunction)new GenericInternalFunction(this, 13, exp, env, globals));
        }
        public Flowable BindElement(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Binding the whole element lets BuildMatchResult measure its printed length.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Method2, exp));
            return cframe;
        }
        public Flowable MatchFunctorBody(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // When WfeHelper.wfeFunctorCheckExpression accepts exp for PercentMethod, it returns a
            // Compound whose cdr, the method's parts, is searched. A null return fails this
            // element.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentMethod)) != null)
            {
                return MatchFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchFunctorArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MatchFunctorLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same split search as MatchSegmentLoop, run over the second method's own parts. M2-1 is
        /// bound to the parts before the position tried, and label 12 resumes the search after a
        /// success.
        /// </summary>
        public Flowable MatchFunctorLoop(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame aframe = cframe;
            Flowable ires = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.M2Dash1, seg)
            );
            while (exp != Compound.nil)
            {
                if ((ires = MatchFunctorRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return ires.interleave(new GenericPromise(this, 12, exp, iseg, aframe, env, globals));
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchFunctorRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// From the split point, the second method needs three parts in order. The first must be
        /// equalp to SameName, which the first argument's match bound. The next may be any value
        /// and is bound as Type2. The last must be a %args form, whose arguments become Args2. This
        /// SameName lookup is why closure 3 matches its first argument before its second. A list
        /// that ends before any of the three parts fails.
        /// </summary>
        public Flowable MatchFunctorRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil && cframe.getBinding(SymbolAtoms.SameName).firstValue().equalp(exp.car))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Type2, exp.car)
                );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                // The parts after the %args form go to label 11 and become M2-2.
                return MatchKeyword(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 11, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchKeywordPrefix(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return BindKeywordSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindKeywordSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Binds M2-2 to the parts from exp to the end of the method.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.M2Dash2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)
            )
            );
        }
        public Flowable MatchKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Only a %args form is accepted, and its whole argument list is bound as Args2.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentArgs)) != null)
            {
                return MatchKeywordArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchKeywordArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return BindBodySegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindBodySegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Args2 covers the full %args argument list, from exp to the end, which
            // MatchesStubArgsQ later compares with Args1.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Args2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)
            )
            );
        }
        public Flowable MatchLeadingSegment(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Matches closure 3's first argument. Anything other than a SegmentAtom fails.
            if (exp is SegmentAtom)
            {
                return MatchLeadingSegmentValue(exp.segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchLeadingSegmentValue(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MatchLeadingSegmentLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Split search over the first segment, with S1-1 as the prefix. The in-place widening of
        /// seg and the restart through a promise (label 10) work as in MatchSegmentLoop.
        /// </summary>
        public Flowable MatchLeadingSegmentLoop(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame aframe = cframe;
            Flowable ires = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1Dash1, seg)
            );
            while (exp != Compound.nil)
            {
                if ((ires = MatchLeadingRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return ires.interleave(new GenericPromise(this, 10, exp, iseg, aframe, env, globals));
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchLeadingRest(exp, cframe, env, globals);
        }
        public Flowable MatchLeadingRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Matches the element at the split point as a %method entry. Label 9 then binds S1-2
            // to the elements after it.
            if (exp != Compound.nil)
            {
                return MatchSequenceItem(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 9, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSequenceTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return BindSequenceSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindSequenceSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.S1Dash2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)
            )
            );
        }
        public Flowable MatchSequenceItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Label 8 binds Method1 to the whole element once its %method body has matched.
            Flowable aux = null;
            aux = MatchSequenceFunctor(exp, cframe, env, globals);
            return aux.flatmap((InternalFunction)new GenericInternalFunction(this, 8, exp, env, globals));
        }
        public Flowable BindSequenceItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Method1, exp));
            return cframe;
        }
        public Flowable MatchSequenceFunctor(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // A null return from wfeFunctorCheckExpression for PercentMethod fails the element.
            // Otherwise the parts after the functor are searched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentMethod)) != null)
            {
                return MatchSequenceFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSequenceFunctorArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MatchSequenceFunctorLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Split search inside the first method, with M1-1 as the skipped parts. Label 7 resumes
        /// after a success.
        /// </summary>
        public Flowable MatchSequenceFunctorLoop(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame aframe = cframe;
            Flowable ires = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.M1Dash1, seg)
            );
            while (exp != Compound.nil)
            {
                if ((ires = MatchSequenceFunctorRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return ires.interleave(new GenericPromise(this, 7, exp, iseg, aframe, env, globals));
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchSequenceFunctorRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// From the split point, the first method needs three parts in order. The first must be an
        /// element that AMHelper.isType accepts for RString, bound as SameName. The next may be any
        /// value and is bound as Type1. The last must be a %args form, whose arguments become
        /// Args1. The SameName set here is what the second argument's match must equal.
        /// </summary>
        public Flowable MatchSequenceFunctorRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (AMHelper.isType(SymbolAtoms.RString, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SameName, exp.car)
                    );
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Type1, exp.car)
                );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                // Label 6 binds the parts after the %args form as M1-2.
                return MatchTypedFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchTypedHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return BindTypedSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindTypedSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Binds M1-2 to the parts from exp to the end of the first method.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.M1Dash2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)
            )
            );
        }
        public Flowable MatchTypedFunctor(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Only a %args form is accepted, and its argument list becomes Args1.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentArgs)) != null)
            {
                return MatchTypedArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchTypedArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return BindTypedArgs(exp, exp, cframe, env, globals);
        }
        public Flowable BindTypedArgs(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Args1 covers the first method's full %args argument list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Args1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)
            )
            );
        }
        /// <summary>
        /// Decides which of the two matched methods is kept. Format is applied to nil,
        /// UpgradeConstants.TildeAFormat and each method, StringLength measures both strings, and
        /// GreaterThan compares the first length with the second. When GreaterThan's head is FALSE,
        /// the first method is dropped: the first segment becomes S1-1 spliced with S1-2. The
        /// second segment is then rebuilt whole, with its %method form assembled again from M2-1,
        /// SameName, Type2, %args of Args2, and M2-2.
        /// </summary>
        public Flowable BuildMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Otherwise the second method is dropped and the first rebuilt the same way. Both
            // Segment results go to SegmentUnionStubs. Segment variables are joined with
            // crossAppend and single values with crossCons. Example: printed lengths 40 and 25
            // make GreaterThan true, so Method1 stays and the second segment becomes S2-1 followed
            // by S2-2. Lengths 25 and 25 keep Method2.
            return (
            env.lookupVariable(SymbolAtoms.GreaterThan).apply(
                env.lookupVariable(SymbolAtoms.StringLength).apply(
                    env.lookupVariable(SymbolAtoms.Format).apply(
                        Compound.nil.crossCons(UpgradeConstants.TildeAFormat.crossCons(
                            env.lookupVariable(SymbolAtoms.Method1).crossCons(Compound.nil) as Flowable
                        ) as Flowable
                        ) as Flowable
                        , (Flowable)null, globals
                    ).crossCons(Compound.nil) as Flowable
                    , (Flowable)null, globals
                ).crossCons(
                    env.lookupVariable(SymbolAtoms.StringLength).apply(
                        env.lookupVariable(SymbolAtoms.Format).apply(
                            Compound.nil.crossCons(UpgradeConstants.TildeAFormat.crossCons(
                                env.lookupVariable(SymbolAtoms.Method2).crossCons(Compound.nil) as Flowable
                            ) as Flowable
                            ) as Flowable
                            , (Flowable)null, globals
                        ).crossCons(Compound.nil) as Flowable
                        , (Flowable)null, globals
                    ).crossCons(Compound.nil) as Flowable
                ) as Flowable
            , (Flowable)null, globals
            ).getHead() == Globals.FALSE) ? 
            env.lookupVariable(SymbolAtoms.SegmentUnionStubs).apply(
                env.lookupVariable(SymbolAtoms.Segment).apply(
                    env.lookupVariable(SymbolAtoms.S1Dash1).crossAppend(
                        env.lookupVariable(SymbolAtoms.S1Dash2).crossAppend(Compound.nil) as Flowable
                    ) as Flowable
                    , (Flowable)null, globals
                ).crossCons(
                    env.lookupVariable(SymbolAtoms.Segment).apply(
                        env.lookupVariable(SymbolAtoms.S2Dash1).crossAppend(
                            env.lookupVariable(SymbolAtoms.PercentMethod).apply(
                                env.lookupVariable(SymbolAtoms.M2Dash1).crossAppend(
                                    env.lookupVariable(SymbolAtoms.SameName).crossCons(
                                        env.lookupVariable(SymbolAtoms.Type2).crossCons(
                                            env.lookupVariable(SymbolAtoms.PercentArgs).apply(
                                                env.lookupVariable(SymbolAtoms.Args2).crossAppend(Compound.nil) as Flowable
                                                , (Flowable)null, globals
                                            ).crossCons(
                                                env.lookupVariable(SymbolAtoms.M2Dash2).crossAppend(Compound.nil) as Flowable
                                            ) as Flowable
                                        ) as Flowable
                                    ) as Flowable
                                ) as Flowable
                                , (Flowable)null, globals
                            ).crossCons(
                                env.lookupVariable(SymbolAtoms.S2Dash2).crossAppend(Compound.nil) as Flowable
                            ) as Flowable
                        ) as Flowable
                        , (Flowable)null, globals
                    ).crossCons(Compound.nil) as Flowable
                ) as Flowable
                , (Flowable)null, globals
            ) : 
            env.lookupVariable(SymbolAtoms.SegmentUnionStubs).apply(
                env.lookupVariable(SymbolAtoms.Segment).apply(
                    env.lookupVariable(SymbolAtoms.S1Dash1).crossAppend(
                        env.lookupVariable(SymbolAtoms.PercentMethod).apply(
                            env.lookupVariable(SymbolAtoms.M1Dash1).crossAppend(
                                env.lookupVariable(SymbolAtoms.SameName).crossCons(
                                    env.lookupVariable(SymbolAtoms.Type1).crossCons(
                                        env.lookupVariable(SymbolAtoms.PercentArgs).apply(
                                            env.lookupVariable(SymbolAtoms.Args1).crossAppend(Compound.nil) as Flowable
                                            , (Flowable)null, globals
                                        ).crossCons(
                                            env.lookupVariable(SymbolAtoms.M1Dash2).crossAppend(Compound.nil) as Flowable
                                        ) as Flowable
                                    ) as Flowable
                                ) as Flowable
                            ) as Flowable
                            , (Flowable)null, globals
                        ).crossCons(
                            env.lookupVariable(SymbolAtoms.S1Dash2).crossAppend(Compound.nil) as Flowable
                        ) as Flowable
                    ) as Flowable
                    , (Flowable)null, globals
                ).crossCons(
                    env.lookupVariable(SymbolAtoms.Segment).apply(
                        env.lookupVariable(SymbolAtoms.S2Dash1).crossAppend(
                            env.lookupVariable(SymbolAtoms.S2Dash2).crossAppend(Compound.nil) as Flowable
                        ) as Flowable
                        , (Flowable)null, globals
                    ).crossCons(Compound.nil) as Flowable
                ) as Flowable
                , (Flowable)null, globals
            );
        }
        /// <summary>
        /// Closure 2 matcher. It takes any two arguments and binds them as NewMembers and
        /// OldMembers, in that order. Any other argument count returns the empty stream.
        /// </summary>
        public Flowable ParseTwoArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.NewMembers, exp.car)
                );

                exp = exp.cdr;

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.OldMembers, exp.car)
                );

                exp = exp.cdr;

                return cframe;

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BuildTwoArgResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Applies SegmentUnion to NewMembers and OldMembers, in the order they were given.
            return env.lookupVariable(SymbolAtoms.SegmentUnion).apply(
                env.lookupVariable(SymbolAtoms.NewMembers).crossCons(
                    env.lookupVariable(SymbolAtoms.OldMembers).crossCons(Compound.nil) as Flowable
                ) as Flowable
                , (Flowable)null, globals
            );
        }
        /// <summary>
        /// Closure 1 matcher. The first argument must be a non-empty segment whose first element is
        /// a %variable entry, and label 4 then requires exactly one more argument of the same
        /// shape. The first segment supplies Type1, V1, V2 and Rest1, and the second supplies
        /// Type2, V3, V4 and Rest2.
        /// </summary>
        public Flowable MatchPairList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return MatchPairTerm(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPairHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Exactly one argument must remain, and its segment is matched like the first.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchPairSegment(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPairSegment(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The argument must be a SegmentAtom. Its list is then examined element by element.
            if (exp is SegmentAtom)
            {
                return MatchPairSegmentValue(exp.segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPairSegmentValue(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Only the segment's first element is matched as a pattern, and label 3 binds
            // everything after it as Rest2. An empty segment fails.
            if (exp != Compound.nil)
            {
                return MatchPairItem(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPairFrom(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return BindPairSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindPairSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)
            )
            );
        }
        public Flowable MatchPairItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Only a %variable form is accepted, and its parts after the functor are searched for
            // a type.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentVariable)) != null)
            {
                return MatchPairItemArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPairItemArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MatchPairItemLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Split search over the second %variable entry's parts, with V3 as the skipped prefix.
        /// Label 2 resumes after a success.
        /// </summary>
        public Flowable MatchPairItemLoop(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame aframe = cframe;
            Flowable ires = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.V3, seg)
            );
            while (exp != Compound.nil)
            {
                if ((ires = MatchPairItemRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return ires.interleave(new GenericPromise(this, 2, exp, iseg, aframe, env, globals));
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchPairItemRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// The part at the split point must pass AMHelper.isType for DotNetType. It becomes Type2,
        /// and all later parts become V4. Because this succeeds whenever such a part is found, the
        /// loop's promise yields one frame per qualifying part. Example: parts (x T1 T2) with T1
        /// and T2 both passing give Type2 = T1 with V4 = (T2), then Type2 = T2 with V4 = ().
        /// </summary>
        public Flowable MatchPairItemRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (AMHelper.isType(SymbolAtoms.DotNetType, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Type2, exp.car)
                    );
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindPairItemSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindPairItemSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Binds V4 to the parts from exp to the end of the %variable entry.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.V4, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)
            )
            );
        }
        public Flowable MatchPairTerm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The first argument of closure 1 must be a SegmentAtom.
            if (exp is SegmentAtom)
            {
                return MatchPairTermValue(exp.segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPairTermValue(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Matches only the first element of the first segment, and label 1 binds the rest as
            // Rest1. An empty segment fails.
            if (exp != Compound.nil)
            {
                return MatchTerm(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchTermList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return BindTermList(exp, exp, cframe, env, globals);
        }
        public Flowable BindTermList(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Binds Rest1 to the first segment's elements after its %variable entry.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)
            )
            );
        }
        public Flowable MatchTerm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Only a %variable form is accepted as the first segment's head element.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentVariable)) != null)
            {
                return MatchTermArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchTermArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return MatchTermLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Split search over the first %variable entry's parts, with V1 as the skipped prefix.
        /// Label 0 resumes after a success.
        /// </summary>
        public Flowable MatchTermLoop(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame aframe = cframe;
            Flowable ires = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.V1, seg)
            );
            while (exp != Compound.nil)
            {
                if ((ires = MatchTermRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return ires.interleave(new GenericPromise(this, 0, exp, iseg, aframe, env, globals));
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchTermRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// The part at the split point must pass AMHelper.isType for DotNetType. It becomes Type1,
        /// and the parts after it become V2. An empty remainder fails.
        /// </summary>
        public Flowable MatchTermRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (AMHelper.isType(SymbolAtoms.DotNetType, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Type1, exp.car)
                    );
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindTermSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindTermSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Binds V2 to the parts from exp to the end of the first %variable entry.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.V2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)
            )
            );
        }
        /// <summary>
        /// Closure 0 matcher. It needs exactly two arguments, each a SegmentAtom whose isEmpty
        /// holds. Anything else, including a non-segment, returns the empty stream. The returned
        /// frame has no bindings, since ReturnTrue needs none.
        /// </summary>
        public Flowable MatchEmptyPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                if (!(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty()))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty()))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Ignores the environment, so closure 0 gives TRUE whenever its match succeeds.
        /// </summary>
        public Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return Globals.TRUE;
        }
        /// <summary>
        /// Closure 1 result. It is FALSE when MatchesDotNetTypesQ on Type1 and Type2 has FALSE as
        /// its head. Otherwise it is the result of MatchesStubArgsQ on Rest1 and Rest2, the
        /// elements after each segment's %variable entry. Type1 and Type2 come from the split held
        /// by the current frame, so with CallXOperator each frame is judged on its own.
        /// </summary>
        public Flowable BuildTermResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return (
            env.lookupVariable(SymbolAtoms.MatchesDotNetTypesQ).apply(
                env.lookupVariable(SymbolAtoms.Type1).crossCons(
                    env.lookupVariable(SymbolAtoms.Type2).crossCons(Compound.nil) as Flowable
                ) as Flowable
                , (Flowable)null, globals
            ).getHead() == Globals.FALSE)
            ? 
            Globals.FALSE
            : 
            env.lookupVariable(SymbolAtoms.MatchesStubArgsQ).apply(
                env.lookupVariable(SymbolAtoms.Rest1).crossCons(
                    env.lookupVariable(SymbolAtoms.Rest2).crossCons(Compound.nil) as Flowable
                ) as Flowable
                , (Flowable)null, globals
            );
        }
    }
}
