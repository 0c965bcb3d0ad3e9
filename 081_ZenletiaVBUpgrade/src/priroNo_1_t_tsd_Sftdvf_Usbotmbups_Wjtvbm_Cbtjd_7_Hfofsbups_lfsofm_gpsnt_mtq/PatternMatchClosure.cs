/*
 * Implements a family of rewrite rules as one closure type, where the integer closureid picks
 * which rule apply runs. Each rule is a hand-written matcher over the argument list followed by a
 * builder that assembles a new expression from the bindings. A matcher returns
 * KStream.theEmptyStream for no match, or a Frame or stream of frames holding variable bindings.
 * apply then either adjoins the first frame to the closure's environment and runs the builder, or
 * flatmaps every frame through a GenericInternalFunction that calls back into call with a numeric
 * label. Segment searches try split points along a list and interleave the first success with a
 * GenericPromise that resumes one element later, so alternative splits are produced lazily.
 * Closure 3 binds four arguments, defines closures 4, 5 and 6 under StripNameFunction in its
 * environment, prepares several variables there, and then matches and assembles a class-shaped
 * result through ResolveSolutions and BuildResultStream.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq
{
    /// <summary>
    /// Each instance carries one rule, chosen by closureid, and the environment it was created
    /// over. The match helpers below are shared by all rules and return KStream.theEmptyStream as
    /// their failure value, which every caller tests by reference before going on.
    /// </summary>
    [System.Serializable()]
    public class PatternMatchClosure:ClosureAtom {
        /// <summary>
        /// Rule 3's matcher succeeds only for exactly four arguments, binding them in order to
        /// PropertiesVariable, ContentsVariable, OptionsVariable and StatementsVariable. Any other
        /// count gives the empty stream, so apply falls through to its no-match handling.
        /// </summary>
        public Flowable BindFourArguments(Compound exp, Environment env, Globals globals) {
            // Bindings are added onto PairFrame.nil, so the frame holds only these four.
            Frame l = PairFrame.nil; ;
            if (exp.Length() == 4) {
                l = l.addBinding(new Binding(Symbols.PropertiesVariable, (Flowable)exp.car));
                exp = exp.cdr;
                l = l.addBinding(new Binding(Symbols.ContentsVariable, (Flowable)exp.car));
                exp = exp.cdr;
                l = l.addBinding(new Binding(Symbols.OptionsVariable, (Flowable)exp.car));
                exp = exp.cdr;
                l = l.addBinding(new Binding(Symbols.StatementsVariable, (Flowable)exp.car));
                exp = exp.cdr;
                return l; ;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Rule 3's body runs in the environment extended with the four argument bindings. Each
        /// step is forced with forceAllSolutions before the next, because later steps read
        /// variables that earlier ones define or reset. FormNameVariable starts as UntitledName and
        /// DeclarationsVariable as an empty list. StripNameFunction is defined three times, with
        /// closures 4, 5 and 6, each built over this same environment.
        /// </summary>
        public Flowable DefineStandardVariables(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(Symbols.FormNameVariable, (Flowable)FormStateAtoms.UntitledName)).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.DeclarationsVariable, env.lookupVariable(Symbols.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.StripNameFunction, (Flowable)new PatternMatchClosure(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.StripNameFunction, (Flowable)new PatternMatchClosure(5, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.StripNameFunction, (Flowable)new PatternMatchClosure(6, env, globals))).forceAllSolutions();
            // Replaces PropertiesVariable with the StripNameFunction result, where the old
            // properties are spliced in as separate arguments. Closure 6 of that function calls
            // setVariable for FormNameVariable when it matches, and BuildResultStream reads that
            // variable only later.
            env.setVariable(Symbols.PropertiesVariable, env.lookupVariable(Symbols.StripNameFunction).apply(env.lookupVariable(Symbols.PropertiesVariable).crossAppend((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            // KeywordFunction is called only for its effect, with the one-element list holding
            // FormKeyword; its result is forced and dropped.
            Flowable ptal_1 = env.lookupVariable(Symbols.KeywordFunction);
            Compound ptal_61 = FormStateAtoms.CompoundSlot24;
            // The one-element compound is built on first use and cached in
            // FormStateAtoms.CompoundSlot24, so later calls reuse the same object.
            if (ptal_61 == null) ptal_61 = FormStateAtoms.CompoundSlot24 = new Compound((Sexp)FormStateAtoms.FormKeyword, (Compound)Compound.nil);
            ptal_1.apply(ptal_61, (Flowable)null, globals).forceAllSolutions();
            // StatementsVariable becomes BlockFunction applied to the old statements as one
            // argument (crossCons, not spliced). The call that resets PropertiesVariable above
            // splices instead.
            env.setVariable(Symbols.StatementsVariable, env.lookupVariable(Symbols.BlockFunction).apply(env.lookupVariable(Symbols.StatementsVariable).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.MembersVariable, env.lookupVariable(Symbols.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.HeaderVariable, env.lookupVariable(Symbols.SequenceFunction).apply(env.lookupVariable(Symbols.PropertiesVariable).crossCons(((Sexp)FormStateAtoms.FormName).crossCons(((Sexp)FormStateAtoms.ThisKeyword).crossCons((Flowable)Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.InitializerVariable, env.lookupVariable(Symbols.SequenceFunction).apply(MUtils.the_sexecuting(Symbols.ExecutingSymbol, env.lookupVariable(Symbols.StatementsVariable)).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            // By now HeaderVariable holds a sequence of the stripped properties, the FormName atom
            // and ThisKeyword. InitializerVariable holds a sequence wrapping the statements
            // through MUtils.the_sexecuting. ResolveSolutions reads InitializerVariable and
            // ContentsVariable from this same environment.
            return ResolveSolutions(env, globals); ;
        }
        /// <summary>
        /// Builds a two-element argument list: FirstPartFunction applied to InitializerVariable,
        /// and SecondPartFunction applied to a SequenceFunction over ContentsVariable. The result
        /// may be a stream of such lists, and only its head is checked first. If that head fails
        /// MatchSegmentPair, the rule throws OutOfTheLanguageException with LetKeyword. A single
        /// solution is finished directly; otherwise every solution is rematched and built through
        /// label 17 in call.
        /// </summary>
        public Flowable ResolveSolutions(Environment env, Globals globals) {
            Flowable solutions = env.lookupVariable(Symbols.FirstPartFunction).apply(env.lookupVariable(Symbols.InitializerVariable).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.SecondPartFunction).apply(env.lookupVariable(Symbols.SequenceFunction).apply(env.lookupVariable(Symbols.ContentsVariable).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil));
            // The head is cast to Compound and must be a list of two SegmentAtoms for the match to
            // succeed.
            Flowable match = MatchSegmentPair((Compound)solutions.getHead(), env, globals);
            if (KStream.theEmptyStream == match)
                throw new OutOfTheLanguageException((Flowable)FormStateAtoms.LetKeyword); ;
            // On the flatmap path every element is matched again, including the head already
            // matched here, and its frame is adjoined to the env saved in the closure state.
            if (solutions.isSingletonStream())
                return BuildResultStream(env.adjoin((Frame)match.getHead()), globals);
            else
                return solutions.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 17, new object[]{env, globals})); ;
        }
        /// <summary>
        /// Assembles the final form: ResultFunction applied to the spliced DeclarationsVariable
        /// elements, followed by one ClassFunction form. The class form's arguments are
        /// FormNameVariable, ModifierFunction called with no arguments, NameFunction applied to
        /// (FormName), and the spliced result of a MethodFunction form. That method form takes
        /// MethodHeadVariable, a list of MethodBodyVariable's elements followed by
        /// HeaderVariable's, and a list of InitializerVariable's elements. DeclarationsVariable and
        /// InitializerVariable here are the ones bound again by the frame MatchSegmentPair
        /// produced.
        /// </summary>
        public Flowable BuildResultStream(Environment env, Globals globals) {
            Flowable ptal_1 = env.lookupVariable(Symbols.ResultFunction);
            Flowable ptal_2 = env.lookupVariable(Symbols.DeclarationsVariable);
            Flowable ptal_3 = env.lookupVariable(Symbols.ClassFunction);
            Flowable ptal_4 = env.lookupVariable(Symbols.FormNameVariable);
            Flowable ptal_5 = env.lookupVariable(Symbols.ModifierFunction).apply((Compound)Compound.nil, (Flowable)null, globals);
            Flowable ptal_6 = env.lookupVariable(Symbols.NameFunction);
            // Same build-once caching as CompoundSlot24, here for the list (FormName) passed to
            // NameFunction.
            Compound ptal_51 = FormStateAtoms.CompoundSlot23;
            if (ptal_51 == null)
                ptal_51 = FormStateAtoms.CompoundSlot23 = new Compound((Sexp)FormStateAtoms.FormName, (Compound)Compound.nil);
            return ptal_1.apply(ptal_2.crossAppend(ptal_3.apply(ptal_4.crossCons(ptal_5.crossCons(ptal_6.apply(ptal_51, (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.MethodFunction).apply(env.lookupVariable(Symbols.MethodHeadVariable).crossCons(env.lookupVariable(Symbols.ListFunction).apply(env.lookupVariable(Symbols.MethodBodyVariable).crossAppend(env.lookupVariable(Symbols.HeaderVariable).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.ListFunction).apply(env.lookupVariable(Symbols.InitializerVariable).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossAppend((Flowable)Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }
        /// <summary>
        /// Matches a two-element list whose elements are both SegmentAtoms, threading one frame
        /// through MatchFirstSegment and then MatchSecondSegment. Any other shape, or a failing
        /// inner match, gives the empty stream. Example: two segments holding (d i) and (h b) bind
        /// DeclarationsVariable=d, InitializerVariable=i, MethodHeadVariable=h and
        /// MethodBodyVariable=b.
        /// </summary>
        public Flowable MatchSegmentPair(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            Flowable l1;
            Flowable l2;
            if (exp.Length() == 2) {
                if (exp.car is SegmentAtom) {
                    l1 = MatchFirstSegment(((SegmentAtom)exp.car).segmentValue(), cframe, env, globals);
                    if (l1 == KStream.theEmptyStream)
                        return KStream.theEmptyStream; ;
                    // The cast holds because the inner matchers return either the empty stream,
                    // checked just above, or a Frame.
                    cframe = (Frame)l1;
                }
                else return KStream.theEmptyStream;
                exp = exp.cdr;
                if (exp.car is SegmentAtom) {
                    l2 = MatchSecondSegment(((SegmentAtom)exp.car).segmentValue(), cframe, env, globals);
                    if (l2 == KStream.theEmptyStream)
                        return KStream.theEmptyStream; ;
                    cframe = (Frame)l2;
                }
                else return KStream.theEmptyStream;
                exp = exp.cdr;
                return cframe; ;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs exactly two elements, binding MethodHeadVariable and then MethodBodyVariable onto
        /// the given frame; any other length gives the empty stream.
        /// </summary>
        public Flowable MatchSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(Symbols.MethodHeadVariable, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.MethodBodyVariable, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe; ;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same shape as MatchSecondSegment, but binds DeclarationsVariable and
        /// InitializerVariable.
        /// </summary>
        public Flowable MatchFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(Symbols.DeclarationsVariable, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.InitializerVariable, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe; ;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Closure 6's matcher: the first argument must be a PropertyFunctor form accepted by
        /// MatchExpression. Each frame that produces is continued through label 15, which binds
        /// RestVariable to the remaining arguments. An empty argument list gives the empty stream.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                Flowable ptal_1 = MatchExpression(exp.car, cframe, env, globals);
                return ptal_1.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 15, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Wraps exp in a SegmentAtom ending at Compound.nil, so RestVariable covers every
        /// remaining element, possibly none; this step never fails.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            SegmentAtom segment = new SegmentAtom(exp, Compound.nil);
            return cframe = cframe.addBinding(new Binding(Symbols.RestVariable, (Flowable)segment));
        }
        /// <summary>
        /// A null from wfeFunctorCheckExpression counts as no match. Otherwise the result is used
        /// as a Compound whose cdr holds the functor's arguments.
        /// </summary>
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PropertyFunctor)) != null) {
                return MatchKeywordPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments, the first equalp NameProperty. Example: arguments
        /// (NameProperty v) bind NameValueVariable to v, while three arguments or a different first
        /// key give the empty stream.
        /// </summary>
        public Flowable MatchKeywordPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                if (!exp.car.equalp(FormStateAtoms.NameProperty))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.NameValueVariable, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe; ;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Closure 6's body copies NameValueVariable into FormNameVariable via setVariable and
        /// forces PendingVariable's value. It then returns RestVariable's value, so the matched
        /// name property is dropped and the remaining arguments come back without going through
        /// StripNameFunction again.
        /// </summary>
        public Flowable CommitSolution(Environment env, Globals globals) {
            env.setVariable(Symbols.FormNameVariable, env.lookupVariable(Symbols.NameValueVariable)).forceAllSolutions();
            env.lookupVariable(Symbols.PendingVariable).forceAllSolutions();
            return env.lookupVariable(Symbols.RestVariable);
        }
        /// <summary>
        /// Closure 5's matcher: any non-empty argument list matches, binding HeadVariable to the
        /// first element and RestVariable to the rest. Empty input gives the empty stream.
        /// </summary>
        public Flowable MatchLeadingSymbol(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(Symbols.HeadVariable, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return MatchRemainder(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same as AddSegmentBinding: RestVariable spans from exp to the end of the list.
        /// </summary>
        public Flowable MatchRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            SegmentAtom segment = new SegmentAtom(exp, Compound.nil);
            return cframe = cframe.addBinding(new Binding(Symbols.RestVariable, (Flowable)segment));
        }
        /// <summary>
        /// Closure 5's body: ConsFunction applied to HeadVariable and to the StripNameFunction
        /// result on the rest's spliced elements. The function thus recurses one element at a time;
        /// closure 4 is the rule that accepts an empty argument list.
        /// </summary>
        public Flowable BuildConsPattern(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.ConsFunction).apply(env.lookupVariable(Symbols.HeadVariable).crossCons(env.lookupVariable(Symbols.StripNameFunction).apply(env.lookupVariable(Symbols.RestVariable).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }
        /// <summary>
        /// Closure 4's body: ListFunction called with no arguments.
        /// </summary>
        public Flowable EmptyMatch(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals);
        }
        /// <summary>
        /// Closure 2's matcher requires exactly three arguments, binding FirstElementVariable and
        /// SecondElementVariable to the first two. The third must be a SegmentAtom, whose contents
        /// are then searched by MatchSegmentList.
        /// </summary>
        public Flowable MatchThreeElements(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(Symbols.FirstElementVariable, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(Symbols.SecondElementVariable, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchSegmentOperand(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream; ;
        }
        /// <summary>
        /// Only a SegmentAtom operand can match; its segmentValue list is what gets searched.
        /// </summary>
        public Flowable MatchSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom)
                return MatchSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream; ;
        }
        /// <summary>
        /// Starts the split search at the head of the list, with the prefix empty because iseg and
        /// exp are the same.
        /// </summary>
        public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentList(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// PrefixVariable is bound to a segment between iseg and exp, and MatchFunctorItem is tried
        /// at each position. While positions fail, setEnd widens that same bound segment by one
        /// element. On the first success the result is interleaved with a promise (label 12) that
        /// restarts from exp.cdr with the original frame ocframe. Because the restart builds a new
        /// SegmentAtom, a result already returned keeps its prefix. Example: for (a M b), with M
        /// the method form, the first success binds PrefixVariable over a and SuffixVariable over
        /// b.
        /// </summary>
        public Flowable MatchSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame ocframe = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.PrefixVariable, (Flowable)segment));
            while (exp != Compound.nil) {
                if ((result = MatchFunctorItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return result.interleave(new GenericPromise((DelayedCallInterface)this, 12, new object[]{exp, iseg, ocframe, env, globals}));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Once the loop reaches Compound.nil this returns the empty stream, meaning no split
            // matched.
            return MatchFunctorItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// The element at exp must be a MethodSymbol form accepted by MatchFunctorPattern. Each
        /// resulting frame goes to label 11, which binds SuffixVariable to the elements after it.
        /// </summary>
        public Flowable MatchFunctorItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable ptal_1 = MatchFunctorPattern(exp.car, cframe, env, globals);
                return ptal_1.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 11, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchFunctorSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return CreateSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// SuffixVariable covers every element from exp to the end; this step never fails.
        /// </summary>
        public Flowable CreateSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            SegmentAtom segment = new SegmentAtom(exp, Compound.nil);
            return cframe = cframe.addBinding(new Binding(Symbols.SuffixVariable, (Flowable)segment));
        }
        /// <summary>
        /// Accepts only a MethodSymbol form and passes its arguments on.
        /// </summary>
        public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.MethodSymbol)) != null) {
                return MatchFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The method form's arguments must start with an element equalp InitFormMethodName,
        /// followed by a ParametersSymbol form with no arguments. Frames from that continue through
        /// label 10 into MatchPrefixSegments with the elements after it.
        /// </summary>
        public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || !(exp.car.equalp(FormStateAtoms.InitFormMethodName)))
                return KStream.theEmptyStream;
            else
                exp = exp.cdr; 
            if (exp != Compound.nil) {
                Flowable ptal_1 = MatchNestedFunctor(exp.car, cframe, env, globals);
                return ptal_1.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 10, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The next argument must be a ReturnTypeSymbol form with no arguments; label 9 continues
        /// into MatchSequenceHead.
        /// </summary>
        public Flowable MatchPrefixSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable ptal_1 = MatchCallPattern(exp.car, cframe, env, globals);
                return ptal_1.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 9, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The next argument must be a BodySymbol form, and label 8 then binds TrailingVariable to
        /// anything after it. The accepted method shape is therefore: InitFormMethodName, empty
        /// parameters, empty return type, a body, then any trailing elements.
        /// </summary>
        public Flowable MatchSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable ptal_1 = MatchOperatorPattern(exp.car, cframe, env, globals);
                return ptal_1.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 8, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchSegmentBindings(Compound exp, Frame cframe, Environment env, Globals globals) {
            return CreateSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// TrailingVariable spans from exp to the end, possibly empty.
        /// </summary>
        public Flowable CreateSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            SegmentAtom segment = new SegmentAtom(exp, Compound.nil);
            return cframe = cframe.addBinding(new Binding(Symbols.TrailingVariable, (Flowable)segment));
        }
        /// <summary>
        /// Accepts only a BodySymbol form; its arguments, however many, become
        /// BodyStatementsVariable.
        /// </summary>
        public Flowable MatchOperatorPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.BodySymbol)) != null) {
                return MatchOperatorArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream; ;
        }
        public Flowable MatchOperatorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            return CreateOperatorFrame(exp, exp, cframe, env, globals);
        }
        public Flowable CreateOperatorFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            SegmentAtom segment = new SegmentAtom(exp, Compound.nil);
            return cframe = cframe.addBinding(new Binding(Symbols.BodyStatementsVariable, (Flowable)segment));
        }
        /// <summary>
        /// The ReturnTypeSymbol form must have no arguments, checked by MatchEmptyTail.
        /// </summary>
        public Flowable MatchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ReturnTypeSymbol)) != null) {
                return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only on an empty list, returning the frame unchanged.
        /// </summary>
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream; ;
        }
        /// <summary>
        /// The ParametersSymbol form must have no arguments, checked by MatchEmptyEnd.
        /// </summary>
        public Flowable MatchNestedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParametersSymbol)) != null) {
                return MatchEmptyEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchEmptyEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Closure 2's body builds a list of the prefix elements, the FirstElementVariable
        /// elements, a rebuilt MethodSymbol form, and then the suffix elements. The rebuilt form
        /// keeps InitFormMethodName and fresh empty Parameters and ReturnType forms, followed by
        /// the trailing elements. Its Body holds the spliced result of AppendFunction applied to
        /// the body statements, the SecondElementVariable elements and two empty lists.
        /// </summary>
        public Flowable BuildRuleBody(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.ListFunction).apply(env.lookupVariable(Symbols.PrefixVariable).crossAppend(env.lookupVariable(Symbols.FirstElementVariable).crossAppend(env.lookupVariable(Symbols.MethodSymbol).apply(((Sexp)FormStateAtoms.InitFormMethodName).crossCons(env.lookupVariable(Symbols.ParametersSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.ReturnTypeSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.BodySymbol).apply(env.lookupVariable(Symbols.AppendFunction).apply(env.lookupVariable(Symbols.BodyStatementsVariable).crossAppend(env.lookupVariable(Symbols.SecondElementVariable).crossAppend(env.lookupVariable(Symbols.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.ListFunction).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.TrailingVariable).crossAppend((Flowable)Compound.nil))))), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.SuffixVariable).crossAppend((Flowable)Compound.nil)))), (Flowable)null, globals);
        }
        /// <summary>
        /// Closure 1's matcher: the first argument must be a ModuleSymbol form accepted by
        /// MatchClauseFunctor. The remaining arguments are then split by MatchClauseSegments
        /// through label 6.
        /// </summary>
        public Flowable MatchClauseList(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                Flowable ptal_1 = MatchClauseFunctor(exp.car, cframe, env, globals);
                return ptal_1.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 6, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchClauseGroup(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchClauseSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same split search as MatchSegmentList, binding LeadingVariable to the elements before
        /// the chosen position and resuming through label 5. A position matches when its element is
        /// a SegmentAtom, whose contents become PrefixVariable, and exactly one SegmentAtom follows
        /// it, whose contents become SuffixVariable.
        /// </summary>
        public Flowable MatchClauseSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame ocframe = cframe;
            Flowable l = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.LeadingVariable, (Flowable)segment));
            while (exp != Compound.nil) {
                if ((l = MatchClauseItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return l.interleave(new GenericPromise((DelayedCallInterface)this, 5, new object[]{exp, iseg, ocframe, env, globals}));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchClauseItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries the element at exp with MatchClauseValue; label 4 then requires exactly one
        /// element after it.
        /// </summary>
        public Flowable MatchClauseItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable ptal_1 = MatchClauseValue(exp.car, cframe, env, globals);
                return ptal_1.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 4, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one remaining element is required; zero or more than one gives the empty stream.
        /// </summary>
        public Flowable MatchSingleClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchClauseExpression(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream; ;
        }
        public Flowable MatchClauseExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom)
                return MatchClauseSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream; ;
        }
        public Flowable MatchClauseSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return CreateClauseSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// SuffixVariable covers the whole contents of the final segment.
        /// </summary>
        public Flowable CreateClauseSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            SegmentAtom segment = new SegmentAtom(exp, Compound.nil);
            return cframe = cframe.addBinding(new Binding(Symbols.SuffixVariable, (Flowable)segment));
        }
        public Flowable MatchClauseValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom)
                return MatchClauseSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream; ;
        }
        public Flowable MatchClauseSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            return CreateClauseBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// PrefixVariable covers the whole contents of the matched segment.
        /// </summary>
        public Flowable CreateClauseBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            SegmentAtom segment = new SegmentAtom(exp, Compound.nil);
            return cframe = cframe.addBinding(new Binding(Symbols.PrefixVariable, (Flowable)segment));
        }
        /// <summary>
        /// Accepts only a ModuleSymbol form; its arguments go to MatchClauseArgs.
        /// </summary>
        public Flowable MatchClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ModuleSymbol)) != null) {
                return MatchClauseArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The module's first argument must match MatchClauseTail, and label 3 binds RestVariable
        /// to the module's other arguments.
        /// </summary>
        public Flowable MatchClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable ptal_1 = MatchClauseTail(exp.car, cframe, env, globals);
                return ptal_1.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 3, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable CreateClauseMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
            return CreateClauseFrame(exp, exp, cframe, env, globals);
        }
        public Flowable CreateClauseFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            SegmentAtom segment = new SegmentAtom(exp, Compound.nil);
            return cframe = cframe.addBinding(new Binding(Symbols.RestVariable, (Flowable)segment));
        }
        /// <summary>
        /// Must be a CallSymbol form; its arguments are checked by MatchClauseBody.
        /// </summary>
        public Flowable MatchClauseTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallSymbol)) != null) {
                return MatchClauseBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The call needs exactly two arguments. The first is bound to HeadVariable, and the second
        /// must be an ArgumentSymbol form.
        /// </summary>
        public Flowable MatchClauseBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
                cframe = cframe.addBinding(new Binding(Symbols.HeadVariable, (Flowable)exp.car));
            else
                return KStream.theEmptyStream;
            exp = exp.cdr;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchClauseLast(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream; ;
        }
        public Flowable MatchClauseLast(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgumentSymbol)) != null) {
                return MatchClauseLastArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The ArgumentSymbol form must hold exactly one argument, and that argument must be a
        /// StringAtom.
        /// </summary>
        public Flowable MatchClauseLastArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchStringAtom(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The string is matched as the character list returned by toCharList.
        /// </summary>
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom)
                return MatchStringCharacters(((StringAtom)exp).toCharList(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The characters must begin with LetterA, LetterD, LetterD, LetterUpperO and LetterN in
        /// that order, compared with equalp. A shorter string or any other character fails, and the
        /// characters after these five become StringRestVariable.
        /// </summary>
        public Flowable MatchStringCharacters(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || !(exp.car.equalp(FormStateAtoms.LetterA)))
                return KStream.theEmptyStream;
            else
                exp = exp.cdr; 
            if (exp == Compound.nil || !(exp.car.equalp(FormStateAtoms.LetterD)))
                return KStream.theEmptyStream;
            else
                exp = exp.cdr; 
            if (exp == Compound.nil || !(exp.car.equalp(FormStateAtoms.LetterD)))
                return KStream.theEmptyStream;
            else
                exp = exp.cdr; 
            if (exp == Compound.nil || !(exp.car.equalp(FormStateAtoms.LetterUpperO)))
                return KStream.theEmptyStream;
            else
                exp = exp.cdr; 
            if (exp == Compound.nil || !(exp.car.equalp(FormStateAtoms.LetterN)))
                return KStream.theEmptyStream;
            else
                exp = exp.cdr; 
            return CreateStringFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// StringRestVariable spans the remaining characters, possibly none.
        /// </summary>
        public Flowable CreateStringFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            SegmentAtom segment = new SegmentAtom(exp, Compound.nil);
            return cframe = cframe.addBinding(new Binding(Symbols.StringRestVariable, (Flowable)segment));
        }
        /// <summary>
        /// Closure 1's body: AppendFunction applied to the LeadingVariable elements, a list of the
        /// PrefixVariable elements, and a list holding the SuffixVariable elements followed by a
        /// rebuilt ModuleSymbol form. That form holds a CallSymbol form of HeadVariable and an
        /// ArgumentSymbol form, then the RestVariable elements. The ArgumentSymbol form wraps
        /// StringFunction over the same five letter atoms plus the StringRestVariable characters.
        /// So the module form taken from the first argument is placed after the suffix elements.
        /// </summary>
        public Flowable BuildStringRule(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.AppendFunction).apply(env.lookupVariable(Symbols.LeadingVariable).crossAppend(env.lookupVariable(Symbols.ListFunction).apply(env.lookupVariable(Symbols.PrefixVariable).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.ListFunction).apply(env.lookupVariable(Symbols.SuffixVariable).crossAppend(env.lookupVariable(Symbols.ModuleSymbol).apply(env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.HeadVariable).crossCons(env.lookupVariable(Symbols.ArgumentSymbol).apply(env.lookupVariable(Symbols.StringFunction).apply(((Sexp)FormStateAtoms.LetterA).crossCons(((Sexp)FormStateAtoms.LetterD).crossCons(((Sexp)FormStateAtoms.LetterD).crossCons(((Sexp)FormStateAtoms.LetterUpperO).crossCons(((Sexp)FormStateAtoms.LetterN).crossCons(env.lookupVariable(Symbols.StringRestVariable).crossAppend((Flowable)Compound.nil)))))), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.RestVariable).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
        }
        /// <summary>
        /// Closure 0's matcher: HeadVariable takes the first argument, and the rest is split by
        /// MatchSequenceSegments. An empty argument list gives the empty stream.
        /// </summary>
        public Flowable MatchSequenceGroup(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(Symbols.HeadVariable, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return MatchSequenceSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same split search as above, binding SequencePrefixVariable and resuming through label 1.
        /// The element at the split must be a SegmentAtom, whose contents go into PrefixVariable,
        /// followed by exactly one SegmentAtom, whose contents go into SuffixVariable. Example:
        /// arguments (h x S1 S2), with S1 and S2 segments, bind HeadVariable=h,
        /// SequencePrefixVariable over x, and PrefixVariable and SuffixVariable to the contents of
        /// S1 and S2.
        /// </summary>
        public Flowable MatchSequenceSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame ocframe = cframe;
            Flowable l = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.SequencePrefixVariable, (Flowable)segment));
            while (exp != Compound.nil) {
                if ((l = MatchSequenceItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return l.interleave(new GenericPromise((DelayedCallInterface)this, 1, new object[]{exp, iseg, ocframe, env, globals}));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only after every position failed; with exp at Compound.nil this gives the
            // empty stream.
            return MatchSequenceItem(exp, cframe, env, globals);
        }
        public Flowable MatchSequenceItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable ptal_1 = MatchSequenceValue(exp.car, cframe, env, globals);
                return ptal_1.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new object[]{exp.cdr, env, globals}));
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchSequenceSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchSequenceExpression(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream; ;
        }
        public Flowable MatchSequenceExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom)
                return MatchSequenceSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream; ;
        }
        public Flowable MatchSequenceSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return CreateSequenceSegmentFrame(exp, exp, cframe, env, globals);
        }
        public Flowable CreateSequenceSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            SegmentAtom segment = new SegmentAtom(exp, Compound.nil);
            return cframe = cframe.addBinding(new Binding(Symbols.SuffixVariable, (Flowable)segment));
        }
        public Flowable MatchSequenceValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom)
                return MatchSequenceSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream; ;
        }
        public Flowable MatchSequenceSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            return CreateSequenceBinding(exp, exp, cframe, env, globals);
        }
        public Flowable CreateSequenceBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            SegmentAtom segment = new SegmentAtom(exp, Compound.nil);
            return cframe = cframe.addBinding(new Binding(Symbols.PrefixVariable, (Flowable)segment));
        }
        /// <summary>
        /// Closure 0's body: AppendFunction applied to the SequencePrefixVariable elements, a list
        /// of the PrefixVariable elements with HeadVariable added at the end, and a list of the
        /// SuffixVariable elements. In the MatchSequenceSegments example, h ends up after S1's
        /// contents.
        /// </summary>
        public Flowable BuildSequenceResult(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.AppendFunction).apply(env.lookupVariable(Symbols.SequencePrefixVariable).crossAppend(env.lookupVariable(Symbols.ListFunction).apply(env.lookupVariable(Symbols.PrefixVariable).crossAppend(env.lookupVariable(Symbols.HeadVariable).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.ListFunction).apply(env.lookupVariable(Symbols.SuffixVariable).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
        }
        /// <summary>
        /// Dispatches the continuations created above. label picks the step, state holds the values
        /// captured in the object[] at creation in the same order, and arg is the mapped stream
        /// element. Labels 1, 5 and 12 resume a split search one element further on. Labels 2, 7,
        /// 13, 14 and 16 finish a rule for one all-solutions frame, and the rest continue a match
        /// with the next matcher.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable it = null;
            switch (label) {
                // Used by ResolveSolutions when it has several solutions: the element is matched
                // afresh and built in the environment saved in state[0].
                case 17:
                    it = BuildResultStream(((Environment)state[0]).adjoin((Frame)MatchSegmentPair((Compound)arg, (Environment)state[0], (Globals)state[1]).getHead()), (Globals)state[1]);
                    break;
                case 16:
                    // For labels 16, 14, 13, 7 and 2 the state holds only globals. The frame
                    // extends the closure's own env, and the result is stored in
                    // InternalFunction.addjoinresult before the body runs.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    it = CommitSolution(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 15:
                    it = MatchSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 14:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    it = BuildConsPattern(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 13:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    it = BuildRuleBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 12:
                    it = MatchSegmentList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 11:
                    it = MatchFunctorSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    it = MatchPrefixSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 9:
                    it = MatchSequenceHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    it = MatchSegmentBindings((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    it = BuildStringRule(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 6:
                    it = MatchClauseGroup((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    it = MatchClauseSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 4:
                    it = MatchSingleClause((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    it = CreateClauseMarker((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    it = BuildSequenceResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    it = MatchSequenceSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    it = MatchSequenceSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return it;
        }
        /// <summary>
        /// Runs the rule chosen by closureid. When exp is Symbols.AllSolutionsMarker every frame is
        /// mapped into a stream of results; otherwise only the first frame is used and the body's
        /// result is returned directly.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable it = null;
            Flowable exp2 = null;
            switch (closureid) {
                case 6:
                    exp2 = MatchSegmentSequence(args, env, globals);
                    if (exp2 != KStream.theEmptyStream)
                        if (exp != Symbols.AllSolutionsMarker)
                            it = CommitSolution(env.adjoin((Frame)exp2.getHead()), globals);
                        else
                            it = exp2.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 16, new object[]{globals})); ; 
                    break;
                case 5:
                    exp2 = MatchLeadingSymbol(args, env, globals);
                    if (exp2 != KStream.theEmptyStream)
                        if (exp != Symbols.AllSolutionsMarker)
                            it = BuildConsPattern(env.adjoin((Frame)exp2.getHead()), globals);
                        else
                            it = exp2.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 14, new object[]{globals})); ; 
                    break;
                // Closure 4 accepts only an empty argument list and runs its body with the empty
                // frame.
                case 4:
                    if (args == Compound.nil) {
                        exp2 = PairFrame.nil;
                        it = EmptyMatch(env.adjoin((Frame)exp2.getHead()), globals);
                    }
                    else
                        exp2 = KStream.theEmptyStream;
                    break;
                // Closure 3 has no all-solutions branch, so it always uses the first frame
                // whatever exp is.
                case 3:
                    exp2 = BindFourArguments(args, env, globals);
                    if (exp2 != KStream.theEmptyStream)
                        it = DefineStandardVariables(env.adjoin((Frame)exp2.getHead()), globals);
                    break;
                case 2:
                    exp2 = MatchThreeElements(args, env, globals);
                    if (exp2 != KStream.theEmptyStream)
                        if (exp != Symbols.AllSolutionsMarker)
                            it = BuildRuleBody(env.adjoin((Frame)exp2.getHead()), globals);
                        else
                            it = exp2.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 13, new object[]{globals})); ; 
                    break;
                case 1:
                    exp2 = MatchClauseList(args, env, globals);
                    if (exp2 != KStream.theEmptyStream)
                        if (exp != Symbols.AllSolutionsMarker)
                            it = BuildStringRule(env.adjoin((Frame)exp2.getHead()), globals);
                        else
                            it = exp2.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 7, new object[]{globals})); ; 
                    break;
                case 0:
                    exp2 = MatchSequenceGroup(args, env, globals);
                    if (exp2 != KStream.theEmptyStream)
                        if (exp != Symbols.AllSolutionsMarker)
                            it = BuildSequenceResult(env.adjoin((Frame)exp2.getHead()), globals);
                        else
                            it = exp2.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 2, new object[]{globals})); ; 
                    break;
            }
            // On no match, all-solutions mode returns the empty stream, and a symbol given as exp
            // is returned as the result. Any other exp, including the null passed by the calls in
            // this file, raises OutOfTheLanguageException carrying exp.
            if (exp2 == KStream.theEmptyStream) {
                if (exp == Symbols.AllSolutionsMarker)
                    it = KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                    it = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            };
            return it;
        }
        /// <summary>
        /// Copies the rule onto another environment, keeping closureid; globals is passed as null,
        /// which the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new PatternMatchClosure(closureid, env, null);
        }
        /// <summary>
        /// Selects the rule that apply runs; apply handles the values 0 through 6.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env goes to the base constructor, and globals is accepted but not stored.
        /// </summary>
        public PatternMatchClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }
    }
}
