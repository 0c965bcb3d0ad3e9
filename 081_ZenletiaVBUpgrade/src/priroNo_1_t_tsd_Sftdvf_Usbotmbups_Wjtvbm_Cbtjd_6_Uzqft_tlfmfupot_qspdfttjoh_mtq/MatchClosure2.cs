/*
 * Implements a pattern-matching closure whose closureid picks one of four rules to apply to an
 * argument list. For ids 3, 2 and 1, the first argument must be a string whose first three
 * characters equal fixed character atoms. The remaining characters are bound to MethodName, and
 * the one argument after the string is searched by a nested matcher for elements that the IsEqual
 * function does not answer with FALSE. Id 0 binds two arguments to MethodName and Cls and yields
 * FALSE. Later steps run lazily through the numbered labels of call, which flatmap, interleave and
 * promises invoke, and every failing step returns KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq
{
    /// <summary>
    /// The only state beyond the inherited environment is closureid, and getcopy carries it over,
    /// so a copy keeps the same rule.
    /// </summary>
    [System.Serializable]
    public class MatchClosure2 : ClosureAtom
    {
        /// <summary>
        /// 3, 2 and 1 select the three string-prefix rules and 0 selects the two-argument binding
        /// rule; any other value matches no case, so result stays null, the fallback block is
        /// skipped and apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid and env, through the base constructor, are kept; the globals argument is not
        /// stored.
        /// </summary>
        public MatchClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs the rule for closureid against args, and exp decides the shape of the answer. With
        /// SymbolNames.CallXOperator the caller gets a stream holding one TRUE per match frame.
        /// Otherwise only the head frame is used and a single TRUE is returned, or FALSE for id 0.
        /// On no match, CallXOperator yields the empty stream, a symbol exp is returned unchanged,
        /// and anything else raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable _return_value = null;
            Flowable result = null;
            switch (this.closureid)
            {
                // Rule 3 checks the prefix of the first argument, then runs EllipsisMatcher on the
                // second argument through label 4 of call.
                case 3:
                    result = this.ExpandListElements(args, this.env, globals);
                    // The comparison is by reference against the shared empty-stream instance,
                    // which every failing step in this class returns.
                    if (result != KStream.theEmptyStream)
                    {
                        if (exp != SymbolNames.CallXOperator)
                        {
                            // Only the head frame is adjoined, and ReturnTrue ignores the
                            // environment it gets, so the answer is one TRUE no matter how many
                            // further frames the stream holds.
                            _return_value = this.ReturnTrue(env.adjoin((Frame)result.getHead()), globals);
                        }
                        else
                        {
                            // Label 5 maps each match frame to TRUE. For example, two matching
                            // elements in the searched list give a stream of two TRUE values.
                            _return_value = result.flatmap(new GenericInternalFunction(this, 5, globals));
                        }
                    }
                    break;
                // Rule 2 uses the same prefix check as rule 3, but the second argument goes to
                // SequenceMatcher through labels 2 and 3.
                case 2:
                    result = this.ExpandSecondaryList(args, this.env, globals);
                    if (result != KStream.theEmptyStream)
                    {
                        if (exp != SymbolNames.CallXOperator)
                        {
                            _return_value = this.ReturnTrueSecondary(env.adjoin((Frame)result.getHead()), globals);
                        }
                        else
                        {
                            _return_value = result.flatmap(new GenericInternalFunction(this, 3, globals));
                        }
                    }
                    break;
                // Rule 1 expects GCharacter as the first prefix character instead of SCharacter,
                // and it sends the second argument to TailMatcher through labels 0 and 1.
                case 1:
                    result = this.ExpandTertiaryList(args, this.env, globals);
                    if (result != KStream.theEmptyStream)
                    {
                        if (exp != SymbolNames.CallXOperator)
                        {
                            _return_value = this.ReturnTrueTertiary(env.adjoin((Frame)result.getHead()), globals);
                        }
                        else
                        {
                            _return_value = result.flatmap(new GenericInternalFunction(this, 1, globals));
                        }
                    }
                    break;
                // Rule 0 does not look at exp on success. A two-element args list yields FALSE
                // even under CallXOperator, where the other rules return a stream.
                case 0:
                    result = this.BindPairFrame(args, this.env, globals);
                    if (result != KStream.theEmptyStream)
                    {
                        _return_value = this.ReturnFalse(env.adjoin((Frame)result.getHead()), globals);
                    }
                    break;
            }
            // Reached when matching produced nothing; a successful branch leaves result non-empty
            // and skips this block.
            if (result == KStream.theEmptyStream)
            {
                if (exp == SymbolNames.CallXOperator)
                {
                    _return_value = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    _return_value = (exp);
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return _return_value;
        }
        /// <summary>
        /// The copy gets the same closureid and the new env; null is passed for globals, which the
        /// constructor does not keep.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MatchClosure2(this.closureid, env, null);
        }
        /// <summary>
        /// Starts from the empty frame PairFrame.nil and sends the first argument to the prefix
        /// check. The frame that check returns is passed, with the remaining arguments, env and
        /// globals, to label 4 of call, which runs MatchPatternArgs. An empty args list fails at
        /// once.
        /// </summary>
        public Flowable ExpandListElements(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return this.MatchStringPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when exactly one argument is left, so args of length three leave two here
        /// and fail. MatchSchArgs runs EllipsisMatcher on that argument with cframe, which already
        /// holds the MethodName binding. The result is then flatmapped through
        /// SchMatcherInternalFunction, built with a fresh matcher list for the same argument.
        /// </summary>
        public Flowable MatchPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new EllipsisMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolNames.Sch, new SchMatcherFuncList(new EllipsisMatcher(env), null), exp.car, env));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Anything that is not a StringAtom fails; a string is turned into its character list
        /// before the prefix check.
        /// </summary>
        public Flowable MatchStringPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return this.MatchStringCompound(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Consumes exactly three leading characters in fixed order: SCharacter, LowerECharacter,
        /// LowerTCharacter. It fails on the first mismatch or when the list ends early. A
        /// five-character string that passes leaves two characters for the segment, and one of
        /// exactly three leaves an empty segment.
        /// </summary>
        public Flowable MatchStringCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(ActiveXTypeAtoms.SCharacter))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil && exp.car.equalp(ActiveXTypeAtoms.LowerECharacter))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil && exp.car.equalp(ActiveXTypeAtoms.LowerTCharacter))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // exp now points past the prefix, so the bound segment holds only the characters after
            // it.
            return this.BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds MethodName to the segment from exp to the end of the list and returns the extended
        /// frame as the result. iseg is not read, and the assignment to cframe changes only the
        /// local parameter.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolNames.MethodName, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Both parameters are ignored; the answer only records that a match frame existed, not
        /// what it holds.
        /// </summary>
        public Flowable ReturnTrue(Environment env, Globals globals)
        {
            return Globals.TRUE;
        }
        /// <summary>
        /// Works like ExpandListElements, but continues through label 2, so MatchSecondaryArgs and
        /// SequenceMatcher handle the remaining argument.
        /// </summary>
        public Flowable ExpandSecondaryList(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return this.MatchSecondaryString(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same single-argument rule as MatchPatternArgs, using SequenceMatcher, which searches the
        /// argument only when it passes the PropSetType functor check.
        /// </summary>
        public Flowable MatchSecondaryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new SequenceMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolNames.Sch, new SchMatcherFuncList(new SequenceMatcher(env), null), exp.car, env));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A non-string argument fails; a string goes to the prefix check as a character list.
        /// </summary>
        public Flowable MatchSecondaryString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return this.MatchSecondaryCompound(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same three-character prefix as MatchStringCompound, so rules 3 and 2 accept the same
        /// strings and differ only in the matcher used afterwards.
        /// </summary>
        public Flowable MatchSecondaryCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(ActiveXTypeAtoms.SCharacter))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil && exp.car.equalp(ActiveXTypeAtoms.LowerECharacter))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil && exp.car.equalp(ActiveXTypeAtoms.LowerTCharacter))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindSecondarySegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds MethodName to the characters after the prefix; iseg is not read.
        /// </summary>
        public Flowable BindSecondarySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolNames.MethodName, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Ignores its parameters and answers TRUE once a match exists.
        /// </summary>
        public Flowable ReturnTrueSecondary(Environment env, Globals globals)
        {
            return Globals.TRUE;
        }
        /// <summary>
        /// Continues through label 0, which runs MatchTertiaryArgs with TailMatcher on the
        /// remaining arguments.
        /// </summary>
        public Flowable ExpandTertiaryList(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return this.MatchTertiaryString(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same single-argument rule as the other two, using TailMatcher, which searches the
        /// argument only when it passes the PropGetType functor check.
        /// </summary>
        public Flowable MatchTertiaryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new TailMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolNames.Sch, new SchMatcherFuncList(new TailMatcher(env), null), exp.car, env));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchTertiaryString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return this.MatchTertiaryCompound(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Differs from the other two prefix checks only in its first character, GCharacter; the
        /// second and third characters are the same.
        /// </summary>
        public Flowable MatchTertiaryCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(ActiveXTypeAtoms.GCharacter))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil && exp.car.equalp(ActiveXTypeAtoms.LowerECharacter))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil && exp.car.equalp(ActiveXTypeAtoms.LowerTCharacter))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindTertiarySegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds MethodName to the characters after the GCharacter prefix; iseg is not read.
        /// </summary>
        public Flowable BindTertiarySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolNames.MethodName, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ReturnTrueTertiary(Environment env, Globals globals)
        {
            return Globals.TRUE;
        }
        /// <summary>
        /// Requires exactly two arguments. The first is bound to MethodName and the second to Cls,
        /// in that order, and the frame itself is returned as the result; any other length fails.
        /// Advancing exp after the second binding has no effect on the result.
        /// </summary>
        public Flowable BindPairFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.MethodName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolNames.Cls, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Ignores its parameters; rule 0 answers FALSE whenever its two bindings succeed.
        /// </summary>
        public Flowable ReturnFalse(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }
        /// <summary>
        /// Dispatches the continuations created in this class, using state captured when each
        /// GenericInternalFunction was built. Labels 4, 2 and 0 receive the prefix frame as arg,
        /// with state holding the remaining args, env and globals. Labels 5, 3 and 1 receive a
        /// match frame as arg, with globals in state[0].
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable rv = null;
            switch (label)
            {
                case 5:
                    // The adjoined environment is first stored in the static field
                    // InternalFunction.addjoinresult, shared by all callers, and then passed on.
                    // It extends this closure's own env, not one taken from state.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    rv = this.ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 4:
                    // Runs the rule-3 search on the remaining arguments, with the frame holding
                    // the MethodName segment.
                    rv = this.MatchPatternArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    rv = this.ReturnTrueSecondary(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 2:
                    rv = this.MatchSecondaryArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    rv = this.ReturnTrueTertiary(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    rv = this.MatchTertiaryArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return rv;
        }
        /// <summary>
        /// Searches the list inside an expression that passes the PropLetType functor check. It
        /// yields one frame per element for which IsEqual, given the element and the StringName
        /// result for MethodName, does not return FALSE. Each frame binds S1 to the items before
        /// that element, PropName to the element and S2 to the items after it. After the first
        /// match, the rest of the search is deferred in a promise.
        /// </summary>
        [System.Serializable]
        public class EllipsisMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public EllipsisMatcher(Environment e)
            {
                this.env = e;
            }
            /// <summary>
            /// When the functor check returns non-null, exp is replaced by its result and the items
            /// after the functor are searched; null fails.
            /// </summary>
            public Flowable MatchWfeExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PropLetType)) != null)
                {
                    return this.MatchTail(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.MatchSegmentItems(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Tries each position from exp onward. S1 is bound once to a segment that starts at
            /// iseg and ends at exp. The loop widens it with setEnd instead of rebinding, so the
            /// binding already in cframe sees the new end. For the list (a b c) where only b
            /// matches: at a MatchNext fails and the end moves to b, so S1 covers (a); at b the
            /// match succeeds with S2 = (c).
            /// </summary>
            public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                Frame scframe = cframe;
                Flowable result = null;
                SegmentAtom seg = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(SymbolNames.S1, seg));
                while (exp != Compound.nil)
                {
                    // On the first success the remaining positions are not tried now. The label-2
                    // promise resumes from the element after exp with the original frame scframe,
                    // so the later search builds a fresh S1 segment and does not change the one
                    // inside the returned frames.
                    if ((result = this.MatchNext(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        return result.interleave(new GenericPromise(this, 2, exp, iseg, scframe, env, globals));
                    }
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
                // exp is nil here, so MatchNext returns the empty stream; an empty list, or one
                // with no matching element, yields no frames.
                return this.MatchNext(exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds the current element as PropName and filters the frame through the IsEqual
            /// test. For each surviving frame it runs label 1, which binds S2 to the elements after
            /// the current one.
            /// </summary>
            public Flowable MatchNext(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    return this.ProcessMatchResult(this.BindSingle(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.BindRestSegment(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// S2 covers exp through the end of the list; iseg is not read.
            /// </summary>
            public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(SymbolNames.S2, new SegmentAtom(exp, Compound.nil)));
            }
            /// <summary>
            /// Turns the IsEqual result into frames. An empty result fails. A single value gives
            /// back matchresult unless that value is the FALSE object. A longer stream is
            /// flatmapped through label 0, so each value that is not FALSE yields matchresult once.
            /// The FALSE test compares references with Globals.FALSE.
            /// </summary>
            public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
            {
                if (matchresult == KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable finalresult = null;
                finalresult = this.ConsMatchResults(env.adjoin((Frame)matchresult), globals);
                if (finalresult == KStream.theEmptyStream)
                {
                    finalresult = KStream.theEmptyStream;
                }
                else if (finalresult.isSingletonStream())
                {
                    if (finalresult != Globals.FALSE)
                    {
                        finalresult = (matchresult);
                    }
                    else
                    {
                        finalresult = KStream.theEmptyStream;
                    }
                }
                else
                {
                    finalresult = finalresult.flatmap(new GenericInternalFunction(this, 0, matchresult));
                }
                return finalresult;
            }
            /// <summary>
            /// Looks up IsEqual, PropName, StringName and MethodName in env, which
            /// ProcessMatchResult builds by adjoining the match frame. It applies StringName to
            /// MethodName's value appended to nil. It then applies IsEqual to a two-item list made
            /// of PropName's value and that StringName result.
            /// </summary>
            public Flowable ConsMatchResults(Environment env, Globals globals)
            {
                return env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.PropName).crossCons(env.lookupVariable(SymbolNames.StringName).apply(env.lookupVariable(SymbolNames.MethodName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            /// <summary>
            /// Extends cframe with PropName bound to one element; ProcessMatchResult then tests the
            /// returned frame.
            /// </summary>
            public Flowable BindSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.PropName, exp));
                return cframe;
            }
            /// <summary>
            /// Label 2 resumes MatchSegmentItems after the last match, label 1 binds S2 once a
            /// match is found, and label 0 keeps the saved frame for each IsEqual value that is not
            /// FALSE.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable rv = null;
                switch (label)
                {
                    case 2:
                        // state[0] is the position of the last match, so cdr skips past it, and
                        // state[2] is the frame from before S1 was bound.
                        rv = this.MatchSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    case 1:
                        rv = this.BindRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    case 0:
                        if (arg != Globals.FALSE)
                        {
                            rv = (Flowable)state[0];
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                        break;
                }
                return rv;
            }
            /// <summary>
            /// Overrides the SchMatcherFunc entry point and delegates to MatchWfeExpression.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return this.MatchWfeExpression(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Runs the same search as EllipsisMatcher, but the expression must pass the functor check
        /// with SymbolNames.PropSetType. The S1, PropName and S2 bindings and the call labels mean
        /// the same as there.
        /// </summary>
        [System.Serializable]
        public class SequenceMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public SequenceMatcher(Environment e)
            {
                this.env = e;
            }
            /// <summary>
            /// Fails with the empty stream when the PropSetType functor check returns null.
            /// </summary>
            public Flowable MatchExpressionAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PropSetType)) != null)
                {
                    return this.MatchTailAlt(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchTailAlt(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.MatchSegmentItemsAlt(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Widens S1 in place with setEnd while scanning. On the first match, label 2 is left
            /// to finish the scan from the element after the match, using the frame from before S1
            /// was bound.
            /// </summary>
            public Flowable MatchSegmentItemsAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                Frame scframe = cframe;
                Flowable result = null;
                SegmentAtom seg = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(SymbolNames.S1, seg));
                while (exp != Compound.nil)
                {
                    if ((result = this.MatchNextAlt(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        return result.interleave(new GenericPromise(this, 2, exp, iseg, scframe, env, globals));
                    }
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
                // Always empty, because exp has reached nil.
                return this.MatchNextAlt(exp, cframe, env, globals);
            }
            public Flowable MatchNextAlt(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    // Binds the element as PropName, keeps the frame only if the IsEqual test
                    // passes, and then binds S2 through label 1.
                    return this.ProcessMatchResultAlt(this.BindSingleAlt(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable BindRestAlt(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.BindRestSegmentAlt(exp, exp, cframe, env, globals);
            }
            public Flowable BindRestSegmentAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(SymbolNames.S2, new SegmentAtom(exp, Compound.nil)));
            }
            /// <summary>
            /// An empty IsEqual result or the FALSE object drops the frame; any other single value
            /// keeps it, and a longer stream keeps it once per value that is not FALSE.
            /// </summary>
            public Flowable ProcessMatchResultAlt(Flowable matchresult, Environment env, Globals globals)
            {
                if (matchresult == KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable finalresult = null;
                finalresult = this.ConsMatchResultsAlt(env.adjoin((Frame)matchresult), globals);
                if (finalresult == KStream.theEmptyStream)
                {
                    finalresult = KStream.theEmptyStream;
                }
                else if (finalresult.isSingletonStream())
                {
                    if (finalresult != Globals.FALSE)
                    {
                        finalresult = (matchresult);
                    }
                    else
                    {
                        finalresult = KStream.theEmptyStream;
                    }
                }
                else
                {
                    finalresult = finalresult.flatmap(new GenericInternalFunction(this, 0, matchresult));
                }
                return finalresult;
            }
            /// <summary>
            /// Applies IsEqual to PropName's value and StringName applied to MethodName, all looked
            /// up in the adjoined env.
            /// </summary>
            public Flowable ConsMatchResultsAlt(Environment env, Globals globals)
            {
                return env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.PropName).crossCons(env.lookupVariable(SymbolNames.StringName).apply(env.lookupVariable(SymbolNames.MethodName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            public Flowable BindSingleAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.PropName, exp));
                return cframe;
            }
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable rv = null;
                switch (label)
                {
                    case 2:
                        // Resumes one element past the last match with the frame saved before S1
                        // was added.
                        rv = this.MatchSegmentItemsAlt(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    case 1:
                        rv = this.BindRestAlt((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    case 0:
                        if (arg != Globals.FALSE)
                        {
                            rv = (Flowable)state[0];
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                        break;
                }
                return rv;
            }
            /// <summary>
            /// Delegates to MatchExpressionAlt.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return this.MatchExpressionAlt(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Runs the same search as the other two matchers, gated by the functor check with
        /// SymbolNames.PropGetType. Each result frame carries S1, PropName and S2 as described for
        /// EllipsisMatcher.
        /// </summary>
        [System.Serializable]
        public class TailMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public TailMatcher(Environment e)
            {
                this.env = e;
            }
            /// <summary>
            /// Searches the items after the functor only when the PropGetType check returns
            /// non-null.
            /// </summary>
            public Flowable MatchExpressionTail(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PropGetType)) != null)
                {
                    return this.MatchTailSegment(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.MatchSegmentItemsTail(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Moves the end of the already-bound S1 segment with setEnd until the first match, and
            /// then hands the rest of the scan to label 2.
            /// </summary>
            public Flowable MatchSegmentItemsTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                Frame scframe = cframe;
                Flowable result = null;
                SegmentAtom seg = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(SymbolNames.S1, seg));
                while (exp != Compound.nil)
                {
                    if ((result = this.MatchNextTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        return result.interleave(new GenericPromise(this, 2, exp, iseg, scframe, env, globals));
                    }
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
                // Always empty, because exp has reached nil.
                return this.MatchNextTail(exp, cframe, env, globals);
            }
            public Flowable MatchNextTail(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    return this.ProcessMatchResultTail(this.BindSingleTail(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable BindRestTail(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.BindRestSegmentTail(exp, exp, cframe, env, globals);
            }
            public Flowable BindRestSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(SymbolNames.S2, new SegmentAtom(exp, Compound.nil)));
            }
            /// <summary>
            /// Keeps matchresult for each IsEqual value that is not FALSE; an empty result or FALSE
            /// gives the empty stream.
            /// </summary>
            public Flowable ProcessMatchResultTail(Flowable matchresult, Environment env, Globals globals)
            {
                if (matchresult == KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable finalresult = null;
                finalresult = this.ConsMatchResultsTail(env.adjoin((Frame)matchresult), globals);
                if (finalresult == KStream.theEmptyStream)
                {
                    finalresult = KStream.theEmptyStream;
                }
                else if (finalresult.isSingletonStream())
                {
                    if (finalresult != Globals.FALSE)
                    {
                        finalresult = (matchresult);
                    }
                    else
                    {
                        finalresult = KStream.theEmptyStream;
                    }
                }
                else
                {
                    finalresult = finalresult.flatmap(new GenericInternalFunction(this, 0, matchresult));
                }
                return finalresult;
            }
            /// <summary>
            /// Compares PropName's value with StringName applied to MethodName, using the IsEqual
            /// function bound in env.
            /// </summary>
            public Flowable ConsMatchResultsTail(Environment env, Globals globals)
            {
                return env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.PropName).crossCons(env.lookupVariable(SymbolNames.StringName).apply(env.lookupVariable(SymbolNames.MethodName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            public Flowable BindSingleTail(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.PropName, exp));
                return cframe;
            }
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable rv = null;
                switch (label)
                {
                    case 2:
                        // Restarts one element after the last match, from the frame that has no S1
                        // binding.
                        rv = this.MatchSegmentItemsTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    case 1:
                        rv = this.BindRestTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    case 0:
                        if (arg != Globals.FALSE)
                        {
                            rv = (Flowable)state[0];
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                        break;
                }
                return rv;
            }
            /// <summary>
            /// Delegates to MatchExpressionTail.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return this.MatchExpressionTail(exp, cframe, env, globals);
            }
        }
    }
}
