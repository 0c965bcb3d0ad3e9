/*
 * Rewrites an argument list around one element whose head is BitOrOperator, in four parallel
 * families picked by closureid: sequences (3), alternates (2), repeats (1) and optionals (0). In
 * each family, Expand*From walks the list one position at a time and binds S1 to the prefix before
 * the tried element. Match*Item binds Func2 and S3 from the matched element, and a flatmap
 * continuation binds S2 to the suffix after it. Deferred steps are packed as numbered labels with
 * state arrays and are run later through call, which dispatches back into the right method. apply
 * runs the search, then either builds a rewrite from the first frame with Build*Result or maps
 * every frame into one.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    /// <summary>
    /// Each instance holds one closureid and the environment env inherited from ClosureAtom.
    /// Continuation labels are grouped by family: 9–11 serve sequences, 6–8 alternates, 3–5 repeats
    /// and 0–2 optionals.
    /// </summary>
    [Serializable]
	public class SequenceClosure : ClosureAtom {
        /// <summary>
        /// Starts from the empty frame PairFrame.nil, with the whole list as both the current
        /// position and the start of the S1 prefix.
        /// </summary>
        public Flowable ExpandSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return ExpandSequenceFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// fetmp is the segment from iseg up to the current position and is bound as S1. The
        /// binding holds that same object, so setEnd grows the prefix that later attempts see. For
        /// (a b c): S1 is empty while a is tried, then covers a while b is tried, then a b while c
        /// is tried. At the first position that yields a non-empty stream, those results are
        /// interleaved with a promise (label 10) that resumes the search later.
        /// </summary>
        public Flowable ExpandSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // pframe keeps the caller's frame without this call's S1. The resumed search therefore
            // builds its own segment, and the segment held by frames already returned is not
            // extended.
            Frame pframe = cframe;
            Flowable mfl = null;
            SegmentAtom fetmp = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, fetmp));
            while (exp != Compound.nil) {
                if ((mfl = ExpandSequenceElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // The promise state holds the current position, not the next one. Label 10 in
                    // call takes its cdr before resuming, and it reuses iseg so S1 still starts at
                    // the list head.
                    return mfl.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, pframe, env, globals }));
                }
                fetmp.setEnd(exp = exp.cdr);
            }
            // Reached only after the loop runs past the end. Here exp is nil, so
            // ExpandSequenceElement returns the empty stream, and a list with no matching element
            // gives KStream.theEmptyStream.
            return ExpandSequenceElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries the head of exp as the matched element. Each frame it produces goes through label
        /// 9 together with exp.cdr, which binds S2 to everything after that element.
        /// </summary>
        public Flowable ExpandSequenceElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return ExpandSequenceExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Target of label 9, where cframe is the frame produced by matching the element.
        /// </summary>
        public Flowable BindSequenceSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSequenceFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 covers exp through the end of the list, which is the suffix after the matched
        /// element. The extended frame itself is returned as the Flowable.
        /// </summary>
        public Flowable BindSequenceFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Only a non-null result of WfeHelper.wfeCheckExpression is matched, and that result is
        /// cast to Compound. A null result rejects this position with the empty stream, and the
        /// walk moves on.
        /// </summary>
        public Flowable ExpandSequenceExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchSequenceItem((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a compound whose head is BitOrOperator, either bare or as a typed expression
        /// whose inner expression is that operator. Func2 is bound to the head as it stands, so a
        /// type wrapper is kept. An empty compound or any other head returns the empty stream.
        /// Example: for a compound of the operator followed by x and y, Func2 is the operator and
        /// S3 covers x y.
        /// </summary>
        public Flowable MatchSequenceItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                if (exp.car.equalp(Symbols.BitOrOperator) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator)) {
                    cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                    exp = exp.cdr;
                } else {
                    return KStream.theEmptyStream;
                }
            } else {
                return KStream.theEmptyStream;
            }
            return BindSequenceRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 runs from the first operand to the end of the matched compound. An element made only
        /// of the operator gives an empty S3.
        /// </summary>
        public Flowable BindSequenceRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Runs in env extended with one match frame. Reading inside out: Func2 is applied to S3 to
        /// rebuild the matched element. crossCons with nil makes it a one-item list, which
        /// ParenOperator is applied to. That result is crossConsed onto S2, S1 is crossAppended in
        /// front, and BitAndOperator is applied to the whole list. So S1, matched element, S2 comes
        /// back as S1, paren form of the element, S2 under BitAndOperator.
        /// </summary>
        public Flowable BuildSequenceResult(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.BitAndOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Compound)Compound.nil))), null, globals);
        }

        /// <summary>
        /// Alternates family entry, same search as ExpandSequence. Its continuations are label 7
        /// (resume) and label 6 (bind S2).
        /// </summary>
        public Flowable ExpandAlternates(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return ExpandAlternatesFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same walk as ExpandSequenceFrom, with the same growing S1 prefix. Label 7 resumes it one
        /// position further from the saved pframe.
        /// </summary>
        public Flowable ExpandAlternatesFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame pframe = cframe;
            Flowable mfl = null;
            SegmentAtom fetmp = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, fetmp));
            while (exp != Compound.nil) {
                if ((mfl = ExpandAlternateElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // State layout matches label 10: position, list start, frame before S1, env,
                    // globals.
                    return mfl.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, pframe, env, globals }));
                }
                fetmp.setEnd(exp = exp.cdr);
            }
            return ExpandAlternateElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Each frame from the matched head element is passed through label 6 along with the rest
        /// of the list.
        /// </summary>
        public Flowable ExpandAlternateElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return ExpandAlternateExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Target of label 6. Despite its name, the method it calls binds S2, the suffix after the
        /// matched element.
        /// </summary>
        public Flowable BindAlternateRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindAlternateFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 spans exp to the end of the list; the frame is returned directly.
        /// </summary>
        public Flowable BindAlternateFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same well-formedness gate as ExpandSequenceExpression before the head test.
        /// </summary>
        public Flowable ExpandAlternateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchAlternateItem((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same BitOrOperator head test as MatchSequenceItem. On success, the operands go to S3
        /// through BindAlternateSegment.
        /// </summary>
        public Flowable MatchAlternateItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                if (exp.car.equalp(Symbols.BitOrOperator) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator)) {
                    cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                    exp = exp.cdr;
                } else {
                    return KStream.theEmptyStream;
                }
            } else {
                return KStream.theEmptyStream;
            }
            return BindAlternateSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S3, not S2, to the operands of the matched element.
        /// </summary>
        public Flowable BindAlternateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same rebuild as BuildSequenceResult, but XorOperator is applied to the outer list.
        /// </summary>
        public Flowable BuildAlternateResult(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.XorOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Compound)Compound.nil))), null, globals);
        }

        /// <summary>
        /// Repeats family entry. Its continuations are label 4 (resume) and label 3 (bind S2).
        /// </summary>
        public Flowable ExpandRepeats(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return ExpandRepeatsFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same position-by-position walk. Label 4 carries the current position, which call
        /// advances by one cdr.
        /// </summary>
        public Flowable ExpandRepeatsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame pframe = cframe;
            Flowable mfl = null;
            SegmentAtom fetmp = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, fetmp));
            while (exp != Compound.nil) {
                if ((mfl = ExpandRepeatElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return mfl.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, pframe, env, globals }));
                }
                fetmp.setEnd(exp = exp.cdr);
            }
            return ExpandRepeatElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Each match frame goes through label 3 with the elements after the matched one.
        /// </summary>
        public Flowable ExpandRepeatElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return ExpandRepeatExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Target of label 3. The frame from the match arrives as cframe.
        /// </summary>
        public Flowable BindRepeatSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRepeatRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the suffix from exp to the end.
        /// </summary>
        public Flowable BindRepeatRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Elements rejected by WfeHelper.wfeCheckExpression give the empty stream, so the walk
        /// tries the next position.
        /// </summary>
        public Flowable ExpandRepeatExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchRepeatItem((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same head test. Func2 keeps the operator, or its typed wrapper, and the operands go to
        /// S3.
        /// </summary>
        public Flowable MatchRepeatItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                if (exp.car.equalp(Symbols.BitOrOperator) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator)) {
                    cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                    exp = exp.cdr;
                } else {
                    return KStream.theEmptyStream;
                }
            } else {
                return KStream.theEmptyStream;
            }
            return BindRepeatTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 covers the operands after Func2.
        /// </summary>
        public Flowable BindRepeatTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same rebuild shape; the outer operator applied here is BitXorOperator.
        /// </summary>
        public Flowable BuildRepeatResult(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.BitXorOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Compound)Compound.nil))), null, globals);
        }

        /// <summary>
        /// Optionals family entry. Its continuations are label 1 (resume) and label 0 (bind S2).
        /// </summary>
        public Flowable ExpandOptionals(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return ExpandOptionalsFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same walk as the other families. Label 1 resumes from the next position with the frame
        /// saved before S1 was bound.
        /// </summary>
        public Flowable ExpandOptionalsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame pframe = cframe;
            Flowable mfl = null;
            SegmentAtom fetmp = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, fetmp));
            while (exp != Compound.nil) {
                if ((mfl = ExpandOptionalElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return mfl.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, pframe, env, globals }));
                }
                fetmp.setEnd(exp = exp.cdr);
            }
            return ExpandOptionalElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Each match frame is passed with the rest of the list through label 0.
        /// </summary>
        public Flowable ExpandOptionalElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return ExpandOptionalExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Target of label 0, which completes the frame with S2.
        /// </summary>
        public Flowable BindOptionalSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindOptionalRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 holds everything after the matched element.
        /// </summary>
        public Flowable BindOptionalRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Positions whose element fails WfeHelper.wfeCheckExpression yield the empty stream.
        /// </summary>
        public Flowable ExpandOptionalExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchOptionalItem((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same head test. On success Func2 and S3 are bound; otherwise this position gives the
        /// empty stream.
        /// </summary>
        public Flowable MatchOptionalItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                if (exp.car.equalp(Symbols.BitOrOperator) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator)) {
                    cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                    exp = exp.cdr;
                } else {
                    return KStream.theEmptyStream;
                }
            } else {
                return KStream.theEmptyStream;
            }
            return BindOptionalTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 covers the operands of the matched element.
        /// </summary>
        public Flowable BindOptionalTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Same rebuild; PostDecrementOperator is applied to the outer list.
        /// </summary>
        public Flowable BuildOptionalResult(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.PostDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Compound)Compound.nil))), null, globals);
        }

        /// <summary>
        /// Runs deferred steps by label. Labels 11, 8, 5 and 2 build one result each for sequences,
        /// alternates, repeats and optionals. Labels 10, 7, 4 and 1 resume a walk, and labels 9, 6,
        /// 3 and 0 bind S2 on the frame passed as arg. Any other label leaves res null, and null is
        /// returned.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable res = null;
            switch (label) {
            case 11:
                // The match frame is the head of arg. The adjoined environment is stored in the
                // static InternalFunction.addjoinresult and also passed on, and every build label
                // overwrites that field.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                res = BuildSequenceResult(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 10:
                // Advances one cdr past the stored position, so the matched element is not tried
                // again. The start of the list and the pre-S1 frame are kept.
                res = ExpandSequenceFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 9:
                // state holds the rest after the matched element, env and globals; arg is the
                // frame the match produced.
                res = BindSequenceSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 8:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                res = BuildAlternateResult(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 7:
                res = ExpandAlternatesFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 6:
                res = BindAlternateRemainder((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 5:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                res = BuildRepeatResult(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 4:
                res = ExpandRepeatsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 3:
                res = BindRepeatSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 2:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                res = BuildOptionalResult(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 1:
                res = ExpandOptionalsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 0:
                res = BindOptionalSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            }
            return res;
        }

        /// <summary>
        /// 3 selects sequences, 2 alternates, 1 repeats and 0 optionals; getcopy carries the value
        /// over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env is handed to ClosureAtom, which is where Build*Result and the build labels read it
        /// from.
        /// </summary>
        public SequenceClosure(int cid, Environment env, Globals globals) : base(env) {
    closureid = cid;}

        /// <summary>
        /// The exp argument is a mode flag. When it is not Symbols.CallXOperator, only the head
        /// frame of the search is used and a single rewrite is returned. When it is, every frame is
        /// mapped through label 11, 8, 5 or 2, producing a stream of all rewrites, one per matching
        /// position.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable res = null;
            Flowable internres = null;
            switch (closureid) {
            case 3:
                internres = ExpandSequence(args, env, globals);
                if (internres != KStream.theEmptyStream) {
                    if (exp != Symbols.CallXOperator) {
                        // Only the first match is rewritten here; later matches held by the
                        // interleaved promise are never forced.
                        res = BuildSequenceResult(env.adjoin((Frame)internres.getHead()), globals);
                    } else {
                        res = internres.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
                    }
                }
                break;
            case 2:
                internres = ExpandAlternates(args, env, globals);
                if (internres != KStream.theEmptyStream) {
                    if (exp != Symbols.CallXOperator) {
                        res = BuildAlternateResult(env.adjoin((Frame)internres.getHead()), globals);
                    } else {
                        res = internres.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
                    }
                }
                break;
            case 1:
                internres = ExpandRepeats(args, env, globals);
                if (internres != KStream.theEmptyStream) {
                    if (exp != Symbols.CallXOperator) {
                        res = BuildRepeatResult(env.adjoin((Frame)internres.getHead()), globals);
                    } else {
                        res = internres.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                    }
                }
                break;
            case 0:
                internres = ExpandOptionals(args, env, globals);
                if (internres != KStream.theEmptyStream) {
                    if (exp != Symbols.CallXOperator) {
                        res = BuildOptionalResult(env.adjoin((Frame)internres.getHead()), globals);
                    } else {
                        res = internres.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                    }
                }
                break;
            }
            // No match was found. Under CallXOperator the empty stream is returned; otherwise a
            // symbol exp comes back unchanged, and anything else raises OutOfTheLanguageException.
            // With a closureid outside 0–3, internres stays null, so this branch is skipped and
            // null is returned.
            if (internres == KStream.theEmptyStream) {
                if (exp == Symbols.CallXOperator) {
                    return KStream.theEmptyStream;
                } else {
                    if (exp is SymbolAtom) {
                        return exp;
                    } else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }//apply

        /// <summary>
        /// Makes a closure of the same family bound to another environment, passing null for
        /// globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SequenceClosure(closureid, env, null);
        }
    }//SequenceClosure
}
