/*
 * Runs one of four pattern-matching rules as a single closure, chosen by closureid in apply. Each
 * rule first matches the argument list into binding frames, where an empty stream means no match.
 * It then evaluates a small body in the closure environment adjoined with a matched frame: only
 * the first frame normally, or lazily every frame when exp is Callxoperator. Deferred flatmap,
 * interleave and promise steps come back through call, where the integer label picks the step and
 * the state array carries the captured arguments.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using  Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using  Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
    [Serializable]
    public class SyntaxRuleClosure: ClosureAtom
    {
        /// <summary>
        /// Rule 3 matcher: the argument list must hold exactly one element, and AMHelper.isType
        /// must accept it as a VbIdReference; it is then bound to Ref. Any other shape yields the
        /// empty stream.
        /// </summary>
        public Flowable MatchStructOrEnumArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // The negated test passes only for a non-nil list whose cdr is nil, that is, exactly
            // one argument; the same test recurs below.
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
            {
                if (AMHelper.isType(SymbolAtoms.VbIdReference, exp.car, env, globals))
                {
                    frame = frame.addBinding(new Binding(SymbolAtoms.Ref, exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvalStructOrEnum(Environment env, Globals globals)
        {
            // Passes the one-element list holding Ref to the callable built from GetType and the
            // SymbolTable variable. That result, wrapped in a one-element list, then goes to the
            // IsAStructOrEnum function, whose answer is the rule's result.
            return env.lookupVariable(SymbolAtoms.IsAStructOrEnum).apply(MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Ref).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Rule 2 matcher: accepts exactly one argument of any kind and binds nothing, so the frame
        /// stays empty; EvalDefault then answers FALSE.
        /// </summary>
        public Flowable MatchDefaultArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvalDefault(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }

        /// <summary>
        /// Rule 1 matcher: binds X to the first argument and keeps that frame only if
        /// IsFromUserLibrary accepts X. Label 4 then requires exactly one more argument, so a match
        /// needs two arguments, and the second is never bound.
        /// </summary>
        public Flowable MatchUserLibraryArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp!=Compound.nil)
            {
                return FilterUserLibrary(BindX(exp.car, frame, env, globals), env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation for label 4: exp is the rest of the arguments after X. It passes cframe
        /// through unchanged only when exactly one argument remains.
        /// </summary>
        public Flowable MatchRemainingArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The matchresult frame is cast back to Frame so the predicate can run with X visible. A
        /// single non-FALSE answer keeps the frame, and a single FALSE drops it. A multi-valued
        /// answer is flatmapped through label 3, which yields the frame once per non-FALSE value.
        /// </summary>
        public Flowable FilterUserLibrary(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult==KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = null;
            result = EvalIsFromUserLibrary(env.adjoin((Frame)matchresult), globals);
            if (result==KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else
            {
                if (result.isSingletonStream())
                {
                    if (result!=Globals.FALSE)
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
                    result = result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 3, matchresult));
                }
            }
            return result;
        }

        public Flowable EvalIsFromUserLibrary(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.IsFromUserLibrary).apply(env.lookupVariable(SymbolAtoms.X).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Frames are extended by returning the result of addBinding, so the caller must use the
        /// returned frame rather than cframe.
        /// </summary>
        public Flowable BindX(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.X, exp));
            return cframe;
        }

        public Flowable EvalX(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.X);
        }

        /// <summary>
        /// Rule 0 matcher: needs exactly two arguments, X bound to the first and a SegmentAtom as
        /// the second, and then searches the segment's items for lists headed by X.
        /// </summary>
        public Flowable MatchSequenceArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp!=Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolAtoms.X, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
            {
                return MatchSegment(exp.car, frame, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentContent(exp.segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchSegmentContent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentSplit(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Enumerates every split point of the segment. R1 is bound to a SegmentAtom running from
        /// the segment start iseg up to the current position exp. For example, with items (a (k 1
        /// 2) b) and X = k, position 0 fails because a is not a list. The loop then advances, and
        /// setEnd grows R1 to (a). Position 1 matches, giving Xmap = (1 2) and R2 = (b).
        /// </summary>
        public Flowable MatchSegmentSplit(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The original frame is kept so each later split, resumed through the label 1 promise,
            // starts without this attempt's R1 binding.
            Frame startFrame = cframe;
            Flowable matched = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.R1, segment));
            while (exp!=Compound.nil)
            {
                if ((matched=MatchSegmentRest(exp, cframe, env, globals))!=KStream.theEmptyStream)
                {
                    // Returns the first successful match at once and interleaves it with a lazy
                    // search that resumes one position further on.
                    return matched.interleave(new Kablok.Runtime.utils.GenericPromise(this, 1, exp, iseg, startFrame, env, globals));
                }
                exp = exp.cdr;
                // Mutates the same SegmentAtom already bound as R1 in cframe, so its end tracks
                // the position being tried.
                segment.setEnd(exp);
            }
            // exp is nil here, so this always yields the empty stream: no position matched.
            return MatchSegmentRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries the current item as a list headed by X, then through label 0 binds R2 to every
        /// item after it.
        /// </summary>
        public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
            {
                return MatchListItem(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // R2 becomes the segment from exp to the end of the list; iseg is not used.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.R2, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchListItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is ListAtom)
            {
                return MatchListContent(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The list item matches only if its first element is equalp to the X binding and at least
        /// one element follows. Those following elements, converted by withEndingAtomToKons, become
        /// Xmap.
        /// </summary>
        public Flowable MatchListContent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil && cframe.getBinding(SymbolAtoms.X).firstValue().equalp(exp.car))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp!=Compound.nil)
            {
                return BindXmap(exp.withEndingAtomToKons(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindXmap(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Xmap, exp));
            return cframe;
        }

        public Flowable EvalXmap(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.Xmap);
        }

        /// <summary>
        /// Resumes deferred steps. Labels 0 and 1 continue the segment search, 3 filters predicate
        /// values, and 4 checks the remaining argument. Labels 2 and 5 evaluate Xmap or X for one
        /// frame when apply streams over all matches.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result;
            result = null;
            switch (label)
            {
                case 5:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult before X is evaluated; label 2 does the same
                    // for Xmap.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = EvalX(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 4:
                    result = MatchRemainingArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    if (!((Flowable)arg == Globals.FALSE))
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        // Returns directly, so a FALSE value contributes nothing to the flatmap.
                        return KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = EvalXmap(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    // state[0] is the position that just matched, so the resumed search starts
                    // after it from the saved frame state[2].
                    result = MatchSegmentSplit(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    result = MatchTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;

        }
        /// <summary>
        /// Selects which rule apply runs: 0 sequence, 1 user library, 2 default, 3 struct or enum.
        /// </summary>
        public int closureid = 0;
        public SyntaxRuleClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// For a given closureid, only the matching case runs. When exp is Callxoperator, the
        /// result is a stream over all matches. Otherwise it is the body evaluated with the first
        /// matched frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable matched = null;
            switch (closureid)
            {
                case 3:
                    {
                        if ((matched=MatchStructOrEnumArgs(args, env, globals)) != KStream.theEmptyStream)
                        {
                            result = EvalStructOrEnum(env.adjoin((Frame)matched.getHead()), globals);
                        }
                    }
                    break;
                case 2:
                    {
                        if ((matched=MatchDefaultArgs(args, env, globals)) != KStream.theEmptyStream)
                        {
                            result = EvalDefault(env.adjoin((Frame)matched.getHead()), globals);
                        }
                    }
                    break;
                case 1:
                    {
                        if ((matched=MatchUserLibraryArgs(args, env, globals)) != KStream.theEmptyStream)
                        {
                            if (exp != SymbolAtoms.Callxoperator)
                            {
                                result = EvalX(env.adjoin((Frame)matched.getHead()), globals);
                            }
                            else
                            {
                                result = matched.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 5, globals));
                            }
                        }
                    }
                    break;
                case 0:
                    {
                        if ((matched=MatchSequenceArgs(args, env, globals)) != KStream.theEmptyStream)
                        {
                            if (exp != SymbolAtoms.Callxoperator)
                            {
                                result = EvalXmap(env.adjoin((Frame)matched.getHead()), globals);
                            }
                            else
                            {
                                result = matched.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 2, globals));
                            }
                        }
                    }
                    break;
            }
            // Covers a failed match in any rule. Callxoperator gets an empty stream, a symbol exp
            // is returned as is, and any other exp raises OutOfTheLanguageException.
            if (matched==KStream.theEmptyStream)
            {
                if (exp == SymbolAtoms.Callxoperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }

            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Rebinds the same rule to a new environment; the constructor ignores its globals
            // parameter, so passing null does not affect the copy.
            return new SyntaxRuleClosure(closureid, env, null);
        }
    }
}
