/*
 * Implements four rule bodies of a pattern-matching rewrite, and apply picks one by closureid: a
 * two-argument hash update, a two-argument method-matching test, a two-argument rule that yields
 * false, and a one-argument renaming rule. Each rule first runs a pattern method that returns
 * KStream.theEmptyStream for no match, or a Frame or stream of frames holding bindings, and then
 * runs its body in env adjoined with a matched frame. The method-matching test is a backtracking
 * matcher. Its steps chain through flatmap and interleave, using GenericInternalFunction and
 * GenericPromise objects whose integer labels route back into call. Bindings made while matching
 * the first argument (MethodName, Attributes, Modifiers) are read back while matching the second,
 * so the second argument must repeat them.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq {
    /// <summary>
    /// Closure whose behaviour is chosen by closureid. The env it runs rule bodies in comes from
    /// the ClosureAtom base.
    /// </summary>
    [System.Serializable]
    public class MatchClosure3 : ClosureAtom {

        /// <summary>
        /// Pattern for closure 3: matches only when args has exactly two elements. It binds the
        /// first to ClassName and the second to StubHash in a fresh frame built from PairFrame.nil
        /// and returns that frame. For args (A B) the frame holds ClassName=A and StubHash=B. Any
        /// other length gives the empty stream, which apply treats as no match.
        /// </summary>
        public Flowable BindPair(Compound exp, Environment env, Globals globals) {
            Frame nil = PairFrame.nil;
            if ((exp.Length() == 2)) {
                nil = nil.addBinding(new Binding(SymbolAtoms.ClassName, ((Flowable) (exp.car))));
                exp = exp.cdr;
                nil = nil.addBinding(new Binding(SymbolAtoms.StubHash, ((Flowable) (exp.car))));
                exp = exp.cdr;
                return nil;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure 3, evaluated inside out. GetHash is called with (ClassName StubHash).
        /// Its result is crossAppended with Compound.nil and passed as Segment's argument list.
        /// Segment's result becomes the third argument of PutHash, called as (ClassName StubHash
        /// segmentResult), and PutHash's value is the rule's result. Every helper is looked up in
        /// env at call time.
        /// </summary>
        public Flowable AppendSegments(Environment env, Globals globals) {
            return env.lookupVariable(SymbolAtoms.PutHash).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons(env.lookupVariable(SymbolAtoms.StubHash).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.GetHash).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons(env.lookupVariable(SymbolAtoms.StubHash).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Pattern for closure 2, matched against the whole argument list. The first argument goes
        /// through EvaluateFirstElement, starting from an empty frame. Each frame it yields goes
        /// (label 14) to EvaluateSingle with the remaining arguments, so only two-argument calls
        /// can match. The result may hold several frames, one per way the segments split. An empty
        /// argument list fails.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals) {
            Frame nil = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return EvaluateFirstElement(exp.car, nil, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] {
                                exp.cdr, 
                                env, 
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 14 continuation: exp is the argument list after the first argument and must hold
        /// exactly one element. Zero or two or more elements fail; the frame from the first
        /// argument stays in force.
        /// </summary>
        public Flowable EvaluateSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return EvaluateSegmentAtom(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The second argument must be a SegmentAtom, and its segmentValue list is what gets
        /// scanned. Any other value fails.
        /// </summary>
        public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is SegmentAtom)) {
                return EvaluateSegmentBody(((SegmentAtom) (exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the split search with the start and the current position both at the list head,
        /// so the first prefix bound to S1 is empty.
        /// </summary>
        public Flowable EvaluateSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazy search over every split of the list into a prefix S1 = [iseg, exp) and a candidate
        /// element at exp. seg is bound into cframe once and then widened in place with setEnd as
        /// exp advances. At the first position where FlatMapExpressions yields results, those
        /// results are returned interleaved with a promise (label 13). The promise resumes from
        /// exp.cdr with a new SegmentAtom, so the segment already bound in the returned frames is
        /// not widened again. For the list (a b c), the candidates are a, b and c, with S1 empty,
        /// (a) and (a b) in turn.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Frame without the S1 binding; the resumed search starts from it and adds its own S1.
            Frame cFrame_cm_id2_ = cframe;
            Flowable tst = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S1, ((Flowable) (seg))));
            while ((exp != Compound.nil)) {
                if (((tst = FlatMapExpressions(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                    return tst.interleave(((Forzable) (new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] {
                                    exp, 
                                    iseg, 
                                    cFrame_cm_id2_, 
                                    env, 
                                    globals}))));
                }
                exp = exp.cdr;
                // Mutates the SegmentAtom already inside cframe, so the next attempt sees S1 one
                // element longer.
                seg.setEnd(exp);
            }
            // exp is nil here, so this yields the empty stream; it is reached only when no element
            // matched.
            return FlatMapExpressions(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element at the split point must be a PercentMethod functor form that agrees with the
        /// first argument. Each resulting frame gets (label 12) the elements after it bound as S2.
        /// </summary>
        public Flowable FlatMapExpressions(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return EvaluateWfeFunctor(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {
                                exp.cdr, 
                                env, 
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateFromSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to every element after the matched one, as a SegmentAtom running from exp to
        /// the list's end. An empty tail still succeeds, with an empty S2.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.S2, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null for forms it rejects for PercentMethod; accepted
        /// forms have their operands after the functor passed to MatchOperatorTail.
        /// </summary>
        public Flowable EvaluateWfeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentMethod)) != null)) {
                return MatchOperatorTail(((Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reads operands by position. The first must be equalp to the MethodName bound while
        /// matching the first argument, so that binding must already be in cframe. The second is
        /// bound as MethodType2 without a check. The third must be a PercentArgs form whose
        /// operands become Args2. Running out of operands at any step fails. The operands left over
        /// go (label 11) to EvaluateOperatorTail.
        /// </summary>
        public Flowable MatchOperatorTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp == Compound.nil) 
                        || !(cframe.getBinding(SymbolAtoms.MethodName).firstValue()).equalp(exp.car))) {
                return KStream.theEmptyStream;
            }
            else {
                exp = exp.cdr;
            }
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MethodType2, ((Flowable) (exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil)) {
                return EvaluateFunctor(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {
                                exp.cdr, 
                                env, 
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateOperatorTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentForward(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires the operands after the PercentArgs form to begin with exactly the elements of
        /// the Attributes segment, compared one by one with equalp. Walking lstart up to lend
        /// consumes as many items from exp, and a mismatch or a list that ends early fails. With
        /// Attributes (p q), the list (p q X ...) leaves (X ...) for EvaluateForwardTail, while (p
        /// r ...) fails at its second item.
        /// </summary>
        public Flowable MatchSegmentForward(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound lend = null;
            Compound lstart = null;
            Sexp rawvalue = cframe.getBinding(SymbolAtoms.Attributes).firstValue();
            SegmentAtom seg;
            if ((rawvalue is SegmentAtom)) {
                seg = ((SegmentAtom) (rawvalue));
                lend = seg.getEnd();
                lstart = seg.getStart();
            }
            else {
                // A non-segment value under Attributes raises an exception instead of counting as
                // a failed match.
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            while ((lstart != lend)) {
                if ((exp != Compound.nil)) {
                    if (!(exp.car.equalp(lstart.car))) {
                        return KStream.theEmptyStream;
                    }
                }
                else {
                    return KStream.theEmptyStream;
                }
                lstart = lstart.cdr;
                exp = exp.cdr;
            }
            return EvaluateForwardTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// The next operand must pass EvaluateWfeChecked. Frames from it go (label 10) to
        /// EvaluateBackwardMatch with the operands after that form.
        /// </summary>
        public Flowable EvaluateForwardTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return EvaluateWfeChecked(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {
                                exp.cdr, 
                                env, 
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateBackwardMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentBackward(exp, cframe, env, globals);
        }

        /// <summary>
        /// Same element-by-element comparison as MatchSegmentForward, but against Modifiers: the
        /// elements that followed the checked form in the first argument. ReturnFrameIfEnd then
        /// requires nothing to remain, so the second method form must end exactly where its copy of
        /// the modifiers ends.
        /// </summary>
        public Flowable MatchSegmentBackward(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound lend = null;
            Compound lstart = null;
            Sexp rawvalue = cframe.getBinding(SymbolAtoms.Modifiers).firstValue();
            SegmentAtom seg;
            if ((rawvalue is SegmentAtom)) {
                seg = ((SegmentAtom) (rawvalue));
                lend = seg.getEnd();
                lstart = seg.getStart();
            }
            else {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            while ((lstart != lend)) {
                if ((exp != Compound.nil)) {
                    if (!(exp.car.equalp(lstart.car))) {
                        return KStream.theEmptyStream;
                    }
                }
                else {
                    return KStream.theEmptyStream;
                }
                lstart = lstart.cdr;
                exp = exp.cdr;
            }
            return ReturnFrameIfEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Success returns the frame itself; any leftover operand fails the match.
        /// </summary>
        public Flowable ReturnFrameIfEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only forms wfeCheckExpression accepts are examined; the Compound it returns is scanned
        /// as a list.
        /// </summary>
        public Flowable EvaluateWfeChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeCheckExpression(exp)) != null)) {
                return EvaluateExpressionList(((Compound) (exp)), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The list's first item must be a PercentSeq or PercentSeqSimple keyword. For each
        /// success, the items after it are bound as Seq2 (label 9). An empty list fails.
        /// </summary>
        public Flowable EvaluateExpressionList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return InterleaveFirst(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {
                                exp.cdr, 
                                env, 
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Seq2 covers the items after the keyword inside the second argument's checked form, up to
        /// the list's end.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Seq2, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// Tests CheckAltKeyword now and CheckKeyword lazily through a promise (label 8),
        /// interleaving their streams. Each returns cframe unchanged or the empty stream, so an
        /// item that is neither keyword yields no frames.
        /// </summary>
        public Flowable InterleaveFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cFrame_cm_id8_ = cframe;
            Flowable ret = null;
            ret = CheckAltKeyword(exp, cframe, env, globals);
            return ret.interleave(((Forzable) (new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] {
                            exp, 
                            cFrame_cm_id8_, 
                            env, 
                            globals}))));
        }

        /// <summary>
        /// Accepts exp when it equals SymbolAtoms.PercentSeqSimple or is a typed expression whose
        /// inner expression does. Success returns cframe unchanged, so the test binds nothing.
        /// </summary>
        public Flowable CheckKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(SymbolAtoms.PercentSeqSimple) 
                        || (exp.typedExpressionp() 
                        && exp.getExpression().equalp(SymbolAtoms.PercentSeqSimple)))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Same test as CheckKeyword, but for SymbolAtoms.PercentSeq.
        /// </summary>
        public Flowable CheckAltKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(SymbolAtoms.PercentSeq) 
                        || (exp.typedExpressionp() 
                        && exp.getExpression().equalp(SymbolAtoms.PercentSeq)))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Second-argument side of the PercentArgs test: operands of an accepted form become Args2,
        /// and any other form fails.
        /// </summary>
        public Flowable EvaluateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentArgs)) != null)) {
                return EvaluateFunctorBody(((Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateFunctorBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindFunctorSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Args2 covers every operand of the PercentArgs form; an empty operand list still binds an
        /// empty segment.
        /// </summary>
        public Flowable BindFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Args2, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// Matches the first argument as a PercentMethod form. Each frame produced goes (label 7)
        /// to BindSingleExpression together with the whole first argument, so Method is bound only
        /// after the rest of the form has matched.
        /// </summary>
        public Flowable EvaluateFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable tst = null;
            tst = EvaluateFunctorRef(exp, cframe, env, globals);
            return tst.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {
                            exp, 
                            env, 
                            globals}))));
        }

        /// <summary>
        /// Binds Method to the entire first argument, which ReduceConditionalTrue later passes to
        /// StubContainsMember.
        /// </summary>
        public Flowable BindSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Method, ((Flowable) (exp))));
            return cframe;
        }

        /// <summary>
        /// Accepts only forms that wfeFunctorCheckExpression recognises for PercentMethod; their
        /// operands go to EvaluateArguments.
        /// </summary>
        public Flowable EvaluateFunctorRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentMethod)) != null)) {
                return EvaluateArguments(((Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reads the first argument's operands by position: MethodName, then MethodType1, then a
        /// PercentArgs form whose operands become Args1. Fewer than three operands fail. The
        /// operands after the PercentArgs form go (label 6) to EvaluateSegmentSequence, which
        /// splits them into Attributes, a checked form and Modifiers.
        /// </summary>
        public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MethodName, ((Flowable) (exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.MethodType1, ((Flowable) (exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil)) {
                return EvaluateFunctorOperand(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {
                                exp.cdr, 
                                env, 
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the split with an empty Attributes prefix, as EvaluateSegmentBody does for S1.
        /// </summary>
        public Flowable EvaluateSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            return InterleaveBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazy split search over the first argument's trailing operands. Attributes is bound to
        /// the prefix [iseg, exp) and widened in place with setEnd, and EvaluateRest tests the
        /// element at exp. The first position that yields frames returns them interleaved with a
        /// promise (label 5), which resumes at exp.cdr from the frame without Attributes. For
        /// operands (a b F m), where only F passes, Attributes is (a b) and Modifiers is (m).
        /// </summary>
        public Flowable InterleaveBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame cFrame_cm_id2_ = cframe;
            Flowable tst = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Attributes, ((Flowable) (seg))));
            while ((exp != Compound.nil)) {
                if (((tst = EvaluateRest(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                    return tst.interleave(((Forzable) (new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] {
                                    exp, 
                                    iseg, 
                                    cFrame_cm_id2_, 
                                    env, 
                                    globals}))));
                }
                exp = exp.cdr;
                // Widens the Attributes segment already bound in cframe by one element before the
                // next attempt.
                seg.setEnd(exp);
            }
            // exp is nil here, so this fails; it is reached when no split point matched.
            return EvaluateRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element at the split point must pass EvaluateCheckedExpression. Each frame then gets
        /// (label 4) the elements after it bound as Modifiers.
        /// </summary>
        public Flowable EvaluateRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return EvaluateCheckedExpression(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                                exp.cdr, 
                                env, 
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentAll(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Modifiers is everything after the checked form up to the list's end.
            // MatchSegmentBackward later requires the second argument to repeat it exactly.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Modifiers, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// Forms rejected by wfeCheckExpression fail; accepted ones are scanned as a list.
        /// </summary>
        public Flowable EvaluateCheckedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeCheckExpression(exp)) != null)) {
                return EvaluateExpressionSequence(((Compound) (exp)), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The checked form's first item must be a PercentSeq or PercentSeqSimple keyword. For each
        /// success, the remaining items are bound as Seq1 (label 3). An empty form fails.
        /// </summary>
        public Flowable EvaluateExpressionSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return EvaluateCheckedFirst(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                                exp.cdr, 
                                env, 
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentMatched(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentMatched(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Seq1 holds the items after the keyword in the first argument's checked form.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Seq1, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// Tests PercentSeq directly and PercentSeqSimple lazily through a promise (label 2),
        /// interleaving the two streams. Each yields cframe unchanged or nothing.
        /// </summary>
        public Flowable EvaluateCheckedFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cFrame_cm_id2_ = cframe;
            Flowable tst = null;
            tst = CheckNoneKeyword(exp, cframe, env, globals);
            return tst.interleave(((Forzable) (new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {
                            exp, 
                            cFrame_cm_id2_, 
                            env, 
                            globals}))));
        }

        public Flowable CheckStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(SymbolAtoms.PercentSeqSimple) 
                        || (exp.typedExpressionp() 
                        && exp.getExpression().equalp(SymbolAtoms.PercentSeqSimple)))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable CheckNoneKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(SymbolAtoms.PercentSeq) 
                        || (exp.typedExpressionp() 
                        && exp.getExpression().equalp(SymbolAtoms.PercentSeq)))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The first argument's third operand must be a PercentArgs functor form; otherwise the
        /// whole first-argument match fails.
        /// </summary>
        public Flowable EvaluateFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentArgs)) != null)) {
                return EvaluateFunctorTail(((Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindNonEmpty(exp, exp, cframe, env, globals);
        }

        public Flowable BindNonEmpty(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Args1 covers every operand of that PercentArgs form; MatchesStubArgsQ later compares
            // it with Args2.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Args1, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// Body of closure 2, run in env adjoined with a matched frame. MatchesStubArgsQ is called
        /// with (Args1 Args2), and each value it yields goes (label 1) to ReduceConditionalTrue.
        /// The result is that value when it is not Globals.FALSE, and otherwise
        /// StubContainsMember's value.
        /// </summary>
        public Flowable EvaluateConditional(Environment env, Globals globals) {
            return env.lookupVariable(SymbolAtoms.MatchesStubArgsQ).apply(env.lookupVariable(SymbolAtoms.Args1).crossCons(env.lookupVariable(SymbolAtoms.Args2).crossCons(Compound.nil)), null, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                            env, 
                            globals}))));
        }

        /// <summary>
        /// A symbolic value cannot be decided here and raises UnknownErrorException. Only the
        /// Globals.FALSE object, compared by reference, counts as false. In that case
        /// StubContainsMember is called with (Method S2): the whole first argument, then the
        /// elements after the matched method in the second argument. Its value passes through label
        /// 0. Any other value is returned as it is.
        /// </summary>
        public Flowable ReduceConditionalTrue(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return env.lookupVariable(SymbolAtoms.StubContainsMember).apply(env.lookupVariable(SymbolAtoms.Method).crossCons(env.lookupVariable(SymbolAtoms.S2).crossCons(Compound.nil)), null, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                env, 
                                globals}))));
            }
            else {
                return arg;
            }
        }

        /// <summary>
        /// Final step for StubContainsMember's value: symbolic values raise UnknownErrorException,
        /// and Globals.FALSE or any other value is returned as the rule's result.
        /// </summary>
        public Flowable ReduceConditionalFalse(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return arg;
            }
        }

        /// <summary>
        /// Pattern for closure 1: any two arguments match with no bindings, and the empty frame is
        /// the success value. Other counts fail.
        /// </summary>
        public Flowable CheckArityTwo(Compound exp, Environment env, Globals globals) {
            Frame nil = PairFrame.nil;
            if ((exp.Length() == 2)) {
                exp = exp.cdr;
                exp = exp.cdr;
                return nil;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure 1: yields Globals.FALSE whatever the arguments were.
        /// </summary>
        public Flowable ReturnFalse(Environment env, Globals globals) {
            return Globals.FALSE;
        }

        /// <summary>
        /// Pattern for closure 0: exactly one argument, bound to CompleteName. Zero arguments, or
        /// two or more, fail.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame nil = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                nil = nil.addBinding(new Binding(SymbolAtoms.CompleteName, ((Flowable) (exp.car))));
                return nil;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateNotCall(Environment env, Globals globals) {
            // Body of closure 0. MUtils.the_sexecuting builds a callable from
            // GetRenamedCompleteName and the RenamingTable value, and it is applied to
            // (CompleteName). That result is the sole argument passed to StubAddEnumFixedName,
            // whose value is returned.
            return env.lookupVariable(SymbolAtoms.StubAddEnumFixedName).apply(MUtils.the_sexecuting(SymbolAtoms.GetRenamedCompleteName, env.lookupVariable(SymbolAtoms.RenamingTable)).apply(env.lookupVariable(SymbolAtoms.CompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Selects the rule in apply, which handles ids 0 to 3. It is set by the constructor and
        /// carried over by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The environment goes to the ClosureAtom base. globals is not stored; apply and call
        /// receive it on every call.
        /// </summary>
        public MatchClosure3(int cid, Environment env, Globals globals): 
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Resumes every continuation created in this class. Each GenericInternalFunction or
        /// GenericPromise stores a label and a state array, and the label picks the method to run.
        /// For flatmap continuations, arg is the frame from the previous step, and state holds the
        /// pending list, env and globals. For promises (labels 13, 8, 5, 2), state also carries the
        /// frame to restart from, and arg is not read. Each cast must match the order in which its
        /// creation site filled the state array.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable ret = null;
            switch (label) {
                case 15:
                    // Reached only from apply's CallXOperator branch: the head of arg is adjoined
                    // to env as a Frame, and the conditional runs in it. The adjoined environment
                    // is first stored in the static InternalFunction.addjoinresult, so that field
                    // holds the most recent one.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
                    ret = EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals) (state[0])));
                    break;
                case 14:
                    ret = EvaluateSingle(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                case 13:
                    // state[0] is the position that already matched, so the search continues one
                    // element later from the frame saved without S1.
                    ret = InterleaveSegments(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
                    break;
                case 12:
                    ret = EvaluateFromSegment(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                case 11:
                    ret = EvaluateOperatorTail(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                case 10:
                    ret = EvaluateBackwardMatch(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                case 9:
                    ret = EvaluateBoundSegment(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                case 8:
                    ret = CheckKeyword(((Sexp) (state[0])), ((Frame) (state[1])), ((Environment) (state[2])), ((Globals) (state[3])));
                    break;
                case 7:
                    ret = BindSingleExpression(((Sexp) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                case 6:
                    ret = EvaluateSegmentSequence(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                case 5:
                    // Same resumption as label 13, for the Attributes split of the first argument.
                    ret = InterleaveBody(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
                    break;
                case 4:
                    ret = BindSegmentTail(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                case 3:
                    ret = BindSegmentBody(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
                    break;
                case 2:
                    ret = CheckStructure(((Sexp) (state[0])), ((Frame) (state[1])), ((Environment) (state[2])), ((Globals) (state[3])));
                    break;
                case 1:
                    ret = ReduceConditionalTrue(arg, ((Environment) (state[0])), ((Globals) (state[1])));
                    break;
                case 0:
                    ret = ReduceConditionalFalse(arg, ((Environment) (state[0])), ((Globals) (state[1])));
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Entry point when the closure is called. The pattern method for closureid either fails
        /// with the empty stream or yields a frame or a stream of frames. The rule body then runs
        /// in env adjoined with the head frame. exp tells how the call was made and decides the
        /// result when the pattern fails.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable rframe = null;
            switch (this.closureid) {
                case 3:
                    rframe = BindPair(args, env, globals);
                    if (((rframe != KStream.theEmptyStream) 
                                == true)) {
                        ret = AppendSegments(env.adjoin(((Frame) (rframe.getHead()))), globals);
                    }

                    break;
                case 2:
                    rframe = EvaluateSequence(args, env, globals);
                    if (((rframe != KStream.theEmptyStream) 
                                == true)) {
                        // Without CallXOperator only the first matched frame is evaluated. With
                        // it, every matching split is evaluated through label 15, and the results
                        // form a stream.
                        if (((exp == SymbolAtoms.CallXOperator) 
                                    == false)) {
                            ret = EvaluateConditional(env.adjoin(((Frame) (rframe.getHead()))), globals);
                        }
                        else {
                            ret = rframe.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] {
                                            globals}))));
                        }

                    }

                    break;
                case 1:
                    rframe = CheckArityTwo(args, env, globals);
                    if (((rframe != KStream.theEmptyStream) 
                                == true)) {
                        ret = ReturnFalse(env.adjoin(((Frame) (rframe.getHead()))), globals);
                    }

                    break;
                case 0:
                    rframe = BindSingleArgument(args, env, globals);
                    if (((rframe != KStream.theEmptyStream) 
                                == true)) {
                        ret = EvaluateNotCall(env.adjoin(((Frame) (rframe.getHead()))), globals);
                    }

                    break;
            }
            // On a failed match: under CallXOperator the result is the empty stream. Otherwise a
            // SymbolAtom exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException.
            if ((rframe == KStream.theEmptyStream)) {
                if ((exp == SymbolAtoms.CallXOperator)) {
                    ret = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        ret = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }

                }

            }

            return ret;
        }

        /// <summary>
        /// Binds the same rule to another environment. globals is passed as null, and the
        /// constructor does not read it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new MatchClosure3(closureid, env, null);
        }
    }
}
