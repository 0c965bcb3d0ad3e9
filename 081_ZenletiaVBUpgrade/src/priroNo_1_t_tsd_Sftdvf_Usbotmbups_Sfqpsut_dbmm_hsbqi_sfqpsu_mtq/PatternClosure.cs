/*
 * Implements four pattern-matching closures, chosen by closureid in apply. Each one matches its
 * argument list against a fixed pattern. On success it evaluates a result expression in the
 * closure's env, extended with the bindings that the match produced. Matching methods take the
 * Frame built so far and return a Flowable: KStream.theEmptyStream for failure, a Frame for one
 * solution, or a stream of frames when several cuts of a list fit. Steps that can yield several
 * frames continue through flatmap or interleave, using a GenericInternalFunction or GenericPromise
 * that carries a numeric label and a state array, and call maps each label to the next method. Cut
 * searches bind a SegmentAtom and then move its end with setEnd, so the binding already in the
 * frame follows the current cut.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;

    /// <summary>
    /// Every instance holds one closureid, set in the constructor. The same class serves all four
    /// patterns, and getcopy keeps the id when it rebinds the closure to another env.
    /// </summary>
    [global::System.Serializable]
    public class PatternClosure : ClosureAtom
    {
        /// <summary>
        /// Entry for closureid 3. An empty argument list, or one with two or more elements, yields
        /// the empty stream. Matching starts from PairFrame.nil, so no outer bindings enter the
        /// frame.
        /// </summary>
        public Flowable MatchFirstPattern(Compound exp, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The double negation means: proceed only when exp is not nil and exp.cdr is nil, that
            // is, a one-element list. MatchSegmentHead, BindSingleton, MatchListHead and
            // MatchSingleBinding use the same test.
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.BindAndMatch(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds z1181669 to the whole argument before the string check reads it, so
        /// ExpandTemplateBody can still read the argument later. The extended frame itself is the
        /// stream that flatmap walks; label 14 then runs MatchSexp on the same argument, with that
        /// frame as arg.
        /// </summary>
        public Flowable BindAndMatch(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable res = null;
            cframe = cframe.addBinding(new Binding(SymbolTable2.z1181669, ((Flowable)exp)));
            res = cframe;
            return res.flatmap
            (
                new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                (
                    this,
                    14,
                    new object[]{exp, env, globals}
                )
            );
        }
        public Flowable MatchSexp(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchStringAtom(exp, cframe, env, globals);
        }
        /// <summary>
        /// Only a StringAtom can match. Its characters become a Compound list through toCharList.
        /// Any other Sexp fails with the empty stream rather than an exception.
        /// </summary>
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp is StringAtom)
            {
                return this.MatchLiteralPrefix(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The character list must begin with eight fixed ConstantTable entries, in the order of
        /// the eight checks below. Each check fails at once if the list has run out or if its head
        /// is not equalp to the expected constant. After the eighth check, exp points just past the
        /// prefix. A list made of exactly those eight characters leaves exp nil, so m181498 is
        /// bound to an empty segment. A list of five characters fails at the sixth check.
        /// </summary>
        public Flowable MatchLiteralPrefix(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // nexpr is true on failure: either no characters remain or the head differs from the
            // expected constant.
            bool nexpr = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(ConstantTable.m181728);
            if (!nexpr)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            nexpr = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(ConstantTable.z1181727);
            if (!nexpr)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            nexpr = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(ConstantTable.m181726);
            if (!nexpr)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            nexpr = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(ConstantTable.z1181725);
            if (!nexpr)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            nexpr = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(ConstantTable.m181724);
            if (!nexpr)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            nexpr = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(ConstantTable.z1181723);
            if (!nexpr)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            nexpr = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(ConstantTable.m181722);
            if (!nexpr)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            nexpr = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(ConstantTable.z1181721);
            if (!nexpr)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The remainder after the prefix is passed as both the segment start and iseg.
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Always succeeds. Binds m181498 to the segment from exp to the end of the list
        /// (SegmentAtom end nil) and returns the extended frame as a single solution.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolTable2.m181498, new SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Result expression for closureid 3, run after apply adjoins the match frame to env. Call
        /// label 15 also reaches it once for each frame when exp is z1181511.
        /// </summary>
        public Flowable ExpandTemplate(Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ExpandTemplateBody(env, globals);
        }
        public Flowable ExpandTemplateBody(Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Builds a term by applying the m181668 value to two arguments: the argument bound by
            // BindAndMatch (z1181669) and the m181670 value. Only the head of the result is kept.
            // MatchFunctorPattern then requires this term to carry the m181668 functor.
            Sexp pattern = env.lookupVariable(SymbolTable2.m181668).apply(env.lookupVariable(SymbolTable2.z1181669).crossCons(env.lookupVariable(SymbolTable2.m181670).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Flowable tmp = null;
            // The built term is matched from an empty frame, independent of the frame already
            // adjoined to env.
            Frame bindings = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame of a successful match is adjoined; later solutions in the
            // interleaved stream are not looked at here.
            if (!((tmp = this.MatchFunctorPattern(pattern, bindings, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)tmp.getHead()));
                Flowable t1 = env.lookupVariable(SymbolTable2.z1181713);
                Flowable t2 = default(Flowable);
                // Chooses the first argument for the call below. The z1181715 value is applied to
                // two arguments: the m181716 value applied to the m181694 binding, and the m181694
                // binding itself. A head other than Globals.FALSE selects m181714, and FALSE
                // selects z1181483.
                if (env.lookupVariable(SymbolTable2.z1181715).apply(env.lookupVariable(SymbolTable2.m181716).apply(env.lookupVariable(SymbolTable2.m181694).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.m181694).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    t2 = ConstantTable.m181714;
                }
                else
                    t2 = ConstantTable.z1181483;
                // Calls the z1181713 value with three arguments: the chosen constant, the m181694
                // value from BindSingleton, and the z1181617 value applied to the m181674 value
                // (passed through crossAppend), which is the suffix segment bound by
                // BindSegmentRest.
                return t1.apply(t2.crossCons(env.lookupVariable(SymbolTable2.m181694).crossCons(env.lookupVariable(SymbolTable2.z1181617).apply(env.lookupVariable(SymbolTable2.m181674).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else
            {
                // When the built term does not match, env is adjoined with the head taken from
                // PairFrame.nil. The result then pairs the constant z1181717 with the z1181617
                // value applied to the m181498 remainder from MatchLiteralPrefix.
                tmp = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Frame)tmp.getHead()));
                return env.lookupVariable(SymbolTable2.z1181713).apply(((Sexp)ConstantTable.z1181717).crossCons(env.lookupVariable(SymbolTable2.z1181617).apply(env.lookupVariable(SymbolTable2.m181498).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
        }
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns null to reject. A non-null result is cast to
        /// Compound and its cdr is taken as the argument list, skipping the functor. exp is
        /// reassigned to the checked value before the cast.
        /// </summary>
        public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m181668)) != null)
            {
                return this.MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs a first argument. MatchStringPattern yields one frame for each way of cutting that
        /// string into a prefix (m181684) and a suffix (m181674). Label 13 then requires exactly
        /// one more argument for every cut. An empty argument list fails.
        /// </summary>
        public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Flowable t1 = this.MatchStringPattern(exp.car, cframe, env, globals);
                return t1.flatmap
                (
                    new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                    (
                        this,
                        13,
                        new object[]{exp.cdr, env, globals}
                    )
                );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through label 13 with the arguments that follow the string. Exactly one must
        /// remain, and MatchSegmentAtom then requires it to be a SegmentAtom.
        /// </summary>
        public Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.MatchSegmentAtom(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// segmentValue gives the SegmentAtom's elements as a Compound list; any other kind of
        /// argument fails.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp is SegmentAtom)
            {
                return this.MatchSegmentCompound(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// exp and iseg are the same cell, so the first candidate position has an empty m181708
        /// segment.
        /// </summary>
        public Flowable MatchSegmentCompound(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchSegmentSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches the list for a position that MatchSequenceItem accepts and binds m181708 to the
        /// elements before that position. tmpframe keeps the incoming frame without m181708, so
        /// label 12 resumes from the next position with a segment of its own. For (a b c), where
        /// only b is accepted: a fails and the end moves past it, then b succeeds with m181708 =
        /// (a), and the continuation goes on to c.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame tmpframe = cframe;

            Flowable res = null;
            // The segment runs from iseg up to but not including exp; it is empty while the two
            // are the same cell.
            SegmentAtom work_segment = new SegmentAtom(iseg, exp);

            // The same SegmentAtom object goes into the frame, so each setEnd below widens the
            // bound prefix without adding a new binding.
            cframe = cframe.addBinding(new Binding(SymbolTable2.m181708, ((Flowable)work_segment)));

            while (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (!((res = this.MatchSequenceItem(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    Flowable t1 = res;
                    return t1.interleave
                    (
                        new global::Zenletia.Kablok.Runtime.utils.GenericPromise
                        (
                            this,
                            12,
                            new object[]{exp, iseg, tmpframe, env, globals}
                        )
                    );
                }
                else
                {
                    exp = exp.cdr;
                    // Keeps m181708 covering every skipped element, so the segment always ends at
                    // the current candidate.
                    work_segment.setEnd(exp);
                }
            }
            // exp is nil here. MatchSequenceItem fails on nil, so the search ends without a
            // further solution, and so does a label 12 restart from the last cell.
            return this.MatchSequenceItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts a position whose element passes MatchFunctorRest. For each frame produced, label
        /// 11 binds m181698 to the elements after that position.
        /// </summary>
        public Flowable MatchSequenceItem(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Flowable t1 = this.MatchFunctorRest(exp.car, cframe, env, globals);
                return t1.flatmap
                (
                    new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                    (
                        this,
                        11,
                        new object[]{exp.cdr, env, globals}
                    )
                );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through label 11 with the elements that follow the accepted item.
        /// </summary>
        public Flowable BindSegmentCompound(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Always succeeds. Binds m181698 to the segment from exp to the end of the list; the
        /// segment is empty when exp is nil.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolTable2.m181698, new SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Applies the same functor test as MatchFunctorPattern to one list element. That element's
        /// arguments must then be a string equal to the m181684 prefix, followed by exactly one
        /// more value.
        /// </summary>
        public Flowable MatchFunctorRest(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m181668)) != null)
            {
                return this.MatchRestArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument goes to MatchSingleString. For each frame it yields, label 10 runs
        /// BindSingleton on the remaining arguments. An element with no arguments fails.
        /// </summary>
        public Flowable MatchRestArguments(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Flowable t1 = this.MatchSingleString(exp.car, cframe, env, globals);
                return t1.flatmap
                (
                    new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                    (
                        this,
                        10,
                        new object[]{exp.cdr, env, globals}
                    )
                );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument must remain, and m181694 is bound to it. Zero arguments, or two or
        /// more, give the empty stream. ExpandTemplateBody later passes this value to the z1181713
        /// call.
        /// </summary>
        public Flowable BindSingleton(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolTable2.m181694, ((Flowable)exp.car)));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Non-string arguments fail. A string's characters are compared with the m181684 prefix
        /// bound earlier.
        /// </summary>
        public Flowable MatchSingleString(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp is StringAtom)
            {
                return this.MatchCharPattern(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchCharPattern(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchSegmentMembers(exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the character list against the m181684 segment from MatchSegmentSuffix, comparing
        /// element by element with equalp until the walk reaches the segment's end cell. A
        /// mismatch, or a list shorter than the segment, fails. MatchSegmentEnd then rejects a list
        /// longer than the segment. With segment (a b), the list (a b) succeeds, while (a b c) and
        /// (a) fail. An empty segment matches only an empty string.
        /// </summary>
        public Flowable MatchSegmentMembers(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Compound seg_end = null;
            Compound seg_start = null;
            // The first value of the m181684 binding must be a SegmentAtom. Any other value throws
            // error #3055 rather than yielding the empty stream.
            Sexp bound = cframe.getBinding(SymbolTable2.m181684).firstValue();
            if ((object)bound is SegmentAtom)
            {
                SegmentAtom segment = (SegmentAtom)bound;
                seg_end = segment.getEnd();
                seg_start = segment.getStart();
            }
            else
            {
                throw new global::System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The (object) casts compare references, so the walk stops at exactly the cell stored
            // as the segment end, not at an equal-looking cell.
            while (!((object)seg_start == (object)seg_end))
            {
                if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(seg_start.car))
                {
                    return KStream.theEmptyStream;
                }
                seg_start = seg_start.cdr;
                exp = exp.cdr;
            }
            return this.MatchSegmentEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the unchanged frame only when every character has been consumed.
        /// </summary>
        public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a StringAtom goes on; its characters become the Compound list that
        /// MatchSegmentSuffix cuts.
        /// </summary>
        public Flowable MatchStringPattern(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp is StringAtom)
            {
                return this.MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The search starts with an empty prefix, because exp and iseg are the same cell.
        /// </summary>
        public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchSegmentSuffix(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Enumerates every cut of the character list. m181684 is bound to the prefix from iseg to
        /// exp, and MatchSegmentRest binds m181674 to the suffix from exp to the end. Each cut is
        /// interleaved with label 9, which restarts from exp.cdr using tmpframe, the frame from
        /// before m181684 was added. For (a b) the cuts are () | (a b), (a) | (b) and (a b) | ().
        /// An empty list gives only () | ().
        /// </summary>
        public Flowable MatchSegmentSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame tmpframe = cframe;
            Flowable res = null;
            SegmentAtom work_segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolTable2.m181684, ((Flowable)work_segment)));

            while (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (!((res = this.MatchSegmentRest(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    Flowable t1 = res;
                    return t1.interleave
                    (
                        new global::Zenletia.Kablok.Runtime.utils.GenericPromise
                        (
                            this,
                            9,
                            new object[]{exp, iseg, tmpframe, env, globals}
                        )
                    );
                }
                else
                {
                    exp = exp.cdr;
                    // Widens the prefix already bound in cframe past the character just skipped.
                    work_segment.setEnd(exp);
                }
            }
            // exp is nil here, which gives the last cut: the prefix is the whole list and the
            // suffix is empty.
            return this.MatchSegmentRest(exp, cframe, env, globals);
        }
        public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSegmentRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Always succeeds, binding m181674 to the segment from exp to the end of the list.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolTable2.m181674, new SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Entry for closureid 2. The single argument must be a string whose characters follow this
        /// shape: any prefix, m181630, a run of one or more other characters, m181630, then one or
        /// more characters that all pass AMHelper.isType with m181640. Every frame found goes
        /// through label 7, which keeps the frame only when BuildResultList gives a non-FALSE
        /// value.
        /// </summary>
        public Flowable MatchListHead(Compound exp, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                Flowable t1 = this.MatchItem(exp.car, cframe, env, globals);
                return t1.flatmap
                (
                    new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                    (
                        this,
                        7,
                        new object[]{env, globals}
                    )
                );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The test used by label 7 for each candidate frame: the z1181595 value applied to a
        /// single argument, namely the z1181617 value applied to the m181626 run.
        /// </summary>
        public Flowable BuildResultList(Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolTable2.z1181595).apply(env.lookupVariable(SymbolTable2.z1181617).apply(env.lookupVariable(SymbolTable2.m181626).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Forwards the single argument of closureid 2 to the string check.
        /// </summary>
        public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchItemString(exp, cframe, env, globals);
        }
        /// <summary>
        /// Non-strings fail; a string's characters go to the position search.
        /// </summary>
        public Flowable MatchItemString(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp is StringAtom)
            {
                return this.MatchItemChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The search starts with an empty z1181625 prefix, because exp and iseg are the same first
        /// cell.
        /// </summary>
        public Flowable MatchItemChars(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchItemsLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each position of the character list as the place where MatchOpenGroup begins,
        /// binding z1181625 to the characters before it. A success is interleaved with label 5,
        /// which repeats the search from the next position starting again from tmpframe. A failure
        /// widens z1181625 by one character and moves on.
        /// </summary>
        public Flowable MatchItemsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame tmpframe = cframe;
            Flowable res = null;
            SegmentAtom work_segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolTable2.z1181625, ((Flowable)work_segment)));

            while (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (!((res = this.MatchOpenGroup(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    Flowable t1 = res;
                    return t1.interleave
                    (
                        new global::Zenletia.Kablok.Runtime.utils.GenericPromise
                        (
                            this,
                            5,
                            new object[]{exp, iseg, tmpframe, env, globals}
                        )
                    );
                }
                else
                {
                    exp = exp.cdr;
                    work_segment.setEnd(exp);
                }
            }
            // exp is nil here, so MatchOpenGroup fails at its first test and the search ends.
            return this.MatchOpenGroup(exp, cframe, env, globals);
        }
        /// <summary>
        /// The current character must be m181630, and the next one must exist and must not be
        /// m181630, which MatchOptional checks. Label 4 receives the cells after and at that next
        /// character, so the m181626 run already contains it. Writing X for m181630: at (X p q X
        /// r), the run starts at p and the scan resumes at q.
        /// </summary>
        public Flowable MatchOpenGroup(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool nexpr = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(ConstantTable.m181630);
            if (!nexpr)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            nexpr = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!nexpr)
            {
                // exp now starts at the character just after the opening m181630.
                Flowable t1 = this.MatchOptional(exp.car, cframe, env, globals);
                return t1.flatmap
                (
                    new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                    (
                        this,
                        4,
                        new object[]{exp.cdr, exp, env, globals}
                    )
                );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Extends the m181626 run over every character that MatchSkip accepts, meaning any
        /// character not equalp to m181630. The first m181630 is handed to MatchGroupTail. If the
        /// list ends before an m181630 appears, MatchGroupTail receives nil and fails. For (X p q X
        /// r), the run becomes (p q) and MatchGroupTail sees (X r).
        /// </summary>
        public Flowable MatchGroupItems(Compound exp, Compound iseg, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable res = null;
            // tmpframe is what MatchSkip receives and returns. cframe holds the m181626 binding
            // and is what MatchGroupTail receives.
            Frame tmpframe = cframe;
            SegmentAtom work_segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolTable2.m181626, ((Flowable)work_segment)));

            while (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (!((res = this.MatchSkip(exp.car, tmpframe, env, globals)) == KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    // A single-frame result keeps the loop going inline. Any other result
                    // continues through label 3, which runs MatchGroupItems for each frame.
                    if (res.isSingletonStream())
                    {
                        tmpframe = (Frame)res.getHead();
                    }
                    else
                    {
                        Flowable t1 = res;
                        return t1.flatmap
                        (
                            new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                            (
                                this,
                                3,
                                new object[]{exp, iseg, env, globals}
                            )
                        );
                    }
                }
                else
                {
                    return this.MatchGroupTail(exp, cframe, env, globals);
                }
                // Moves the run's end to exp, just past the accepted character, so the bound
                // segment includes that character.
                work_segment.setEnd(exp);
            }
            return this.MatchGroupTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Inverts MatchOpenToken: returns the frame when the element is not equalp to m181630, and
        /// fails when it is.
        /// </summary>
        public Flowable MatchSkip(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(this.MatchOpenToken(exp, cframe, env, globals) == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Same inversion, using MatchOpenTokenGuard. MatchOpenGroup uses it to require that the
        /// run after m181630 starts with a different character, so the run has at least one
        /// character.
        /// </summary>
        public Flowable MatchOptional(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(this.MatchOpenTokenGuard(exp, cframe, env, globals) == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// The closing m181630 is required, followed by at least one character that passes
        /// MatchTypeCheck. Label 2 passes the remaining characters to MatchGroupLoop. A closing
        /// m181630 with nothing after it fails.
        /// </summary>
        public Flowable MatchGroupTail(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool nexpr = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(ConstantTable.m181630);
            if (!nexpr)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            nexpr = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!nexpr)
            {
                Flowable t1 = this.MatchTypeCheck(exp.car, cframe, env, globals);
                return t1.flatmap
                (
                    new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                    (
                        this,
                        2,
                        new object[]{exp.cdr, exp, env, globals}
                    )
                );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks each remaining character with MatchTypeAt. At the first failure, the rest of the
        /// list, which is not empty, goes to MatchGroupEnd and is rejected. Success therefore means
        /// every character up to the end passed. For (r s) with both passing, the loop reaches nil
        /// and returns the frame; for (r t) where t fails, the match fails.
        /// </summary>
        public Flowable MatchGroupLoop(Compound exp, Compound iseg, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable res = null;
            Frame tmpframe = cframe;

            while (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {

                if (!((res = this.MatchTypeAt(exp.car, tmpframe, env, globals)) == KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    // A single-frame result keeps checking inline with the updated tmpframe;
                    // otherwise label 1 continues for each frame.
                    if (res.isSingletonStream())
                    {
                        tmpframe = (Frame)res.getHead();
                    }
                    else
                    {
                        Flowable t1 = res;
                        return t1.flatmap
                        (
                            new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                            (
                                this,
                                1,
                                new object[]{exp, iseg, env, globals}
                            )
                        );
                    }
                }
                else
                {
                    return this.MatchGroupEnd(exp, cframe, env, globals);
                }
            }
            return this.MatchGroupEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the unchanged frame exactly when AMHelper.isType accepts exp for m181640.
        /// </summary>
        public Flowable MatchTypeAt(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (! AMHelper.isType(SymbolTable2.m181640, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Same test as MatchTypeAt, applied to the first character after the closing m181630.
        /// </summary>
        public Flowable MatchTypeCheck(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (! AMHelper.isType(SymbolTable2.m181640, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Succeeds only when no characters remain.
        /// </summary>
        public Flowable MatchGroupEnd(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds when exp is equalp to m181630. MatchSkip negates this test.
        /// </summary>
        public Flowable MatchOpenToken(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (! exp.equalp(ConstantTable.m181630))
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Identical test to MatchOpenToken. MatchOptional negates this one.
        /// </summary>
        public Flowable MatchOpenTokenGuard(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (! exp.equalp(ConstantTable.m181630))
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Result for closureid 2. The z1181617 value is applied to the z1181625 prefix followed by
        /// the m181626 run, joined with two crossAppend calls. Neither m181630 marker nor the
        /// checked tail is among these values.
        /// </summary>
        public Flowable BuildOutput(Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolTable2.z1181617).apply(env.lookupVariable(SymbolTable2.z1181625).crossAppend(env.lookupVariable(SymbolTable2.m181626).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Entry for closureid 1. The single argument must be a string whose first character is
        /// equalp to z1181621; the characters after it are bound to m181498.
        /// </summary>
        public Flowable MatchSingleBinding(Compound exp, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.MatchBindingString(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchBindingString(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp is StringAtom)
            {
                return this.MatchBindingChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchBindingChars(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty string, or one that starts with a different character, fails; otherwise
            // that first character is dropped.
            if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(ConstantTable.z1181621))))
                exp = exp.cdr;
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindBindingSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Always succeeds. Binds m181498 to the remaining characters, which are empty for a
        /// one-character string.
        /// </summary>
        public Flowable BindBindingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolTable2.m181498, new SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Result for closureid 1: the z1181589 value applied to the z1181617 value of the m181498
        /// characters.
        /// </summary>
        public Flowable BuildList(Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolTable2.z1181589).apply(env.lookupVariable(SymbolTable2.z1181617).apply(env.lookupVariable(SymbolTable2.m181498).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Entry for closureid 0. A one-element argument list binds z1181489 to that element in a
        /// fresh frame. Once apply adjoins the frame, LookupVariableValue reads the element back,
        /// so the closure yields its argument.
        /// </summary>
        public Flowable MatchVariableName(Compound exp, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame work_bindings = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Written with != instead of the !(==) form used elsewhere, but with the same meaning:
            // the list is not nil and has exactly one element.
            if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                work_bindings = work_bindings.addBinding(new Binding(SymbolTable2.z1181489, ((Flowable)exp.car)));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return work_bindings;
        }
        public Flowable LookupVariableValue(Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Reads the value that MatchVariableName bound, from the env that apply adjoined.
            return env.lookupVariable(SymbolTable2.z1181489);
        }

        /// <summary>
        /// Each label is a number this class passes to GenericInternalFunction or GenericPromise
        /// together with a state array, and each case unpacks the array in the order it was built.
        /// arg is the current frame or value. Cases 15, 8 and 0 adjoin the head of arg to env and
        /// run the result expression of closureids 3, 2 and 1. Cases 12, 9 and 5 restart a cut
        /// search at state[0].cdr from a saved frame. Cases 4, 3, 2 and 1 resume a scan with arg as
        /// the frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            Flowable tmp;

            switch (label)
            {
                case 15:
                    // InternalFunction.addjoinresult is a static field shared by every caller; the
                    // next line reads it straight away.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ExpandTemplate(InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 14:
                    result = MatchSexp((Sexp)state[0], (Frame)arg, (Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 13:
                    result = MatchSegmentHead((Compound)state[0], (Frame)arg, (Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 12:
                    // Steps past the position that just matched and reuses the start and frame
                    // saved before m181708 was bound, so the next candidate gets a segment of its
                    // own.
                    result = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 11:
                    result = BindSegmentCompound((Compound)state[0], (Frame)arg, (Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 10:
                    result = BindSingleton((Compound)state[0], (Frame)arg, (Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 9:
                    result = MatchSegmentSuffix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildOutput(InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Filter for closureid 2: BuildResultList runs with arg adjoined to the saved env.
                // An empty result drops the frame. A singleton result keeps the frame unless it is
                // Globals.FALSE. Any other result goes through label 6, which yields arg once for
                // each non-FALSE value.
                case 7:
                    tmp = null;
                    tmp = BuildResultList(((Environment)state[0]).adjoin((Frame)arg), (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    if (tmp == KStream.theEmptyStream)
                    {
                        result = KStream.theEmptyStream;
                    }
                    else
                    {
                        if (tmp.isSingletonStream())
                        {
                            if (tmp != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                            {
                                // Returns at once, so the frame itself is the single solution.
                                return arg;
                            }
                            result = KStream.theEmptyStream;
                        }
                        else
                        {
                            Flowable t1 = tmp;
                            return t1.flatmap
                            (
                                new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                                (
                                    this,
                                    6,
                                    new object[]{arg}
                                )
                            );
                        }
                    }
                    break;
                // state[0] is the frame that case 7 saved; a FALSE value yields the empty stream.
                case 6:
                    if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 5:
                    result = this.MatchItemsLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 4:
                    result = this.MatchGroupItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 3:
                    result = this.MatchGroupItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 2:
                    result = this.MatchGroupLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 1:
                    result = this.MatchGroupLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 0:
                    // Evaluates BuildList for closureid 1 with each frame adjoined.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildList(InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects which of the four patterns apply runs; getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores cid for the dispatch in apply; env goes to the ClosureAtom base constructor.
        /// </summary>
        public PatternClosure(int cid, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the matcher chosen by closureid on args. On a match, if exp is not z1181511, only
        /// the first frame is adjoined and the result expression runs once. If exp is z1181511,
        /// flatmap with label 15, 8 or 0 runs it for every frame. An id outside 0 to 3 matches no
        /// case, leaves tmp and result null, and returns null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = null, tmp = null;
            switch (closureid)
            {
                case 3:
                    tmp = MatchFirstPattern(args, env, globals);
                    if (tmp != KStream.theEmptyStream)
                    {
                        if (exp != SymbolTable2.z1181511)
                        {
                            result = ExpandTemplate(env.adjoin((Frame)tmp.getHead()), globals);
                        }
                        else
                        {
                            result = tmp.flatmap
                            (
                                new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                                (
                                    this,
                                    15,
                                    new object[]{globals}
                                )
                            );
                        }
                    }
                    break;
                case 2:
                    tmp = MatchListHead(args, env, globals);
                    if (tmp != KStream.theEmptyStream)
                    {
                        if (exp != SymbolTable2.z1181511)
                        {
                            result = BuildOutput(env.adjoin((Frame)tmp.getHead()), globals);
                        }
                        else
                        {
                            result = tmp.flatmap
                            (
                                new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                                (
                                    this,
                                    8,
                                    new object[]{globals}
                                )
                            );
                        }
                    }
                    break;
                case 1:
                    tmp = MatchSingleBinding(args, env, globals);
                    if (tmp != KStream.theEmptyStream)
                    {
                        if (exp != SymbolTable2.z1181511)
                        {
                            result = BuildList(env.adjoin((Frame)tmp.getHead()), globals);
                        }
                        else
                        {
                            result = tmp.flatmap
                            (
                                new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction
                                (
                                    this,
                                    0,
                                    new object[]{globals}
                                )
                            );
                        }
                    }
                    break;
                // closureid 0 does not look at exp on success; it always adjoins its single frame.
                case 0:
                    tmp = MatchVariableName(args, env, globals);
                    if (tmp != KStream.theEmptyStream)
                    {
                        result = LookupVariableValue(env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
            }
            // Covers every failed match: exp equal to z1181511 gives the empty stream, a
            // SymbolAtom exp is returned unchanged, and any other exp throws
            // OutOfTheLanguageException carrying exp.
            if (tmp == KStream.theEmptyStream)
            {
                if (exp == SymbolTable2.z1181511)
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
                        throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a closure with the same closureid over the given env, passing null for globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PatternClosure(closureid, env, null);
        }
    }
}
