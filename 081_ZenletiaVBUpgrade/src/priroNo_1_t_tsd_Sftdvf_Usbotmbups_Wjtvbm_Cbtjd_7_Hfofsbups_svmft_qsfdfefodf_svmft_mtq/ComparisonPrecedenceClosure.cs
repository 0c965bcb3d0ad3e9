/*
 * Rewrites an argument list by finding one element that is a compound group headed by an equals or
 * not-equals operator, re-applying that operator to its operands, passing the result to
 * ParenOperator, and handing the rebuilt list to one of four outer operators chosen by closureid
 * (3 post-increment, 2 dot, 1 bit-not, 0 cast-as). Each rule runs the chain Match, Segment, Rest,
 * Group, GroupBody, Comparison, Equality, then Equals or NotEquals, while the Bind steps add S1
 * (prefix), S2 (tail), S3 (operands) and Func2 (operator) to a Frame. Matching yields a lazy
 * stream of frames: each flatmap step is a GenericInternalFunction and each deferred alternative
 * is a GenericPromise, and both come back through call with a numeric label. Labels 0 to 5 belong
 * to cast-as, 6 to 11 to bit-not, 12 to 17 to dot and 18 to 23 to post-increment. apply matches
 * the rule for its closureid, adjoins a matched frame to the closure's env, and runs the Build
 * method that reads the four bound variables back.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    
    
    /// <summary>
    /// A ClosureAtom subclass whose closureid picks one of four rules in apply. All four rules
    /// share the same matcher shape and differ only in the outer operator used by their Build
    /// method and in the block of labels they use in call.
    /// </summary>
    [System.Serializable()]
    public class ComparisonPrecedenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        #region Function declarations 
        /// <summary>
        /// Entry point for rule 3. It starts from an empty frame and passes the whole argument list
        /// in twice: once as the moving scan position and once as iseg, the fixed start of the S1
        /// prefix segment. The result is a lazy stream of frames, or KStream.theEmptyStream when no
        /// element of args is an equality or inequality group.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostIncrement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = null;
            // PairFrame.nil is the empty frame that S1, Func2, S3 and S2 are added to, one binding
            // per matcher step.
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchPostIncrementSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks exp one position at a time, looking for the comparison group. S1 is a SegmentAtom
        /// that runs from iseg up to the current position, so it covers nothing at first and grows
        /// by one element each time the loop advances. Example: for args (a b (= x y) c), where
        /// only the third element passes the group check, positions a and b fail and setEnd widens
        /// S1 to a b. The third try then succeeds, with S3 bound to (x y) and S2 bound to (c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostIncrementSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // x_cframe is the frame as it was before S1 was added. The promise resumes from it, so
            // a resumed scan binds S1 afresh instead of stacking a second S1 binding on top of
            // this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x_result = null;
            // This same SegmentAtom object sits inside the frame's S1 binding, so setEnd below
            // widens S1 in place without rebinding it.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom symbind_S1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding is added before the loop. Every try at every position therefore sees S1,
            // and its current extent is whatever setEnd last set.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, symbind_S1));
            // The method returns as soon as one position succeeds, so symbind_S1 is never widened
            // after a frame holding it has been handed out. Later positions get a new SegmentAtom
            // when the promise calls back into this method.
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A failed try is recognised by comparing against the shared empty-stream
                // singleton by reference, so a stream that has results is never mistaken for a
                // failure.
                if ((x_result = MatchPostIncrementRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // Results at this position come first. The label 22 promise stores the current
                    // position, and call resumes at its cdr, so later positions are tried only
                    // when the consumer of the stream asks for more.
                    return x_result.interleave(new GenericPromise(this, 22, new Object[] { exp, iseg, x_cframe, env, globals }));
                }
                exp = exp.cdr;
                // After the advance, S1 ends just before the new position. The cast assumes the
                // cdr of a list cell is itself a Compound.
                symbind_S1.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp);
            }
            // At this point exp is nil, and the Rest method returns the empty stream for nil, so
            // running off the end of the list without a hit makes the whole match fail.
            return MatchPostIncrementRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries the element at the head of exp as the comparison group. For each frame the group
        /// match yields, label 21 binds S2 to everything after that element. A nil position yields
        /// no match because the group element is required.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostIncrementRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // exp.cdr is captured in the continuation state now. S2 is therefore the tail
                // after this particular element, even though the frames reach the continuation
                // later through flatmap.
                return MatchPostIncrementGroup(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new Object[] { exp.cdr, env, globals }));
            } else {
                // An empty remainder cannot hold the group, so this branch is the failure result
                // for the end of the list.
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from call label 21 with a frame produced by the group match. exp is passed twice
        /// only to fill the Body signature, whose iseg slot is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPostIncrementTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindPostIncrementTailBody(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPostIncrementTailBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds S2 to the segment from exp to the end of the list, for example (c) in (a b (=
            // x y) c). The extended frame is returned as the Flowable itself, so each incoming
            // frame yields exactly one result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Only an element that WfeHelper.wfeCheckExpression accepts can be the group. A null
        /// result rejects the element with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostIncrementGroup(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                // The helper's non-null result, not the original element, is cast to Compound and
                // taken apart, so whatever the helper returns is what the operator test sees.
                return MatchPostIncrementGroupBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the group into its head, which must be the equality or inequality operator, and
        /// its remaining items. For each frame the head yields, label 20 binds those remaining
        /// items to S3. An empty group cannot match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostIncrementGroupBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // exp.cdr is stored in the continuation state, so S3 is fixed to this group's
                // operands no matter when the frame arrives.
                return MatchPostIncrementComparison(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new Object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from call label 20. The Body method's iseg slot is filled with exp and is not
        /// read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPostIncrementOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindPostIncrementOperandsBody(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPostIncrementOperandsBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // S3 becomes the segment from the first operand to the end of the group, for example
            // (x y) for the group (= x y), or an empty segment for a group holding only the
            // operator.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Chains the operator test with the binding of Func2. Label 19 carries the operator
        /// element in its state, so for each frame the test yields, Func2 is bound to the element
        /// exactly as written, including a typed wrapper when there is one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostIncrementComparison(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x_result = null;
            x_result = MatchPostIncrementEquality(exp, cframe, env, globals);
            return x_result.flatmap(new GenericInternalFunction(this, 19, new Object[] { exp, env, globals }));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPostIncrementComparison(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Func2 holds the raw operator element rather than a segment. The Build method applies
            // that value directly to the S3 list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
        }
        /// <summary>
        /// Accepts either operator. The equals test runs now, and the not-equals test is deferred
        /// in a label 18 promise and merged with interleave, so frames from both branches can reach
        /// the caller.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostIncrementEquality(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Nothing is added to the frame before the promise is built, so x_cframe and cframe
            // hold the same frame here.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x_result = null;
            x_result = MatchPostIncrementEquals(exp, cframe, env, globals);
            // The promise stores exp and the frame, and call passes them to the not-equals test
            // unchanged.
            return x_result.interleave(new GenericPromise(this, 18, new Object[] { exp, x_cframe, env, globals }));
        }
        /// <summary>
        /// Target of label 18. When exp is the not-equals symbol itself, or a typed expression
        /// wrapping it, the incoming frame is returned unchanged as a one-result stream. Otherwise
        /// the empty stream is returned. env and globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostIncrementNotEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // typedExpressionp is checked before getExpression, and && short-circuits, so
            // getExpression is only called on typed expressions.
            if (!(exp.equalp(Symbols.NotEqualsOperator)) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator))) {
                return KStream.theEmptyStream;
            }
            // The frame gains no binding here because label 19 binds Func2 to the element
            // afterwards.
            return cframe;
        }
        /// <summary>
        /// Runs the same test against EqualsOperator: a plain symbol or a typed expression around
        /// it both pass, and the frame comes back unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPostIncrementEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.EqualsOperator)) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Rebuilds the argument list from the bindings visible in env and passes it to the value
        /// of PostIncrementOperator. env must be a matched frame adjoined to the closure's
        /// environment, as apply and call label 23 arrange.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPostIncrement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Read from the inside out: the value of Func2 is applied to the S3 list, that result
            // is consed onto nil and passed to ParenOperator, the parenthesised value is consed
            // onto the S2 list, and S1 is appended in front. For S1 = a b, Func2 = the equals
            // element, S3 = (x y) and S2 = (c), the list given to the outer operator is a, b, the
            // Paren result, then c.
            return env.lookupVariable(Symbols.PostIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry point for rule 2. The matcher chain below mirrors the post-increment chain step
        /// for step, using labels 12 to 17 in place of 18 to 23.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = null;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The whole list serves as both the scan start and the fixed start of S1, so S1 begins
            // empty.
            return MatchDotSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans for the comparison group and widens the shared S1 segment after each failed
        /// position. x_cframe is the frame before S1 was added, and the label 16 promise restarts
        /// from it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x_result = null;
            // The frame holds this object, so each setEnd below changes what S1 covers until a
            // position succeeds and the method returns.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom symbind_S1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, symbind_S1));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Stops at the first position that yields frames. Earlier positions have already
                // failed, and later ones are deferred.
                if ((x_result = MatchDotRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // Label 16 resumes at exp.cdr with the original iseg and x_cframe, which
                    // builds a new S1 segment rather than mutating the one already handed out.
                    return x_result.interleave(new GenericPromise(this, 16, new Object[] { exp, iseg, x_cframe, env, globals }));
                }
                exp = exp.cdr;
                // Widens S1 to end just before the next position to be tried.
                symbind_S1.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp);
            }
            // exp is nil here, so this always gives the empty stream; a dot match needs the group
            // element somewhere in the list.
            return MatchDotRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries the head element as the group; for each frame, label 15 binds S2 to the elements
        /// after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The tail exp.cdr is captured now in the continuation state.
                return MatchDotGroup(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new Object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from call label 15 with a frame from the group match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDotTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindDotTailBody(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDotTailBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // S2 spans from exp to the end of the list and is empty when the group element is the
            // last one.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Rejects any element the WfeHelper check maps to null; otherwise the returned value is
        /// matched as a Compound group.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotGroup(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchDotGroupBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The group's head must pass the operator test, and label 14 then binds the rest of the
        /// group to S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotGroupBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchDotComparison(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new Object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from call label 14. It forwards exp in both list slots of the Body method.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDotOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindDotOperandsBody(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDotOperandsBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds S3 to the operands, from exp to the end of the group.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Runs the operator test, then label 13 binds Func2 to the operator element as written.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotComparison(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x_result = null;
            x_result = MatchDotEquality(exp, cframe, env, globals);
            return x_result.flatmap(new GenericInternalFunction(this, 13, new Object[] { exp, env, globals }));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDotComparison(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The operator element is bound as is, so a typed operator keeps its wrapper when
            // BuildDot applies it.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
        }
        /// <summary>
        /// The equals result comes now, and the not-equals test waits in a label 12 promise merged
        /// by interleave.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotEquality(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x_result = null;
            x_result = MatchDotEquals(exp, cframe, env, globals);
            return x_result.interleave(new GenericPromise(this, 12, new Object[] { exp, x_cframe, env, globals }));
        }
        /// <summary>
        /// Target of label 12. It passes the frame through only for the not-equals symbol or a
        /// typed expression around it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotNotEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.NotEqualsOperator)) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// The equals branch of the dot rule; the frame passes through unchanged when the test
        /// holds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.EqualsOperator)) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same rebuild as BuildPostIncrement, but the final list goes to the value of DotOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDot(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry point for rule 1. The chain below uses labels 6 to 11 and differs from the other
        /// rules only in BuildBitNot.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitNot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = null;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchBitNotSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Prefix scan for the bit-not rule. S1 grows in place from iseg, and the label 10 promise
        /// defers the remaining positions, starting from the frame that has no S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitNotSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x_result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom symbind_S1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, symbind_S1));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Returns at the first position with results, so the shared S1 segment is never
                // widened after a result exists.
                if ((x_result = MatchBitNotRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return x_result.interleave(new GenericPromise(this, 10, new Object[] { exp, iseg, x_cframe, env, globals }));
                }
                exp = exp.cdr;
                // After each failure the S1 segment is extended to the new position.
                symbind_S1.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp);
            }
            // The list is exhausted, so Rest receives nil and returns the empty stream.
            return MatchBitNotRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the head element as the group; label 9 then binds S2 to exp.cdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitNotRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchBitNotGroup(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new Object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from call label 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBitNotTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindBitNotTailBody(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBitNotTailBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // S2 becomes everything after the matched group element.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// An element the WfeHelper check rejects cannot be the group; otherwise its checked form
        /// is cast and matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitNotGroup(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchBitNotGroupBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The head of the group goes through the operator test; label 8 binds the remaining items
        /// to S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitNotGroupBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchBitNotComparison(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new Object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from call label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBitNotOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindBitNotOperandsBody(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBitNotOperandsBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // S3 covers the group's operands up to the end of the group.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Runs the operator test, then binds Func2 through label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitNotComparison(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x_result = null;
            x_result = MatchBitNotEquality(exp, cframe, env, globals);
            return x_result.flatmap(new GenericInternalFunction(this, 7, new Object[] { exp, env, globals }));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBitNotComparison(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Func2 is bound to the operator element exactly as it appeared in the group.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
        }
        /// <summary>
        /// Combines the immediate equals test with the not-equals test deferred under label 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitNotEquality(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x_result = null;
            x_result = MatchBitNotEquals(exp, cframe, env, globals);
            return x_result.interleave(new GenericPromise(this, 6, new Object[] { exp, x_cframe, env, globals }));
        }
        /// <summary>
        /// Target of label 6. It returns the incoming frame for a not-equals operator, plain or
        /// typed, and the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitNotNotEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.NotEqualsOperator)) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Returns the frame for an equals operator, plain or typed, and the empty stream
        /// otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitNotEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.EqualsOperator)) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same rebuild as the other Build methods; the final list goes to the value of
        /// BitNotOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBitNot(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.BitNotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry point for rule 0. Its chain uses labels 0 to 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCastAs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = null;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchCastAsSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Prefix scan for the cast-as rule. S1 grows in place, and the label 4 promise resumes at
        /// the next position with the frame that has no S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCastAsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x_result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom symbind_S1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, symbind_S1));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The first position with results ends the loop. Positions after it stay
                // unexplored until the promise is forced.
                if ((x_result = MatchCastAsRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return x_result.interleave(new GenericPromise(this, 4, new Object[] { exp, iseg, x_cframe, env, globals }));
                }
                exp = exp.cdr;
                // Extends S1 to cover the element that just failed.
                symbind_S1.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp);
            }
            // The scan reached nil without a hit, so this returns the empty stream.
            return MatchCastAsRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Head element as group, followed by label 3 to bind S2 to the tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCastAsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchCastAsGroup(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from call label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCastAsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindCastAsTailBody(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCastAsTailBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // S2 spans from exp to the end of the argument list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// A null from the WfeHelper check means no match for this element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCastAsGroup(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchCastAsGroupBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The operator test runs on the group head, then label 2 binds the operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCastAsGroupBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchCastAsComparison(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached from call label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCastAsOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindCastAsOperandsBody(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCastAsOperandsBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // S3 is the segment of operands after the operator.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The operator test is followed by label 1, which binds Func2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCastAsComparison(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x_result = null;
            x_result = MatchCastAsEquality(exp, cframe, env, globals);
            return x_result.flatmap(new GenericInternalFunction(this, 1, new Object[] { exp, env, globals }));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCastAsComparison(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The element that passed the operator test becomes Func2.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
        }
        /// <summary>
        /// Interleaves the equals result with the not-equals test deferred under label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCastAsEquality(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x_result = null;
            x_result = MatchCastAsEquals(exp, cframe, env, globals);
            return x_result.interleave(new GenericPromise(this, 0, new Object[] { exp, x_cframe, env, globals }));
        }
        /// <summary>
        /// Target of label 0. It passes the frame through for a not-equals operator, plain or
        /// typed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCastAsNotEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.NotEqualsOperator)) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Passes the frame through for an equals operator, plain or typed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCastAsEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.EqualsOperator)) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same rebuild as the other Build methods; the final list goes to the value of
        /// CastAsOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCastAs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.CastAsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Single dispatcher for every continuation and promise this class creates. Flatmap labels
        /// receive the produced item as arg and carry state {list or element, env, globals}.
        /// Promise labels ignore arg and carry every argument of the deferred call. Build labels
        /// carry only {globals}. Any label outside 0 to 23 leaves z null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable z = null;
            switch (label) {
                // Label 23 comes from apply when exp is CallXOperator, and runs once per matched
                // item.
                case 23:
                    // The frame is taken from arg.getHead() and adjoined to this closure's env.
                    // The result goes into the static InternalFunction.addjoinresult, which every
                    // writer of that field shares, and is read on the next line.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    z = BuildPostIncrement(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 22:
                    // state[0] is the position that already produced results, so resuming at its
                    // cdr does not repeat that position. state[2] is the frame before S1 was
                    // added.
                    z = MatchPostIncrementSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                case 21:
                    // arg is the frame from the group match, and state[0] is the list tail after
                    // the group element that becomes S2.
                    z = BindPostIncrementTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 20:
                    // arg is the frame from the operator test, and state[0] is the group's operand
                    // list that becomes S3.
                    z = BindPostIncrementOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 19:
                    // state[0] is the operator element itself, bound to Func2 on the incoming
                    // frame.
                    z = BindPostIncrementComparison((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 18:
                    // Deferred not-equals test. state[1] is the frame saved before the equals test
                    // ran.
                    z = MatchPostIncrementNotEquals((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                case 17:
                    // Dot counterpart of label 23: it adjoins the head frame and builds the dot
                    // list.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    z = BuildDot(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 16:
                    // Resumes the dot prefix scan one element after the position stored in
                    // state[0].
                    z = MatchDotSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                case 15:
                    // Binds S2 for the dot rule to the tail stored in state[0].
                    z = BindDotTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 14:
                    // Binds S3 for the dot rule to the operands stored in state[0].
                    z = BindDotOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 13:
                    // Binds Func2 for the dot rule to the element stored in state[0].
                    z = BindDotComparison((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 12:
                    // Deferred not-equals test for the dot rule.
                    z = MatchDotNotEquals((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                case 11:
                    // Bit-not counterpart of label 23.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    z = BuildBitNot(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 10:
                    // Resumes the bit-not prefix scan at the next position.
                    z = MatchBitNotSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                case 9:
                    // Binds S2 for the bit-not rule.
                    z = BindBitNotTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 8:
                    // Binds S3 for the bit-not rule.
                    z = BindBitNotOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 7:
                    // Binds Func2 for the bit-not rule.
                    z = BindBitNotComparison((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 6:
                    // Deferred not-equals test for the bit-not rule.
                    z = MatchBitNotNotEquals((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                case 5:
                    // Cast-as counterpart of label 23.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    z = BuildCastAs(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 4:
                    // Resumes the cast-as prefix scan at the next position.
                    z = MatchCastAsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                case 3:
                    // Binds S2 for the cast-as rule.
                    z = BindCastAsTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 2:
                    // Binds S3 for the cast-as rule.
                    z = BindCastAsOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 1:
                    // Binds Func2 for the cast-as rule.
                    z = BindCastAsComparison((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 0:
                    // Deferred not-equals test for the cast-as rule.
                    z = MatchCastAsNotEquals((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
            }
            // A frame, a stream or a rebuilt value, depending on the label.
            return z;
        }
        #endregion 
        /// <summary>
        /// Selects the rule in apply: 0 cast-as, 1 bit-not, 2 dot, 3 post-increment. getcopy
        /// carries it over to copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env goes to the ClosureAtom base, and apply and call read it as env when they adjoin
        /// matched frames.
        /// </summary>
        public ComparisonPrecedenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Matches args against the rule for closureid. If exp is CallXOperator, it returns the
        /// lazy stream of every rebuilt result. Otherwise it returns one result built from the
        /// first matched frame. When nothing matches, the result depends on exp, as handled after
        /// the switch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable z = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable case_result = null;
            // Each case stores its match in case_result, and the check after the switch reads it.
            switch (this.closureid) {
                case 3:
                    // An empty frame is the starting point, so the match depends only on args.
                    case_result = MatchPostIncrement(args, env, globals);
                    if (case_result != KStream.theEmptyStream) {
                        // Reference comparison: any exp other than the CallXOperator symbol object
                        // takes the single-result path.
                        if (exp != Symbols.CallXOperator) {
                            // Only the head frame is used, so later matches, such as a second
                            // comparison group further along the list, are never built on this
                            // path.
                            z = BuildPostIncrement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) case_result.getHead()), globals);
                        } else {
                            // Every frame is rebuilt lazily through label 23, which also gets its
                            // frame from arg.getHead().
                            z = case_result.flatmap(new GenericInternalFunction(this, 23, new Object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    // The dot rule follows the same two paths, with label 17 for the streaming
                    // case.
                    case_result = MatchDot(args, env, globals);
                    if (case_result != KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperator) {
                            z = BuildDot(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) case_result.getHead()), globals);
                        } else {
                            z = case_result.flatmap(new GenericInternalFunction(this, 17, new Object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    // The bit-not rule follows the same two paths, with label 11 for the streaming
                    // case.
                    case_result = MatchBitNot(args, env, globals);
                    if (case_result != KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperator) {
                            z = BuildBitNot(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) case_result.getHead()), globals);
                        } else {
                            z = case_result.flatmap(new GenericInternalFunction(this, 11, new Object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    // The cast-as rule follows the same two paths, with label 5 for the streaming
                    // case.
                    case_result = MatchCastAs(args, env, globals);
                    if (case_result != KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperator) {
                            z = BuildCastAs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) case_result.getHead()), globals);
                        } else {
                            z = case_result.flatmap(new GenericInternalFunction(this, 5, new Object[] { globals }));
                        }
                    }
                    break;
            }
            // Reached only when the chosen rule found no frame.
            if (case_result == KStream.theEmptyStream) {
                // Under CallXOperator, a failed match is reported as the empty stream so that the
                // caller can go on to other alternatives.
                if (exp == Symbols.CallXOperator) {
                    z = KStream.theEmptyStream;
                } else {
                    // Otherwise a symbol exp is returned unchanged as the result.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        z = exp;
                    } else {
                        // Any other exp with no match raises OutOfTheLanguageException carrying
                        // that exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return z;
        }
        /// <summary>
        /// Gives a copy bound to env that keeps closureid, so the copy applies the same rule.
        /// globals is passed as null.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ComparisonPrecedenceClosure(this.closureid, env, null);
        }
    }
}
