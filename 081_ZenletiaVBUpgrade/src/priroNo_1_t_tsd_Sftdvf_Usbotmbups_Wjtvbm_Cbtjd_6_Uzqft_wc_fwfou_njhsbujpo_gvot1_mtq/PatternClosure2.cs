/*
 * Implements six pattern-directed closures, selected by closureid, that rewrite event-handler sub
 * declarations by matching argument lists into frames of variable bindings and then running a body
 * in the closure's environment extended with the first matching frame. Each matcher returns either
 * a frame or KStream.theEmptyStream. Segment variables grow one element at a time, and once a
 * match is found the rest of the search is deferred through a GenericPromise. Deferred steps and
 * flatmap continuations re-enter the class through call, whose numeric labels each map to one
 * method here. Closure 1 builds closure 2, whose body may create closure 3, adds it to the
 * correction list and maps closure 4 over that list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
    /// <summary>
    /// A closure atom whose behaviour is chosen by closureid. The env it inherits from ClosureAtom
    /// supplies the variables the bodies read and set, and it is also the base onto which match
    /// frames are adjoined. It is marked serializable together with its single field.
    /// </summary>
    [System.Serializable]
    public class PatternClosure2 : ClosureAtom
    {
        /// <summary>
        /// Selects the pattern and body used by apply, 0 through 5. Any other value falls through
        /// the switch, leaves solutions null and makes apply return null. getcopy carries the value
        /// over unchanged.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only the id and the environment are kept; the globals argument is not stored, so getcopy
        /// can pass null for it.
        /// </summary>
        public PatternClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs one closure: the case for closureid matches args into a stream of frames, and on
        /// success the body runs in env adjoined with the first frame. When exp is
        /// Symbols.CallXOperator, cases 1, 2, 3 and 5 instead flatmap every frame through call, so
        /// each solution yields its own result. Cases 0 and 4 use the first frame either way. When
        /// nothing matches, exp decides the outcome in the block after the switch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable solutions = null;
            switch (closureid)
            {
                // Case 4 takes exactly one argument, a correction function, applies it to the
                // variable Result and writes the outcome back into Result.
                case 4:
                    solutions = MatchSingleBinding(args, env, globals);
                    // Success is detected by reference comparison with the shared empty stream,
                    // since every matcher returns either that object or a frame.
                    if (solutions != KStream.theEmptyStream)
                    {
                        retval = EvaluateAndStore(env.adjoin((Frame)solutions.getHead()), globals);
                    }
                    break;
                // Case 3 matches a single VbSubDecl form whose last two items become Body and
                // HandlesName, and rebuilds it with the body wrapped by ChangeArrayIndex.
                case 3:
                    solutions = MatchDelayedForm(args, env, globals);
                    if (solutions != KStream.theEmptyStream)
                    {
                        // An ordinary call uses only the first solution frame; the CallXOperator
                        // path below keeps all of them.
                        if (exp != Symbols.CallXOperator)
                        {
                            retval = BuildDelayedExpansion(env.adjoin((Frame)solutions.getHead()), globals);
                        }
                        else
                        {
                            // Label 1 in call adjoins each solution frame to env and runs
                            // BuildDelayedExpansion, the same body as the direct path.
                            retval = solutions.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                // Case 2 matches one VbSubDecl whose name string splits at a separator character
                // into component and event names, then migrates it through InstallCoreDefinitions.
                case 2:
                    solutions = MatchSingleTerm(args, env, globals);
                    if (solutions != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            retval = InstallCoreDefinitions(env.adjoin((Frame)solutions.getHead()), globals);
                        }
                        else
                        {
                            // Label 12 runs InstallCoreDefinitions once for each solution frame.
                            retval = solutions.flatmap(new GenericInternalFunction(this, 12, new object[] { globals }));
                        }
                    }
                    break;
                // Case 5 needs at least three arguments: MethodName, Param1 and Param2, with any
                // further ones collected into CodeCorrectionFunctions.
                case 5:
                    solutions = MatchThreeTerms(args, env, globals);
                    if (solutions != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            retval = RewriteWithMatch(env.adjoin((Frame)solutions.getHead()), globals);
                        }
                        else
                        {
                            // Label 18 reruns RewriteWithMatch for each solution.
                            retval = solutions.flatmap(new GenericInternalFunction(this, 18, new object[] { globals }));
                        }
                    }
                    break;
                // Case 1 needs at least four arguments and returns a new closure 2 that captures
                // the extended environment, so the names bound here are what closure 2's body
                // later reads.
                case 1:
                    solutions = BindFourTerms(args, env, globals);
                    if (solutions != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            retval = CreateSecondClosure(env.adjoin((Frame)solutions.getHead()), globals);
                        }
                        else
                        {
                            retval = solutions.flatmap(new GenericInternalFunction(this, 13, new object[] { globals }));
                        }
                    }
                    break;
                // Case 0 needs exactly seven arguments and hands five of them to
                // DefaultRubyEventMigrationFunNew.
                case 0:
                    solutions = BindSevenTerms(args, env, globals);
                    if (solutions != KStream.theEmptyStream)
                    {
                        retval = ApplyFiveTerms(env.adjoin((Frame)solutions.getHead()), globals);
                    }
                    break;
            }
            // When there is no match, an empty stream is the answer under CallXOperator, a symbol
            // expression is returned as it is, and anything else is rejected as outside the
            // language. A null solutions value, from an unknown closureid, skips this block.
            if (solutions == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                {
                    retval = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    retval = exp;
                }
                else
                {
                    // Any other exp, such as a compound, ends the call with
                    // OutOfTheLanguageException.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return retval;
        }

        /// <summary>
        /// Binds the first three arguments by position and fails on fewer than three. Example: args
        /// (m p q f g) give MethodName = m, Param1 = p, Param2 = q and CodeCorrectionFunctions =
        /// the segment f g. Args (m p) give the empty stream.
        /// </summary>
        public Flowable MatchThreeTerms(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.MethodName, exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Param1, exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Param2, exp.car));
            exp = exp.cdr;
            // Whatever follows Param2, possibly nothing, becomes the rest segment.
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds CodeCorrectionFunctions to a SegmentAtom running from exp to the end of the list,
        /// so an empty exp yields an empty segment rather than a failure.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.CodeCorrectionFunctions, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Computes a boolean over the two parameter strings and calls
        /// DefaultRubyEventMigrationFunNew with one of two argument lists. TestHeadMatches checks
        /// Param1. Label 17 sends that result to EvaluateIfNotFalse, which tests Param2 only when
        /// the first result is FALSE and reduces it through label 15. The value is therefore TRUE
        /// when either test succeeds, as with a short-circuit or.
        /// </summary>
        public Flowable RewriteWithMatch(Environment env, Globals globals)
        {
            Flowable headMatches = TestHeadMatches(env, globals);
            // The branches differ in the list built: the TRUE branch puts Literals.ExtraArgument
            // right after MethodName. In both, the CodeCorrectionFunctions segment goes last
            // through crossAppend, and the call receives a null exp.
            return headMatches.flatmap(new GenericInternalFunction(this, 17, new object[] { env, globals })).getHead() == (object)Globals.FALSE
                ? env.lookupVariable(Symbols.DefaultRubyEventMigrationFunNew).apply(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.Param1).crossCons(env.lookupVariable(Symbols.Param2).crossCons(env.lookupVariable(Symbols.Param2).crossCons(env.lookupVariable(Symbols.CodeCorrectionFunctions).crossAppend(Compound.nil))))), (Flowable)null, globals)
                : env.lookupVariable(Symbols.DefaultRubyEventMigrationFunNew).apply(env.lookupVariable(Symbols.MethodName).crossCons(Literals.ExtraArgument.crossCons(env.lookupVariable(Symbols.Param1).crossCons(env.lookupVariable(Symbols.Param2).crossCons(env.lookupVariable(Symbols.CodeCorrectionFunctions).crossAppend(Compound.nil))))), (Flowable)null, globals);
        }

        /// <summary>
        /// Yields Globals.TRUE when Param1 is a string atom ending in the four-character sequence
        /// tested by MatchFourTokenForm, and Globals.FALSE otherwise; a non-string Param1 counts as
        /// FALSE. Only whether the match result is empty matters, so the frame it carries is
        /// dropped.
        /// </summary>
        public Flowable TestHeadMatches(Environment env, Globals globals)
        {
            Sexp param = env.lookupVariable(Symbols.Param1).getHead();
            Frame cframe = PairFrame.nil;
            // cframe starts as a fresh empty frame, so nothing bound during this test reaches the
            // environment.
            if (MatchStringAtom(param, cframe, env, globals) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Turns a string atom into its list of characters so the list matchers can scan it; any
        /// other value fails.
        /// </summary>
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts a segment scan with the segment start and the current position both at the first
        /// character.
        /// </summary>
        public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Looks for a split where S1 holds a prefix and MatchFourTokenForm accepts the remainder.
        /// segment is shared with the frame, and each step moves its end one character right, so S1
        /// always covers iseg up to exp. Example: for characters x, y followed by Literals.CharA,
        /// CharB, CharC and CharD, the tries at x and y fail, and the try at CharA sees four
        /// matching elements, with S1 = x y.
        /// </summary>
        public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // startFrame keeps the frame without S1, so a resumed search can bind a fresh segment.
            Frame startFrame = cframe;
            Flowable solutions = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (exp != Compound.nil)
            {
                if ((solutions = MatchFourTokenForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The found frame comes first. The promise, run later through label 16,
                    // resumes at exp.cdr with the original start and frame, so other splits are
                    // produced lazily and interleaved.
                    return solutions.interleave(new GenericPromise(this, 16, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                // setEnd changes the segment already held by cframe, so the S1 binding follows the
                // scan without rebuilding the frame.
                segment.setEnd(exp);
            }
            // After the loop exp is empty. This final try lets a pattern that accepts an empty
            // remainder match with S1 covering the whole list; MatchFourTokenForm rejects it by
            // length.
            return MatchFourTokenForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when exp has exactly four elements equal, in order, to Literals.CharA,
        /// CharB, CharC and CharD, and returns the frame unchanged. Because the segment scan offers
        /// every suffix, this amounts to an ends-with test.
        /// </summary>
        public Flowable MatchFourTokenForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The length check comes first, so the car and cdr walk below cannot run past the end
            // of the list.
            if (exp.Length() != 4)
            {
                return KStream.theEmptyStream;
            }
            if (!exp.car.equalp(Literals.CharA))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(Literals.CharB))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(Literals.CharC))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(Literals.CharD))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Continuation for label 17, receiving the Param1 result. FALSE triggers the Param2 test
        /// through label 15. Any other constant, which from TestHeadMatches is Globals.TRUE, is
        /// returned at once and Param2 is not inspected.
        /// </summary>
        public Flowable EvaluateIfNotFalse(Sexp arg, Environment env, Globals globals)
        {
            // A symbolic value cannot choose a branch, so evaluation stops with an exception.
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == (object)Globals.FALSE)
            {
                Flowable tailMatches = TestTailMatches(env, globals);
                return tailMatches.flatmap(new GenericInternalFunction(this, 15, new object[] { env, globals }));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Same shape as TestHeadMatches, but it tests Param2 against the seven-character suffix of
        /// MatchSevenTokenForm.
        /// </summary>
        public Flowable TestTailMatches(Environment env, Globals globals)
        {
            Sexp param = env.lookupVariable(Symbols.Param2).getHead();
            Frame cframe = PairFrame.nil;
            if (MatchStringTail(param, cframe, env, globals) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }
        }

        public Flowable MatchStringTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchCharListTail(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchCharListTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchTailSegmentItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Segment scan like MatchSegmentItems that checks each remainder with MatchSevenTokenForm
        /// and resumes through label 14; S1 again holds the prefix before the suffix.
        /// </summary>
        public Flowable MatchTailSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable solutions = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (exp != Compound.nil)
            {
                if ((solutions = MatchSevenTokenForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return solutions.interleave(new GenericPromise(this, 14, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchSevenTokenForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts exactly seven elements equal, in order, to Literals.CharE, CharA, CharF, CharG,
        /// CharH, CharI and CharB.
        /// </summary>
        public Flowable MatchSevenTokenForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 7)
            {
                return KStream.theEmptyStream;
            }
            if (!exp.car.equalp(Literals.CharE))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(Literals.CharA))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(Literals.CharF))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(Literals.CharG))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(Literals.CharH))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(Literals.CharI))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(Literals.CharB))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Continuation for label 15, the last step of the or in RewriteWithMatch. It rejects
        /// symbolic values and otherwise passes the Param2 result through, with FALSE staying
        /// FALSE.
        /// </summary>
        public Flowable ReduceToFalse(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == (object)Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Positional binder for closure 1: NewMethodName, NewSenderType, NewEventParamType and
        /// NewEventHandlerName, failing on any list shorter than four. Leftover arguments become
        /// CodeCorrectionFunctions through BindTailSegment. Example: (m s e h) binds all four names
        /// and an empty segment.
        /// </summary>
        public Flowable BindFourTerms(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.NewMethodName, exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.NewSenderType, exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.NewEventParamType, exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.NewEventHandlerName, exp.car));
            exp = exp.cdr;
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.CodeCorrectionFunctions, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// The new closure captures env, which already has the frame from BindFourTerms adjoined,
        /// so closure 2 can read NewMethodName and the other names without receiving them as
        /// arguments.
        /// </summary>
        public Flowable CreateSecondClosure(Environment env, Globals globals)
        {
            return new PatternClosure2(2, env, globals);
        }

        /// <summary>
        /// Requires exactly one argument: (d) goes on, while () and (d e) fail.
        /// </summary>
        public Flowable MatchSingleTerm(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchFunctorHead(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// wfeFunctorCheckExpression gives a non-null compound when exp is a VbSubDecl form, and
        /// the compound's cdr holds the form's arguments.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl);
            if (exp != null)
            {
                return BindFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Modifiers and Type from the first two arguments, matches the third as the sub's
        /// name string, and passes what follows through label 11 to BindThreeTerms; flatmap extends
        /// each name solution on its own. Example: arguments (mods T name a i c) bind Modifiers =
        /// mods and Type = T, split name, then bind a, i and c as Args, Imps and Code.
        /// </summary>
        public Flowable BindFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Modifiers, exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable solutions = ExpandTerm(exp.car, cframe, env, globals);
            return solutions.flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Needs exactly three remaining items, so a VbSubDecl with more or fewer arguments after
        /// the name is rejected here.
        /// </summary>
        public Flowable BindThreeTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Args, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Imps, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Code, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Splits the name string into CompName and EventName, then label 10 binds SubName to the
        /// whole name in every resulting frame.
        /// </summary>
        public Flowable ExpandTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable solutions = MatchTermAtom(exp, cframe, env, globals);
            return solutions.flatmap(new GenericInternalFunction(this, 10, new object[] { exp, env, globals }));
        }

        public Flowable BindTermToFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.SubName, exp));
            return cframe;
        }

        public Flowable MatchTermAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchTermChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchTermChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchTermSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds CompName to a growing prefix of the name's characters and, at each position, asks
        /// MatchTrailingItems for a separator followed by the event part. Further splits come later
        /// through label 9.
        /// </summary>
        public Flowable MatchTermSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable solutions = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.CompName, segment));
            while (exp != Compound.nil)
            {
                if ((solutions = MatchTrailingItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return solutions.interleave(new GenericPromise(this, 9, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchTrailingItems(exp, cframe, env, globals);
        }

        /// <summary>
        /// Needs the current character to be Literals.SeparatorChar and hands everything after it
        /// to MatchLeadingItems; an empty remainder or any other character fails.
        /// </summary>
        public Flowable MatchTrailingItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(Literals.SeparatorChar))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchLeadingItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds EventName to the characters after the separator and accepts them only if none of
        /// them is a separator. CompName may contain separators but EventName may not, so a name
        /// splits only at its last separator. Example: characters a, sep, b, sep, c give CompName =
        /// a sep b and EventName = c; the split at the first separator fails because its event part
        /// holds one.
        /// </summary>
        public Flowable MatchLeadingItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable solutions = null;
            // Items are checked against itemFrame, which lacks the EventName binding; cframe
            // carries that binding and is returned once the end of the list is confirmed.
            Frame itemFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.EventName, segment));
            while (exp != Compound.nil)
            {
                // A separator inside the event part ends the loop, and RequireEmptyList then fails
                // because exp is not empty.
                if ((solutions = MatchOptionalItem(exp.car, itemFrame, env, globals)) == KStream.theEmptyStream)
                {
                    return RequireEmptyList(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                // A single-frame result lets the loop continue in place; a stream of several
                // frames is resumed frame by frame through label 8 instead.
                if (solutions.isSingletonStream())
                {
                    itemFrame = (Frame)solutions.getHead();
                }
                else
                {
                    return solutions.flatmap(new GenericInternalFunction(this, 8, new object[] { exp, iseg, env, globals }));
                }
                segment.setEnd(exp);
            }
            return RequireEmptyList(exp, cframe, env, globals);
        }

        /// <summary>
        /// The inverse of MatchLiteralKeyword: it succeeds with the frame unchanged for any item
        /// other than the separator.
        /// </summary>
        public Flowable MatchOptionalItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (MatchLiteralKeyword(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Last check on the event part: it succeeds only when every item was consumed.
        /// </summary>
        public Flowable RequireEmptyList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchLiteralKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(Literals.SeparatorChar))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Body of closure 2 after its match. It defines the new sender, argument and object names,
        /// rewrites control-array arguments when needed, and builds Result by passing a rebuilt
        /// VbSubDecl to RegisterEventWithNewName. It then runs the correction functions on Result,
        /// refreshes CompName and SubName, and reports handler information unless
        /// FromDefaultActiveXMigrationFun is set. Each step is forced at once so its side effects
        /// happen in this order; ResolveNamedBindings must change Args and
        /// MyCodeCorrectionFunctions before MigratedMethod is built and MapSegment runs.
        /// </summary>
        public Flowable InstallCoreDefinitions(Environment env, Globals globals)
        {
            // The first two assignments copy the sender and parameter types that closure 1 bound
            // in this closure's environment.
            env.setVariable(Symbols.NewEventSenderArg, env.lookupVariable(Symbols.NewSenderType)).forceAllSolutions();
            env.setVariable(Symbols.NewEventArgs, env.lookupVariable(Symbols.NewEventParamType)).forceAllSolutions();
            // The object name is RenameThisComponentIfNecessary applied to the CompName
            // characters, made into a string by StringKeyword, with an empty list as the second
            // argument.
            env.setVariable(Symbols.NewEventObjectName, env.lookupVariable(Symbols.RenameThisComponentIfNecessary).apply(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil), (Flowable)null, globals).crossCons(((Sexp)Compound.nil).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
            // The object reference wraps the new name with Id. For a control array,
            // InstallEnvironmentValues later replaces it with a ValInArray access.
            env.setVariable(Symbols.NewEventObjectRef, env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.NewEventObjectName).crossCons(Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.MyCodeCorrectionFunctions, env.lookupVariable(Symbols.CodeCorrectionFunctions))).forceAllSolutions();
            (env.lookupVariable(Symbols.IsControlArray).apply(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).getHead() == (object)Globals.FALSE ? Globals.TRUE : ResolveNamedBindings(env, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.MigratedMethod, env.lookupVariable(Symbols.RegisterEventWithNewName).apply(env.lookupVariable(Symbols.NewMethodName).crossCons(env.lookupVariable(Symbols.VbSubDecl).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.SubName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Code).crossCons(Compound.nil)))))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.MigratedMethod))).forceAllSolutions();
            // MapSegment receives closure 4 and the correction list. Closure 4 captures this env,
            // so each function it is given writes its output back into the shared Result variable.
            env.lookupVariable(Symbols.MapSegment).apply(new PatternClosure2(4, env, globals).crossCons(env.lookupVariable(Symbols.MyCodeCorrectionFunctions).crossCons(Compound.nil)), (Flowable)null, globals).forceAllSolutions();
            // Re-reads the migrated Result so that CompName and SubName reflect the names it now
            // carries; a Result that does not match leaves them unchanged.
            BindDefinitionPattern(env, globals).forceAllSolutions();
            Flowable notFromActiveX;
            // notFromActiveX is TRUE only when FromDefaultActiveXMigrationFun is FALSE. In that
            // case CollectEventHandlerInformationForCSharp receives Result, the component and
            // event names as strings, NewEventHandlerName and SubName; otherwise the step reduces
            // to TRUE.
            if (env.lookupVariable(Symbols.FromDefaultActiveXMigrationFun).getHead() != (object)Globals.FALSE)
            {
                notFromActiveX = Globals.FALSE;
            }
            else
            {
                notFromActiveX = Globals.TRUE;
            }
            (notFromActiveX.getHead() == (object)Globals.FALSE ? Globals.TRUE : env.lookupVariable(Symbols.CollectEventHandlerInformationForCSharp).apply(env.lookupVariable(Symbols.Result).crossCons(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.EventName).crossAppend(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.NewEventHandlerName).crossCons(env.lookupVariable(Symbols.SubName).crossCons(Compound.nil))))), (Flowable)null, globals)).forceAllSolutions();
            // Returns the Result variable as migrated and corrected above.
            return env.lookupVariable(Symbols.Result);
        }

        /// <summary>
        /// Matches Result against a VbSubDecl whose name splits into NewCompName and EventName by
        /// the same last-separator rule as the closure 2 pattern, then copies the new names into
        /// CompName and SubName. The matched frame is adjoined only to a local environment used for
        /// those two updates.
        /// </summary>
        public Flowable BindDefinitionPattern(Environment env, Globals globals)
        {
            Sexp result = env.lookupVariable(Symbols.Result).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            if ((solutions = MatchDefinitionForm(result, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solutions.getHead());
                return FinishEnvironmentExtension(env, globals);
            }
            else
            {
                // No match returns an empty list; InstallCoreDefinitions only forces this value.
                return Compound.nil;
            }
        }

        /// <summary>
        /// Copies NewCompName and NewSubName from the adjoined frame into CompName and SubName; the
        /// second setVariable's stream is returned for the caller to force.
        /// </summary>
        public Flowable FinishEnvironmentExtension(Environment env, Globals globals)
        {
            env.setVariable(Symbols.CompName, env.lookupVariable(Symbols.NewCompName)).forceAllSolutions();
            return env.setVariable(Symbols.SubName, env.lookupVariable(Symbols.NewSubName));
        }

        /// <summary>
        /// Same VbSubDecl check as MatchFunctorHead, feeding the matchers for the migrated
        /// definition.
        /// </summary>
        public Flowable MatchDefinitionForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl);
            if (exp != null)
            {
                return MatchDefinitionItems(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Mirror of BindFunctorArgs for Result: binds Modifiers and Type, splits the name through
        /// MatchFormTerm, and then label 7 requires exactly three more items.
        /// </summary>
        public Flowable MatchDefinitionItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Modifiers, exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable solutions = MatchFormTerm(exp.car, cframe, env, globals);
            return solutions.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Same three-item rule as BindThreeTerms, binding Args, Imps and Code.
        /// </summary>
        public Flowable BindCondTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Args, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Imps, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Code, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// After the split succeeds, label 6 binds NewSubName to the whole name string.
        /// </summary>
        public Flowable MatchFormTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable solutions = MatchTermStringAtom(exp, cframe, env, globals);
            return solutions.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, env, globals }));
        }

        public Flowable BindSingleTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.NewSubName, exp));
            return cframe;
        }

        public Flowable MatchTermStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchTermStringChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchTermStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchRestItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Prefix scan binding NewCompName and resumed through label 5; MatchRemainingItems
        /// requires a separator at each split point.
        /// </summary>
        public Flowable MatchRestItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable solutions = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.NewCompName, segment));
            while (exp != Compound.nil)
            {
                if ((solutions = MatchRemainingItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return solutions.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchRemainingItems(exp, cframe, env, globals);
        }

        public Flowable MatchRemainingItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(Literals.SeparatorChar))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchBodyItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same last-separator rule as MatchLeadingItems, binding EventName to the event part of
        /// the migrated name; results with several frames resume through label 4.
        /// </summary>
        public Flowable MatchBodyItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable solutions = null;
            Frame itemFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.EventName, segment));
            while (exp != Compound.nil)
            {
                if ((solutions = MatchBodyItem(exp.car, itemFrame, env, globals)) == KStream.theEmptyStream)
                {
                    return RequireEndOfList(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (solutions.isSingletonStream())
                {
                    itemFrame = (Frame)solutions.getHead();
                }
                else
                {
                    return solutions.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));
                }
                segment.setEnd(exp);
            }
            return RequireEndOfList(exp, cframe, env, globals);
        }

        public Flowable MatchBodyItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (MatchElseKeyword(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable RequireEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only on Literals.SeparatorChar, returning the frame unchanged.
        /// </summary>
        public Flowable MatchElseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(Literals.SeparatorChar))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Closure 4 pattern: exactly one argument, bound to CodeCorrectionFunction.
        /// </summary>
        public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.CodeCorrectionFunction, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Replaces Result with the outcome of EvaluateMatchedForm; MapSegment triggers this step
        /// for each correction function.
        /// </summary>
        public Flowable EvaluateAndStore(Environment env, Globals globals)
        {
            return env.setVariable(Symbols.Result, EvaluateMatchedForm(env, globals));
        }

        /// <summary>
        /// Applies CodeCorrectionFunction to Result according to its shape. A VbSubDecl form is
        /// passed whole. For a Seq form whose last item is a VbSubDecl, only that last item is
        /// corrected and the Seq is rebuilt with the leading items from S1. Any other form is
        /// reported and left as it is. Example: Seq(x, y, VbSubDecl(...)) becomes Seq(x, y,
        /// f(VbSubDecl(...))).
        /// </summary>
        public Flowable EvaluateMatchedForm(Environment env, Globals globals)
        {
            Sexp result = env.lookupVariable(Symbols.Result).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            if ((solutions = MatchLambdaForm(result, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solutions.getHead());
                return env.lookupVariable(Symbols.CodeCorrectionFunction).apply(env.lookupVariable(Symbols.Result).crossCons(Compound.nil), (Flowable)null, globals);
            }
            else if ((solutions = MatchLetForm(result, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solutions.getHead());
                return env.lookupVariable(Symbols.Seq).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.CodeCorrectionFunction).apply(env.lookupVariable(Symbols.SubDecl).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
            }
            else
            {
                solutions = PairFrame.nil;
                env = env.adjoin((Frame)solutions.getHead());
                return RunFinalizer(env, globals);
            }
        }

        /// <summary>
        /// Reports Literals.ErrorMessage with the unmatched Result through ReportErrorToConsole and
        /// returns Result unchanged, so a form that no correction fits passes through.
        /// </summary>
        public Flowable RunFinalizer(Environment env, Globals globals)
        {
            env.lookupVariable(Symbols.ReportErrorToConsole).apply(Literals.ErrorMessage.crossCons(env.lookupVariable(Symbols.Result).crossCons(Compound.nil)), (Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        }

        public Flowable MatchLetForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Seq);
            if (exp != null)
            {
                return MatchLetItems(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchLetItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchLetSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans the Seq arguments with S1 as the prefix. MatchLetSingleTerm accepts a position
        /// only when exactly one item remains, so only the last item is tried as a VbSubDecl.
        /// Further splits resume through label 3.
        /// </summary>
        public Flowable MatchLetSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable solutions = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (exp != Compound.nil)
            {
                if ((solutions = MatchLetSingleTerm(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return solutions.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchLetSingleTerm(exp, cframe, env, globals);
        }

        public Flowable MatchLetSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchLetTerm(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Once MatchLetFunctor confirms the functor, label 2 binds SubDecl to the whole item.
        /// </summary>
        public Flowable MatchLetTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable solutions = MatchLetFunctor(exp, cframe, env, globals);
            return solutions.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
        }

        public Flowable BindAtomToFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.SubDecl, exp));
            return cframe;
        }

        public Flowable MatchLetFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl);
            if (exp != null)
            {
                return MatchLetFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchLetFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindLetSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to all of the form's arguments and has no failing case of its own.
        /// </summary>
        public Flowable BindLetSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// BindLambdaSegment has no failing case, so every VbSubDecl Result takes the first branch
        /// of EvaluateMatchedForm.
        /// </summary>
        public Flowable MatchLambdaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl);
            if (exp != null)
            {
                return MatchLambdaItems(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchLambdaItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindLambdaSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindLambdaSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Handles control arrays: RemoveIndexArgument is applied to Args. If its head is an EPair
        /// form with two items, they become IndexName and NewArgsCompact and
        /// InstallEnvironmentValues rewrites the environment. Any other shape returns an empty list
        /// and changes nothing.
        /// </summary>
        public Flowable ResolveNamedBindings(Environment env, Globals globals)
        {
            Sexp compactArgs = env.lookupVariable(Symbols.RemoveIndexArgument).apply(env.lookupVariable(Symbols.Args).crossCons(Compound.nil), (Flowable)null, globals).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            if ((solutions = MatchBindingTerm(compactArgs, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solutions.getHead());
                return InstallEnvironmentValues(env, globals);
            }
            else
            {
                return Compound.nil;
            }
        }

        public Flowable InstallEnvironmentValues(Environment env, Globals globals)
        {
            // The compacted argument list replaces Args before closure 2 rebuilds the VbSubDecl.
            env.setVariable(Symbols.Args, env.lookupVariable(Symbols.NewArgsCompact)).forceAllSolutions();
            // NewEventObjectRef becomes ValInArray of the old reference and Id applied to
            // IndexName.
            env.setVariable(Symbols.NewEventObjectRef, env.lookupVariable(Symbols.ValInArray).apply(env.lookupVariable(Symbols.NewEventObjectRef).crossCons(env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.IndexName).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
            // Appends a new closure 3 to the correction list. It captures this env, so its body
            // can read IndexName and NewEventObjectName when MapSegment later hands it to closure
            // 4.
            return env.setVariable(Symbols.MyCodeCorrectionFunctions, env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.MyCodeCorrectionFunctions).crossAppend(new PatternClosure2(3, env, globals).crossCons(Compound.nil)), (Flowable)null, globals));
        }

        /// <summary>
        /// Closure 3 pattern: exactly one argument, which must be a VbSubDecl form.
        /// </summary>
        public Flowable MatchDelayedForm(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchDelayedTerm(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchDelayedTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl);
            if (exp != null)
            {
                return MatchDelayedItems(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchDelayedItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDelayedSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Prefix scan with S1. BindDelayedPair accepts a remainder of exactly two items, so S1
        /// gets every argument except the last two. Example: arguments (m t n a i b h) give S1 = m
        /// t n a i, Body = b and HandlesName = h. Later splits resume through label 0.
        /// </summary>
        public Flowable MatchDelayedSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable solutions = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (exp != Compound.nil)
            {
                if ((solutions = BindDelayedPair(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return solutions.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return BindDelayedPair(exp, cframe, env, globals);
        }

        public Flowable BindDelayedPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Body, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.HandlesName, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rebuilds the VbSubDecl from S1's items, then ChangeArrayIndex applied to IndexName,
        /// NewEventObjectName, a Seq of the Body items and Literals.ArrayIndexLiteral, then
        /// HandlesName. IndexName and NewEventObjectName come from the environment captured when
        /// InstallEnvironmentValues created this closure.
        /// </summary>
        public Flowable BuildDelayedExpansion(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.VbSubDecl).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ChangeArrayIndex).apply(env.lookupVariable(Symbols.IndexName).crossCons(env.lookupVariable(Symbols.NewEventObjectName).crossCons(env.lookupVariable(Symbols.Seq).apply(env.lookupVariable(Symbols.Body).crossAppend(Compound.nil), (Flowable)null, globals).crossCons(Literals.ArrayIndexLiteral.crossCons(Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.HandlesName).crossCons(Compound.nil))), (Flowable)null, globals);
        }

        /// <summary>
        /// Accepts only an EPair form, whose arguments go to BindBindingPair.
        /// </summary>
        public Flowable MatchBindingTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EPair);
            if (exp != null)
            {
                return BindBindingPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two items, bound to IndexName and NewArgsCompact in that order.
        /// </summary>
        public Flowable BindBindingPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.IndexName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.NewArgsCompact, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Closure 0 pattern: exactly seven arguments bound by position; any other count fails
        /// before anything is bound.
        /// </summary>
        public Flowable BindSevenTerms(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 7)
            {
                cframe = cframe.addBinding(new Binding(Symbols.NewMethodName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.NewSenderType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.NewSenderName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.NewEventParamType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.NewEventParamName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.NewEventHandlerType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.EventCorrection, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes NewMethodName, NewSenderType, NewEventParamType, NewEventHandlerType and
        /// EventCorrection, in that order, to DefaultRubyEventMigrationFunNew with a null exp.
        /// </summary>
        public Flowable ApplyFiveTerms(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.DefaultRubyEventMigrationFunNew).apply(env.lookupVariable(Symbols.NewMethodName).crossCons(env.lookupVariable(Symbols.NewSenderType).crossCons(env.lookupVariable(Symbols.NewEventParamType).crossCons(env.lookupVariable(Symbols.NewEventHandlerType).crossCons(env.lookupVariable(Symbols.EventCorrection).crossCons(Compound.nil))))), (Flowable)null, globals);
        }

        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created in this class. The label names the method to resume, state holds the values
        /// captured at creation in the same order, and arg is the incoming solution. Labels 18, 13,
        /// 12 and 1 adjoin the first frame of arg to env and keep that environment in
        /// InternalFunction.addjoinresult before using it. Labels 16, 14, 9, 5, 3 and 0 resume a
        /// segment scan one element past the stored position, and the other labels take arg as a
        /// frame or value.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                case 18:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = RewriteWithMatch(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Labels 17 and 15 are the two steps of the or in RewriteWithMatch and receive arg
                // as a boolean value.
                case 17:
                    retval = EvaluateIfNotFalse(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                // state[0] is the position where the last match was found; its cdr continues the
                // scan, while iseg and startFrame restart S1 from the same beginning.
                case 16:
                    retval = MatchSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 15:
                    retval = ReduceToFalse(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 14:
                    retval = MatchTailSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 13:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = CreateSecondClosure(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 12:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = InstallCoreDefinitions(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Labels 11 and 7 apply the three-item rule to the arguments after the name
                // string, with arg as the frame from the name split.
                case 11:
                    retval = BindThreeTerms((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    retval = BindTermToFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 9:
                    retval = MatchTermSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 8:
                    retval = MatchLeadingItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 7:
                    retval = BindCondTerms((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    retval = BindSingleTerm((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    retval = MatchRestItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 4:
                    retval = MatchBodyItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 3:
                    retval = MatchLetSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 2:
                    retval = BindAtomToFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = BuildDelayedExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    retval = MatchDelayedSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Makes a copy with the same closureid bound to another environment, passing null for
        /// globals, which the constructor does not store.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PatternClosure2(closureid, env, null);
        }
    }
}
