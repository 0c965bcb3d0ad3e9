/*
 * Rewrites an argument list by finding an element that is a call headed by a comparison operator
 * (Less, Greater, LessOrEqual, GreaterOrEqual, Is or TypeOfIs, given as the bare symbol or as the
 * inner expression of a typed expression). It rebuilds the list with that call passed through the
 * value bound to ParenOperator, then hands the new list to one of four operators chosen by
 * closureid: 0 Add, 1 Subtract, 2 Multiply, 3 Divide. Matching for each family is a chain of
 * methods in which four steps each add a pattern binding to a Frame: S1 is the segment before the
 * call, Func2 its operator, S3 its operands and S2 the segment after it. Steps are joined with
 * flatmap and alternatives with interleave over GenericPromise objects; the integer label in each
 * promise is later passed back to call, which resumes the method tied to that label. The Divide,
 * Multiply, Subtract and Add method groups differ only in the operator used by their rewrite and
 * in their labels (39-30, 29-20, 19-10, 9-0).
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    /// <summary>
    /// Closure atom whose behaviour is chosen by closureid, and which also serves as its own
    /// continuation object. Every GenericPromise and GenericInternalFunction it builds passes this,
    /// a label and a state array, and the stream code calls back into call with them. The state
    /// arrays hold values in a fixed order that the matching case in call casts back by index, so
    /// any change to a state array must be mirrored in the case that reads it.
    /// </summary>
    [Serializable()]
    public class SegmentQueryClosure : ClosureAtom {
        /// <summary>
        /// Entry for closureid 3. Searches the whole argument list for a comparison call, starting
        /// from the empty frame PairFrame.nil with iseg equal to the list head, so S1 begins at the
        /// first argument. The result is a stream of frames, one per position where a comparison
        /// call matches.
        /// </summary>
        public Flowable DivideMatch(Compound exp, Environment env, Globals globals) {
            Frame iframeA259_297 = PairFrame.nil;
            return DivideMatchLeading(exp, exp, iframeA259_297, env, globals);
        }
        /// <summary>
        /// Scans exp one cell at a time while iseg stays fixed, so S1 always runs from iseg up to,
        /// but not including, the current cell. Example: for (a b (LessOperator x y) c), the tries
        /// at a and b fail, and the try at the third cell succeeds with S1 = (a b).
        /// </summary>
        public Flowable DivideMatchLeading(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Keeps the frame as it was before S1 is bound. The resume promise carries this frame,
            // so the resumed scan starts from the same bindings this call received and adds its
            // own S1.
            Frame iframe = cframe;
            Flowable iresult = KStream.theEmptyStream;
            // The segment object is bound into cframe and then widened in place by setEnd as the
            // scan moves on. Every later try therefore sees S1 ending at the current cell without
            // a new binding being made.
            SegmentAtom oseg84 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, oseg84));
            // Each pass tries the current element as the comparison call. Success is tested by
            // reference against the shared KStream.theEmptyStream instance.
            while (exp != Compound.nil) {
                if ((iresult = DivideMatchComparisonThenRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // On the first hit, the frames found are returned at once. A promise with
                    // label 38, holding the current cell, iseg and the saved frame, lets call
                    // restart the scan at the next cell when more results are demanded. Example:
                    // for (p (LessOperator a b) q (GreaterOperator c d)), the first frames have S1
                    // = (p) and S2 = (q (GreaterOperator c d)). If q does not match, the resumed
                    // scan later gives S1 = (p (LessOperator a b) q) with an empty S2.
                    return iresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 38, new object[] { exp, iseg, iframe, env, globals }));
                } else {
                    // On a miss, the cursor moves one cell and S1 grows by one element, for
                    // example from () to (a).
                    exp = exp.cdr;
                    oseg84.setEnd(exp);
                }
            }
            // Reached only when no element matched. Here exp is Compound.nil, so
            // ComparisonThenRest returns the empty stream; an empty argument list ends here at
            // once.
            iresult = DivideMatchComparisonThenRest(exp, cframe, env, globals);
            return iresult;
        }
        /// <summary>
        /// Matches the element at exp as a comparison call. For each frame produced, it continues
        /// with label 37, which binds S2 to everything after that element; a nil exp gives the
        /// empty stream.
        /// </summary>
        public Flowable DivideMatchComparisonThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (exp != Compound.nil) {
                return DivideMatchComparisonCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 37, new object[] { exp.cdr, env, globals }));
            }
            return iresult;
        }
        /// <summary>
        /// Continuation for label 37. The cell after the matched element serves both as the segment
        /// start and as the list to bind.
        /// </summary>
        public Flowable DivideMatchRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return DivideBindRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to the segment from exp to the end of the list; when the comparison was the
        /// last element, exp is Compound.nil and S2 is empty. The extended frame is returned as the
        /// result, so this step adds exactly one frame.
        /// </summary>
        public Flowable DivideBindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts the element only when WfeHelper.wfeCheckExpression returns non-null for it. That
        /// returned value, not the original element, is cast to Compound and matched as an operator
        /// followed by operands. A null return gives the empty stream.
        /// </summary>
        public Flowable DivideMatchComparisonCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return DivideMatchComparisonHead(((Compound)(exp)), cframe, env, globals);
            }
            return iresult;
        }
        /// <summary>
        /// Splits the call into head and tail. The head must pass the operator chain, and each
        /// frame from that check continues with label 36, which binds S3 to the tail; an empty
        /// compound gives the empty stream.
        /// </summary>
        public Flowable DivideMatchComparisonHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (exp != Compound.nil) {
                return DivideMatchComparisonOperator(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 36, new object[] { exp.cdr, env, globals }));
            }
            return iresult;
        }
        /// <summary>
        /// Continuation for label 36, starting the S3 segment at the first operand.
        /// </summary>
        public Flowable DivideMatchOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            return DivideBindOperands(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S3 to the operands from exp to the end of the call, for example (x y) for
        /// (LessOperator x y). A call with no operands binds an empty segment.
        /// </summary>
        public Flowable DivideBindOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Runs the operator tests and, for each frame they yield, continues with label 35,
        /// carrying the operator element so it can be bound as Func2.
        /// </summary>
        public Flowable DivideMatchComparisonOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable ifocell38 = null;
            ifocell38 = DivideMatchAnyComparison(exp, cframe, env, globals);
            return ifocell38.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Continuation for label 35. Binds Func2 to the operator element exactly as it appeared,
        /// so a typed expression wrapping the operator is bound whole rather than its inner symbol.
        /// </summary>
        public Flowable DivideBindComparisonOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// Tries Less directly, then, through labels 34 to 30, Greater, LessOrEqual,
        /// GreaterOrEqual, Is and TypeOfIs, each joined by interleave to the rest of the chain.
        /// Each test returns the incoming frame unchanged on success, so the chain itself adds no
        /// binding.
        /// </summary>
        public Flowable DivideMatchAnyComparison(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Saved for the promise so that every later test runs against the same bindings as the
            // Less test.
            Frame iframeA85_87 = cframe;
            Flowable iresult = KStream.theEmptyStream;
            iresult = DivideMatchLess(exp, cframe, env, globals);
            return iresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 34, new object[] { exp, iframeA85_87, env, globals }));
        }
        /// <summary>
        /// Last test in the chain, reached through label 30, which is the only chain case in call
        /// that builds no further promise. As with every test here, it accepts the bare operator
        /// symbol or a typed expression whose getExpression() equals it. On success it returns
        /// cframe itself as the single result; otherwise it returns the empty stream.
        /// </summary>
        public Flowable DivideMatchTypeOfIs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.TypeOfIsOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeOfIsOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Fifth test, reached through label 31, before TypeOfIs.
        /// </summary>
        public Flowable DivideMatchIs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.IsOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IsOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Fourth test, reached through label 32. It compares against GreaterOrEqualOperator only,
        /// so an element holding GreaterOperator fails here.
        /// </summary>
        public Flowable DivideMatchGreaterOrEqual(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.GreaterOrEqualOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOrEqualOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Third test, reached through label 33.
        /// </summary>
        public Flowable DivideMatchLessOrEqual(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.LessOrEqualOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOrEqualOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Second test, reached through label 34, the promise built in DivideMatchAnyComparison.
        /// </summary>
        public Flowable DivideMatchGreater(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.GreaterOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// First test, called directly rather than through a promise, so a Less operator matches
        /// without forcing any promise.
        /// </summary>
        public Flowable DivideMatchLess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.LessOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Builds the Divide result from bindings that apply, or the case for label 39, created by
        /// adjoining one match frame to the closure's environment. Each pattern variable is read
        /// with lookupVariable, so S1, S2, S3 and Func2 must all be bound there. The value bound to
        /// DivideOperator is applied to the rebuilt argument list.
        /// </summary>
        public Flowable DivideRewrite(Environment env, Globals globals) {
            // Works from the inside out: Func2 is applied to the S3 elements; that result becomes
            // a one-element list given to ParenOperator; the paren result is consed onto the S2
            // elements; and S1 is appended in front. Example: S1 = (a b), Func2 = LessOperator, S3
            // = (x y) and S2 = (c) give DivideOperator applied to (a b P c), where P is
            // ParenOperator applied to the single result of LessOperator applied to (x y).
            return env.lookupVariable(Symbols.DivideOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry for closureid 2. It performs the same search as DivideMatch, but its promises use
        /// labels 28 to 20.
        /// </summary>
        public Flowable MultiplyMatch(Compound exp, Environment env, Globals globals) {
            Frame iframeA259_297 = PairFrame.nil;
            return MultiplyMatchLeading(exp, exp, iframeA259_297, env, globals);
        }
        /// <summary>
        /// Same scan as DivideMatchLeading, with iseg fixed and the shared S1 segment widened on
        /// each miss. The resume promise uses label 28, whose case restarts this method at the cell
        /// after the hit.
        /// </summary>
        public Flowable MultiplyMatchLeading(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame iframe = cframe;
            Flowable iresult = KStream.theEmptyStream;
            SegmentAtom oseg84 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, oseg84));
            while (exp != Compound.nil) {
                if ((iresult = MultiplyMatchComparisonThenRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return iresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 28, new object[] { exp, iseg, iframe, env, globals }));
                } else {
                    exp = exp.cdr;
                    oseg84.setEnd(exp);
                }
            }
            // No element matched and exp is nil, so the empty stream is returned.
            iresult = MultiplyMatchComparisonThenRest(exp, cframe, env, globals);
            return iresult;
        }
        /// <summary>
        /// The matched element is followed by label 27, which binds S2 to the cells after it.
        /// </summary>
        public Flowable MultiplyMatchComparisonThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (exp != Compound.nil) {
                return MultiplyMatchComparisonCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[] { exp.cdr, env, globals }));
            }
            return iresult;
        }
        public Flowable MultiplyMatchRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MultiplyBindRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S2 covers the rest of the argument list after the matched call and is empty when that
        /// call was last.
        /// </summary>
        public Flowable MultiplyBindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// A non-null WfeHelper result is cast to Compound and matched; a null result ends this
        /// branch with the empty stream.
        /// </summary>
        public Flowable MultiplyMatchComparisonCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return MultiplyMatchComparisonHead(((Compound)(exp)), cframe, env, globals);
            }
            return iresult;
        }
        /// <summary>
        /// The head must be a comparison operator; label 26 then binds S3 from the tail.
        /// </summary>
        public Flowable MultiplyMatchComparisonHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (exp != Compound.nil) {
                return MultiplyMatchComparisonOperator(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[] { exp.cdr, env, globals }));
            }
            return iresult;
        }
        public Flowable MultiplyMatchOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MultiplyBindOperands(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S3 runs from the first operand to the end of the call.
        /// </summary>
        public Flowable MultiplyBindOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// After the operator chain succeeds, label 25 binds Func2 to the element as written.
        /// </summary>
        public Flowable MultiplyMatchComparisonOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable ifocell38 = null;
            ifocell38 = MultiplyMatchAnyComparison(exp, cframe, env, globals);
            return ifocell38.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] { exp, env, globals }));
        }
        public Flowable MultiplyBindComparisonOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// Less is tested directly, then labels 24 to 20 run Greater, LessOrEqual, GreaterOrEqual,
        /// Is and TypeOfIs against the saved frame.
        /// </summary>
        public Flowable MultiplyMatchAnyComparison(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame iframeA85_87 = cframe;
            Flowable iresult = KStream.theEmptyStream;
            iresult = MultiplyMatchLess(exp, cframe, env, globals);
            return iresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 24, new object[] { exp, iframeA85_87, env, globals }));
        }
        /// <summary>
        /// Label 20 closes the Multiply chain; this test returns cframe or the empty stream.
        /// </summary>
        public Flowable MultiplyMatchTypeOfIs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.TypeOfIsOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeOfIsOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Reached through label 21.
        /// </summary>
        public Flowable MultiplyMatchIs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.IsOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IsOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Reached through label 22.
        /// </summary>
        public Flowable MultiplyMatchGreaterOrEqual(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.GreaterOrEqualOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOrEqualOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Reached through label 23.
        /// </summary>
        public Flowable MultiplyMatchLessOrEqual(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.LessOrEqualOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOrEqualOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Reached through label 24, the promise from MultiplyMatchAnyComparison.
        /// </summary>
        public Flowable MultiplyMatchGreater(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.GreaterOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Called directly at the head of the Multiply chain.
        /// </summary>
        public Flowable MultiplyMatchLess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.LessOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Builds the same list shape as DivideRewrite, with the paren-wrapped comparison between
        /// S1 and S2, and applies the value of MultiplyOperator to it. It is reached from apply for
        /// closureid 2 or from label 29.
        /// </summary>
        public Flowable MultiplyRewrite(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.MultiplyOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry for closureid 1, using labels 18 to 10 for its promises and continuations.
        /// </summary>
        public Flowable SubtractMatch(Compound exp, Environment env, Globals globals) {
            Frame iframeA259_297 = PairFrame.nil;
            return SubtractMatchLeading(exp, exp, iframeA259_297, env, globals);
        }
        /// <summary>
        /// Leading scan for the Subtract family. S1 grows in place as cells are skipped, and label
        /// 18 resumes the scan one cell after each hit with the original iseg and the frame from
        /// before S1 was bound.
        /// </summary>
        public Flowable SubtractMatchLeading(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame iframe = cframe;
            Flowable iresult = KStream.theEmptyStream;
            SegmentAtom oseg84 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, oseg84));
            while (exp != Compound.nil) {
                if ((iresult = SubtractMatchComparisonThenRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return iresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[] { exp, iseg, iframe, env, globals }));
                } else {
                    exp = exp.cdr;
                    oseg84.setEnd(exp);
                }
            }
            // Only reached with exp at Compound.nil, which yields the empty stream.
            iresult = SubtractMatchComparisonThenRest(exp, cframe, env, globals);
            return iresult;
        }
        /// <summary>
        /// Each frame for the element at exp continues with label 17, which binds S2.
        /// </summary>
        public Flowable SubtractMatchComparisonThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (exp != Compound.nil) {
                return SubtractMatchComparisonCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            }
            return iresult;
        }
        public Flowable SubtractMatchRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return SubtractBindRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S2 runs from exp to the list end.
        /// </summary>
        public Flowable SubtractBindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// A null result from WfeHelper means no comparison call here.
        /// </summary>
        public Flowable SubtractMatchComparisonCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return SubtractMatchComparisonHead(((Compound)(exp)), cframe, env, globals);
            }
            return iresult;
        }
        /// <summary>
        /// Label 16 binds S3 once the head passes the operator tests.
        /// </summary>
        public Flowable SubtractMatchComparisonHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (exp != Compound.nil) {
                return SubtractMatchComparisonOperator(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
            }
            return iresult;
        }
        public Flowable SubtractMatchOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            return SubtractBindOperands(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S3 holds the operands from exp to the end of the call.
        /// </summary>
        public Flowable SubtractBindOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Label 15 follows to bind Func2.
        /// </summary>
        public Flowable SubtractMatchComparisonOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable ifocell38 = null;
            ifocell38 = SubtractMatchAnyComparison(exp, cframe, env, globals);
            return ifocell38.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { exp, env, globals }));
        }
        public Flowable SubtractBindComparisonOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// The Less result is interleaved with the promise for label 14, which walks Greater,
        /// LessOrEqual, GreaterOrEqual, Is and TypeOfIs through labels 14 to 10.
        /// </summary>
        public Flowable SubtractMatchAnyComparison(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame iframeA85_87 = cframe;
            Flowable iresult = KStream.theEmptyStream;
            iresult = SubtractMatchLess(exp, cframe, env, globals);
            return iresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] { exp, iframeA85_87, env, globals }));
        }
        /// <summary>
        /// Label 10, the final Subtract test.
        /// </summary>
        public Flowable SubtractMatchTypeOfIs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.TypeOfIsOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeOfIsOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Label 11.
        /// </summary>
        public Flowable SubtractMatchIs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.IsOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IsOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Label 12.
        /// </summary>
        public Flowable SubtractMatchGreaterOrEqual(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.GreaterOrEqualOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOrEqualOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Label 13.
        /// </summary>
        public Flowable SubtractMatchLessOrEqual(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.LessOrEqualOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOrEqualOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Label 14.
        /// </summary>
        public Flowable SubtractMatchGreater(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.GreaterOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// The direct first test in SubtractMatchAnyComparison.
        /// </summary>
        public Flowable SubtractMatchLess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.LessOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Same rebuilt list as the other rewrites, applied with the value of SubtractOperator. It
        /// is reached from apply for closureid 1 or from label 19.
        /// </summary>
        public Flowable SubtractRewrite(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.SubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry for closureid 0, using labels 8 to 0 for promises and continuations.
        /// </summary>
        public Flowable AddMatch(Compound exp, Environment env, Globals globals) {
            Frame iframeA259_297 = PairFrame.nil;
            return AddMatchLeading(exp, exp, iframeA259_297, env, globals);
        }
        /// <summary>
        /// Leading scan for the Add family. Label 8 resumes it after a hit, and on a miss setEnd
        /// extends the S1 segment already bound in cframe.
        /// </summary>
        public Flowable AddMatchLeading(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame iframe = cframe;
            Flowable iresult = KStream.theEmptyStream;
            SegmentAtom oseg84 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, oseg84));
            while (exp != Compound.nil) {
                if ((iresult = AddMatchComparisonThenRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return iresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { exp, iseg, iframe, env, globals }));
                } else {
                    exp = exp.cdr;
                    oseg84.setEnd(exp);
                }
            }
            // exp is nil here, so the result is the empty stream.
            iresult = AddMatchComparisonThenRest(exp, cframe, env, globals);
            return iresult;
        }
        /// <summary>
        /// Continues with label 7 to bind S2 after the matched element.
        /// </summary>
        public Flowable AddMatchComparisonThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (exp != Compound.nil) {
                return AddMatchComparisonCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            return iresult;
        }
        public Flowable AddMatchRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return AddBindRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S2 is empty when the comparison call closes the list.
        /// </summary>
        public Flowable AddBindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// The checked expression, not the raw element, is what gets cast to Compound.
        /// </summary>
        public Flowable AddMatchComparisonCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return AddMatchComparisonHead(((Compound)(exp)), cframe, env, globals);
            }
            return iresult;
        }
        /// <summary>
        /// Label 6 binds S3 from the call's tail.
        /// </summary>
        public Flowable AddMatchComparisonHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (exp != Compound.nil) {
                return AddMatchComparisonOperator(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            return iresult;
        }
        public Flowable AddMatchOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            return AddBindOperands(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S3 is the operand segment of the call.
        /// </summary>
        public Flowable AddBindOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Label 5 binds Func2 for each frame that passes the tests.
        /// </summary>
        public Flowable AddMatchComparisonOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable ifocell38 = null;
            ifocell38 = AddMatchAnyComparison(exp, cframe, env, globals);
            return ifocell38.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
        }
        public Flowable AddBindComparisonOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// Less is tested directly, then labels 4 down to 0 cover the other five operators.
        /// </summary>
        public Flowable AddMatchAnyComparison(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame iframeA85_87 = cframe;
            Flowable iresult = KStream.theEmptyStream;
            iresult = AddMatchLess(exp, cframe, env, globals);
            return iresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iframeA85_87, env, globals }));
        }
        /// <summary>
        /// Label 0, the last test of the Add chain and the last case in call.
        /// </summary>
        public Flowable AddMatchTypeOfIs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.TypeOfIsOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeOfIsOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Label 1.
        /// </summary>
        public Flowable AddMatchIs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.IsOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IsOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Label 2.
        /// </summary>
        public Flowable AddMatchGreaterOrEqual(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.GreaterOrEqualOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOrEqualOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Label 3.
        /// </summary>
        public Flowable AddMatchLessOrEqual(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.LessOrEqualOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOrEqualOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Label 4.
        /// </summary>
        public Flowable AddMatchGreater(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.GreaterOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Less comes first without a promise.
        /// </summary>
        public Flowable AddMatchLess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable iresult = KStream.theEmptyStream;
            if (!(exp.equalp(Symbols.LessOperator) || ((exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOperator)))
)) {
                return iresult;
            } else return cframe;
        }
        /// <summary>
        /// Applies the value of AddOperator to S1, the paren-wrapped Func2 call and S2. It is
        /// reached from apply for closureid 0 or from label 9.
        /// </summary>
        public Flowable AddRewrite(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.AddOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Resumes the step named by label, using the values saved in state; arg is the element the
        /// stream passes in, which the frame-consuming cases cast to Frame. Labels form four blocks
        /// of ten laid out alike, with base 30 for Divide, 20 for Multiply, 10 for Subtract and 0
        /// for Add. Within a block, base+9 rewrites one frame, +8 resumes the leading scan, +7
        /// binds S2, +6 binds S3, +5 binds Func2, and +4 down to +0 run Greater through TypeOfIs. A
        /// label with no case leaves result null.
        /// </summary>
        public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 39: {
                    // Adjoins the head of the streamed element, cast to Frame, to the closure's
                    // env. The adjoined environment goes through the static field
                    // InternalFunction.addjoinresult and is read back on the next line; state[0]
                    // is the Globals saved by apply.
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));
                    result = DivideRewrite(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                }
                case 38: {
                    // state[0] is the cell where the last hit was found, and its cdr is where the
                    // resumed scan begins. state[1] and state[2] are the original iseg and the
                    // frame from before S1 was bound.
                    result = DivideMatchLeading(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                }
                case 37: {
                    // arg is a frame from the comparison match, and state[0] is the cell after the
                    // matched element.
                    result = DivideMatchRest(((Compound)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 36: {
                    // state[0] is the operand tail of the comparison call.
                    result = DivideMatchOperands(((Compound)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 35: {
                    // state[0] is the operator element as written in the call.
                    result = DivideBindComparisonOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 34: {
                    // state[1] is the frame saved in DivideMatchAnyComparison. Each chain case
                    // forwards the same four-element state to the next lower label, so every test
                    // sees identical inputs.
                    result = DivideMatchGreater(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 33, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 33: {
                    result = DivideMatchLessOrEqual(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 32, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 32: {
                    result = DivideMatchGreaterOrEqual(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 31, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 31: {
                    result = DivideMatchIs(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 30, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 30: {
                    // End of the Divide chain, so no promise is built.
                    result = DivideMatchTypeOfIs(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                }
                case 29: {
                    // Per-frame rewrite for Multiply, built in the same way as label 39.
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));
                    result = MultiplyRewrite(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                }
                case 28: {
                    // Resumes the Multiply scan after the cell in state[0].
                    result = MultiplyMatchLeading(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                }
                case 27: {
                    // Binds S2 for Multiply.
                    result = MultiplyMatchRest(((Compound)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 26: {
                    // Binds S3 for Multiply.
                    result = MultiplyMatchOperands(((Compound)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 25: {
                    // Binds Func2 for Multiply.
                    result = MultiplyBindComparisonOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 24: {
                    // Start of the promised Multiply chain, which passes its state down through
                    // labels 23 to 20.
                    result = MultiplyMatchGreater(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 23, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 23: {
                    result = MultiplyMatchLessOrEqual(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 22: {
                    result = MultiplyMatchGreaterOrEqual(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 21, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 21: {
                    result = MultiplyMatchIs(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 20: {
                    // The Multiply chain ends without a promise.
                    result = MultiplyMatchTypeOfIs(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                }
                case 19: {
                    // Per-frame rewrite for Subtract, sharing the static addjoinresult field with
                    // the other families.
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));
                    result = SubtractRewrite(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                }
                case 18: {
                    // Resumes the Subtract scan.
                    result = SubtractMatchLeading(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                }
                case 17: {
                    // Binds S2 for Subtract.
                    result = SubtractMatchRest(((Compound)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 16: {
                    // Binds S3 for Subtract.
                    result = SubtractMatchOperands(((Compound)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 15: {
                    // Binds Func2 for Subtract.
                    result = SubtractBindComparisonOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 14: {
                    // The Subtract chain continues through labels 13 to 10.
                    result = SubtractMatchGreater(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 13: {
                    result = SubtractMatchLessOrEqual(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 12: {
                    result = SubtractMatchGreaterOrEqual(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 11: {
                    result = SubtractMatchIs(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 10: {
                    // Last Subtract test.
                    result = SubtractMatchTypeOfIs(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                }
                case 9: {
                    // Per-frame rewrite for Add.
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));
                    result = AddRewrite(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                }
                case 8: {
                    // Resumes the Add scan.
                    result = AddMatchLeading(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                }
                case 7: {
                    // Binds S2 for Add.
                    result = AddMatchRest(((Compound)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 6: {
                    // Binds S3 for Add.
                    result = AddMatchOperands(((Compound)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 5: {
                    // Binds Func2 for Add.
                    result = AddBindComparisonOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                }
                case 4: {
                    // The Add chain continues through labels 3 to 0.
                    result = AddMatchGreater(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 3: {
                    result = AddMatchLessOrEqual(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 2: {
                    result = AddMatchGreaterOrEqual(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 1: {
                    result = AddMatchIs(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                }
                case 0: {
                    // Last Add test and lowest label.
                    result = AddMatchTypeOfIs(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                }
            }
            return  result ;
        }
        /// <summary>
        /// Selects the family in apply: 0 Add, 1 Subtract, 2 Multiply, 3 Divide. With any other
        /// value, temp stays null and apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the ClosureAtom base; it is the environment to which match frames are
        /// adjoined before a rewrite.
        /// </summary>
        public SegmentQueryClosure(int cid, Environment env, Globals globals)
                 : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// args is the list to match. exp selects the mode: CallXOperator asks for a stream of
        /// every rewrite, while any other value asks for the rewrite of the first frame only. exp
        /// is also the fallback result when nothing matches.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable temp = null;
            switch (closureid) {
                case 3: {
                    temp = DivideMatch(args, env, globals);
                    if (temp != KStream.theEmptyStream) {
                        // Only the head frame is used. For (a (LessOperator x y) (GreaterOperator
                        // u v)), the Less call is paren-wrapped and the Greater call stays inside
                        // S2.
                        if ((exp != Symbols.CallXOperator)) {
                            result = DivideRewrite(env.adjoin(((Frame)(object)temp.getHead())), globals);
                        } else {
                            // Label 39 rewrites each frame as the stream is consumed.
                            result = temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, new object[] { globals }));
                        }
                    }
                    break;
                }
                case 2: {
                    temp = MultiplyMatch(args, env, globals);
                    if (temp != KStream.theEmptyStream) {
                        if ((exp != Symbols.CallXOperator)) {
                            // Rewrites the first Multiply frame only.
                            result = MultiplyRewrite(env.adjoin(((Frame)(object)temp.getHead())), globals);
                        } else {
                            // Label 29 gives one Multiply rewrite per frame.
                            result = temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[] { globals }));
                        }
                    }
                    break;
                }
                case 1: {
                    temp = SubtractMatch(args, env, globals);
                    if (temp != KStream.theEmptyStream) {
                        if ((exp != Symbols.CallXOperator)) {
                            // Rewrites the first Subtract frame only.
                            result = SubtractRewrite(env.adjoin(((Frame)(object)temp.getHead())), globals);
                        } else {
                            // Label 19 gives one Subtract rewrite per frame.
                            result = temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { globals }));
                        }
                    }
                    break;
                }
                case 0: {
                    temp = AddMatch(args, env, globals);
                    if (temp != KStream.theEmptyStream) {
                        if ((exp != Symbols.CallXOperator)) {
                            // Rewrites the first Add frame only.
                            result = AddRewrite(env.adjoin(((Frame)(object)temp.getHead())), globals);
                        } else {
                            // Label 9 gives one Add rewrite per frame.
                            result = temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { globals }));
                        }
                    }
                    break;
                }
            }
            // No match: CallXOperator gets the empty stream, a SymbolAtom exp is returned
            // unchanged, and any other exp raises OutOfTheLanguageException.
            if (temp == KStream.theEmptyStream) {
                if ((exp == Symbols.CallXOperator)) {
                    result = KStream.theEmptyStream;
                } else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    result = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return  result ;
        }
        /// <summary>
        /// The copy keeps closureid but binds the given environment. globals is passed as null, and
        /// the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env) {
            return new SegmentQueryClosure(closureid, env, null);
        }
    }
}
