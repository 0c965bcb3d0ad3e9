/*
 * Implements four pattern-matching closures for the Kablok runtime, selected by closureid. Each
 * closure binds its arguments, calls functions looked up in the environment, and matches the
 * returned value against nested structural patterns. Matching threads frames through Flowable
 * streams: each Match step returns the empty stream on failure, or a frame (or a stream of frames)
 * carrying new bindings. GenericInternalFunction continuations and GenericPromise objects carry
 * the rest of each pattern as a numeric label plus a state array. call dispatches those labels
 * back into the matchers, so creation sites and the dispatch must agree on label numbers and state
 * layout. Each Evaluate method keeps only the first frame of the first pattern that matches, and
 * returns either a variable bound in it or Compound.nil.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq
{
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
    using System;

    /// <summary>
    /// Closure atom whose apply behaviour depends on closureid. The environment passed to the base
    /// constructor is extended first with argument bindings and then with match bindings before any
    /// result variable is looked up.
    /// </summary>
    [Serializable]
    public class ClassFlowable : ClosureAtom
    {
        /// <summary>
        /// Binds exactly two arguments in a fresh frame: the first to Symbols.m65586 and the second
        /// to Symbols.z165205. Any other count returns the empty stream, which apply treats as an
        /// arity failure. Closures 1 and 2 bind their arguments the same way.
        /// </summary>
        public Flowable BindArgumentsOfClosure3(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(Symbols.m65586, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.z165205, exp.car));
                // The frame itself is returned as the Flowable result, and apply takes its head as
                // the frame to adjoin.
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ApplyClosure3(Environment env, Globals globals)
        {
            return this.EvaluateClosure3(env, globals);
        }

        /// <summary>
        /// Calls the function bound to Symbols.z165415 with the two arguments and takes the head of
        /// its result. It then tries three patterns in order: a key/value pair at the front of a
        /// segment, a named item anywhere in the segment, and finally the segment's first element.
        /// The order matters because any non-empty segment satisfies the last pattern, so trying it
        /// earlier would hide the other two.
        /// </summary>
        public Flowable EvaluateClosure3(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(Symbols.z165415).apply(env.lookupVariable(Symbols.m65586).crossCons(env.lookupVariable(Symbols.z165205).crossCons(Compound.nil)), null, globals).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            if ((match = this.MatchPairSegment(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the head frame makes the match bindings visible to the lookups below;
                // further frames from the match stream are ignored.
                env = env.adjoin((Frame)match.getHead());
                // Pair case: the function bound to Symbols.m65230 is applied to the matched key
                // (m65640) and the matched flag compound (m65604), and its whole result stream is
                // returned rather than just its head.
                return env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.m65640).crossCons(env.lookupVariable(Symbols.m65604).crossCons(Compound.nil)), null, globals);
            }
            if ((match = this.MatchNamedItemSegment(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // Named-item case: returns the whole matching element, not just its name.
                return env.lookupVariable(Symbols.z165691);
            }
            if ((match = this.MatchFirstItemSegment(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // Fallback: the first element of any non-empty segment.
                return env.lookupVariable(Symbols.m65624);
            }
            // Reached only when the value is not a SegmentAtom or its list is empty.
            return Compound.nil;
        }

        /// <summary>
        /// Only SegmentAtom values are unpacked into their list; any other value fails. Every
        /// Segment matcher in this class opens with the same guard.
        /// </summary>
        public Flowable MatchFirstItemSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchFirstItemList(((Sexp)((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Symbols.m65624 to the first element and hands the tail to BindFirstItemRest; an
        /// empty list fails. For [A, B, C] this gives m65624 = A, with m65182 covering [B, C].
        /// </summary>
        public Flowable MatchFirstItemList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.m65624, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindFirstItemRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the remaining list as a SegmentAtom ending at Compound.nil and binds it to
        /// Symbols.m65182. The other Rest binders follow this same shape, each with its own symbol.
        /// </summary>
        public Flowable BindFirstItemRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.m65182, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchNamedItemSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchNamedItemList(((Sexp)((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchNamedItemList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.ScanForNamedItem(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each position of the list in turn as the location of a named item. On the first
        /// hit it returns that match and defers the search for later hits. For [A, B, C] with a hit
        /// on B, m65242 covers [A] and m65232 covers [C].
        /// </summary>
        public Flowable ScanForNamedItem(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame iframe = cframe;
            Flowable match = null;
            // m65242 is bound to a segment running from the list start (iseg) to the current
            // position. The frame holds this same object, so setEnd on each step widens the prefix
            // without rebuilding the frame.
            SegmentAtom itemAtom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.m65242, itemAtom));
            while (exp != Compound.nil)
            {
                if ((match = this.MatchNamedItemAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The promise with label 18 resumes the scan one element later, starting from
                    // the original frame iframe. Later matches are therefore produced lazily
                    // through interleave, and each resumed scan gets its own prefix segment.
                    return match.interleave(new GenericPromise(this, 18, new object[] { exp, iseg, iframe, env, globals }));
                }
                itemAtom.setEnd(exp = exp.cdr);
            }
            // After the loop exp is Compound.nil, so this returns the empty stream; an empty list
            // never matches.
            return this.MatchNamedItemAt(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at the head of exp. For every resulting frame, label 17 then binds
        /// the elements after that element through BindNamedItemRest.
        /// </summary>
        public Flowable MatchNamedItemAt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.MatchNamedItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindNamedItemRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindNamedItemRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Symbols.m65232 to everything after the matched element.
        /// </summary>
        public Flowable BindNamedItemRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.m65232, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Checks the element's structure through MatchNamedItemFunctor. Then, via label 16, it
        /// binds the whole element to Symbols.z165691 in each surviving frame.
        /// </summary>
        public Flowable MatchNamedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable flowable = null;
            flowable = this.MatchNamedItemFunctor(exp, cframe, env, globals);
            return flowable.flatmap(new GenericInternalFunction(this, 16, new object[] { exp, env, globals }));
        }

        public Flowable BindNamedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.z165691, exp));
            return cframe;
        }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is cast to Compound, and its cdr is
        /// taken as the argument list. A null result means the element does not fit and the match
        /// fails. Every Functor, Head, Entry and Flag matcher here checks its element the same way.
        /// </summary>
        public Flowable MatchNamedItemFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
            {
                return this.MatchNamedItemArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires at least one argument. The first is bound to Symbols.m65666 and must pass
        /// FilterNamedItemName. Any remaining arguments, however many, are bound as a segment to
        /// m65182 through label 15.
        /// </summary>
        public Flowable MatchNamedItemArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.FilterNamedItemName(this.BindNamedItemName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindNamedItemArgumentsRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindNamedItemArgumentsRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindNamedItemArgumentsRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.m65182, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Runs TestNamedItemName in the environment extended by the candidate frame, and keeps the
        /// frame only when the test is not false. An empty test result drops the frame. A single
        /// value keeps the frame unless it is Globals.FALSE, compared by reference. A multi-valued
        /// result goes through label 14, which passes the frame on for each value that is not
        /// Globals.FALSE.
        /// </summary>
        public Flowable FilterNamedItemName(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable flowable = null;
            if ((flowable = this.TestNamedItemName(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            if (flowable.isSingletonStream())
            {
                if (flowable != Globals.FALSE)
                {
                    return matchresult;
                }
                return KStream.theEmptyStream;
            }
            return flowable.flatmap(new GenericInternalFunction(this, 14, new object[] { matchresult }));
        }

        /// <summary>
        /// The name must first be plain, so the function bound to Symbols.z165439 is called only
        /// for plain names. It receives m65586 and the name m65666, and its stream becomes the test
        /// result.
        /// </summary>
        public Flowable TestNamedItemName(Environment env, Globals globals)
        {
            if (this.IsPlainName(env, globals).getHead() == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            return env.lookupVariable(Symbols.z165439).apply(env.lookupVariable(Symbols.m65586).crossCons(env.lookupVariable(Symbols.m65666).crossCons(Compound.nil)), null, globals);
        }

        public Flowable BindNamedItemName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.m65666, exp));
            return cframe;
        }

        /// <summary>
        /// Yields Globals.TRUE when the value bound to Symbols.m65666 is a StringAtom none of whose
        /// characters is special. Otherwise it yields Globals.FALSE, including for any value that
        /// is not a string.
        /// </summary>
        public Flowable IsPlainName(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(Symbols.m65666).getHead();
            Frame frame = PairFrame.nil;
            if (this.MatchPlainNameString(head, frame, env, globals) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable MatchPlainNameString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return this.MatchPlainNameChars((exp as StringAtom).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchPlainNameChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.ScanPlainNameChars(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the characters while threading the frame. A single-frame result continues the loop
        /// with that frame, while a multi-frame result hands the remaining characters to label 13
        /// for each frame. When every character passes, the loop stops at nil and the original
        /// frame is returned. An empty character list skips the loop entirely and therefore counts
        /// as plain.
        /// </summary>
        public Flowable ScanPlainNameChars(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable flowable = null;
            for (Frame current = cframe; exp != Compound.nil; current = (Frame)flowable.getHead())
            {
                if ((flowable = this.MatchPlainNameChar(exp.car, current, env, globals)) == KStream.theEmptyStream)
                {
                    // A special character lands here with exp still non-nil, so MatchPlainNameEnd
                    // also returns the empty stream.
                    return this.MatchPlainNameEnd(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (flowable.isSingletonStream())
                {
                    continue;
                }
                return flowable.flatmap(new GenericInternalFunction(this, 13, new object[] { exp, iseg, env, globals }));
            }
            return this.MatchPlainNameEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Inverts MatchSpecialChar: a special character gives the empty stream, and any other
        /// character leaves the frame unchanged.
        /// </summary>
        public Flowable MatchPlainNameChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (this.MatchSpecialChar(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds only when the whole character list has been consumed.
        /// </summary>
        public Flowable MatchPlainNameEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A character is special when it is equalp to ConstantSymbols.m65672 or, through the
        /// promise with label 12, to ConstantSymbols.z165673. interleave merges the two
        /// alternatives, and the second is evaluated only when the promise is forced.
        /// </summary>
        public Flowable MatchSpecialChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame iframe = cframe;
            Flowable flowable = null;
            flowable = this.MatchFirstSpecialChar(exp, cframe, env, globals);
            return flowable.interleave(new GenericPromise(this, 12, new object[] { exp, iframe, env, globals }));
        }

        public Flowable MatchSecondSpecialChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(ConstantSymbols.z165673))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchFirstSpecialChar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(ConstantSymbols.m65672))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchPairSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchPairList(((Sexp)((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least two elements, both at the front of the list. The first must satisfy
        /// MatchPairHead. Label 11 then matches the second with MatchPairSecond, and label 10 binds
        /// everything after it to m65182. Unlike the scanning matchers, no position is skipped.
        /// </summary>
        public Flowable MatchPairList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.MatchPairHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// An empty remainder fails here, so a one-element list never forms a pair.
        /// </summary>
        public Flowable MatchPairSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.MatchPairSecondFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindPairRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindPairRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindPairRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.m65182, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchPairSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
            {
                return this.MatchPairSecondArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument must be equalp to the key that the first element bound to
        /// Symbols.m65640, which ties the two elements together. Exactly one further argument must
        /// follow, and it is matched as a false flag. For example, if the first element had key K,
        /// the second must carry exactly K and a flag compound; a different key or an extra
        /// argument fails.
        /// </summary>
        public Flowable MatchPairSecondArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && cframe.getBinding(Symbols.m65640).firstValue().equalp(exp.car))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return this.MatchPairSecondValue(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks the value as a false flag and then, via label 9, binds the whole flag compound to
        /// Symbols.m65604. The caller therefore receives the compound rather than the bare
        /// Globals.FALSE.
        /// </summary>
        public Flowable MatchPairSecondValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable flowable = null;
            flowable = this.MatchFalseFlag(exp, cframe, env, globals);
            return flowable.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, env, globals }));
        }

        public Flowable BindPairValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.m65604, exp));
            return cframe;
        }

        public Flowable MatchFalseFlag(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65550)) != null)
            {
                return this.MatchFalseFlagArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one argument, and it must be equalp to Globals.FALSE. No binding is
        /// made; the frame passes through unchanged.
        /// </summary>
        public Flowable MatchFalseFlagArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(Globals.FALSE))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
            {
                return this.MatchPairHeadArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first argument to Symbols.m65640 as the key and keeps the frame only if
        /// FilterPairKey accepts it. Through label 8, the arguments after the key are then checked
        /// by MatchPairHeadTail.
        /// </summary>
        public Flowable MatchPairHeadArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.FilterPairKey(this.BindPairKey(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument must remain after the key; zero, or two or more, fail.
        /// </summary>
        public Flowable MatchPairHeadTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return this.MatchPairHeadValues(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// That argument must pass the functor check for Symbols.m65490. Its arguments, of any
        /// number including none, are bound as a segment to Symbols.m65646.
        /// </summary>
        public Flowable MatchPairHeadValues(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65490)) != null)
            {
                return this.BindPairHeadValuesList(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindPairHeadValuesList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindPairHeadValues(exp, exp, cframe, env, globals);
        }

        public Flowable BindPairHeadValues(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.m65646, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Filters the same way as FilterNamedItemName, but uses TestPairKey as the test and label
        /// 7 for multi-valued results.
        /// </summary>
        public Flowable FilterPairKey(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable flowable = null;
            if ((flowable = this.TestPairKey(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            if (flowable.isSingletonStream())
            {
                if (flowable != Globals.FALSE)
                {
                    return matchresult;
                }
                return KStream.theEmptyStream;
            }
            return flowable.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
        }

        /// <summary>
        /// Calls the function bound to Symbols.z165439 up to twice. The key m65640 checked against
        /// m65586 must give a head that is not false, and the key checked against z165437 must give
        /// Globals.FALSE; only then is the result Globals.TRUE. The second call is made only when
        /// the first succeeds.
        /// </summary>
        public Flowable TestPairKey(Environment env, Globals globals)
        {
            if (env.lookupVariable(Symbols.z165439).apply(env.lookupVariable(Symbols.m65640).crossCons(env.lookupVariable(Symbols.m65586).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                if (env.lookupVariable(Symbols.z165439).apply(env.lookupVariable(Symbols.m65640).crossCons(env.lookupVariable(Symbols.z165437).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                {
                    var flowable = Globals.FALSE;
                    return flowable;
                }
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable BindPairKey(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.m65640, exp));
            return cframe;
        }

        public Flowable BindArgumentsOfClosure2(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(Symbols.m65586, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.z165205, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ApplyClosure2(Environment env, Globals globals)
        {
            return this.EvaluateClosure2(env, globals);
        }

        /// <summary>
        /// Applies the function bound to Symbols.z165415 to the two arguments, as closure 3 does.
        /// It first looks anywhere in the segment for an element with exactly two arguments whose
        /// second argument is a false flag, and returns that flag compound from m65604. Failing
        /// that, it returns the second argument of the first element when that element has exactly
        /// two arguments. All other cases give Compound.nil.
        /// </summary>
        public Flowable EvaluateClosure2(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(Symbols.z165415).apply(env.lookupVariable(Symbols.m65586).crossCons(env.lookupVariable(Symbols.z165205).crossCons(Compound.nil)), null, globals).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            if ((match = this.MatchFlaggedEntrySegment(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return env.lookupVariable(Symbols.m65604);
            }
            if ((match = this.MatchLeadingEntrySegment(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return env.lookupVariable(Symbols.m65624);
            }
            return Compound.nil;
        }

        public Flowable MatchLeadingEntrySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchLeadingEntryList(((Sexp)((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Only the first element is tried; label 6 binds the remaining elements to m65182.
        /// </summary>
        public Flowable MatchLeadingEntryList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.MatchLeadingEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindLeadingEntryRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindLeadingEntryRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindLeadingEntryRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.m65182, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchLeadingEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
            {
                return this.MatchLeadingEntryArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two arguments are required; the first is skipped and the second is bound to
        /// Symbols.m65624.
        /// </summary>
        public Flowable MatchLeadingEntryArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.m65624, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFlaggedEntrySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchFlaggedEntryList(((Sexp)((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFlaggedEntryList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.ScanForFlaggedEntry(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans the same way as ScanForNamedItem: m65242 holds the growing prefix, and the promise
        /// with label 5 resumes the scan after each hit.
        /// </summary>
        public Flowable ScanForFlaggedEntry(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame iframe = cframe;
            Flowable flowable = null;
            SegmentAtom itemAtom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.m65242, itemAtom));
            while (exp != Compound.nil)
            {
                if ((flowable = this.MatchFlaggedEntryAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return flowable.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, iframe, env, globals }));
                }
                itemAtom.setEnd(exp = exp.cdr);
            }
            // Always the empty stream, since exp is nil here; an empty list yields no flagged
            // entry.
            return this.MatchFlaggedEntryAt(exp, cframe, env, globals);
        }

        public Flowable MatchFlaggedEntryAt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.MatchFlaggedEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindFlaggedEntryRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindFlaggedEntryRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindFlaggedEntryRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.m65232, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchFlaggedEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
            {
                return this.MatchFlaggedEntryArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument may be anything and is discarded. Exactly one more must follow and be
        /// a false flag, so the compound has exactly two arguments.
        /// </summary>
        public Flowable MatchFlaggedEntryArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return this.MatchFlaggedEntryValue(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Once the flag check passes, label 3 binds the flag compound itself to m65604.
        /// </summary>
        public Flowable MatchFlaggedEntryValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable flowable = null;
            flowable = this.MatchEntryFalseFlag(exp, cframe, env, globals);
            return flowable.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
        }

        public Flowable BindFlaggedEntryValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.m65604, exp));
            return cframe;
        }

        public Flowable MatchEntryFalseFlag(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65550)) != null)
            {
                return this.MatchEntryFalseFlagArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchEntryFalseFlagArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(Globals.FALSE))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindArgumentsOfClosure1(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(Symbols.m65586, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.z165205, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ApplyClosure1(Environment env, Globals globals)
        {
            return this.EvaluateClosure1(env, globals);
        }

        /// <summary>
        /// Returns the second argument of the segment's first element, when that element passes the
        /// Symbols.m65230 functor check and has exactly two arguments. Otherwise it returns
        /// Compound.nil. Only the first element is examined.
        /// </summary>
        public Flowable EvaluateClosure1(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(Symbols.z165415).apply(env.lookupVariable(Symbols.m65586).crossCons(env.lookupVariable(Symbols.z165205).crossCons(Compound.nil)), null, globals).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            if ((match = this.MatchFirstEntrySegment(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return env.lookupVariable(Symbols.z165257);
            }
            return Compound.nil;
        }

        public Flowable MatchFirstEntrySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchFirstEntryList(((Sexp)((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstEntryList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.MatchFirstEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindFirstEntryRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindFirstEntryRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindFirstEntryRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.m65182, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchFirstEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
            {
                return this.MatchFirstEntryArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument is discarded, and the second is bound to Symbols.z165257.
        /// </summary>
        public Flowable MatchFirstEntryArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.z165257, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds three arguments in order to Symbols.z165227, m65562 and z165205; any other count
        /// is an arity failure.
        /// </summary>
        public Flowable BindArgumentsOfClosure0(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 3)
            {
                frame = frame.addBinding(new Binding(Symbols.z165227, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.m65562, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.z165205, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ApplyClosure0(Environment env, Globals globals)
        {
            return this.EvaluateClosure0(env, globals);
        }

        /// <summary>
        /// First calls the function bound to z165415 with z165227 and z165205. It then calls the
        /// function bound to m65230 with m65562 and that whole result stream as its two arguments,
        /// and matches the head of the outer result. In the fresh match frame, m65562 is bound
        /// again from the result's own first argument, and that value becomes the key for the scan.
        /// </summary>
        public Flowable EvaluateClosure0(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.m65562).crossCons(env.lookupVariable(Symbols.z165415).apply(env.lookupVariable(Symbols.z165227).crossCons(env.lookupVariable(Symbols.z165205).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            if ((match = this.MatchKeyedResult(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // z165257 holds the second argument of the first keyed entry found.
                return env.lookupVariable(Symbols.z165257);
            }
            return Compound.nil;
        }

        public Flowable MatchKeyedResult(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
            {
                return this.MatchKeyedResultArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first argument to Symbols.m65562 in the fresh match frame, then requires
        /// exactly one more argument, which must be a SegmentAtom to scan. Example: with key K and
        /// entries whose arguments are (K2, a), (K, b), (K, c), the scan first hits the second
        /// entry. m65242 then covers the first entry, z165257 is b and m65232 covers the last
        /// entry. Label 1 could later yield c, but EvaluateClosure0 keeps only the first frame.
        /// </summary>
        public Flowable MatchKeyedResultArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.m65562, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return this.MatchKeyedEntrySegment(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchKeyedEntrySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchKeyedEntryList(((Sexp)((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchKeyedEntryList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.ScanForKeyedEntry(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans the same way as ScanForNamedItem; the promise with label 1 resumes the scan after
        /// each hit.
        /// </summary>
        public Flowable ScanForKeyedEntry(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame iframe = cframe;
            Flowable flowable = null;
            SegmentAtom itemAtom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.m65242, itemAtom));
            while (exp != Compound.nil)
            {
                if ((flowable = this.MatchKeyedEntryAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return flowable.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, iframe, env, globals }));
                }
                itemAtom.setEnd(exp = exp.cdr);
            }
            return this.MatchKeyedEntryAt(exp, cframe, env, globals);
        }

        public Flowable MatchKeyedEntryAt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.MatchKeyedEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindKeyedEntryRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindKeyedEntryRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindKeyedEntryRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.m65232, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchKeyedEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
            {
                return this.MatchKeyedEntryArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// An entry must have exactly two arguments. The first must be equalp to the key already
        /// bound under m65562, which MatchKeyedResultArguments binds before the scan starts. The
        /// second argument becomes z165257.
        /// </summary>
        public Flowable MatchKeyedEntryArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                if (!cframe.getBinding(Symbols.m65562).firstValue().equalp(exp.car))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.z165257, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dispatches the continuation labels created in this class. For flatmap labels, arg is the
        /// frame produced by the previous step, and state holds the remaining list or element
        /// followed by env and globals. For the promise labels 1, 5, 12 and 18, the frame comes
        /// from state instead. Reordering the state array at a creation site requires the matching
        /// change here.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    result = this.BindKeyedEntryRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                // Resumes the keyed scan one element past the previous hit, from the frame as it
                // was before the prefix binding, so that scan binds its own new m65242 segment.
                case 1:
                    result = this.ScanForKeyedEntry(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;

                case 2:
                    result = this.BindFirstEntryRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 3:
                    result = this.BindFlaggedEntryValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 4:
                    result = this.BindFlaggedEntryRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 5:
                    result = this.ScanForFlaggedEntry(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;

                case 6:
                    result = this.BindLeadingEntryRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                // Per-value step of a multi-valued filter test, shared in form with label 14: any
                // value other than Globals.FALSE passes the stored candidate frame through
                // unchanged.
                case 7:
                    if (arg != Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;

                case 8:
                    result = this.MatchPairHeadTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 9:
                    result = this.BindPairValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 10:
                    result = this.BindPairRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 11:
                    result = this.MatchPairSecond((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                // Second alternative of MatchSpecialChar, evaluated only when its promise is
                // forced; here the frame comes from state.
                case 12:
                    result = this.MatchSecondSpecialChar((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;

                // Continues the plain-name scan over the remaining characters with each frame of a
                // multi-frame result.
                case 13:
                    result = this.ScanPlainNameChars((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;

                case 14:
                    if (arg != Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;

                case 15:
                    result = this.BindNamedItemArgumentsRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 16:
                    result = this.BindNamedItem((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 17:
                    result = this.BindNamedItemRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                case 18:
                    result = this.ScanForNamedItem(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects which of the four closures apply runs. It is set by the constructor and carried
        /// over by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only the closure id is kept; the environment goes to the base class, and globals is not
        /// stored.
        /// </summary>
        public ClassFlowable(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Binds args for the closure chosen by closureid. When the arity fits, it evaluates that
        /// closure's body in the captured environment extended with those bindings.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable returnvalue = null;
            Flowable bindings = null;
            switch (closureid)
            {
                case 0:
                    {
                        bindings = this.BindArgumentsOfClosure0(args, env, globals);
                        if (bindings != KStream.theEmptyStream)
                        {
                            returnvalue = this.ApplyClosure0(env.adjoin((Frame)bindings.getHead()), globals);
                        }
                    }
                    break;

                case 1:
                    {
                        bindings = this.BindArgumentsOfClosure1(args, env, globals);
                        if (bindings != KStream.theEmptyStream)
                        {
                            returnvalue = this.ApplyClosure1(env.adjoin((Frame)bindings.getHead()), globals);
                        }
                    }
                    break;

                case 2:
                    {
                        bindings = this.BindArgumentsOfClosure2(args, env, globals);
                        if (bindings != KStream.theEmptyStream)
                        {
                            returnvalue = this.ApplyClosure2(env.adjoin((Frame)bindings.getHead()), globals);
                        }
                    }
                    break;

                case 3:
                    {
                        bindings = this.BindArgumentsOfClosure3(args, env, globals);
                        if (bindings != KStream.theEmptyStream)
                        {
                            returnvalue = this.ApplyClosure3(env.adjoin((Frame)bindings.getHead()), globals);
                        }
                    }
                    break;
            }
            // On arity failure, if exp is Symbols.z165195 the call yields no values. A SymbolAtom
            // exp is returned as the result, and anything else raises OutOfTheLanguageException
            // carrying exp. The z165195 test comes first, so that symbol is never returned itself.
            if (bindings == KStream.theEmptyStream)
            {
                if (exp == Symbols.z165195)
                {
                    return KStream.theEmptyStream;
                }
                if (exp is SymbolAtom)
                {
                    return exp;
                }
                throw new OutOfTheLanguageException(exp);
            }
            return returnvalue;
        }

        /// <summary>
        /// Builds a closure with the same closureid over a different environment. Passing null for
        /// globals is harmless because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ClassFlowable(this.closureid, env, null);
        }
    }
}
