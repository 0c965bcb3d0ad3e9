/*
 * Matches s-expressions against fixed shapes for ClosureEvaluator: each matcher returns the
 * current binding frame on success and the shared KStream.theEmptyStream instance on failure.
 * Methods such as MatchesAnyPattern, SegmentMatches, MatchAlternatives and ApplyRuleBinding each
 * take the head of one variable's value and start matching from the empty PairFrame. They turn the
 * outcome into TRUE or FALSE, a keyword atom, or an assignment to CurrentSubName. List matchers
 * walk car and cdr, and steps that can yield several results hand the remaining list and frame to
 * numbered internal functions or promises through flatmap and interleave. Segment matches record
 * slices of the input as SegmentAtom values bound to Before, After or Rest, which ExpandAppendRule
 * and ApplyRuleBinding read back from the environment.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
    public partial class ClosureEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Succeeds only when exp is a compound whose functor is MigrationSymbols.AmpStatic and
        /// which has no arguments. WfeHelper.wfeFunctorCheckExpression gives null when the functor
        /// check fails; on success the cdr (the argument list) must be nil, as MatchEndOfList
        /// checks. Returns cframe unchanged, since this shape binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is reassigned to the checked expression, so the cast on the next line depends on
            // a non-null result being a Compound.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpStatic)) != null)
            {
                return MatchEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty argument list returns the frame as the single success, and any remaining
        /// element fails. E.g. for a functor with one argument the cdr is a one-element list, not
        /// nil, so the whole match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds the argument list by crossAppend-ing the Before value onto the After value onto
        /// nil, then applies the value bound to Segment to that list with null as the second
        /// argument. Segment, Before and After must all be bound in env; Segment is looked up first
        /// because the receiver is evaluated before the arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAppendRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Before).crossAppend(env.lookupVariable(MigrationSymbols.After).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Reduces the test to a boolean by matching the head of the Type value against the
        /// user-type check, starting from a fresh empty frame. Any non-empty result gives
        /// Globals.TRUE, otherwise Globals.FALSE; the frame produced by the match is discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesAnyPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(MigrationSymbols.Type).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;

            // Comparison is by reference with the shared empty-stream instance, the failure
            // convention every matcher in this class follows.
            if ((matchresult = MatchType(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Delegates the type test to AMHelper.isType with MigrationSymbols.VbUserType. No bindings
        /// are added, so success returns the incoming frame itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.VbUserType, expr, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Accepts only a non-symbolic condition; a symbolic argument raises UnknownErrorException.
        /// When arg is the Globals.FALSE object, a second check runs: the executing form for
        /// ImplementsAClass, taken from the InterfacesManager value, is applied to an argument list
        /// built from the Name value. Each result then goes through internal function 33 with env
        /// and globals. Any other value is returned as the result, so InterfacesManager is
        /// consulted only when the condition is FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSymbolicTest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // crossCons onto nil builds the argument list holding the Name value.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.ImplementsAClass, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 33, new object[] {
env,
globals}));
            }
            return arg;
        }
        /// <summary>
        /// Uses the same symbolic guard as ReduceSymbolicTest, but a FALSE condition is not tested
        /// further. A non-FALSE arg is returned as is, and when arg is the Globals.FALSE object the
        /// FALSE constant is returned, which is that same object.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantTest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return arg;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Tests whether the head of the Modifiers value is a SegmentAtom whose element list has
        /// some position accepted by MatchPairItems. Returns TRUE or FALSE and drops any bindings,
        /// such as Before, that the match produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr2 = env.lookupVariable(MigrationSymbols.Modifiers).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult2 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if ((matchresult2 = MatchSegmentAtom2(expr2, cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Only SegmentAtom values qualify; any other expression, including a plain list, fails
        /// with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts a segment scan with the cursor and the segment start on the same list cell, so
        /// Before begins as an empty slice.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentElements(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans the list left to right for the first position where MatchPairItems succeeds.
        /// Before is bound to fr, a SegmentAtom running from iseg up to, but not including, the
        /// cursor. fr is created once, and its end is moved with setEnd as exp advances. Example:
        /// for a list (x y z) where only y matches, fr starts empty while x is tried; its end then
        /// moves to the y cell, so fr covers (x) when the match on y returns.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Holds the frame as it was before Before was added; this frame, not the one holding
            // Before, is handed to promise 32.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame old_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom fr = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            // cframe is replaced by the result of addBinding, while old_cframe keeps the earlier
            // value.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Before, fr));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The loop stops at the first success. The result is interleaved with internal
                // promise 32, which receives the current position exp, the segment start iseg and
                // old_cframe.
                if ((matchresult = MatchPairItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 32, new object[] {
exp,
iseg,
old_cframe,
env,
globals}));
                }
                // Advances one cell and moves fr's end to the new cursor; the cursor cell itself
                // is never inside fr.
                exp = exp.cdr;
                fr.setEnd(exp);
            }
            // Reached only when exp is nil, so MatchPairItems returns the empty stream. The scan
            // fails when no position matched, including for an empty list.
            return MatchPairItems(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the first element with MatchTailFunctor. For each frame that yields, matching
        /// continues through internal function 31 with the remaining elements exp.cdr. An empty
        /// list fails outright.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult2 = MatchTailFunctor(exp.car, cframe, env, globals);
                return matchresult2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 31, new object[] {
exp.cdr,
env,
globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Always succeeds: the whole list from exp to its end becomes the After segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame produced by addBinding as the match result. An exp of nil yields an
        /// After segment from nil to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.After, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Same functor-without-arguments test as MatchFunctorHead, but for
        /// MigrationSymbols.AmpPrivate; the segment scan applies it to each candidate element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpPrivate)) != null)
            {
                return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// A nil argument list returns cframe; anything left over fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Picks one of three keyword atoms from the head of the Type value, trying the cases in
        /// order. PropertyKeyword is chosen when ResolveMatchResult accepts the TranslatingProp
        /// test. SubKeyword is chosen when the head is a SegmentAtom holding exactly one AmpVoid
        /// functor with no arguments. FunctionKeyword covers everything else. PassThroughFrame
        /// hands back cframe3 unchanged, so the first test depends on TranslatingProp and not on
        /// expr3, and it must stay first to keep this priority.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr3 = env.lookupVariable(MigrationSymbols.Type).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult3 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // matchresult3 is used only for the comparison; the returned keyword carries no
            // bindings.
            if ((matchresult3 = ResolveMatchResult(PassThroughFrame(expr3, cframe3, env, globals), env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return VbUpgradeAtoms.PropertyKeyword;
            }
            else
            {
                if ((matchresult3 = MatchSegmentValue(expr3, cframe3, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return VbUpgradeAtoms.SubKeyword;
                }
                else
                {
                    return VbUpgradeAtoms.FunctionKeyword;
                }
            }
        }
        /// <summary>
        /// Accepts a SegmentAtom and tests its element list with MatchSingleElement; other
        /// expressions fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires a list of exactly one element: nil fails, and so does a list whose cdr is not
        /// nil. E.g. (a) passes a to MatchSingleFunctor, while (a b) fails without inspecting a.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchSingleFunctor(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Functor test for MigrationSymbols.AmpVoid with an empty argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpVoid)) != null)
            {
                return MatchEndOfSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// A nil argument list returns cframe; any remaining argument fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Filters a match result through the TranslatingProp value, looked up in env extended with
        /// the match frame. An empty match stays empty, and an empty lookup gives empty. A
        /// singleton lookup returns the original match unless the value is the Globals.FALSE
        /// object, in which case the result is empty. Any other stream is mapped through internal
        /// function 30, which receives the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _fresult;

            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // matchresult is cast to Frame, so a non-empty argument must be a frame, as
            // PassThroughFrame returns.
            _fresult = LookupResultVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (_fresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                _fresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // The singleton case is decided here without flatmap; multi-valued lookups are
                // passed to function 30.
                if (_fresult.isSingletonStream())
                {
                    if (_fresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        _fresult = matchresult;
                    }
                    else
                    {
                        _fresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    _fresult = _fresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, new object[] {
matchresult}));
                }
            }
            return _fresult;
        }
        /// <summary>
        /// The lookup uses whatever environment it is given, so from ResolveMatchResult it sees the
        /// bindings of the adjoined match frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupResultVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.TranslatingProp);
        }
        /// <summary>
        /// Returns cframe untouched, so this step always succeeds and adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Sets CurrentSubName from the head of the Name value. When that head is a StringAtom
        /// whose characters match the character-list pattern, the first result frame is adjoined to
        /// env, and CurrentSubName becomes the String value applied to the list built from the Rest
        /// value. Otherwise env is extended with an empty frame, and CurrentSubName gets the whole
        /// Name value, not just its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr4 = env.lookupVariable(MigrationSymbols.Name).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult4 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if ((matchresult4 = MatchStringAtom2(expr4, cframe4, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used; any further alternatives are
                // not read.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult4.getHead());
                return env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.String).apply(env.lookupVariable(MigrationSymbols.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
            }
            // The fallback keeps the same shape as the success path, adjoining a frame (here the
            // empty PairFrame) before the assignment.
            matchresult4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult4.getHead());
            return env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.Name));
        }
        /// <summary>
        /// Only StringAtom heads are matched; toCharList turns the string into a list of characters
        /// before matching.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first character through MatchCharHead, then, for each resulting frame,
        /// continues through internal function 29 with the remaining characters. An empty string
        /// gives an empty list, which fails, so ApplyRuleBinding takes its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult5 = MatchCharHead(exp.car, cframe, env, globals);
                return matchresult5.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[] {
exp.cdr,
env,
globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches a fixed three-atom prefix, LetterE then LetterT then LetterUnderscore, each
        /// compared with equalp, and binds Rest to whatever follows. Any mismatch, including
        /// running out of list, fails with the empty stream. E.g. those three atoms followed by two
        /// more bind Rest to the last two, while exactly the three prefix atoms bind Rest to an
        /// empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The nil test comes before reading car, so a list shorter than the prefix fails
            // instead of reading past its end.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbUpgradeAtoms.LetterE))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbUpgradeAtoms.LetterT))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbUpgradeAtoms.LetterUnderscore))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp now points just past the prefix and is passed as both cursor and segment start,
            // as MatchCompoundSegment does.
            return BindPrefixSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to the slice from exp to the end of the list and returns the resulting frame
        /// as the only result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrefixSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Tries the LetterG literal first and interleaves its result with promise 28. That promise
        /// gets the same element and the frame as it was on entry, so any further alternatives for
        /// this character come from it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame old_cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult7 = null;

            matchresult7 = MatchCharLiteral(exp, cframe, env, globals);
            return matchresult7.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 28, new object[] {
exp,
old_cframe2,
env,
globals}));
        }
        /// <summary>
        /// Single-atom literal test: succeeds with cframe unchanged only when exp is equalp to
        /// LetterS.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(VbUpgradeAtoms.LetterS))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Single-atom literal test: succeeds with cframe unchanged only when exp is equalp to
        /// LetterL.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(VbUpgradeAtoms.LetterL))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Single-atom literal test for LetterG, the first alternative MatchCharHead tries; no
        /// bindings are added on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(VbUpgradeAtoms.LetterG))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
    }
}
