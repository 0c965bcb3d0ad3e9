/*
 * Matches values bound in the environment against fixed shapes and builds this rule's result.
 * RunQuery2 runs the GenerateEventargsclasses call for its effects, then hands Seq an event
 * declaration followed by the spliced items of AdditionalCsDelegate1. HasMatch, HasMatchingAnswer
 * and the Test* methods each take the head of NameKeyword or Args and run a chain of matchers from
 * the empty frame PairFrame.nil. They map any result other than the shared KStream.theEmptyStream
 * to Globals.TRUE, and that shared stream to Globals.FALSE. Each matcher returns the incoming
 * frame unchanged, the shared empty stream, or the stream from the next matcher. List matchers
 * check the first element and pass the rest to a numbered continuation on this closure through
 * flatmap, capturing what that continuation needs. ReduceCondition and ReduceConditionAlt each act
 * as one link of an or-chain over constant conditions.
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
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
    public partial class RuleClosure2 : ClosureAtom
    {

        #region Methods 


        /// <summary>
        /// Runs in two steps whose order matters: the GenerateEventargsclasses call is forced
        /// before the result is built, so it runs fully even though its stream is thrown away. The
        /// returned stream is Seq applied to one list: first the VbEventDecl result for
        /// (ToRes(NewModifiers) ResultingEventName EventArgs1), then the items of
        /// AdditionalCsDelegate1.
        /// </summary>
        public Flowable RunQuery2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // crossCons onto Compound.nil builds the two-item argument list (ResultingEventName
            // Args); forceAllSolutions drains the stream so the call is not left lazy, and its
            // value is not used.
            env.lookupVariable(MigrationSymbols.GenerateEventargsclasses).apply(env.lookupVariable(MigrationSymbols.ResultingEventName).crossCons(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            // crossAppend onto Compound.nil splices AdditionalCsDelegate1 in as separate items
            // rather than one nested item, so with two delegates Seq gets three items: the
            // declaration, then each delegate. ToRes gets a one-item list holding NewModifiers,
            // and its result becomes the first argument of VbEventDecl.
            return env.lookupVariable(MigrationSymbols.Seq).apply(env.lookupVariable(MigrationSymbols.VbEventDecl).apply(env.lookupVariable(MigrationSymbols.ToRes).apply(env.lookupVariable(MigrationSymbols.NewModifiers).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ResultingEventName).crossCons(env.lookupVariable(MigrationSymbols.EventArgs1).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.AdditionalCsDelegate1).crossAppend(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Tests whether the head of NameKeyword fits MatchAlternatives, starting from the empty
        /// frame. Success is decided only by whether the returned stream is the very object
        /// KStream.theEmptyStream; any other stream object counts as TRUE.
        /// </summary>
        public Flowable HasMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.NameKeyword).getHead();
            Flowable trialresult = null;
            Frame cframe = PairFrame.nil;
            if (!((trialresult = this.MatchAlternatives(exp, cframe, env, globals)) == KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                {
                    trialresult = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }

        #region MatchAlternatives 

        /// <summary>
        /// Offers two alternatives for the same expression: the KeyUpName test runs now, and a
        /// second test is wrapped in a GenericPromise with dispatch code 32 on this closure, so it
        /// is deferred until the interleaved stream needs it. The frame is saved first so the
        /// deferred alternative starts from the same bindings as the first one.
        /// </summary>
        public Flowable MatchAlternatives(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Flowable result = null;
            result = this.MatchTokenTwo(exp, cframe, env, globals);
            return result.interleave(new GenericPromise((DelayedCallInterface) this, 32, new object[] {exp, savedFrame, env, globals}));
        }

        #endregion



        #region MatchTokenOne 

        /// <summary>
        /// Succeeds when exp is equalp to the KeyDownName atom and fails with the empty stream
        /// otherwise. It binds nothing, so success returns cframe itself as the result.
        /// </summary>
        public Flowable MatchTokenOne(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(AtomTable.KeyDownName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        #endregion



        #region MatchTokenTwo 

        /// <summary>
        /// Same test as MatchTokenOne but against KeyUpName; cframe is returned untouched on
        /// success.
        /// </summary>
        public Flowable MatchTokenTwo(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(AtomTable.KeyUpName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        #endregion



        /// <summary>
        /// Same TRUE/FALSE scheme as HasMatch, but on the head of Args and through MatchSegment.
        /// For example, if that head is not a SegmentAtom, MatchSegment returns the empty stream at
        /// once and the answer is FALSE.
        /// </summary>
        public Flowable HasMatchingAnswer(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.Args).getHead();
            Flowable trialresult = null;
            Frame cframe = PairFrame.nil;
            if (!((trialresult = this.MatchSegment(exp, cframe, env, globals)) == KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                {
                    trialresult = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }

        #region MatchSegment 

        /// <summary>
        /// Only a SegmentAtom can match; its segmentValue, a Compound list, goes on to MatchList.
        /// Any other kind of expression fails without further inspection.
        /// </summary>
        public Flowable MatchSegment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchList(((SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion



        #region MatchList 

        /// <summary>
        /// Matches the first list element with MatchFunctorHead and, for each frame that yields,
        /// runs the continuation registered under code 31 on the remaining elements. An empty list
        /// fails, so the segment must hold at least one element.
        /// </summary>
        public Flowable MatchList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // exp.cdr, env and globals are captured now because the continuation runs later,
                // once per frame produced by the head match.
                return this.MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 31, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion



        #region MatchSingleElement 

        /// <summary>
        /// Accepts a list of exactly one element: nil fails, and so does any list whose cdr is not
        /// nil, such as (a b). The single element goes to MatchFunctorArgs with the same frame.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil || !(exp.cdr == Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                {
                    return this.MatchFunctorArgs(exp.car, cframe, env, globals);
                }
            }
        }

        #endregion



        #region MatchFunctorArgs 

        /// <summary>
        /// The helper either returns null, which fails the match, or an expression that is treated
        /// as a Compound; exp is overwritten with it, and its cdr, the arguments after the
        /// ArgMarker functor, goes to MatchArgumentList.
        /// </summary>
        public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ArgMarker)) != null)
            {
                return this.MatchArgumentList(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion



        #region MatchArgumentList 

        /// <summary>
        /// Same head-then-rest scheme as MatchList: the first argument must pass MatchArgsTail, the
        /// rest goes to continuation code 30, and an argument list with no items fails.
        /// </summary>
        public Flowable MatchArgumentList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return this.MatchArgsTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 30, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion



        #region MatchSingleton 

        /// <summary>
        /// Succeeds with cframe for a list of exactly one element, without looking at that element;
        /// nil and lists of two or more fail.
        /// </summary>
        public Flowable MatchSingleton(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil || !(exp.cdr == Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                {
                    return cframe;
                }
            }
        }

        #endregion



        #region MatchArgsTail 

        /// <summary>
        /// Requires an IntegerType functor term whose own argument list is empty, checked by
        /// MatchEmptyTail; IntegerType with no arguments passes, while IntegerType with one
        /// argument fails there.
        /// </summary>
        public Flowable MatchArgsTail(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IntegerType)) != null)
            {
                return this.MatchEmptyTail(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion



        #region MatchEmptyTail 

        /// <summary>
        /// The opposite of the list matchers: only the empty list succeeds, returning cframe; any
        /// remaining item means the term had extra arguments.
        /// </summary>
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        #endregion



        #region MatchFunctorHead 

        /// <summary>
        /// Same shape as MatchFunctorArgs, used for the first item of the segment in MatchList: an
        /// ArgMarker term is required and its arguments go to MatchHeadList.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ArgMarker)) != null)
            {
                return this.MatchHeadList(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion



        #region MatchHeadList 

        /// <summary>
        /// The first argument must pass MatchFunctorTail, and the rest is handed to continuation
        /// code 29 for each resulting frame; an ArgMarker term with no arguments fails.
        /// </summary>
        public Flowable MatchHeadList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return this.MatchFunctorTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 29, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion



        #region MatchOneElement 

        /// <summary>
        /// Exactly-one-element check that returns cframe; the element itself is not examined here.
        /// </summary>
        public Flowable MatchOneElement(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil || !(exp.cdr == Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                {
                    return cframe;
                }
            }
        }

        #endregion



        #region MatchFunctorTail 

        /// <summary>
        /// Requires an IntegerType term whose argument list MatchNilTail then requires to be empty.
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IntegerType)) != null)
            {
                return this.MatchNilTail(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion



        #region MatchNilTail 

        /// <summary>
        /// The empty list succeeds with cframe; anything left over fails.
        /// </summary>
        public Flowable MatchNilTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        #endregion



        /// <summary>
        /// A symbolic arg cannot be decided and throws. A non-false constant is returned as is, so
        /// the later links are skipped. Only when arg is Globals.FALSE is the next condition
        /// computed: TestIdentity and then TestSecondGroup, with TestSecondGroup skipped when
        /// TestIdentity is FALSE. That result goes to continuation code 28.
        /// </summary>
        public Flowable ReduceCondition(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((arg.symbolicP() == true))
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE))
            {
                // Worked case: the NameKeyword head is KeyPressName, and the Args head is a
                // segment holding one ArgMarker term whose first argument is IntegerType with no
                // arguments and whose remaining arguments satisfy continuation 27; then cond is
                // TRUE. If the head is not KeyPressName, cond is FALSE without reading Args.
                Flowable cond = (this.TestIdentity(env, globals).getHead() != Globals.FALSE) ? this.TestSecondGroup(env, globals) : Globals.FALSE;
                return cond.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 28, new object[] {env, globals}));
            }
            else
            {
                return arg;
            }
        }

        #region TestIdentity 

        /// <summary>
        /// TRUE when the head of NameKeyword is equalp to KeyPressName and FALSE otherwise; the
        /// empty frame is passed straight to the matcher.
        /// </summary>
        public Flowable TestIdentity(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.NameKeyword).getHead();
            Flowable trialresult = null;
            Frame cframe = PairFrame.nil;
            if (!((trialresult = this.MatchIdentityToken(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                {
                    trialresult = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }

        #endregion



        #region MatchIdentityToken 

        public Flowable MatchIdentityToken(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!expr.equalp(AtomTable.KeyPressName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        #endregion



        #region TestSecondGroup 

        /// <summary>
        /// TRUE when the head of Args passes MatchSegmentGroup. Unlike HasMatchingAnswer, the
        /// segment here must hold exactly one element.
        /// </summary>
        public Flowable TestSecondGroup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.Args).getHead();
            Flowable trialresult = null;
            Frame cframe = PairFrame.nil;
            if (!((trialresult = this.MatchSegmentGroup(exp, cframe, env, globals)) == KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                {
                    trialresult = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }

        #endregion



        #region MatchSegmentGroup 

        /// <summary>
        /// Only a SegmentAtom continues, and its element list must be a single item for
        /// MatchSingleGroupItem to accept it.
        /// </summary>
        public Flowable MatchSegmentGroup(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchSingleGroupItem(((SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion



        #region MatchSingleGroupItem 

        /// <summary>
        /// Rejects nil and lists of two or more before the single element reaches
        /// MatchGroupFunctor.
        /// </summary>
        public Flowable MatchSingleGroupItem(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil || !(exp.cdr == Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                {
                    return this.MatchGroupFunctor(exp.car, cframe, env, globals);
                }
            }
        }

        #endregion



        #region MatchGroupFunctor 

        /// <summary>
        /// An ArgMarker term is required; its arguments go to MatchGroupList, while a null helper
        /// result fails.
        /// </summary>
        public Flowable MatchGroupFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ArgMarker)) != null)
            {
                return this.MatchGroupList(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion



        #region MatchGroupList 

        /// <summary>
        /// The first argument goes through MatchGroupFunctorTail and the rest through continuation
        /// code 27; an ArgMarker term with no arguments fails.
        /// </summary>
        public Flowable MatchGroupList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return this.MatchGroupFunctorTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 27, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion



        #region MatchGroupSingleton 

        /// <summary>
        /// Exactly one element gives cframe; the element is not inspected.
        /// </summary>
        public Flowable MatchGroupSingleton(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil || !(exp.cdr == Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                {
                    return cframe;
                }
            }
        }

        #endregion



        #region MatchGroupFunctorTail 

        /// <summary>
        /// Requires an IntegerType term whose argument list must be empty, which MatchGroupEnd
        /// checks.
        /// </summary>
        public Flowable MatchGroupFunctorTail(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IntegerType)) != null)
            {
                return this.MatchGroupEnd(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion



        #region MatchGroupEnd 

        /// <summary>
        /// Only the empty list succeeds, so an IntegerType term with any argument is rejected.
        /// </summary>
        public Flowable MatchGroupEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        #endregion



        /// <summary>
        /// Same or-chain link as ReduceCondition, but with continuation code 26: a symbolic arg
        /// throws, a non-false constant returns as is, and Globals.FALSE triggers the next
        /// condition. That condition is TestFirstGroup and then m84598, where m84598 is only called
        /// when TestFirstGroup is not FALSE.
        /// </summary>
        public Flowable ReduceConditionAlt(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((arg.symbolicP() == true))
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE))
            {
                // The test is written the other way round from ReduceCondition, but it gives the
                // same conjunction: a FALSE from TestFirstGroup short-circuits to Globals.FALSE
                // before m84598 is reached.
                Flowable cond = (this.TestFirstGroup(env, globals).getHead() == Globals.FALSE) ? Globals.FALSE : this.m84598(env, globals);
                return cond.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 26, new object[] {env, globals}));
            }
            else
            {
                return arg;
            }
        }

        #region TestFirstGroup 

        /// <summary>
        /// TRUE when z184631 returns, for the head of NameKeyword and the empty frame, a stream
        /// other than the shared empty stream; FALSE otherwise.
        /// </summary>
        public Flowable TestFirstGroup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.NameKeyword).getHead();
            Flowable trialresult = null;
            Frame cframe = PairFrame.nil;
            if (!((trialresult = this.z184631(exp, cframe, env, globals)) == KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                {
                    trialresult = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }

        #endregion


        #endregion
    }
}
