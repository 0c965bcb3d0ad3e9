/*
 * Implements four list-rewriting rules, chosen by closureid, that look for an argument-list
 * element which is a compound headed by the bit-or operator (bare or as a typed expression). The
 * list is rebuilt with that element wrapped by the value of ParenOperator, and the new list is
 * handed to the equals, not-equals, less or greater operator looked up in the environment. Each
 * rule has a matcher chain (Match, Segment, Element, BitOr, BitOrCompound, then the Bind and Rest
 * steps) that yields a stream of frames binding S1 (elements before the hit), Func2 (the operator
 * atom), S3 (its arguments) and S2 (elements after it). apply either builds from the first frame
 * or, for CallXOperator, flat-maps every frame through a builder. Lazy steps are GenericPromise
 * and GenericInternalFunction objects carrying a numeric label and a state array that come back to
 * call, so each label and state layout there must match where the object was created.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using lim = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    [Serializable]
    public class QueryClosure6 : ClosureAtom {
        /// <summary>
        /// Selects the rule: 0 equals, 1 not-equals, 2 less, 3 greater. apply dispatches on it and
        /// getcopy carries it over; any other value leaves val null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores only the rule number; the environment goes to the base ClosureAtom, where apply
        /// and the builders read it as this.env.
        /// </summary>
        public QueryClosure6(int cid, Environment env, Globals globals)
            : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// args is matched against the chosen rule. When exp is CallXOperator, every match is
        /// rebuilt and the results flat-mapped into one stream, and no match gives the empty
        /// stream. Otherwise only the first frame is used, and with no match exp is returned if it
        /// is a SymbolAtom, else OutOfTheLanguageException is thrown.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable val = null;
            do {
                switch (closureid) {
                    case 3:
                        {
                            // The emptiness test is by reference, so it relies on the matchers
                            // returning the shared KStream.theEmptyStream instance whenever
                            // nothing matched.
                            val = MatchGreater(args, this.env, globals);
                            if (!ReferenceEquals(val, KStream.theEmptyStream)) {
                                if (!ReferenceEquals(exp, Symbols.CallXOperator)) {
                                    // Only the head frame is taken, so the leftmost bit-or element
                                    // wins. Adjoining that frame to the closure's environment lets
                                    // BuildGreater look up S1, S2, S3 and Func2 by name.
                                    result = BuildGreater(this.env.adjoin((Frame)val.getHead()), globals);
                                }
                                else {
                                    // Label 11 routes each frame back through call, which adjoins
                                    // and builds it; globals travels as state[0].
                                    result = val.flatmap(new GenericInternalFunction(this, 11, globals));
                                }
                            }
                        }; break;
                    case 2:
                        {
                            // Same flow as the greater case, with label 8 as the per-frame
                            // builder.
                            val = MatchLess(args, this.env, globals);
                            if (!ReferenceEquals(val, KStream.theEmptyStream)) {
                                if (!ReferenceEquals(exp, Symbols.CallXOperator)) {
                                    result = BuildLess(this.env.adjoin((Frame)val.getHead()), globals);
                                }
                                else {
                                    result = val.flatmap(new GenericInternalFunction(this, 8, globals));
                                }
                            }
                        }; break;
                    case 1:
                        {
                            // Label 5 builds not-equals results per frame in the CallX case.
                            val = MatchNotEquals(args, this.env, globals);
                            if (!ReferenceEquals(val, KStream.theEmptyStream)) {
                                if (!ReferenceEquals(exp, Symbols.CallXOperator)) {
                                    result = BuildNotEquals(this.env.adjoin((Frame)val.getHead()), globals);
                                }
                                else {
                                    result = val.flatmap(new GenericInternalFunction(this, 5, globals));
                                }
                            }
                        }; break;
                    case 0:
                        {
                            // Label 2 is the per-frame builder for the equals rule.
                            val = MatchEquals(args, this.env, globals);
                            if (!ReferenceEquals(val, KStream.theEmptyStream)) {
                                if (!ReferenceEquals(exp, Symbols.CallXOperator)) {
                                    result = BuildEquals(this.env.adjoin((Frame)val.getHead()), globals);
                                }
                                else {
                                    result = val.flatmap(new GenericInternalFunction(this, 2, globals));
                                }
                            }
                        }; break;
                }
                // Runs after the switch for every rule, so this is the single no-match path; a
                // null val from an unknown closureid skips it.
                if (ReferenceEquals(val, KStream.theEmptyStream)) {
                    if (ReferenceEquals(exp, Symbols.CallXOperator)) {
                        result = KStream.theEmptyStream;
                    }
                    else {
                        // Example: for a non-CallX exp that is a SymbolAtom and no match, that
                        // same symbol is returned instead of a rewritten list.
                        result = exp is SymbolAtom ? exp : throw new OutOfTheLanguageException(exp);
                    }
                }
            } while (false);
            return result;
        }
        /// <summary>
        /// Starts with an empty frame and a prefix segment that begins and ends at the list head.
        /// </summary>
        public Flowable MatchGreater(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return MatchGreaterSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans left to right for an element that matches; iseg is the fixed start of the S1
        /// prefix and exp the current candidate. The loop body returns on its first pass.
        /// </summary>
        public Flowable MatchGreaterSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            do {
                // The frame before S1 is bound is kept so a resumed scan binds S1 afresh with a
                // new end instead of stacking a second S1 binding.
                Frame cframe_arg_0 = cframe;
                Flowable val = null;
                // S1 is bound to a segment object whose end is moved by setEnd as the scan
                // advances, so the binding already in cframe follows without being re-added.
                SegmentAtom iresult = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(Symbols.S1, iresult));
                while (!ReferenceEquals(exp, Compound.nil)) {
                    // On a hit, the frames found here are interleaved with those of a promise
                    // (label 10) that lazily resumes the scan one element further on.
                    if (!ReferenceEquals(val = MatchGreaterElement(exp, cframe, env, globals), KStream.theEmptyStream)) {
                        return val.interleave(new GenericPromise(this, 10, exp, iseg, cframe_arg_0, env, globals));
                    }
                    // No match at this element: the candidate moves right and the prefix grows by
                    // one. Example: on (a b (| x y) c), if a and b fail, S1 ends at the third
                    // element and covers (a b).
                    exp = exp.cdr;
                    iresult.setEnd(exp);
                }
                // Reached only at the list end, where Element receives nil and returns the empty
                // stream.
                return MatchGreaterElement(exp, cframe, env, globals);
            } while (true);
        }
        /// <summary>
        /// Tests only exp.car; the while returns on its first pass, so it acts as an if. Each frame
        /// from the bit-or match goes through label 9, which binds the remaining elements exp.cdr
        /// as S2.
        /// </summary>
        public Flowable MatchGreaterElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            while (!ReferenceEquals(exp, Compound.nil)) {
                return MatchGreaterBitOr(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchGreaterRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindGreaterRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S2 takes everything from exp to the list end. The extended frame is itself the Flowable
        /// returned, so each successful element match yields one frame.
        /// </summary>
        public Flowable BindGreaterRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// wfeCheckExpression decides whether the element can be matched; a null result means no
        /// match, and a non-null one is cast to Compound.
        /// </summary>
        public Flowable MatchGreaterBitOr(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchGreaterBitOrCompound((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for a non-empty compound whose head is the bit-or operator, either bare or
        /// as a typed expression wrapping it.
        /// </summary>
        public Flowable MatchGreaterBitOrCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!ReferenceEquals(exp, Compound.nil)) {
                if (!exp.car.equalp(Symbols.BitOrOperator) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))) {
                    return KStream.theEmptyStream;
                }
                // Func2 keeps the head as found, typed wrapper included, so the rebuild reuses it
                // unchanged.
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // The arguments after the operator become S3; their count is not checked, so a bit-or
            // compound with no arguments binds S3 to an empty segment.
            return BindGreaterArguments(exp, exp, cframe, env, globals);
        }
        public Flowable BindGreaterArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Builds the list S1 elements, then one element P, then S2 elements, and applies the
        /// greater operator to it. P is ParenOperator applied to a one-element list holding Func2
        /// applied to S3. Example: S1=(a b), Func2=|, S3=(x y), S2=(c) gives greater applied to (a
        /// b P c), with P made from | applied to (x y).
        /// </summary>
        public Flowable BuildGreater(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.GreaterOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Same chain as the greater rule, for the less operator; its continuation labels are 7 and
        /// 6.
        /// </summary>
        public Flowable MatchLess(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return MatchLessSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Label 7 resumes this scan past the matched element, starting again from the frame
        /// without S1.
        /// </summary>
        public Flowable MatchLessSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            do {
                Frame cframe_arg_0 = cframe;
                Flowable val = null;
                SegmentAtom iresult = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(Symbols.S1, iresult));
                while (!ReferenceEquals(exp, Compound.nil)) {
                    if (!ReferenceEquals(val = MatchLessElement(exp, cframe, env, globals), KStream.theEmptyStream)) {
                        return val.interleave(new GenericPromise(this, 7, exp, iseg, cframe_arg_0, env, globals));
                    }
                    exp = exp.cdr;
                    iresult.setEnd(exp);
                }
                return MatchLessElement(exp, cframe, env, globals);
            } while (true);
        }
        /// <summary>
        /// Label 6 binds S2 to the elements after the matched one.
        /// </summary>
        public Flowable MatchLessElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            while (!ReferenceEquals(exp, Compound.nil)) {
                return MatchLessBitOr(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchLessRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindLessRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindLessRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchLessBitOr(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchLessBitOrCompound((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same head test as the other rules; only a bit-or compound matches.
        /// </summary>
        public Flowable MatchLessBitOrCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!ReferenceEquals(exp, Compound.nil)) {
                if (!exp.car.equalp(Symbols.BitOrOperator) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))) {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindLessArguments(exp, exp, cframe, env, globals);
        }
        public Flowable BindLessArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// The assembled list is handed to the value bound to LessOperator.
        /// </summary>
        public Flowable BuildLess(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.LessOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Not-equals chain; its continuation labels are 4 and 3.
        /// </summary>
        public Flowable MatchNotEquals(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return MatchNotEqualsSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The S1 segment end tracks the scan; on a hit, label 4 resumes from the next element.
        /// </summary>
        public Flowable MatchNotEqualsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            do {
                Frame cframe_arg_0 = cframe;
                Flowable val = null;
                SegmentAtom iresult = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(Symbols.S1, iresult));
                while (!ReferenceEquals(exp, Compound.nil)) {
                    if (!ReferenceEquals(val = MatchNotEqualsElement(exp, cframe, env, globals), KStream.theEmptyStream)) {
                        return val.interleave(new GenericPromise(this, 4, exp, iseg, cframe_arg_0, env, globals));
                    }
                    exp = exp.cdr;
                    iresult.setEnd(exp);
                }
                return MatchNotEqualsElement(exp, cframe, env, globals);
            } while (true);
        }
        /// <summary>
        /// Label 3 passes each frame on to bind S2.
        /// </summary>
        public Flowable MatchNotEqualsElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            while (!ReferenceEquals(exp, Compound.nil)) {
                return MatchNotEqualsBitOr(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchNotEqualsRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindNotEqualsRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindNotEqualsRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchNotEqualsBitOr(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchNotEqualsBitOrCompound((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchNotEqualsBitOrCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!ReferenceEquals(exp, Compound.nil)) {
                if (!exp.car.equalp(Symbols.BitOrOperator) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))) {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindNotEqualsArguments(exp, exp, cframe, env, globals);
        }
        public Flowable BindNotEqualsArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Passes the rebuilt list to NotEqualsOperator.
        /// </summary>
        public Flowable BuildNotEquals(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.NotEqualsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Equals chain; its continuation labels are 1 and 0.
        /// </summary>
        public Flowable MatchEquals(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return MatchEqualsSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// As in the other segment scanners, label 1 resumes one element past each hit with the
        /// frame that lacks S1.
        /// </summary>
        public Flowable MatchEqualsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            do {
                Frame cframe_arg_0 = cframe;
                Flowable val = null;
                SegmentAtom iresult = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(Symbols.S1, iresult));
                while (!ReferenceEquals(exp, Compound.nil)) {
                    if (!ReferenceEquals(val = MatchEqualsElement(exp, cframe, env, globals), KStream.theEmptyStream)) {
                        return val.interleave(new GenericPromise(this, 1, exp, iseg, cframe_arg_0, env, globals));
                    }
                    exp = exp.cdr;
                    iresult.setEnd(exp);
                }
                return MatchEqualsElement(exp, cframe, env, globals);
            } while (true);
        }
        /// <summary>
        /// Label 0 binds the tail after the matched element as S2.
        /// </summary>
        public Flowable MatchEqualsElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            while (!ReferenceEquals(exp, Compound.nil)) {
                return MatchEqualsBitOr(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchEqualsRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindEqualsRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindEqualsRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchEqualsBitOr(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchEqualsBitOrCompound((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchEqualsBitOrCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!ReferenceEquals(exp, Compound.nil)) {
                if (!exp.car.equalp(Symbols.BitOrOperator) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))) {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindEqualsArguments(exp, exp, cframe, env, globals);
        }
        public Flowable BindEqualsArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Equals variant of the rebuild, applied through EqualsOperator.
        /// </summary>
        public Flowable BuildEquals(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.EqualsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// A copy onto another environment keeps the rule number; globals is passed as null, which
        /// the constructor does not store.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryClosure6(closureid, env, null);
        }
        /// <summary>
        /// Runs a continuation by label. Builder labels (11, 8, 5, 2) get globals in state[0] and a
        /// stream element in arg; resume labels (10, 7, 4, 1) get matched position, prefix start,
        /// frame before S1, environment and globals in state[0..4]; rest labels (9, 6, 3, 0) get
        /// the list after the element, environment and globals in state, and the bit-or frame as
        /// arg. Unknown labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 11: {
                    // The adjoined environment passes through the static lim.addjoinresult before
                    // use, so that member holds the most recent one built.
                    lim.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildGreater(lim.addjoinresult, (Globals)state[0]);
                } break;
                case 10: {
                    // Taking cdr of state[0] moves past the element that already matched, so a
                    // resumed scan cannot report it again.
                    result = MatchGreaterSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                } break;
                case 9: {
                    // arg is the frame from the bit-or match, and state[0] is the list after that
                    // element.
                    result = MatchGreaterRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                } break;
                case 8: {
                    lim.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildLess(lim.addjoinresult, (Globals)state[0]);
                } break;
                case 7: {
                    result = MatchLessSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                } break;
                case 6: {
                    result = MatchLessRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                } break;
                case 5: {
                    lim.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildNotEquals(lim.addjoinresult, (Globals)state[0]);
                } break;
                case 4: {
                    result = MatchNotEqualsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                } break;
                case 3: {
                    result = MatchNotEqualsRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                } break;
                case 2: {
                    lim.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildEquals(lim.addjoinresult, (Globals)state[0]);
                } break;
                case 1: {
                    result = MatchEqualsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                } break;
                case 0: {
                    result = MatchEqualsRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                } break;
            }
            return result;
        }
    }
}
