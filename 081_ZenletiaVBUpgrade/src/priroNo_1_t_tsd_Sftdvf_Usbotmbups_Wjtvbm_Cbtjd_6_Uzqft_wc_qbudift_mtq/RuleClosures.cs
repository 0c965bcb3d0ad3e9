/*
 * Implements four list-rewriting rules as one closure type, with closureid choosing which rule
 * apply runs. Each rule matches its argument list into binding frames, adjoins a frame onto the
 * closure environment and builds a result by looking up the bound symbols. Matching is written in
 * continuation style: a matcher returns a frame, a stream of frames or KStream.theEmptyStream, and
 * later steps are queued as GenericInternalFunction or GenericPromise objects that carry a numeric
 * label and a state array and come back through call. The nested SeqMatcher uses the same scheme
 * for the inner Seq form and is handed to MatchSchArgs by rule 3. The label and the state array
 * layout at each place a continuation is built must stay in step with the call switch that unpacks
 * them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq
{
    /// <summary>
    /// Closure whose apply dispatches on closureid. Rule 3 rewrites a Seq holding two adjacent
    /// DefList forms into one DefList. Rule 2 records a name in GlobalNewindexVariables. Rule 1
    /// turns (x (Paren y)) into a Valinarray call on x and y. Rule 0 turns a list containing a
    /// StringAppend of MinusOneName and DotName into nil.
    /// </summary>
    [Serializable]
    public class RuleClosures
        : ClosureAtom
    {
        /// <summary>
        /// Stores only the rule id and the environment, which goes to the base class; globals is
        /// not kept, so getcopy passing null loses nothing.
        /// </summary>
        public RuleClosures(int cid, Environment env, Globals globals)
            : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Rule selector read by apply; only the values 0 to 3 have a case there.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Matcher for the Seq form inside rule 3. It succeeds on (Seq S1... (DefList m seg1)
        /// (DefList m seg2) S2...), where both DefLists share the first argument (bound to Mods)
        /// and each segment is a non-empty run of two-argument Def forms. Every Def in both runs
        /// must have the same second argument, which is bound to Type. It also binds S1, D1, D2 and
        /// S2, which BuildExpansion later reads.
        /// </summary>
        [Serializable]
        public class SeqMatcher
            : SchMatcherFunc
        {
            /// <summary>
            /// Environment given at construction; the matching methods below use the env passed to
            /// each call instead.
            /// </summary>
            private Environment env = null;

            public SeqMatcher(Environment e) {
                this.env = e;
            }

            /// <summary>
            /// wfeFunctorCheckExpression is asked for a Seq form. A null result fails with the
            /// empty stream; otherwise the Seq's arguments (its cdr) are matched.
            /// </summary>
            public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Seq)) != null)
                {
                    return MatchExpressionBody(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Starts the prefix search with the segment start and the current position both at the
            /// first argument, so S1 begins empty.
            /// </summary>
            public Flowable MatchExpressionBody(Compound exp, Frame cframe, Environment env, Globals globals) {
                return MatchExpressionSequence(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Finds S1 as a prefix of growing length. S1 is bound to a SegmentAtom from iseg to
            /// exp, and setEnd widens it as exp advances. At the first position where
            /// MatchExpressionList yields frames, those frames are returned interleaved with a
            /// promise (label 6) that retries one element later. Example: for (a b c) it first
            /// tries a with S1 empty; if that succeeds, the promise later tries b with S1 = (a).
            /// </summary>
            public Flowable MatchExpressionSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                // Frame from before S1 was added; the promise resumes from it so that a later
                // attempt does not stack a second S1 binding.
                Frame cframephi0001 = cframe;
                Flowable tempResult0 = null;
                SegmentAtom seg = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
                while ((object)(exp) != (object)(Compound.nil))
                {
                    if ((object)(tempResult0 = MatchExpressionList(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        Flowable tempCasting0 = tempResult0;
                        // State layout must match case 6 of call: current position, segment start,
                        // saved frame, env, globals. Case 6 steps to the cdr itself.
                        GenericPromise p = new GenericPromise(this, 6, new object[] {exp, iseg, cframephi0001, env, globals});
                        return tempCasting0.interleave(p);
                    }
                    exp = exp.cdr;
                    // Widens the S1 segment already held in cframe. No frame holding this seg has
                    // been handed out yet, because a match returns immediately.
                    seg.setEnd(exp);
                }

                // Reached only when every position failed; exp is now nil, so MatchExpressionList
                // yields the empty stream.
                return MatchExpressionList(exp, cframe, env, globals);
            }

            /// <summary>
            /// The element at the current position must be the first DefList (MatchBoundHead). Each
            /// resulting frame goes through label 5 to MatchSecondExpression, which checks the very
            /// next element, so the two DefLists must be adjacent.
            /// </summary>
            public Flowable MatchExpressionList(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp) != (object)(Compound.nil))
                {
                    Flowable tempCasting1 = MatchBoundHead(exp.car, cframe, env, globals);
                    GenericInternalFunction tempCasting2 = new GenericInternalFunction(this, 5, new object[] {exp.cdr, env, globals});
                    return tempCasting1.flatmap(tempCasting2);
                }
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// The element right after the first DefList must be a second DefList with the same
            /// Mods and Type. Each frame from that goes through label 4 to MatchNamedTail.
            /// </summary>
            public Flowable MatchSecondExpression(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp) != (object)(Compound.nil))
                {
                    Flowable tempCasting3 = MatchNamedHead(exp.car, cframe, env, globals);
                    GenericInternalFunction tempCasting4 = new GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals});
                    return tempCasting3.flatmap(tempCasting4);
                }
                return KStream.theEmptyStream;
            }

            public Flowable MatchNamedTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindNamedTail(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Binds S2 to a segment from exp to nil, that is, every element after the second
            /// DefList, possibly none. The extended frame itself is returned as the result.
            /// </summary>
            public Flowable BindNamedTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
            }

            /// <summary>
            /// The second element must be a DefList form; its arguments go to MatchNamedValue.
            /// </summary>
            public Flowable MatchNamedHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefList)) != null)
                {
                    return MatchNamedValue(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Accepts (m seg) only when m is equalp to the Mods bound by the first DefList and
            /// exactly one argument follows it. The second test passes only when exp is non-nil and
            /// exp.cdr is nil. Example: with Mods bound to m1, (m1 S) goes on with S, while (m2 S)
            /// and (m1 S z) fail.
            /// </summary>
            public Flowable MatchNamedValue(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (!(((object)(exp) == (object)(Compound.nil)) || (!cframe.getBinding(Symbols.Mods).firstValue().equalp(exp.car))))
                {
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }

                if (!(((object)(exp) == (object)(Compound.nil)) || ((object)(exp.cdr) != (object)(Compound.nil))))
                {
                    return MatchSegmentValue(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }

            }

            /// <summary>
            /// The last DefList argument must already be a SegmentAtom; its element list is then
            /// matched.
            /// </summary>
            public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp) is SegmentAtom)
                {
                    return MatchSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }

            }

            /// <summary>
            /// An empty segment fails. The first element must be a Def form whose second argument
            /// agrees with Type. The rest goes through label 3 to MatchSegmentLoop, with the
            /// segment start at this first element so that D2 covers the whole list.
            /// </summary>
            public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp) != (object)(Compound.nil))
                {
                    Flowable tempCasting5 = MatchSegmentElement(exp.car, cframe, env, globals);
                    GenericInternalFunction tempCasting6 = new GenericInternalFunction(this, 3, new object[] {exp.cdr, exp, env, globals});
                    return tempCasting5.flatmap(tempCasting6);
                }
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// Requires every remaining element to be a Def form whose second argument equals Type,
            /// widening D2 (which starts at iseg) as it goes. A single-frame result replaces
            /// refphi0000 and the loop continues; a multi-frame result continues per frame through
            /// label 2. A failing element reaches FinishSegment with exp not yet nil, which gives
            /// the empty stream, so only a run to the end succeeds.
            /// </summary>
            public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                Flowable frtn = null;
                // Items are tested against the frame without D2, while cframe with D2 is what gets
                // returned. Both carry the same bindings, because Type is already bound on every
                // path here and the item check then adds nothing.
                Frame refphi0000 = cframe;
                SegmentAtom seg = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(Symbols.D2, seg));
                while ((object)(exp) != (object)(Compound.nil))
                {
                    if ((object)(frtn = MatchSegmentItem(exp.car, refphi0000, env, globals)) != KStream.theEmptyStream)
                    {
                        exp = exp.cdr;
                        if (frtn.isSingletonStream())
                        {
                            refphi0000 = (Frame)(object)frtn.getHead();
                        }
                        else
                        {
                            Flowable tempCasting7 = frtn;
                            GenericInternalFunction tempCasting8 = new GenericInternalFunction(this, 2, new object[] {exp, iseg, env, globals});
                            return tempCasting7.flatmap(tempCasting8);
                        }
                    }
                    else
                    {
                        return FinishSegment(exp, cframe, env, globals);
                    }

                    seg.setEnd(exp);
                }

                return FinishSegment(exp, cframe, env, globals);
            }

            /// <summary>
            /// Check applied to each element after the first in the second segment.
            /// </summary>
            public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchSegmentHead(exp, cframe, env, globals);
            }

            /// <summary>
            /// Check applied to the first element of the second segment.
            /// </summary>
            public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchOptionalHead(exp, cframe, env, globals);
            }

            /// <summary>
            /// Succeeds with cframe only when the whole list was consumed; any leftover element
            /// means failure.
            /// </summary>
            public Flowable FinishSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)exp == (object)Compound.nil)
                    return cframe;
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// The item must be a Def form; its arguments go to MatchOptionalValue.
            /// </summary>
            public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Def)) != null)
                {
                    return MatchOptionalValue(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            
            }

            /// <summary>
            /// Needs exactly two arguments. The first is skipped and the second is compared with
            /// equalp to the bound Type, or bound as Type when none exists yet. Example: (x T)
            /// passes when Type is T and fails when Type is U. The input frame comes back unchanged
            /// unless Type had to be added.
            /// </summary>
            public Flowable MatchOptionalValue(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp.Length() == 2)
                {
                    exp = exp.cdr;
                    if ((object)(cframe.getValue(Symbols.Type)) != null)
                    {
                        if (!cframe.getBinding(Symbols.Type).firstValue().equalp(exp.car))
                        {
                            return KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
                    }

                    exp = exp.cdr;
                    return cframe;
                }
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// The first element of the second segment must be a Def form; its arguments go to
            /// MatchOptionalTail.
            /// </summary>
            public Flowable MatchOptionalHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Def)) != null)
                {
                    return MatchOptionalTail(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Same test as MatchOptionalValue. Through MatchSecondExpression, Type is already
            /// bound by the first DefList, so this compares rather than binds.
            /// </summary>
            public Flowable MatchOptionalTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp.Length() == 2)
                {
                    exp = exp.cdr;
                    if ((object)(cframe.getValue(Symbols.Type)) != null)
                    {
                        if (!cframe.getBinding(Symbols.Type).firstValue().equalp(exp.car))
                        {
                            return KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
                    }

                    exp = exp.cdr;
                    return cframe;
                }
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// The first DefList of the pair must be a DefList form; its arguments go to
            /// MatchBoundTail.
            /// </summary>
            public Flowable MatchBoundHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefList)) != null)
                {
                    return MatchBoundTail(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }

            }

            /// <summary>
            /// Binds Mods to the first argument without any check, then requires exactly one more
            /// argument, the segment. Example: (m S) binds Mods to m and goes on with S; (m) or (m
            /// S z) fail.
            /// </summary>
            public Flowable MatchBoundTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp) != (object)(Compound.nil))
                {
                    cframe = cframe.addBinding(new Binding(Symbols.Mods, exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }

                if (!(((object)(exp) == (object)(Compound.nil)) || ((object)(exp.cdr) != (object)(Compound.nil))))
                {
                    return MatchBoundSegment(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }

            }

            /// <summary>
            /// The segment argument must be a SegmentAtom; its element list is then matched.
            /// </summary>
            public Flowable MatchBoundSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp) is SegmentAtom)
                {
                    return MatchBoundList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }

            }

            /// <summary>
            /// An empty segment fails. The first element sets Type through MatchBoundPrefix. The
            /// rest must agree with it in MatchBoundLoop (label 1), with D1 starting at this first
            /// element.
            /// </summary>
            public Flowable MatchBoundList(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp) != (object)(Compound.nil))
                {
                    Flowable tempCasting9 = MatchBoundElement(exp.car, cframe, env, globals);
                    GenericInternalFunction tempCasting10 = new GenericInternalFunction(this, 1, new object[] {exp.cdr, exp, env, globals});
                    return tempCasting9.flatmap(tempCasting10);
                }
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// Same loop as MatchSegmentLoop but for D1, using MatchBoundValue for each element. A
            /// multi-frame result continues through label 0. Items are matched against the frame
            /// without D1, which adds nothing, since MatchBoundValue never binds.
            /// </summary>
            public Flowable MatchBoundLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                Flowable frtn = null;
                Frame refphi0000 = cframe;
                SegmentAtom seg = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(Symbols.D1, seg));
                while ((object)(exp) != (object)(Compound.nil))
                {
                    if ((object)(frtn = MatchBoundItem(exp.car, refphi0000, env, globals)) != KStream.theEmptyStream)
                    {
                        exp = exp.cdr;
                        if (frtn.isSingletonStream())
                        {
                            refphi0000 = (Frame)(object)frtn.getHead();
                        }
                        else
                        {
                            Flowable tempCasting11 = frtn;
                            GenericInternalFunction tempCasting12 = new GenericInternalFunction(this, 0, new object[] {exp, iseg, env, globals});
                            return tempCasting11.flatmap(tempCasting12);
                        }
                    }
                    else
                    {
                        return FinishBound(exp, cframe, env, globals);
                    }

                    seg.setEnd(exp);
                }

                return FinishBound(exp, cframe, env, globals);
            }

            /// <summary>
            /// Check applied to each element after the first in the first segment.
            /// </summary>
            public Flowable MatchBoundItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchBoundHeadCheck(exp, cframe, env, globals);
            }

            /// <summary>
            /// Check applied to the first element of the first segment.
            /// </summary>
            public Flowable MatchBoundElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchBoundPrefix(exp, cframe, env, globals);
            }

            /// <summary>
            /// Succeeds with cframe only when every element of the first segment matched.
            /// </summary>
            public Flowable FinishBound(Compound exp, Frame cframe, Environment env, Globals globals) {
                if ((object)exp == (object)Compound.nil)
                    return cframe;
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// The item must be a Def form; its arguments go to MatchBoundValue.
            /// </summary>
            public Flowable MatchBoundHeadCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Def)) != null)
                {
                    return MatchBoundValue(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }

            }

            /// <summary>
            /// Two-argument check like MatchOptionalValue, but it never binds. getBinding(Type) is
            /// read directly, so Type must already be in the frame; it is, because BindSingleValue
            /// set it for the first element.
            /// </summary>
            public Flowable MatchBoundValue(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp.Length() == 2)
                {
                    exp = exp.cdr;
                    if (!cframe.getBinding(Symbols.Type).firstValue().equalp(exp.car))
                    {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    return cframe;
                }
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// The first element must be a Def form; its arguments go to BindSingleValue.
            /// </summary>
            public Flowable MatchBoundPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Def)) != null)
                {
                    return BindSingleValue(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Takes the second of exactly two arguments as Type and adds it without looking for an
            /// existing binding. This fixes the Type that every other Def in both segments must
            /// share.
            /// </summary>
            public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp.Length() == 2)
                {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// Continuation dispatcher for the labels created above. Label 6 resumes the S1 prefix
            /// search one element further from its saved frame. Labels 5 and 4 take the frame
            /// produced by the previous step as arg. Labels 3 and 2 resume MatchSegmentLoop, and
            /// labels 1 and 0 resume MatchBoundLoop, all with state {rest, segment start, env,
            /// globals}.
            /// </summary>
            public override Flowable call(int label, Object[] state, Sexp arg) {
                Flowable frtn = null;
                switch (label)
                {
                    case 6:
                        frtn = MatchExpressionSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                        break;
                    case 5:
                        frtn = MatchSecondExpression((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    case 4:
                        frtn = MatchNamedTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    case 3:
                        frtn = MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                        break;
                    case 2:
                        frtn = MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                        break;
                    case 1:
                        frtn = MatchBoundLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                        break;
                    case 0:
                        frtn = MatchBoundLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                        break;
                }
                return frtn;
            }

            /// <summary>
            /// SchMatcherFunc entry point; it delegates to MatchExpression.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchExpression(exp, cframe, env, globals);
            }

        }

        /// <summary>
        /// Continuations for the outer rules. Labels 6, 3 and 2 receive a match result as arg,
        /// adjoin its head frame onto the closure environment, store that environment in the static
        /// InternalFunction.addjoinresult and build the rule 3, 1 or 0 result from it. Label 5
        /// resumes MatchSequence and label 1 resumes MatchPrefixSegment one element further from
        /// the saved frame. Labels 4 and 0 bind the remaining tail on the frame passed as arg.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable frtn = null;
            switch (label)
            {
                case 6:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    frtn = BuildExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 5:
                    frtn = MatchSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 4:
                    frtn = MatchTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    frtn = EmitResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    frtn = EmptyResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    frtn = MatchPrefixSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    frtn = MatchBindRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return frtn;
        }

        /// <summary>
        /// Runs the rule chosen by closureid on args. On a match only the head frame is used,
        /// unless exp is Symbols.CallXOperator; then flatmap applies the builder to every frame
        /// through the call label 6, 3 or 2. Rule 2 has no CallXOperator branch and uses the head
        /// frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable frtn = null;
            Flowable bindings = null;
            switch (closureid)
            {
                case 3:
                    bindings = MatchAll(args, env, globals);
                    // Failure is signalled by the shared KStream.theEmptyStream instance, so the
                    // test compares references.
                    if ((object)bindings != (object)KStream.theEmptyStream)
                    {
                        if ((object)exp != (object)Symbols.CallXOperator)
                        {
                            frtn = BuildExpansion(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        }
                        else
                        {
                            frtn = bindings.flatmap(new GenericInternalFunction(this, 6, new object[] {globals}));
                        }
                    }
                    break;
                case 2:
                    bindings = MatchSingle(args, env, globals);
                    if ((object)bindings != (object)KStream.theEmptyStream)
                    {
                        frtn = RecordUnique(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 1:
                    bindings = MatchPair(args, env, globals);
                    if ((object)bindings != (object)KStream.theEmptyStream)
                    {
                        if ((object)exp != (object)Symbols.CallXOperator)
                        {
                            frtn = EmitResult(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        }
                        else
                        {
                            frtn = bindings.flatmap(new GenericInternalFunction(this, 3, new object[] {globals}));
                        }
                    }
                    break;
                case 0:
                    bindings = MatchPrefix(args, env, globals);
                    if ((object)bindings != (object)KStream.theEmptyStream)
                    {
                        if ((object)exp != (object)Symbols.CallXOperator)
                        {
                            frtn = EmptyResult(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        }
                        else
                        {
                            frtn = bindings.flatmap(new GenericInternalFunction(this, 2, new object[] {globals}));
                        }
                    }
                    break;
            }
            // Failure path for all four rules. With CallXOperator the result is the empty stream,
            // a SymbolAtom exp is returned as the result itself, and any other exp raises
            // OutOfTheLanguageException.
            if ((object)bindings == (object)KStream.theEmptyStream)
            {
                if ((object)exp == (object)Symbols.CallXOperator)
                {
                    frtn = KStream.theEmptyStream;
                }
                else if ((object)exp is SymbolAtom)
                {
                    frtn = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return frtn;
        }

        /// <summary>
        /// Gives the same rule bound to another environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosures(closureid, env, null);
        }

       
        /// <summary>
        /// Rule 3 pattern: (Decl... sch Handl...), where sch is one element accepted by MatchFirst.
        /// Matching starts from an empty PairFrame.
        /// </summary>
        public Flowable MatchAll(Compound exp, Environment env, Globals globals)
        {
            Frame f = PairFrame.nil;
            return MatchSequence(exp, exp, f, env, globals);
        }

        
        /// <summary>
        /// Same prefix search as SeqMatcher.MatchExpressionSequence, binding the prefix to Decl.
        /// The promise uses label 5 and resumes from the frame saved before Decl was bound, one
        /// element further on.
        /// </summary>
        public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframephi0001 = cframe;
            Flowable tempResult0 = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Decl, seg));
            while ((object)(exp) != (object)(Compound.nil))
            {
                if ((object)(tempResult0 = MatchFirst(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable tempCasting13 = tempResult0;
                    GenericPromise tempCasting14 = new GenericPromise(this, 5, new object[] {exp, iseg, cframephi0001, env, globals});
                    return tempCasting13.interleave(tempCasting14);
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }

            return MatchFirst(exp, cframe, env, globals);
        }

       
        /// <summary>
        /// Passes the element at the current position to MatchSchArgs with a one-entry
        /// SchMatcherFuncList holding a new SeqMatcher. Each frame from that is passed on to a
        /// SchMatcherInternalFunction built with Symbols.Sch and the same element. Every surviving
        /// frame continues through label 4, which binds Handl to the elements after this one.
        /// </summary>
        public Flowable MatchFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp) != (object)(Compound.nil))
            {
                Flowable tempCasting15 = new MatchSchArgs().apply(new SchMatcherFuncList(new SeqMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new SeqMatcher(env), null), exp.car, env));
                GenericInternalFunction tempCasting16 = new GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals});
                return tempCasting15.flatmap(tempCasting16);
            }
            return KStream.theEmptyStream;

        }

       
        public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTail(exp, exp, cframe, env, globals);
        }

      
        /// <summary>
        /// Binds Handl to every element after the matched one, possibly none, and returns the frame
        /// as the result.
        /// </summary>
        public Flowable BindTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Handl, new SegmentAtom(exp, Compound.nil)));
        }

      
        /// <summary>
        /// Rebuilds the rule 3 form with the two DefList runs merged. VbSubDecl is applied to
        /// Decl..., then Caret applied to Sch and Seq(S1..., DefList(Mods, Segment(D1..., D2...)),
        /// S2...), then Handl.... Variables bound to segments are joined with crossAppend and
        /// single values with crossCons. So one step turns one adjacent DefList pair into one
        /// DefList holding both runs.
        /// </summary>
        public Flowable BuildExpansion(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.VbSubDecl).apply(env.lookupVariable(Symbols.Decl).crossAppend(env.lookupVariable(Symbols.Caret).apply(env.lookupVariable(Symbols.Sch).crossCons(env.lookupVariable(Symbols.Seq).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.DefList).apply(env.lookupVariable(Symbols.Mods).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.D1).crossAppend(env.lookupVariable(Symbols.D2).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Handl).crossAppend(Compound.nil))), null, globals);
        }

       
        /// <summary>
        /// Rule 2 pattern: exactly one argument, bound to NewVarName; an empty list or two or more
        /// arguments fail.
        /// </summary>
        public Flowable MatchSingle(Compound exp, Environment env, Globals globals)
        {
            Frame f = PairFrame.nil;
            if (!(((object)exp == (object)Compound.nil) || (!((object)(exp.cdr) == (object)Compound.nil))))
            {
                f = f.addBinding(new Binding(Symbols.NewVarName, exp.car));
                return f;
            }
            return KStream.theEmptyStream;
        }

      
        /// <summary>
        /// Asks SegmentIncludesP whether NewVarName is already in GlobalNewindexVariables. When the
        /// head of the answer is Globals.FALSE, the variable is set to Segment applied to the old
        /// list with the name appended; otherwise nothing changes. forceAllSolutions makes the
        /// chosen branch run now. The name is returned either way. Example: with (i j), name k
        /// gives (i j k), while name i leaves (i j).
        /// </summary>
        public Flowable RecordUnique(Environment env, Globals globals)
        {
            (((object)env.lookupVariable(Symbols.SegmentIncludesP).apply(env.lookupVariable(Symbols.NewVarName).crossCons(env.lookupVariable(Symbols.GlobalNewindexVariables).crossCons(Compound.nil)), null, globals).getHead() == (object)Globals.FALSE) ? env.setVariable(Symbols.GlobalNewindexVariables, env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.GlobalNewindexVariables).crossAppend(env.lookupVariable(Symbols.NewVarName).crossCons(Compound.nil)), null, globals)) : Compound.nil).forceAllSolutions();
            return env.lookupVariable(Symbols.NewVarName);
        }

       
        /// <summary>
        /// Rule 1 pattern: exactly two arguments, the first bound to X and the second a Paren form
        /// passed to MatchWrapped. Example: (a (Paren b)) binds X to a and Y to b.
        /// </summary>
        public Flowable MatchPair(Compound exp, Environment env, Globals globals)
        {
            Frame f = PairFrame.nil;
            bool b = (((object)exp) == (object)Compound.nil);
            if (!b)
            {
                f = f.addBinding(new Binding(Symbols.X, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // b is true on failure: no second argument, or more than two in all.
            b = ((object)exp == (object)Compound.nil) || (!((object)(exp.cdr) == (object)Compound.nil));
            if (!b)
            {
                return MatchWrapped(exp.car, f, env, globals);
            }
            return KStream.theEmptyStream;
        }

      
        /// <summary>
        /// The second argument must be a Paren form; its arguments go to BindSingle.
        /// </summary>
        public Flowable MatchWrapped(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Paren)) != null)
            {
                return BindSingle(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// The Paren form must hold exactly one argument, which is bound to Y.
        /// </summary>
        public Flowable BindSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)(exp) == (object)(Compound.nil) || (!((object)(exp.cdr) == (object)(Compound.nil)))))
            {
                cframe = cframe.addBinding(new Binding(Symbols.Y, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

      
        /// <summary>
        /// Calls Valinarray with X and Y as its two arguments.
        /// </summary>
        public Flowable EmitResult(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.Valinarray).apply(env.lookupVariable(Symbols.X).crossCons(env.lookupVariable(Symbols.Y).crossCons(Compound.nil)), null, globals);
        }

       
        /// <summary>
        /// Rule 0 pattern: (S0... (StringAppend MinusOneName DotName e) S1...), searched left to
        /// right from an empty frame.
        /// </summary>
        public Flowable MatchPrefix(Compound exp, Environment env, Globals globals)
        {
            Frame f = PairFrame.nil;
            return MatchPrefixSegment(exp, exp, f, env, globals);
        }

       
        /// <summary>
        /// Prefix search binding S0; it resumes through label 1 from the saved frame in the same
        /// way as MatchSequence.
        /// </summary>
        public Flowable MatchPrefixSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframephi0001 = cframe;
            Flowable tempResult0 = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S0, seg));
            while ((object)(exp) != (object)(Compound.nil))
            {
                if ((object)(tempResult0 = MatchExpressions(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable tempCasting17 = tempResult0;
                    GenericPromise tempCasting18 = new GenericPromise(this, 1, new object[] {exp, iseg, cframephi0001, env, globals});
                    return tempCasting17.interleave(tempCasting18);
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }

            return MatchExpressions(exp, cframe, env, globals);
        }

       
        /// <summary>
        /// The element at the current position must pass MatchHead; label 0 then binds S1 to the
        /// elements after it.
        /// </summary>
        public Flowable MatchExpressions(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp) != (object)(Compound.nil))
            {
                Flowable tempCasting19 = MatchHead(exp.car, cframe, env, globals);
                GenericInternalFunction tempCasting20 = new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals});
                return tempCasting19.flatmap(tempCasting20);
            }
            return KStream.theEmptyStream;
        }

      
        public Flowable MatchBindRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRemainder(exp, exp, cframe, env, globals);
        }

       
        /// <summary>
        /// Binds S1 to every element after the StringAppend form, possibly none.
        /// </summary>
        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S1, new SegmentAtom(exp, Compound.nil)));
        }

      
        /// <summary>
        /// The element must be a StringAppend form; its arguments go to MatchLetBinding.
        /// </summary>
        public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.StringAppend)) != null)
            {
                return MatchLetBinding(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

      
        /// <summary>
        /// Needs exactly three arguments: the first must be equalp to
        /// OfficeSymbolTable.MinusOneName and the second to OfficeSymbolTable.DotName. The third is
        /// bound to SubExp.
        /// </summary>
        public Flowable MatchLetBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                if (!(exp.car).equalp(OfficeSymbolTable.MinusOneName))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!(exp.car).equalp(OfficeSymbolTable.DotName))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.SubExp, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;

        }

      
        /// <summary>
        /// Rule 0 result: Compound.nil for every match, whatever was bound.
        /// </summary>
        public Flowable EmptyResult(Environment env, Globals globals)
        {
            return Compound.nil;
        }
    }
}
