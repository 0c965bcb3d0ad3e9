/*
 * Implements four built-in procedures of the Kablok runtime that combine lists of declarations,
 * with closureid choosing which one apply runs. Each apply call first runs a Match...Args method
 * that checks the argument list and binds its parts into a fresh frame. It then runs the paired
 * Eval... method in the environment extended by that frame, which looks up other procedures by
 * symbol and applies them. The stats procedure matches lazily: it scans a segment argument for
 * elements that are %seq forms, yielding a stream of frames, and call resumes each pending step by
 * label. When the arguments do not match, apply returns an empty stream, echoes a symbol back, or
 * throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
    /// <summary>
    /// Closure atom whose procedure is chosen by closureid: 3 reverse-unique, 2 stats union, 1
    /// merge-pinvoke, 0 segment union. The same object is also the target of every continuation it
    /// creates, and those continuations are dispatched through call.
    /// </summary>
    [Serializable()]
    public class StringFlowable : ClosureAtom
    {
        /// <summary>
        /// Accepts exactly one argument, a list whose cdr is nil, and binds it to ResultantDecls.
        /// The frame itself is returned as the match result; the empty stream signals no match.
        /// </summary>
        public Flowable MatchReverseUniqueArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(Symbols.ResultantDeclsAtom, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvalReverseUnique(Environment env, Globals globals)
        {
            // Computes reverse(unique(reverse(decls))) using the procedures bound to the
            // segment-reverse and segment-unique symbols. Each crossCons onto nil wraps a value as
            // a one-element argument list.
            return env.lookupVariable(Symbols.SegmentReverseAtom).apply(env.lookupVariable(Symbols.SegmentUniqueAtom).apply(env.lookupVariable(Symbols.SegmentReverseAtom).apply(env.lookupVariable(Symbols.ResultantDeclsAtom).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals);
        }

        public Flowable MatchStatsArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Needs at least one argument, and the first must be a segment containing a %seq
            // element. Every frame found for it is passed, through call label 2, to
            // MatchLibraryRest along with the remaining arguments.
            if (exp != Compound.nil)
            {
                Flowable streams1 = MatchSegmentArgument(exp.car, frame, env, globals);

                StringFlowable closure1 = this;
                int closureId1 = 2;
                Object[] parameters2 = new Object[]{exp.cdr,env,globals};
                return streams1.flatmap(new GenericInternalFunction(closure1, closureId1, parameters2));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchLibraryRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Extends one frame from the segment search: exactly one argument must remain and is
            // bound to DeclsForLibrary. Any other count yields the empty stream for that frame.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.DeclsForLibraryAtom, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a SegmentAtom qualifies, and its underlying list goes to the split search; any
            // other value fails.
            if (exp is SegmentAtom)
            {
                return MatchSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Starts the split at the head, so the prefix segment is initially empty.
            return MatchSegmentSplit(exp, exp, cframe, env, globals);
        }

        public Flowable MatchSegmentSplit(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Kept so the resumed scan starts from the frame as it was before S1 was bound.
            Frame orgcframe = cframe;
            Flowable ret = null;
            // S1 is bound to a segment atom running from iseg up to the current position. setEnd
            // mutates that atom as the scan advances, so the binding already in cframe follows the
            // prefix without rebinding.
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1Atom, (Flowable)sa));
            while (exp != Compound.nil)
            {
                // Returns at the first position whose element is a %seq form, interleaving that
                // match with a promise (call label 1) that lazily rescans from the next element.
                // Trace for (a (%seq x y) b): position 0 fails and S1 grows to (a); position 1
                // matches, with Stats (x y) and S2 (b); the promise then rescans from (b).
                if ((ret = MatchPercentSeqSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {

                    StringFlowable closure1 = this;
                    int closureId1 = 1;
                    Object[] parameters2 = new Object[]{exp,iseg,orgcframe,env,globals};
                    return ret.interleave(new GenericPromise(closure1, closureId1, parameters2));
                }
                exp = exp.cdr;

                sa.setEnd(exp);
            }
            // Reached only once the list is exhausted; with exp nil this yields the empty stream.
            return MatchPercentSeqSequence(exp, cframe, env, globals);
        }

        public Flowable MatchPercentSeqSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The element at exp must be a %seq form. Each resulting frame then has the elements
            // after it bound as S2 through call label 0.
            if (exp != Compound.nil)
            {
                Flowable streams1 = MatchPercentSeqFunctor(exp.car, cframe, env, globals);

                StringFlowable closure1 = this;
                int closureId1 = 0;
                Object[] parameters2 = new Object[]{exp.cdr,env,globals};
                return streams1.flatmap(new GenericInternalFunction(closure1, closureId1, parameters2));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // S2 covers everything from exp to the end of the list.
            cframe = cframe.addBinding(new Binding(Symbols.S2Atom, (Flowable)new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public Flowable MatchPercentSeqFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from the helper is treated as the compound form. Its cdr, the
            // operands after the functor, becomes the Stats segment.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentSeqAtom)) != null)
            {
                return MatchStatsSegment(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchStatsSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindStatsSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindStatsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Stats spans the operands through to the end of the list.
            cframe = cframe.addBinding(new Binding(Symbols.StatsAtom, (Flowable)new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public Flowable EvalStatsUnion(Environment env, Globals globals)
        {
            // Rebuilds the segment without the %seq wrapper: S1, then the Stats operands, then S2
            // are appended and passed to the segment procedure. That result and DeclsForLibrary
            // are the two arguments of the native-declaration union. For (a (%seq x y) b) the
            // rebuilt list is (a x y b).
            return env.lookupVariable(Symbols.NativeDeclarationUnionAtom).apply(env.lookupVariable(Symbols.SegmentAtom).apply(env.lookupVariable(Symbols.S1Atom).crossAppend(env.lookupVariable(Symbols.StatsAtom).crossAppend(env.lookupVariable(Symbols.S2Atom).crossAppend((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.DeclsForLibraryAtom).crossCons((Flowable)Compound.nil)), null, globals);
        }

        public Flowable MatchMergePinvokeArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Requires exactly two arguments: the first is bound to ResultantDecls and the second
            // to DeclsForLibrary.
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(Symbols.ResultantDeclsAtom, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.DeclsForLibraryAtom, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvalMergePinvoke(Environment env, Globals globals)
        {
            // Replaces ResultantDecls with its flattened form. forceAllSolutions is called on the
            // result before the next statement reads the variable back.
            env.setVariable(Symbols.ResultantDeclsAtom, env.lookupVariable(Symbols.SegmentFlattenAtom).apply(env.lookupVariable(Symbols.ResultantDeclsAtom).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
            // If GenerateCsharp's head is FALSE, the flattened declarations are used as they are;
            // otherwise they are first evaluated in the VB7-to-C# transformation environment. That
            // value and DeclsForLibrary go to the merge-pinvoke-members procedure, and its output
            // goes to the simplify procedure.
            return env.lookupVariable(Symbols.SimplifyNativeDeclarationsAtom).apply(env.lookupVariable(Symbols.MergePinvokeMembersAtom).apply(((env.lookupVariable(Symbols.GenerateCsharpAtom).getHead() == Globals.FALSE) ? env.lookupVariable(Symbols.ResultantDeclsAtom) : env.lookupVariable(Symbols.EvalAtom).apply(env.lookupVariable(Symbols.ResultantDeclsAtom).crossCons(env.lookupVariable(Symbols.Vb7ToCsharpTransformationEnvironmentAtom).crossCons((Flowable)Compound.nil)), null, globals)).crossCons(env.lookupVariable(Symbols.DeclsForLibraryAtom).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
        }

        public Flowable MatchSegmentUnionArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Same two-argument shape and bindings as MatchMergePinvokeArgs.
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(Symbols.ResultantDeclsAtom, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.DeclsForLibraryAtom, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvalSegmentUnion(Environment env, Globals globals)
        {
            env.setVariable(Symbols.ResultantDeclsAtom, env.lookupVariable(Symbols.SegmentFlattenAtom).apply(env.lookupVariable(Symbols.ResultantDeclsAtom).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
            // Differs from EvalMergePinvoke only in combining the two lists with the segment-union
            // procedure.
            return env.lookupVariable(Symbols.SimplifyNativeDeclarationsAtom).apply(env.lookupVariable(Symbols.SegmentUnionAtom).apply(((env.lookupVariable(Symbols.GenerateCsharpAtom).getHead() == Globals.FALSE) ? env.lookupVariable(Symbols.ResultantDeclsAtom) : env.lookupVariable(Symbols.EvalAtom).apply(env.lookupVariable(Symbols.ResultantDeclsAtom).crossCons(env.lookupVariable(Symbols.Vb7ToCsharpTransformationEnvironmentAtom).crossCons((Flowable)Compound.nil)), null, globals)).crossCons(env.lookupVariable(Symbols.DeclsForLibraryAtom).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
        }

        /// <summary>
        /// Selects which procedure apply runs; it is fixed at construction and carried over by
        /// getcopy.
        /// </summary>
        public int closureid = 0;
        public StringFlowable(int cid, Environment env, Globals globals) : base( env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Continuation entry for the GenericInternalFunction and GenericPromise objects built
        /// above. label picks the pending step, and state holds the values captured when that step
        /// was created, in the order they were packed. For function labels, arg is the frame
        /// produced by the previous stage.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable value = null;
            switch (label)
            {
                case 3:
                    // Label 3 evaluates the stats union for one solution frame. The extended
                    // environment is stored in the static InternalFunction.addjoinresult before
                    // use.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    value = EvalStatsUnion(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 2:
                    value = MatchLibraryRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    // Label 1 resumes the split scan one element past the captured position, using
                    // the frame saved before S1 was bound.
                    value = MatchSegmentSplit(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    value = MatchTailSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

            }
            return value;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable retenv = null;
            // Each branch runs its matcher first. The plain paths evaluate only the first frame of
            // the match (getHead).
            switch (closureid)
            {
                case 3:
                    retenv = MatchReverseUniqueArgs(args, env, globals);
                    if (retenv != KStream.theEmptyStream)
                    {
                        ret = EvalReverseUnique(env.adjoin((Frame)retenv.getHead()), globals);
                    }
                    break;
                case 2:
                    retenv = MatchStatsArgs(args, env, globals);
                    if (retenv != KStream.theEmptyStream)
                    {
                        // Under the CallX operator, every frame of the match stream is evaluated
                        // through call label 3, so the result is a stream rather than a single
                        // value.
                        if (exp != Symbols.CallXOperatorAtom)
                        {
                            ret = EvalStatsUnion(env.adjoin((Frame)retenv.getHead()), globals);
                        }
                        else
                        {

                            StringFlowable closure1 = this;

                            int closureId1 = 3;
                            Object[] parameters2 = new Object[]{globals};
                            ret = (retenv).flatmap(new GenericInternalFunction(closure1, closureId1, parameters2));
                        }
                    }
                    break;
                case 1:
                    retenv = MatchMergePinvokeArgs(args, env, globals);
                    if (retenv != KStream.theEmptyStream)
                    {
                        ret = EvalMergePinvoke(env.adjoin((Frame)retenv.getHead()), globals);
                    }
                    break;
                case 0:
                    retenv = MatchSegmentUnionArgs(args, env, globals);
                    if (retenv != KStream.theEmptyStream)
                    {
                        ret = EvalSegmentUnion(env.adjoin((Frame)retenv.getHead()), globals);
                    }
                    break;

            }
            // No match: under CallX this is failure, an empty stream. A symbol passed as exp is
            // returned unchanged, and anything else is outside the language and throws.
            if (retenv == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperatorAtom)
                {
                    ret = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    ret = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the procedure choice but binds the new environment. The constructor
            // does not store globals, so null is passed.
            return new StringFlowable(closureid, env, null);
        }
    }
}
