/*
 * Two matcher properties, each registering itself in an environment under a symbol and answering
 * smatch with a lazily built stream of binding frames, starting from the empty frame
 * PairFrame.nil. KeywordSequenceRule tests one expression against ten literal atoms, one step at a
 * time, and chains the steps through GenericPromise objects whose integer labels pick the next
 * step inside call. SegmentRule walks the tail of a compound and splits it into three parts: a
 * prefix bound to Segment1, one element whose type is checked against the symbol SegmentRule
 * itself registers, and the rest bound to Segment2. In both classes call is where deferred work
 * resumes. A promise stores a label and an arguments array, and call unpacks that array by
 * position, so the array built at each promise must match the casts in call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiFyufoefe_mtq {
    using Kablok=Zenletia.Kablok.Runtime;
    using env=Zenletia.Kablok.Runtime.evaluator.environments;
    using streams=Zenletia.Kablok.Runtime.evaluator.streams;
    using Globals=Zenletia.Kablok.Runtime.evaluator.Globals;
    using sexpressions=Zenletia.Kablok.Runtime.parser.sexpressions;
    using compounds=Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using atoms=Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using utils=Zenletia.Kablok.Runtime.utils;
    using matcher=Zenletia.Kablok.Runtime.matcher;
    
    
    /// <summary>
    /// Matches when the expression is equalp to one of ten LiteralAtoms Digit values; a match
    /// yields the incoming frame unchanged, so no variable is bound.
    /// </summary>
    [global::System.SerializableAttribute()]
    public class KeywordSequenceRule : atoms.Property, utils.DelayedCallInterface {
        /// <summary>
        /// Runs the first test at once and defers the other nine behind a promise with label 8;
        /// interleave merges this first result with whatever the promise produces when it is
        /// forced.
        /// </summary>
        public streams.Flowable MatchSequence(sexpressions.Sexp exp, env.Frame cframe, env.Environment env, Globals globals) {
            // The promise captures this frame so every deferred test starts from the same frame as
            // the first one.
            env.Frame savedFrame = cframe;
            streams.Flowable firstResult = default(streams.Flowable);
            firstResult = this.MatchKeywordNine(exp, cframe, env, globals);
            return firstResult.interleave(new utils.GenericPromise(this, 8, new object[] {
                        exp,
                        savedFrame,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Each MatchKeyword method returns the frame itself as a one-result stream when exp is
        /// equalp to its literal, and the shared empty stream otherwise; env and globals are not
        /// consulted. This one checks DigitNine and is the last step of the chain.
        /// </summary>
        public streams.Flowable MatchKeywordZero(sexpressions.Sexp exp, env.Frame cframe, env.Environment env, Globals globals) {
            if ((exp.equalp(LiteralAtoms.DigitNine) == false)) {
                return streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public streams.Flowable MatchKeywordOne(sexpressions.Sexp exp, env.Frame cframe, env.Environment env, Globals globals) {
            if ((exp.equalp(LiteralAtoms.DigitEight) == false)) {
                return streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public streams.Flowable MatchKeywordTwo(sexpressions.Sexp exp, env.Frame cframe, env.Environment env, Globals globals) {
            if ((exp.equalp(LiteralAtoms.DigitSeven) == false)) {
                return streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public streams.Flowable MatchKeywordThree(sexpressions.Sexp exp, env.Frame cframe, env.Environment env, Globals globals) {
            if ((exp.equalp(LiteralAtoms.DigitSix) == false)) {
                return streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public streams.Flowable MatchKeywordFour(sexpressions.Sexp exp, env.Frame cframe, env.Environment env, Globals globals) {
            if ((exp.equalp(LiteralAtoms.DigitFive) == false)) {
                return streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public streams.Flowable MatchKeywordFive(sexpressions.Sexp exp, env.Frame cframe, env.Environment env, Globals globals) {
            if ((exp.equalp(LiteralAtoms.DigitFour) == false)) {
                return streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public streams.Flowable MatchKeywordSix(sexpressions.Sexp exp, env.Frame cframe, env.Environment env, Globals globals) {
            if ((exp.equalp(LiteralAtoms.DigitThree) == false)) {
                return streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public streams.Flowable MatchKeywordSeven(sexpressions.Sexp exp, env.Frame cframe, env.Environment env, Globals globals) {
            if ((exp.equalp(LiteralAtoms.DigitTwo) == false)) {
                return streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public streams.Flowable MatchKeywordEight(sexpressions.Sexp exp, env.Frame cframe, env.Environment env, Globals globals) {
            if ((exp.equalp(LiteralAtoms.DigitOne) == false)) {
                return streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Checks DigitZero and is the step MatchSequence runs first, before any promise is forced.
        /// </summary>
        public streams.Flowable MatchKeywordNine(sexpressions.Sexp exp, env.Frame cframe, env.Environment env, Globals globals) {
            if ((exp.equalp(LiteralAtoms.DigitZero) == false)) {
                return streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Resumes a deferred step: state holds the expression, frame, environment and globals at
        /// indexes 0 to 3. Labels count down from 8 to 0, and each label runs one test and queues
        /// the next lower label, so forcing the chain tests DigitOne through DigitNine in that
        /// order.
        /// </summary>
        public override streams.Flowable call(int label, object[] state, sexpressions.Sexp arg) {
            streams.Flowable retVal = default(streams.Flowable);
            switch (label) {
                    case 8:
                        streams.Flowable matchedEight = this.MatchKeywordEight(((sexpressions.Sexp)(state[0])), ((env.Frame)(state[1])), ((env.Environment)(state[2])), ((Globals)(state[3])));
                        return matchedEight.interleave(new utils.GenericPromise(this, 7, new object[] {
                                    ((sexpressions.Sexp)(state[0])),
                                    ((env.Frame)(state[1])),
                                    ((env.Environment)(state[2])),
                                    ((Globals)(state[3]))}));
                    case 7:
                        streams.Flowable matchedSeven = this.MatchKeywordSeven(((sexpressions.Sexp)(state[0])), ((env.Frame)(state[1])), ((env.Environment)(state[2])), ((Globals)(state[3])));
                        return matchedSeven.interleave(new utils.GenericPromise(this, 6, new object[] {
                                    ((sexpressions.Sexp)(state[0])),
                                    ((env.Frame)(state[1])),
                                    ((env.Environment)(state[2])),
                                    ((Globals)(state[3]))}));
                    case 6:
                        streams.Flowable matchedSix = this.MatchKeywordSix(((sexpressions.Sexp)(state[0])), ((env.Frame)(state[1])), ((env.Environment)(state[2])), ((Globals)(state[3])));
                        return matchedSix.interleave(new utils.GenericPromise(this, 5, new object[] {
                                    ((sexpressions.Sexp)(state[0])),
                                    ((env.Frame)(state[1])),
                                    ((env.Environment)(state[2])),
                                    ((Globals)(state[3]))}));
                    case 5:
                        streams.Flowable matchedFive = this.MatchKeywordFive(((sexpressions.Sexp)(state[0])), ((env.Frame)(state[1])), ((env.Environment)(state[2])), ((Globals)(state[3])));
                        return matchedFive.interleave(new utils.GenericPromise(this, 4, new object[] {
                                    ((sexpressions.Sexp)(state[0])),
                                    ((env.Frame)(state[1])),
                                    ((env.Environment)(state[2])),
                                    ((Globals)(state[3]))}));
                    case 4:
                        streams.Flowable matchedFour = this.MatchKeywordFour(((sexpressions.Sexp)(state[0])), ((env.Frame)(state[1])), ((env.Environment)(state[2])), ((Globals)(state[3])));
                        return matchedFour.interleave(new utils.GenericPromise(this, 3, new object[] {
                                    ((sexpressions.Sexp)(state[0])),
                                    ((env.Frame)(state[1])),
                                    ((env.Environment)(state[2])),
                                    ((Globals)(state[3]))}));
                    case 3:
                        streams.Flowable matchedThree = this.MatchKeywordThree(((sexpressions.Sexp)(state[0])), ((env.Frame)(state[1])), ((env.Environment)(state[2])), ((Globals)(state[3])));
                        return matchedThree.interleave(new utils.GenericPromise(this, 2, new object[] {
                                    ((sexpressions.Sexp)(state[0])),
                                    ((env.Frame)(state[1])),
                                    ((env.Environment)(state[2])),
                                    ((Globals)(state[3]))}));
                    case 2:
                        streams.Flowable matchedTwo = this.MatchKeywordTwo(((sexpressions.Sexp)(state[0])), ((env.Frame)(state[1])), ((env.Environment)(state[2])), ((Globals)(state[3])));
                        return matchedTwo.interleave(new utils.GenericPromise(this, 1, new object[] {
                                    ((sexpressions.Sexp)(state[0])),
                                    ((env.Frame)(state[1])),
                                    ((env.Environment)(state[2])),
                                    ((Globals)(state[3]))}));
                    case 1:
                        streams.Flowable matchedOne = this.MatchKeywordOne(((sexpressions.Sexp)(state[0])), ((env.Frame)(state[1])), ((env.Environment)(state[2])), ((Globals)(state[3])));
                        return matchedOne.interleave(new utils.GenericPromise(this, 0, new object[] {
                                    ((sexpressions.Sexp)(state[0])),
                                    ((env.Frame)(state[1])),
                                    ((env.Environment)(state[2])),
                                    ((Globals)(state[3]))}));
                    // Label 0 ends the chain: no promise is queued, so the stream finishes after
                    // this test.
                    case 0:
                        retVal = this.MatchKeywordZero(((sexpressions.Sexp)(state[0])), ((env.Frame)(state[1])), ((env.Environment)(state[2])), ((Globals)(state[3])));
                        break;
                    // An unknown label leaves retVal at its default, so call returns null rather
                    // than the empty stream.
                    default:
                        break;
            }
            return retVal;
        }
        
        /// <summary>
        /// Constructing the rule binds CodeSymbols.NumberChar in the given environment to this
        /// instance and records that symbol as the property's type.
        /// </summary>
        public KeywordSequenceRule(env.Environment e, Globals g) {
            this.env = e;
            this.globals = g;
            this.type = CodeSymbols.NumberChar;
            this.env.defineVariable(CodeSymbols.NumberChar, this);
        }
        
        public override streams.Flowable smatch(sexpressions.Sexp exp, env.Environment env, Globals globals) {
            streams.Flowable result = default(streams.Flowable);
            // Matching begins from PairFrame.nil, the frame with no bindings.
            env.Frame startFrame = Kablok.evaluator.environments.PairFrame.nil;
            result = this.MatchSequence(exp, startFrame, env, globals);
            return result;
        }
    }
    
    /// <summary>
    /// Matches a compound whose elements after the first include one of the type registered under
    /// TryConflictiveStatementNoOnErrorRule, the symbol this rule registers for itself, yielding a
    /// frame for each such element with Segment1 bound to the elements before it and Segment2 to
    /// those after it.
    /// </summary>
    [global::System.SerializableAttribute()]
    public class SegmentRule : atoms.Property, utils.DelayedCallInterface {
        public streams.Flowable MatchSegment(sexpressions.Sexp exp, env.Frame cframe, env.Environment env, Globals globals) {
            // wfeCheckExpression decides whether exp can be matched, and a null result means no
            // match; its result replaces exp and is cast to Compound, so a non-null result that is
            // not a Compound makes the cast throw.
            if (!(((exp = matcher.WfeHelper.wfeCheckExpression(exp)) == null))) {
                return this.MatchCompound(((compounds.Compound)(exp)), cframe, env, globals);
            }
            return streams.KStream.theEmptyStream;
        }
        
        public streams.Flowable MatchCompound(compounds.Compound exp, env.Frame cframe, env.Environment env, Globals globals) {
            // An empty compound gives no match; otherwise the first element is skipped, and both
            // the segment start and the scan position begin at the second element.
            if ((exp != compounds.Compound.@nil)) {
                exp = exp.cdr;
            }
            else {
                return streams.KStream.theEmptyStream;
            }
            return this.MatchSegmentItems(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans exp for each element that passes MatchTypeHead, with iseg fixed as the start of
        /// Segment1 while exp is both the scan position and the segment's end. Example with (H a b
        /// T c), where only T has the type: the scan starts at (a b T c), fails on a and b, and at
        /// (T c) yields Segment1 = (a b) and Segment2 = (c). The promise then restarts at (c) and
        /// finds nothing more.
        /// </summary>
        public streams.Flowable MatchSegmentItems(compounds.Compound exp, compounds.Compound iseg, env.Frame cframe, env.Environment env, Globals globals) {
            // The frame as it was before Segment1 is added; resumed scans start from it, so each
            // result binds Segment1 only once.
            env.Frame ciEnv = cframe;
            streams.Flowable auxResult = default(streams.Flowable);
            // The segment starts empty, running from iseg to exp; it is bound before the loop and
            // then widened in place.
            atoms.SegmentAtom newBoundSeg = new atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new env.Binding(CodeSymbols.Segment1, newBoundSeg));
            while ((exp != compounds.Compound.@nil)) {
                // A result counts as a match when it is not the shared empty-stream instance; the
                // first match is returned at once, and the rest of the scan is deferred under
                // label 0.
                if (((auxResult = this.MatchTypeHead(exp, cframe, env, globals)) != streams.KStream.theEmptyStream)) {
                    return auxResult.interleave(new utils.GenericPromise(this, 0, new object[] {
                                exp,
                                iseg,
                                ciEnv,
                                env,
                                globals}));
                }
                exp = exp.cdr;
                // setEnd widens the atom object already bound as Segment1, so it now covers the
                // element that just failed.
                newBoundSeg.setEnd(exp);
            }
            // Here exp is nil, so this call always returns the empty stream; it ends the scan when
            // no element passes.
            return this.MatchTypeHead(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Passes only when exp is non-empty and its first element is of the
        /// TryConflictiveStatementNoOnErrorRule type; that element is consumed and the elements
        /// after it go to BindRemainder.
        /// </summary>
        public streams.Flowable MatchTypeHead(compounds.Compound exp, env.Frame cframe, env.Environment env, Globals globals) {
            if ((exp != compounds.Compound.@nil)) {
                if ((matcher.AMHelper.isType(CodeSymbols.TryConflictiveStatementNoOnErrorRule, exp.car, env, globals) == false)) {
                    return streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else {
                return streams.KStream.theEmptyStream;
            }
            return this.BindRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Segment2 to a segment running from exp to nil, so it holds every element after the
        /// matched one (possibly none), and returns the extended frame as the single result.
        /// </summary>
        public streams.Flowable BindRemainder(compounds.Compound exp, compounds.Compound iseg, env.Frame cframe, env.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new env.Binding(CodeSymbols.Segment2, new atoms.SegmentAtom(exp, sexpressions.compounds.Compound.@nil)));
        }
        
        /// <summary>
        /// Label 0 resumes the scan one element past the position saved in state[0], keeping the
        /// segment start from state[1] and the frame from state[2] that was saved before Segment1
        /// was bound; any other label returns null.
        /// </summary>
        public override streams.Flowable call(int label, object[] state, sexpressions.Sexp arg) {
            streams.Flowable retVal = default(streams.Flowable);
            switch (label) {
                    case 0:
                        retVal = this.MatchSegmentItems(((compounds.Compound)(state[0])).cdr, ((compounds.Compound)(state[1])), ((env.Frame)(state[2])), ((env.Environment)(state[3])), ((Globals)(state[4])));
                        break;
                    default:
                        break;
            }
            return retVal;
        }
        
        /// <summary>
        /// As in KeywordSequenceRule, constructing this rule binds its symbol in the environment to
        /// the new instance and records that symbol as its type.
        /// </summary>
        public SegmentRule(env.Environment e, Globals g) {
            this.env = e;
            this.globals = g;
            this.type = CodeSymbols.TryConflictiveStatementNoOnErrorRule;
            this.env.defineVariable(CodeSymbols.TryConflictiveStatementNoOnErrorRule, this);
        }
        
        public override streams.Flowable smatch(sexpressions.Sexp exp, env.Environment env, Globals globals) {
            streams.Flowable result = default(streams.Flowable);
            env.Frame startFrame = Kablok.evaluator.environments.PairFrame.nil;
            // Matching starts from the empty frame and goes through the compound check in
            // MatchSegment before any element is scanned.
            result = this.MatchSegment(exp, startFrame, env, globals);
            return result;
        }
    }
}
