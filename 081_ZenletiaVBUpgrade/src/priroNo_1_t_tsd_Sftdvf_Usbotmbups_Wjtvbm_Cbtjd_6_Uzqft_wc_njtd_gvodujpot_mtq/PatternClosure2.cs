/*
 * Implements four pattern-matching clauses of a Kablok closure, chosen by closureid. Each clause
 * matches the argument list into a Frame of bindings and then evaluates a body in the closure
 * environment extended with that frame. Matching yields a Flowable of frames, or
 * KStream.theEmptyStream on failure. The list matchers try every split point and defer later
 * alternatives by passing this object, an integer label and a state array to GenericPromise or
 * GenericInternalFunction, which come back through call with that label. Each label and its state
 * layout must therefore agree between the code that builds a continuation and the case in call
 * that unpacks it.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
    [Serializable]
    public class PatternClosure2 : ClosureAtom
    {
        /// <summary>
        /// Selects the clause run by apply and the matching continuation labels; getcopy carries it
        /// over to copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null for it.
        /// </summary>
        public PatternClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// For clause 3 or 2 with a match, only the first frame is used unless exp is
        /// SymbolAtoms.CallXOperator; in that case the body is flatmapped over every frame. Clauses
        /// 1 and 0 always use just the first frame. With no match, a CallXOperator exp gives an
        /// empty stream, a symbol exp is returned as it is, and anything else throws
        /// OutOfTheLanguageException. An unknown closureid leaves yieldresult null, so neither
        /// branch runs and null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable yieldresult = null;
            bool condition;
            switch (closureid)
            {
                case 3:
                    // Binding the whole argument list cannot fail, so this clause always reaches
                    // its body.
                    yieldresult = BindWholeSegment(args, env, globals);
                    condition = yieldresult != KStream.theEmptyStream;
                    if (condition)
                    {
                        condition = exp != SymbolAtoms.CallXOperator;
                        if (!condition)
                        {
                            // The head of the stream is the first matching frame; adjoining it
                            // makes the pattern variables visible to the body.
                            result = LookupSegment(env.adjoin((Frame)yieldresult.getHead()), globals);
                        }
                        else
                        {
                            Flowable f = yieldresult;
                            PatternClosure2 temp_obj = this;
                            int i = 5;
                            object[] state = new object[]{globals};
                            // Label 5 makes call rerun LookupSegment for each frame; globals
                            // travels in state[0] because call gets no globals parameter.
                            result = f.flatmap(new GenericInternalFunction(temp_obj,i,state));
                        }
                    }
                    break;
                case 2:
                    yieldresult = MatchSingleElement(args, env, globals);
                    condition = yieldresult != KStream.theEmptyStream;
                    if (condition)
                    {
                        condition = exp != SymbolAtoms.CallXOperator;
                        if (!condition)
                        {
                            result = ExpandTemplate(env.adjoin((Frame)yieldresult.getHead()), globals);
                        }
                        else
                        {
                            Flowable f = yieldresult;
                            PatternClosure2 temp_obj = this;
                            int i = 4;
                            object[] state = new object[]{globals};
                            // Label 4 makes call run ExpandTemplate for each frame, matching case
                            // 4 in call.
                            result = f.flatmap(new GenericInternalFunction(temp_obj,i,state));
                        }
                    }
                    break;
                case 1:
                    yieldresult = MatchSingleCar(args, env, globals);
                    condition = yieldresult != KStream.theEmptyStream;
                    if (condition)
                    {
                        result = ReturnSingleCar(env.adjoin((Frame)yieldresult.getHead()), globals);
                    }
                    break;
                case 0:
                    yieldresult = MatchFirstElement(args, env, globals);
                    condition = yieldresult != KStream.theEmptyStream;
                    if (condition)
                    {
                        result = ExpandConditional(env.adjoin((Frame)yieldresult.getHead()), globals);
                    }
                    break;
            }
            // Checked after the switch so that clauses 0 through 3 share one failure path.
            condition = yieldresult == KStream.theEmptyStream;
            if (condition)
            {
                condition = exp == SymbolAtoms.CallXOperator;
                if (condition)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    condition = exp is SymbolAtom;
                    if (condition)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Produces a closure with the same clause bound to a different environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PatternClosure2(this.closureid, env, null);
        }
        /// <summary>
        /// Resumes a deferred step. Labels 5 and 4 get a stream in arg and use its head frame.
        /// Labels 3 and 1 resume a segment scan at the element after state[0]. Labels 2 and 0 get a
        /// frame in arg and bind the rest of the list kept in state[0]. An unknown label returns
        /// null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 5:
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult field before use, so the value there is
                    // shared by every caller.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    result = LookupSegment(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 4:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    result = ExpandTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 3:
                    // Starting from cdr skips the split point that was already tried, and
                    // cframecross (state[2]) is the frame from before S1 was bound, so a new S1
                    // segment is bound.
                    result = MatchEllipsisSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 2:
                    result = MatchTailSegment((Compound)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    result = MatchFunctorSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    result = MatchFunctorRest((Compound)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// Binds SymbolAtoms.Whatever to a segment covering the whole argument list, and returns
        /// the resulting frame as a one-element stream.
        /// </summary>
        public Flowable BindWholeSegment(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The SegmentAtom runs from exp to Compound.nil, i.e. to the end of the list.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.Whatever, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable LookupSegment(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.Whatever);
        }
        /// <summary>
        /// Accepts exactly one argument. For example (x) goes on, but () and (x y) give an empty
        /// stream.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool mismatch = (object)exp == Compound.nil ? true : (object)exp.cdr != Compound.nil;
            if (!mismatch)
            {
                return MatchSegmentValue(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The single argument has to be a SegmentAtom; its list value is what gets scanned.
        /// </summary>
        public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchEllipsisSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each position in the list as the place of a %variable form. S1 is bound to the
        /// prefix from iseg up to exp. Because the frame holds sa itself, setEnd widens S1 in step
        /// with exp. At the first position that matches, the results are interleaved with a promise
        /// (label 3) that resumes the scan one element later. An exhausted list ends with
        /// MatchEachElement on nil, which is empty.
        /// </summary>
        public Flowable MatchEllipsisSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Kept so that the resumed scan starts from the frame without this S1 binding.
            Frame cframecross = cframe;
            Flowable yieldresult = null;
            // A fresh SegmentAtom for each call keeps frames already returned from seeing later
            // setEnd changes.
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S1, sa));
            while ((exp != Compound.nil))
            {
                if ((yieldresult = MatchEachElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable f = yieldresult;
                    PatternClosure2 temp_obj = this;
                    int i = 3;
                    object[] state = new object[]{exp, iseg, cframecross, env, globals};
                    return f.interleave(new GenericPromise(temp_obj,i,state));
                }
                exp = exp.cdr;
                sa.setEnd(exp);
            }
            return MatchEachElement(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element at exp against a %variable form, then, through label 2, binds S5 to
        /// the elements after it in every frame produced.
        /// </summary>
        public Flowable MatchEachElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable f = MatchFunctorArguments(exp.car, cframe, env, globals);
                PatternClosure2 temp_obj = this;
                int i = 2;
                object[] state = new object[]{exp.cdr, env, globals};
                return f.flatmap(new GenericInternalFunction(temp_obj,i,state));
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S5 covers the list from exp to its end.
        /// </summary>
        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.S5, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// wfeFunctorCheckExpression gives a non-null result only for an expression headed by
        /// SymbolAtoms.PercentVariable; its arguments (cdr) are then scanned.
        /// </summary>
        public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.PercentVariable)) != null)
            {
                return MatchFunctorBody(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchFunctorBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same scan as MatchEllipsisSegment, but over the %variable arguments. S2 is bound to the
        /// prefix before a %optional form, and label 1 resumes the scan one element later.
        /// </summary>
        public Flowable MatchFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframecross = cframe;
            Flowable yieldresult = null;
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S2, sa));
            while ((exp != Compound.nil))
            {
                if ((yieldresult = MatchFunctorElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable f = yieldresult;
                    PatternClosure2 temp_obj = this;
                    int i = 1;
                    object[] state = new object[]{exp, iseg, cframecross, env, globals};
                    return f.interleave(new GenericPromise(temp_obj,i,state));
                }
                exp = exp.cdr;
                sa.setEnd(exp);
            }
            return MatchFunctorElements(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element at exp as a %optional form, then, through label 0, binds S4 to the
        /// arguments after it.
        /// </summary>
        public Flowable MatchFunctorElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable f = MatchFunctorHead(exp.car, cframe, env, globals);
                PatternClosure2 temp_obj = this;
                int i = 0;
                object[] state = new object[]{exp.cdr, env, globals};
                return f.flatmap(new GenericInternalFunction(temp_obj,i,state));
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFunctorRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindFunctorRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.S4, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Only an expression headed by SymbolAtoms.PercentOptional matches; its own arguments
        /// become S3.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.PercentOptional)) != null)
            {
                return MatchHeadCdr(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchHeadCdr(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindHeadSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Rebuilds the list without the matched %optional form. Segment is applied to S1 ++
        /// (PercentVariable applied to S2 ++ S4) ++ S5, and that result, wrapped in a one-element
        /// list, is passed to RemoveOptionalParametersFromPv. For example, with (a (%variable b
        /// (%optional x) c) d), S1=(a), S2=(b), S3=(x), S4=(c), S5=(d), and S3 is dropped.
        /// </summary>
        public Flowable ExpandTemplate(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.RemoveOptionalParametersFromPv).apply(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.S1).crossAppend(env.lookupVariable(SymbolAtoms.PercentVariable).apply(env.lookupVariable(SymbolAtoms.S2).crossAppend(env.lookupVariable(SymbolAtoms.S4).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.S5).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Same one-argument check as MatchSingleElement; the argument is bound to
        /// SymbolAtoms.StubArgsList. The frame is returned directly as the stream.
        /// </summary>
        public Flowable MatchSingleCar(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool mismatch = (object)exp == Compound.nil ? true : (object)exp.cdr != Compound.nil;
            if (!mismatch)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.StubArgsList, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Returns the single argument bound by MatchSingleCar.
        /// </summary>
        public Flowable ReturnSingleCar(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.StubArgsList);
        }
        /// <summary>
        /// Accepts exactly one argument and binds it to SymbolAtoms.Percentage.
        /// </summary>
        public Flowable MatchFirstElement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool mismatch = (object)exp == Compound.nil ? true : (object)exp.cdr != Compound.nil;
            if (!mismatch)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Percentage, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Applies EqP to RsMigrationLog and UpgradeConstants.ZeroInteger. If the head of that
        /// result is Globals.FALSE, UpdateTotalProgress is applied to the percentage. Otherwise
        /// FormatToWindow is applied to PercentageProgressFormat and the percentage.
        /// </summary>
        public Flowable ExpandConditional(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.EqP).apply(env.lookupVariable(SymbolAtoms.RsMigrationLog).crossCons(((Sexp)UpgradeConstants.ZeroInteger).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.UpdateTotalProgress).apply(env.lookupVariable(SymbolAtoms.Percentage).crossCons(Compound.nil), null, globals) : env.lookupVariable(SymbolAtoms.FormatToWindow).apply(((Sexp)UpgradeConstants.PercentageProgressFormat).crossCons(env.lookupVariable(SymbolAtoms.Percentage).crossCons(Compound.nil)), null, globals);
        }
    }
}
