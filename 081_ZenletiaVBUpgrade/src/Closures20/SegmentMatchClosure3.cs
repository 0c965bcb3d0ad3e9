/*
 * Matches a single argument against one of four shapes chosen by closureid, builds a frame of
 * segment bindings, and then calls the environment's String variable on the EventName segment.
 * Each matcher returns either the empty stream or a stream of frames. apply either uses the first
 * frame directly or, when the operator is Callxoperator, maps every frame through call, which
 * dispatches on integer labels. Two matchers bind EventName to the whole string; the other two
 * split the string at its last underscore and also bind CompName to the prefix.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures20 {
    /// <summary>
    /// The closureid, set at construction and kept by getcopy, picks which matcher apply runs; env
    /// comes from the ClosureAtom base and is the environment that matched frames are adjoined to.
    /// </summary>
    [System.Serializable()]
    public class SegmentMatchClosure3 : ClosureAtom {

        /// <summary>
        /// Entry for closureid 3: the argument list must hold exactly one operand, and matching
        /// starts from the empty frame PairFrame.nil; zero operands or more than one give the empty
        /// stream.
        /// </summary>
        public Flowable MatchSegmentEntry(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) { //checking operand count for non-variadic function
                return MatchElementAtom(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchElementAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {

            // Only a string literal matches; it is turned into a list of characters so the later
            // steps can walk it one cell at a time.
            if (exp is StringAtom) {
                return MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds EventName to the segment from the first character to Compound.nil, which is the
        /// whole string; an empty string gives an empty segment and still matches. The frame itself
        /// is returned as the single result.
        /// </summary>
        public Flowable BindSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.EventName, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public Flowable ApplyAppendedSegment(Environment env, Globals globals) {
            // Reads EventName from env, which must already have a matched frame adjoined, turns
            // the segment into a list by crossAppend with nil, and applies the String variable to
            // that list with a null operator expression.
            return env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.EventName).crossAppend(Compound.nil), null, globals);
        }

        /// <summary>
        /// Entry for closureid 2, with the same one-operand rule as MatchSegmentEntry.
        /// </summary>
        public Flowable MatchSegmentEntryAlt(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) { //checking operand count for non-variadic function
                return MatchElementWithFunctor(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchElementWithFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression returns null unless the operand is a compound headed by
            // AmpId; on success its cdr holds the functor's operands, and MatchTailEntry requires
            // exactly one of them.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId)) != null) {
                return MatchTailEntry(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchTailEntry(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) { //checking operand count for non-variadic function
                return MatchTailAtom(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchTailAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {

            if (exp is StringAtom) {
                return MatchTailCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchTailCharList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentTailLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each cell of the character list as the split point. CompName is bound once to a
        /// segment whose end is moved forward with setEnd, so on each try it covers the characters
        /// before exp. At the first position where MatchTailHead succeeds, the result is
        /// interleaved with a label 5 promise, so later split points are searched only when more
        /// results are pulled.
        /// </summary>
        public Flowable MatchSegmentTailLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame base_cframe = cframe;
            Flowable flo;
            SegmentAtom iseg_0 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.CompName, iseg_0));
            while (exp != Compound.nil) {
                if ((flo = MatchTailHead(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // base_cframe is passed rather than cframe, so the resumed search builds a
                    // fresh CompName segment instead of moving the end of the one just returned.
                    return flo.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, base_cframe, env, globals }));
                }
                exp = exp.cdr;
                // Keeping the segment's end in step with exp is what makes CompName stop right
                // before the underscore tried next.
                iseg_0.setEnd(exp);
            }
            // exp is nil here, so MatchTailHead yields the empty stream; a string with no
            // underscore therefore matches nothing.
            return MatchTailHead(exp, cframe, env, globals);
        }

        public Flowable MatchTailHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The split point must be an underscore; it is dropped, and the rest after it is
            // passed on.
            if (exp != Compound.nil && exp.car.equalp(VbNameTable.CharUnderscore)) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds EventName to a segment that starts after the underscore and grows one character at
        /// a time while MatchEqualsGate accepts each character. The split succeeds only if the list
        /// runs out, so the rest must hold no further underscore, and only the last underscore
        /// splits. Example: Button1_Click gives CompName Button1 and EventName Click; for a_b_c the
        /// first underscore fails on the second one, and the second yields CompName a_b and
        /// EventName c.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable flo;
            Frame cframe_0 = cframe;
            SegmentAtom iseg_0 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.EventName, iseg_0));
            while (exp != Compound.nil) {
                // The gate receives cframe_0, the frame without EventName, while success is
                // reported with cframe, which carries it.
                if ((flo = MatchEqualsGate(exp.car, cframe_0, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // A singleton gate result becomes the frame for the next character. Otherwise
                    // each frame of the stream continues through label 4, which restarts this loop
                    // at the same start and the advanced position.
                    if (flo.isSingletonStream()) {
                        cframe_0 = (Frame)flo.getHead();
                    } else {
                        return flo.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));
                    }
                } else {
                    // An underscore after the split point ends the loop here with exp not nil, so
                    // MatchNilEnd rejects this split.
                    return MatchNilEnd(exp, cframe, env, globals);
                }
                iseg_0.setEnd(exp);
            }
            return MatchNilEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Inverts MatchConstantAtom: a character equal to the underscore is rejected, and any
        /// other character passes with the frame unchanged.
        /// </summary>
        public Flowable MatchEqualsGate(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (MatchConstantAtom(exp, cframe, env, globals) != KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Succeeds only when the whole list was consumed, returning the frame that holds
        /// EventName.
        /// </summary>
        public Flowable MatchNilEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchConstantAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(VbNameTable.CharUnderscore)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Performs the same lookup and apply as ApplyAppendedSegment, used for closureid 2, so
        /// EventName here is the part after the last underscore.
        /// </summary>
        public Flowable ApplyAppendedSegmentAlt(Environment env, Globals globals) {
            return env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.EventName).crossAppend(Compound.nil), null, globals);
        }

        /// <summary>
        /// Entry for closureid 1: like closureid 2 it needs a single AmpId compound around one
        /// string, but BindFunctorSegment binds EventName to the whole string with no split.
        /// </summary>
        public Flowable MatchEntryThree(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) { //checking operand count for non-variadic function
                return MatchFunctorEntry(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFunctorEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId)) != null) {
                return MatchFunctorTail(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) { //checking operand count for non-variadic function
                return MatchFunctorAtom(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFunctorAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {

            if (exp is StringAtom) {
                return MatchFunctorCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFunctorCharList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindFunctorSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.EventName, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public Flowable ApplyFunctorSegment(Environment env, Globals globals) {
            return env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.EventName).crossAppend(Compound.nil), null, globals);
        }

        /// <summary>
        /// Entry for closureid 0: performs the same last-underscore split as closureid 2, but the
        /// operand must be a compound headed by KeywordId; its promise and continuation use labels
        /// 1 and 0 instead of 5 and 4.
        /// </summary>
        public Flowable MatchEntryFour(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) { //checking operand count for non-variadic function
                return MatchFunctorEntryTwo(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFunctorEntryTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordId)) != null) {
                return MatchFunctorTailTwo(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFunctorTailTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) { //checking operand count for non-variadic function
                return MatchFunctorAtomTwo(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFunctorAtomTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {

            if (exp is StringAtom) {
                return MatchFunctorCharListTwo(((StringAtom)exp).toCharList(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFunctorCharListTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentTailLoopTwo(exp, exp, cframe, env, globals);
        }

        public Flowable MatchSegmentTailLoopTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame base_cframe = cframe;
            Flowable flo;
            SegmentAtom iseg_0 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.CompName, iseg_0));
            while (exp != Compound.nil) {
                if ((flo = MatchTailHeadTwo(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // Label 1 resumes at the cell after exp; the state order is exp, iseg, base
                    // frame, env, globals, which is the order call reads it in.
                    return flo.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, base_cframe, env, globals }));
                }
                exp = exp.cdr;
                iseg_0.setEnd(exp);
            }
            return MatchTailHeadTwo(exp, cframe, env, globals);
        }

        public Flowable MatchTailHeadTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.car.equalp(VbNameTable.CharUnderscore)) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return MatchSegmentLoopTwo(exp, exp, cframe, env, globals);
        }

        public Flowable MatchSegmentLoopTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable flo;
            Frame cframe_0 = cframe;
            SegmentAtom iseg_0 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.EventName, iseg_0));
            while (exp != Compound.nil) {
                if ((flo = MatchEqualsGateTwo(exp.car, cframe_0, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (flo.isSingletonStream()) {
                        cframe_0 = (Frame)flo.getHead();
                    } else {
                        // Label 0 receives exp already advanced past the accepted character, so
                        // the restarted loop continues from the next one.
                        return flo.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                } else {
                    return MatchNilEndTwo(exp, cframe, env, globals);
                }
                iseg_0.setEnd(exp);
            }
            return MatchNilEndTwo(exp, cframe, env, globals);
        }

        public Flowable MatchEqualsGateTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (MatchConstantAtomTwo(exp, cframe, env, globals) != KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchNilEndTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchConstantAtomTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(VbNameTable.CharUnderscore)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable ApplyAppendedSegmentTwo(Environment env, Globals globals) {
            return env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.EventName).crossAppend(Compound.nil), null, globals);
        }

        /// <summary>
        /// Chooses the matcher in apply: 3, 2, 1 and 0 select MatchSegmentEntry,
        /// MatchSegmentEntryAlt, MatchEntryThree and MatchEntryFour.
        /// </summary>
        public int closureid;

        /// <summary>
        /// env goes to the ClosureAtom base, where apply and call read it.
        /// </summary>
        public SegmentMatchClosure3(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Dispatches the labels stored in the promises and internal functions created above; state
        /// is the object array given at creation. Labels 7, 6, 3 and 2 adjoin the frame at the head
        /// of arg to the closure's env, keep it in the static InternalFunction.addjoinresult, and
        /// run the matching String step. Labels 5 and 1 resume a split search at the cell after
        /// state[0], and labels 4 and 0 resume a segment loop with arg as the frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            switch (label) {
                case 7:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    return ApplyAppendedSegment(InternalFunction.addjoinresult, (Globals)state[0]);
                case 6:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    return ApplyAppendedSegmentAlt(InternalFunction.addjoinresult, (Globals)state[0]);
                case 5:
                    return MatchSegmentTailLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                case 4:
                    return MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                case 3:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    return ApplyFunctorSegment(InternalFunction.addjoinresult, (Globals)state[0]);
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    return ApplyAppendedSegmentTwo(InternalFunction.addjoinresult, (Globals)state[0]);
                case 1:
                    return MatchSegmentTailLoopTwo(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                case 0:
                    return MatchSegmentLoopTwo((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
            }
            return null;
        }

        /// <summary>
        /// Runs the matcher for closureid on args. When exp is not Callxoperator, only the first
        /// matched frame is used; with Callxoperator, every frame is mapped through call with the
        /// label that applies String to it.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable flo=null, returnvalue=null;
            switch (closureid) {
                case 3:  flo = MatchSegmentEntry(args, env, globals);
                    if (flo != KStream.theEmptyStream) {
                        if (exp != UpgradeSymbols.Callxoperator) {
                            returnvalue = ApplyAppendedSegment(env.adjoin((Frame)flo.getHead()), globals);
                        } else {
                            returnvalue = flo.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
                        }
                    }
                    break;
                case 2:  flo = MatchSegmentEntryAlt(args, env, globals);
                    if (flo != KStream.theEmptyStream) {
                        if (exp != UpgradeSymbols.Callxoperator) {
                            returnvalue = ApplyAppendedSegmentAlt(env.adjoin((Frame)flo.getHead()), globals);
                        } else {
                            returnvalue = flo.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
                        }
                    }
                    break;
                case 1:  flo = MatchEntryThree(args, env, globals);
                    if (flo != KStream.theEmptyStream) {
                        if (exp != UpgradeSymbols.Callxoperator) {
                            returnvalue = ApplyFunctorSegment(env.adjoin((Frame)flo.getHead()), globals);
                        } else {
                            returnvalue = flo.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                case 0:  flo = MatchEntryFour(args, env, globals);
                    if (flo != KStream.theEmptyStream) {
                        if (exp != UpgradeSymbols.Callxoperator) {
                            returnvalue = ApplyAppendedSegmentTwo(env.adjoin((Frame)flo.getHead()), globals);
                        } else {
                            returnvalue = flo.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
            }
            // On no match, Callxoperator gets the empty stream, a symbol operator expression is
            // returned as is, and anything else raises OutOfTheLanguageException.
            if (flo == KStream.theEmptyStream) {
                if (exp == UpgradeSymbols.Callxoperator) {
                    returnvalue = KStream.theEmptyStream;
                } else if (exp is SymbolAtom ) {
                    returnvalue = exp;
                } else {
                    throw new OutOfTheLanguageException(exp); 
                }		
            }
            return returnvalue;
        }

        /// <summary>
        /// The copy keeps closureid but is bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SegmentMatchClosure3(this.closureid, env, null);
        }
    }
}
