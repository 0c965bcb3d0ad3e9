/*
 * Implements four pattern clauses of an expression transformer as one closure, with closureid
 * choosing the clause. apply runs a chain of matcher methods over the argument list. Each step
 * either extends a binding frame or yields the empty stream, and a step that accepts a bare Fixnum
 * or a ColonParen-wrapped Fixnum interleaves both readings. A matched frame is adjoined to the
 * closure's environment, and a Build method looks up the bound names and functor values to
 * construct the result. Deferred steps are GenericInternalFunction or GenericPromise objects
 * carrying a label and a state array; they return through call, whose labels must match the ones
 * created here.
 */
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
    /// <summary>
    /// Holds no state beyond closureid and the inherited environment. The instance itself is the
    /// target of every deferred continuation it creates, so call adjoins frames to the environment
    /// this instance was built or copied with.
    /// </summary>
    [Serializable]
    public class PatternClosure3 : ClosureAtom
    {
        /// <summary>
        /// Selects the clause. 3 matches ColonPlus over ColonMinus, 2 matches ColonMinus over a
        /// ColonParen-wrapped ColonPlus, and 1 and 0 each match ColonMinus over two Fixnum
        /// operands.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the clause id is kept here, and the environment
        /// goes to the base class.
        /// </summary>
        public PatternClosure3(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Matches args against the clause picked by closureid, producing a stream of binding
        /// frames. When exp is anything but CallxOperator, only the first frame is used and its
        /// built expression is returned directly. With CallxOperator, every frame is mapped through
        /// call and the results are combined by flatmap.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // tmp2 is set by a clause branch or by the fallback below. lst is compared with the
            // empty stream after the switch to decide whether the fallback applies.
            Flowable tmp2 = null;
            Flowable lst = null;
            switch (closureid)
            {
                // Clause 3 accepts one argument shaped (ColonPlus (ColonMinus s1 (ColonParen
                // (ColonPlus s2 x))) y), where x and y are each a Fixnum or a ColonParen around
                // one Fixnum. For example, (ColonPlus (ColonMinus a (ColonParen (ColonPlus b 2)))
                // 7) binds Symbolic1=a, Symbolic2=b, X=2 and Y=7.
                case 3:
                    lst = ParseFirstGroup(args, env, globals);
                    // The empty stream means no frame matched; that case is handled once, after
                    // the switch.
                    if (lst != KStream.theEmptyStream)
                    {
                        // Only the head frame is adjoined to the closure's env, so on this path
                        // any further matching frames are ignored.
                        if (exp != SymbolCatalog.CallxOperator)
                        {
                            tmp2 = BuildMainPattern(env.adjoin((Frame)lst.getHead()), globals);
                        }
                        else
                        {
                            // Label 13 sends each frame back through call, which adjoins it and
                            // builds the same result as the branch above, once per frame. globals
                            // is the only state it needs.
                            tmp2 = lst.flatmap(new GenericInternalFunction(this, 13,
                                    new object[] { globals }));
                        }
                    }
                    break;
                // Clause 2 accepts (ColonMinus s1 (ColonParen (ColonPlus s2 x))), with x a Fixnum
                // or a ColonParen-wrapped Fixnum, and builds through BuildSecondPattern. Label 9
                // is its per-frame continuation.
                case 2:
                    lst = ParseSeventhGroup(args, env, globals);
                    if (lst != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallxOperator)
                        {
                            tmp2 = BuildSecondPattern(env.adjoin((Frame)lst.getHead()), globals);
                        }
                        else
                        {
                            tmp2 = lst.flatmap(new GenericInternalFunction(this,
                                    9, new object[] { globals }));
                        }
                    }
                    break;
                // Clause 1 accepts (ColonMinus x y) with two Fixnum operands, each optionally
                // wrapped in ColonParen. For example, (ColonMinus 5 (ColonParen 3)) binds X=5 and
                // Y=3 and builds Minus applied to (5 3). Label 7 is its per-frame continuation.
                case 1:
                    lst = ParseEleventhGroup(args, env, globals);
                    if (lst != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallxOperator)
                        {
                            tmp2 = BuildThirdPattern(env.adjoin((Frame)lst.getHead()), globals);
                        }
                        else
                        {
                            tmp2 = lst.flatmap(new GenericInternalFunction(this,
                                    7, new object[] { globals }));
                        }
                    }
                    break;
                // Clause 0 accepts the same shape as clause 1 and builds the same Minus call,
                // through its own method chain and labels 3, 2, 1 and 0.
                case 0:
                    lst = ParseSixteenthGroup(args, env, globals);
                    if (lst != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallxOperator)
                        {
                            tmp2 = BuildFourthPattern(env.adjoin((Frame)lst.getHead()), globals);
                        }
                        else
                        {
                            tmp2 = lst.flatmap(new GenericInternalFunction(this,
                                    3, new object[] { globals }));
                        }
                    }
                    break;
                default: break;
            }
            // When nothing matched under CallxOperator, the caller gets an empty stream of
            // results. Otherwise a symbol exp is returned unchanged and any other exp is rejected.
            if (lst == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallxOperator)
                {
                    tmp2 = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        tmp2 = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return tmp2;
        }
        /// <summary>
        /// Resumes deferred work by label. Labels 13, 9, 7 and 3 are the per-frame builders for
        /// clauses 3, 2, 1 and 0. Labels 12, 6 and 2 finish matching the remaining operand list
        /// after a first operand matched, with arg as the frame so far. Labels 11, 10, 8, 5, 4, 1
        /// and 0 try the ColonParen-wrapped reading of an interleaved Fixnum match, using only the
        /// state array. An unlisted label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // The adjoined environment is written to the static InternalFunction.addjoinresult
                // and read straight back, so every per-frame builder label overwrites that same
                // field before using it.
                case 13:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildMainPattern(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // state holds the remaining operands, env and globals captured by MatchRestGroups.
                // arg is a frame produced by MatchFourthGroup, and the remaining list must hold
                // exactly one operand.
                case 12:
                    result = ParseSecondGroup((Compound)state[0],
                        (Frame)arg,
                        (Environment)state[1],
                        (Globals)state[2]);
                    break;
                // state holds exp, cframe, env and globals as captured by InterleaveSecondGroup.
                // That cframe is the one from before the Fixnum binding, so this reading starts
                // without a Y entry.
                case 11:
                    result = ContinueSecondGroup((Sexp)state[0],
                        (Frame)state[1],
                        (Environment)state[2],
                        (Globals)state[3]);
                    break;
                // Resumes InterleaveFifthGroup with its unextended frame, to try the ColonParen
                // form of the x operand in clause 3.
                case 10:
                    result = ContinueFifthGroup((Sexp)state[0],
                        (Frame)state[1],
                        (Environment)state[2],
                        (Globals)state[3]);
                    break;
                // Per-frame builder for clause 2, following the same steps as label 13.
                case 9:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildSecondPattern(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Resumes InterleaveNinthGroup to try the ColonParen form of x in clause 2.
                case 8:
                    result = ContinueNinthGroup((Sexp)state[0],
                        (Frame)state[1],
                        (Environment)state[2],
                        (Globals)state[3]);
                    break;
                // Per-frame builder for clause 1.
                case 7:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildThirdPattern(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Continues clause 1 after X matched. state holds the rest of the ColonMinus
                // operands, env and globals from ChainEleventhGroup, and arg is the frame carrying
                // X.
                case 6:
                    result = ParseTwelfthGroup((Compound)state[0],
                        (Frame)arg,
                        (Environment)state[1],
                        (Globals)state[2]);
                    break;
                // Resumes InterleaveTwelfthGroup to try the ColonParen form of the y operand in
                // clause 1.
                case 5:
                    result = ContinueTwelfthGroup((Sexp)state[0],
                        (Frame)state[1],
                        (Environment)state[2],
                        (Globals)state[3]);
                    break;
                // Resumes BuildFourteenthStream to try the ColonParen form of the x operand in
                // clause 1.
                case 4:
                    result = ContinueFourteenthGroup((Sexp)state[0],
                        (Frame)state[1],
                        (Environment)state[2],
                        (Globals)state[3]);
                    break;
                // Per-frame builder for clause 0.
                case 3:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildFourthPattern(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Continues clause 0 after X matched, in the same way as label 6.
                case 2:
                    result = ParseSeventeenthGroup((Compound)state[0],
                        (Frame)arg,
                        (Environment)state[1],
                        (Globals)state[2]);
                    break;
                // Resumes InterleaveSeventeenthGroup to try the ColonParen form of y in clause 0.
                case 1:
                    result = ContinueSeventeenthGroup((Sexp)state[0],
                        (Frame)state[1],
                        (Environment)state[2],
                        (Globals)state[3]);
                    break;
                // Resumes BuildNineteenthStream to try the ColonParen form of x in clause 0.
                case 0:
                    result = ContinueNineteenthGroup((Sexp)state[0],
                        (Frame)state[1],
                        (Environment)state[2],
                        (Globals)state[3]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// A copy keeps the clause id but takes the given environment. globals is passed as null
        /// because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PatternClosure3(closureid, env, null);
        }

        /// <summary>
        /// Starts clause 3 with an empty frame and requires args to hold exactly one element; an
        /// empty list or one with two or more elements yields the empty stream.
        /// </summary>
        public Flowable ParseFirstGroup(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchFirstGroupItem(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// wfeFunctorCheckExpression gives null unless exp has the ColonPlus functor. A non-null
        /// result is used as a Compound whose cdr is the operand list.
        /// </summary>
        public Flowable MatchFirstGroupItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonPlus)) != null)
            {
                return MatchRestGroups(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first ColonPlus operand, then flatmaps each resulting frame through label
        /// 12, which handles the remaining operands. An empty operand list yields no frames.
        /// </summary>
        public Flowable MatchRestGroups(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matches = MatchFourthGroup(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 12,
                        new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one remaining ColonPlus operand, which becomes y. A ColonPlus with
        /// three operands leaves two here and fails.
        /// </summary>
        public Flowable ParseSecondGroup(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return InterleaveSecondGroup(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Merges frames from the bare-Fixnum reading of y with the deferred ColonParen reading
        /// behind label 11. Both readings start from the same incoming cframe.
        /// </summary>
        public Flowable InterleaveSecondGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = BindFirstName(exp, cframe, env, globals);
            return matches.interleave(new GenericPromise(this, 11,
                    new object[] { exp, cframe, env, globals }));
        }
        public Flowable ContinueSecondGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchThirdGroup(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Y to exp when exp is a Fixnum under env, and returns the extended frame itself as
        /// the Flowable result. Any other exp yields the empty stream.
        /// </summary>
        public Flowable BindFirstName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (AMHelper.isType(SymbolCatalog.Fixnum, exp, env, globals))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, exp));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// This is the second reading of y: a ColonParen form whose single operand is a Fixnum.
        /// </summary>
        public Flowable MatchThirdGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen)) != null)
            {
                return BindThirdItem(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one operand, and that operand must be a Fixnum. (ColonParen 4) binds
        /// Y=4, while (ColonParen) and (ColonParen 4 5) fail.
        /// </summary>
        public Flowable BindThirdItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil
                && AMHelper.isType(SymbolCatalog.Fixnum, exp.car, env, globals))
            {
                return cframe.addBinding(new Binding(SymbolCatalog.Y, exp.car));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first ColonPlus operand of clause 3 must be a ColonMinus form.
        /// </summary>
        public Flowable MatchFourthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonMinus)) != null)
            {
                return BindFourthPair(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty ColonMinus operand list fails at once, before anything is bound.
        /// </summary>
        public Flowable BindFourthPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            // Symbolic1 takes the first ColonMinus operand with no type check.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Symbolic1, exp.car));
            exp = exp.cdr;
            // Exactly one more operand must follow, and it must be the ColonParen form.
            // (ColonMinus a) and (ColonMinus a p q) both fail here.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchFifthGroup(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The second ColonMinus operand must be a ColonParen form; ParseFifthTail checks that it
        /// has a single operand.
        /// </summary>
        public Flowable MatchFifthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen)) != null)
            {
                return ParseFifthTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable ParseFifthTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchFifthItem(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Inside that ColonParen there must be a ColonPlus form.
        /// </summary>
        public Flowable MatchFifthItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonPlus)) != null)
            {
                return BindFifthPair(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty ColonPlus operand list fails before Symbolic2 is bound.
        /// </summary>
        public Flowable BindFifthPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            // Symbolic2 takes the first ColonPlus operand unchecked. Exactly one more operand, the
            // x value, must follow.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Symbolic2, exp.car));
            exp = exp.cdr;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return InterleaveFifthGroup(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Reads X in the same two ways that InterleaveSecondGroup reads Y. Label 10 defers the
        /// ColonParen reading, starting from the unextended cframe.
        /// </summary>
        public Flowable InterleaveFifthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = BindFifthName(exp, cframe, env, globals);
            return matches.interleave(new GenericPromise(this, 10,
                    new object[] { exp, cframe, env, globals }));
        }
        public Flowable ContinueFifthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSixthGroup(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds X when exp is a Fixnum; otherwise it yields the empty stream.
        /// </summary>
        public Flowable BindFifthName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (AMHelper.isType(SymbolCatalog.Fixnum, exp, env, globals))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchSixthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen)) != null)
            {
                return BindSixthItem(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds X from a single Fixnum inside ColonParen, so (ColonParen 2) gives X=2.
        /// </summary>
        public Flowable BindSixthItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil
                && AMHelper.isType(SymbolCatalog.Fixnum, exp.car, env, globals))
            {
                return cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds clause 3's result by applying CiArithRules to a one-element list holding
        /// ColonPlus of (ColonParen of (ColonMinus of Symbolic1 Symbolic2)) and (Minus of Y X).
        /// With X=2 and Y=7, Minus is applied to (7 2). Each crossCons chain ending in Compound.nil
        /// forms an argument list, and every apply is called with a null exp.
        /// </summary>
        public Flowable BuildMainPattern(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CiArithRules).apply(
                env.lookupVariable(SymbolCatalog.ColonPlus).apply(
                    env.lookupVariable(SymbolCatalog.ColonParen).apply(
                        env.lookupVariable(SymbolCatalog.ColonMinus).apply(
                            env.lookupVariable(SymbolCatalog.Symbolic1).crossCons(
                                env.lookupVariable(SymbolCatalog.Symbolic2).crossCons(Compound.nil)),
                            null, globals).crossCons(Compound.nil),
                        null, globals).crossCons(
                        env.lookupVariable(SymbolCatalog.Minus).apply(
                            env.lookupVariable(SymbolCatalog.Y).crossCons(
                                env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil)),
                            null, globals).crossCons(Compound.nil)),
                    null, globals).crossCons(Compound.nil),
                null, globals);
        }

        /// <summary>
        /// Clause 2 starts like clause 3, except that the single argument itself must be the
        /// ColonMinus form, with no ColonPlus around it.
        /// </summary>
        public Flowable ParseSeventhGroup(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchSeventhItem(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchSeventhItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonMinus)) != null)
            {
                return BindSeventhPair(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds Symbolic1 unchecked as BindFourthPair does, then requires exactly one more
        /// operand, the ColonParen form.
        /// </summary>
        public Flowable BindSeventhPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Symbolic1, exp.car));
            exp = exp.cdr;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchEighthGroup(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchEighthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen)) != null)
            {
                return ParseEighthTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The ColonParen must hold exactly one operand, which must be a ColonPlus form.
        /// </summary>
        public Flowable ParseEighthTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchNinthGroup(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchNinthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonPlus)) != null)
            {
                return BindNinthPair(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds Symbolic2 unchecked, then passes the last ColonPlus operand to the two-way X
        /// match. Operand lists of length other than two fail.
        /// </summary>
        public Flowable BindNinthPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Symbolic2, exp.car));
            exp = exp.cdr;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return InterleaveNinthGroup(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 8 defers the ColonParen reading of x; both readings start from the same incoming
        /// cframe.
        /// </summary>
        public Flowable InterleaveNinthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = BindNinthName(exp, cframe, env, globals);
            return matches.interleave(new GenericPromise(this, 8,
                    new object[] { exp, cframe, env, globals }));
        }
        public Flowable ContinueNinthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchTenthGroup(exp, cframe, env, globals);
        }
        public Flowable BindNinthName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (AMHelper.isType(SymbolCatalog.Fixnum, exp, env, globals))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchTenthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen)) != null)
            {
                return BindTenthItem(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires a single Fixnum inside the ColonParen, which binds X.
        /// </summary>
        public Flowable BindTenthItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil
                && AMHelper.isType(SymbolCatalog.Fixnum, exp.car, env, globals))
            {
                return cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds clause 2's result by applying CiArithRules to a list holding ColonMinus of
        /// (ColonParen of (ColonMinus of Symbolic1 Symbolic2)) and X. With X=2, the outer
        /// ColonMinus receives the ColonParen result followed by 2.
        /// </summary>
        public Flowable BuildSecondPattern(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CiArithRules).apply(
                env.lookupVariable(SymbolCatalog.ColonMinus).apply(
                    env.lookupVariable(SymbolCatalog.ColonParen).apply(
                        env.lookupVariable(SymbolCatalog.ColonMinus).apply(
                            env.lookupVariable(SymbolCatalog.Symbolic1).crossCons(
                                env.lookupVariable(SymbolCatalog.Symbolic2).crossCons(Compound.nil)),
                            null, globals).crossCons(Compound.nil),
                        null, globals).crossCons(
                        env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil)),
                    null, globals).crossCons(Compound.nil),
                null, globals);
        }

        /// <summary>
        /// Clause 1 takes one argument, which must be a ColonMinus form.
        /// </summary>
        public Flowable ParseEleventhGroup(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchEleventhItem(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchEleventhItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonMinus)) != null)
            {
                return ChainEleventhGroup(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first ColonMinus operand as X through BuildFourteenthStream, then continues
        /// each frame through label 6 on the remaining operands. An empty operand list yields no
        /// frames.
        /// </summary>
        public Flowable ChainEleventhGroup(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matches = BuildFourteenthStream(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 6,
                        new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one operand must remain for Y. Both (ColonMinus 5), which leaves nothing, and
        /// (ColonMinus 5 3 1), which leaves two, fail here.
        /// </summary>
        public Flowable ParseTwelfthGroup(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return InterleaveTwelfthGroup(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Y may be a bare Fixnum or, through label 5, a ColonParen-wrapped Fixnum.
        /// </summary>
        public Flowable InterleaveTwelfthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = BindTwelfthName(exp, cframe, env, globals);
            return matches.interleave(new GenericPromise(this, 5,
                    new object[] { exp, cframe, env, globals }));
        }
        public Flowable ContinueTwelfthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchThirteenthGroup(exp, cframe, env, globals);
        }
        public Flowable BindTwelfthName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (AMHelper.isType(SymbolCatalog.Fixnum, exp, env, globals))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, exp));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchThirteenthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen)) != null)
            {
                return BindThirteenthItem(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindThirteenthItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For example, (ColonParen 3) binds Y=3, while a ColonParen with no operand or a
            // non-Fixnum operand fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil
                && AMHelper.isType(SymbolCatalog.Fixnum, exp.car, env, globals))
            {
                return cframe.addBinding(new Binding(SymbolCatalog.Y, exp.car));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// X may be a bare Fixnum or, through label 4, a ColonParen-wrapped Fixnum. Both readings
        /// start from the incoming frame.
        /// </summary>
        public Flowable BuildFourteenthStream(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = BindFourteenthName(exp, cframe, env, globals);
            return matches.interleave(new GenericPromise(this, 4,
                    new object[] { exp, cframe, env, globals }));
        }
        public Flowable ContinueFourteenthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFifteenthGroup(exp, cframe, env, globals);
        }
        public Flowable BindFourteenthName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (AMHelper.isType(SymbolCatalog.Fixnum, exp, env, globals))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchFifteenthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen)) != null)
            {
                return BindFifteenthItem(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// A single Fixnum inside ColonParen binds X; anything else yields the empty stream.
        /// </summary>
        public Flowable BindFifteenthItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil
                && AMHelper.isType(SymbolCatalog.Fixnum, exp.car, env, globals))
            {
                return cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Clause 1's result is Minus applied to (X Y): with X=5 and Y=3, the argument list is (5
        /// 3).
        /// </summary>
        public Flowable BuildThirdPattern(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.Minus).apply(
                env.lookupVariable(SymbolCatalog.X).crossCons(
                    env.lookupVariable(SymbolCatalog.Y).crossCons(Compound.nil)),
                null, globals);
        }

        /// <summary>
        /// Clause 0 repeats clause 1's matching with its own methods, starting from an empty frame
        /// and a single-element args list.
        /// </summary>
        public Flowable ParseSixteenthGroup(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchSixteenthItem(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchSixteenthItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonMinus)) != null)
            {
                return ChainSixteenthGroup(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches X through BuildNineteenthStream, then continues each frame through label 2 on
        /// the remaining ColonMinus operands.
        /// </summary>
        public Flowable ChainSixteenthGroup(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matches = BuildNineteenthStream(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 2,
                        new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one operand must remain, and it becomes Y.
        /// </summary>
        public Flowable ParseSeventeenthGroup(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return InterleaveSeventeenthGroup(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 1 defers the ColonParen reading of y.
        /// </summary>
        public Flowable InterleaveSeventeenthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = BindSeventeenthName(exp, cframe, env, globals);
            return matches.interleave(new GenericPromise(this, 1,
                    new object[] { exp, cframe, env, globals }));
        }
        public Flowable ContinueSeventeenthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchEighteenthGroup(exp, cframe, env, globals);
        }
        public Flowable BindSeventeenthName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (AMHelper.isType(SymbolCatalog.Fixnum, exp, env, globals))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, exp));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchEighteenthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen)) != null)
            {
                return BindEighteenthItem(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindEighteenthItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil
                && AMHelper.isType(SymbolCatalog.Fixnum, exp.car, env, globals))
            {
                return cframe.addBinding(new Binding(SymbolCatalog.Y, exp.car));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 0 defers the ColonParen reading of x; both readings start from the incoming frame.
        /// </summary>
        public Flowable BuildNineteenthStream(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = BindNineteenthName(exp, cframe, env, globals);
            return matches.interleave(new GenericPromise(this, 0,
                    new object[] { exp, cframe, env, globals }));
        }
        public Flowable ContinueNineteenthGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchTwentiethGroup(exp, cframe, env, globals);
        }
        public Flowable BindNineteenthName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (AMHelper.isType(SymbolCatalog.Fixnum, exp, env, globals))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchTwentiethGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen)) != null)
            {
                return BindTwentiethItem(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindTwentiethItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil
                && AMHelper.isType(SymbolCatalog.Fixnum, exp.car, env, globals))
            {
                return cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds the same way as BuildThirdPattern: Minus applied to (X Y), looked up in the
        /// adjoined environment.
        /// </summary>
        public Flowable BuildFourthPattern(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.Minus).apply(
                env.lookupVariable(SymbolCatalog.X).crossCons(
                    env.lookupVariable(SymbolCatalog.Y).crossCons(Compound.nil)),
                null, globals);
        }
    }
}
