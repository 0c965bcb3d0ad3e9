/*
 * Implements four rewrite rules in one closure, and closureid chooses which one apply runs. Each
 * rule splits the argument list into a prefix S1, one call element, and the rest S2. The call
 * element must check to a list whose head is the xor or bit-xor operator, either bare or inside a
 * typed expression; that head is bound to Func2 and the elements after it to S3. Matching is lazy:
 * each matcher returns a stream of frames. Later steps are objects that carry an integer label,
 * and call maps each label back to the method it stands for.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using System;
/// <summary>
/// The only state of its own is closureid; the environment passed to the constructor is kept by the
/// base ClosureAtom, and getcopy carries closureid over to the copy.
/// </summary>
[System.Serializable]
public class PatternClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    
    
    /// <summary>
    /// Chooses the rule in apply: 3 is Cast, 2 PreDecrement, 1 PreIncrement and 0 Not. Any other
    /// value matches nothing, and apply then returns null.
    /// </summary>
    public int closureid = 0;
    
    /// <summary>
    /// Only env goes to the base class, and globals is not stored. The base env is the scope that
    /// apply later adjoins matched frames to.
    /// </summary>
    public PatternClosure2(int cid, Environment env, Globals globals) : 
            base(env)
    {
        this.closureid = cid;
    }
    
    /// <summary>
    /// Entry point for the Cast pattern. It starts from the empty frame and lets the segment search
    /// try every split of args. The result is a lazy stream of frames binding S1, Func2, S3 and S2,
    /// or KStream.theEmptyStream when no element fits.
    /// </summary>
    public Flowable MatchCast(Compound exp, Environment env, Globals globals)
    {
        Frame cframe;
        cframe = PairFrame.nil;
        return this.MatchCastSegment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Tries the S1 prefix from shortest to longest. iseg marks where the prefix starts and exp
    /// where it now ends. The first split that matches is returned at once, interleaved with a
    /// label 22 promise that resumes the search one element further on. Later splits are therefore
    /// computed only when the stream is read that far.
    /// </summary>
    public Flowable MatchCastSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame icframe;
        // Keeps the frame from before S1 is bound, so a resumed search adds its own S1 binding to
        // this frame rather than stacking a second one.
        icframe = cframe;
        Flowable rarg;
        rarg = null;
        SegmentAtom seg;
        // A new SegmentAtom is made on each call because the loop moves its end with setEnd.
        // Frames already returned still refer to it, so a resumed search must not reuse and
        // stretch it.
        seg = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
        // Example: for args (a b E c) where only E is a call element, S1 is tried as (), then (a),
        // then (a b). The third try matches, so the first result has S1 = (a b).
        while ((exp != Compound.nil))
        {
            // Emptiness is checked by identity against KStream.theEmptyStream. Every matcher here
            // must return that exact instance on failure, or the loop treats the result as a
            // match.
            if (((rarg = this.MatchCastRest(exp, cframe, env, globals)) != KStream.theEmptyStream))
            {
                return rarg.interleave(new GenericPromise(this, 22, new object[] { exp, iseg, icframe, env, globals }));
            }
            exp = exp.cdr;
            // Moves the end of the segment that is already bound in cframe. The next MatchCastRest
            // then sees S1 covering one more element without a new frame being built.
            seg.setEnd(exp);
        }
        // Only reached with exp at Compound.nil, where MatchCastRest returns the empty stream: a
        // split with no call element after the prefix never matches.
        return this.MatchCastRest(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// The element at exp must be a call element. Each frame that MatchCastCall yields for it goes
    /// to label 21, which binds S2 to everything after that element.
    /// </summary>
    public Flowable MatchCastRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp != Compound.nil))
        {
            return this.MatchCastCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// S2 is not searched: it always runs from just after the call element to Compound.nil, and it
    /// may be empty.
    /// </summary>
    public Flowable MatchCastTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.BindCastTail(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// iseg is not used. The frame with S2 added is itself the returned Flowable, as a single
    /// result.
    /// </summary>
    public Flowable BindCastTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
    }
    
    /// <summary>
    /// A null result from WfeHelper.wfeCheckExpression means no match. Any other result is cast to
    /// Compound, so the checker must return a list for every element it accepts.
    /// </summary>
    public Flowable MatchCastCall(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(((exp = WfeHelper.wfeCheckExpression(exp)) == null)))
        {
            return this.MatchCastCallElements(((Compound)(exp)), cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Splits the checked list into its head and the remaining elements. Each frame the head
    /// produces goes to label 20, which binds the remaining elements to S3. An empty list is no
    /// match.
    /// </summary>
    public Flowable MatchCastCallElements(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp != Compound.nil))
        {
            return this.MatchCastCallFunction(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Binds S3 to every element after the call's head, up to Compound.nil. If E checks to (B x y)
    /// with B the bit-xor symbol, S3 is (x y).
    /// </summary>
    public Flowable MatchCastCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.BindCastCallArguments(exp, exp, cframe, env, globals);
    }
    
    public Flowable BindCastCallArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
    }
    
    /// <summary>
    /// Tests the head with MatchCastXor. For each frame that test yields, label 19 binds the head
    /// to Func2, so the rewrite reuses the operator that actually matched.
    /// </summary>
    public Flowable MatchCastCallFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Flowable result;
        result = null;
        result = this.MatchCastXor(exp, cframe, env, globals);
        return result.flatmap(new GenericInternalFunction(this, 19, new object[] { exp, env, globals }));
    }
    
    /// <summary>
    /// Binds the head exactly as it appears in the list, including a typed-expression wrapper, not
    /// just the inner operator symbol.
    /// </summary>
    public Flowable BindCastCallFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
        return cframe;
    }
    
    /// <summary>
    /// Tests bit-xor first, then interleaves with a label 18 promise for the xor test, so a head
    /// equal to either operator yields a frame. Both tests start from the same incoming frame.
    /// </summary>
    public Flowable MatchCastXor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Frame icframe;
        icframe = cframe;
        Flowable rarg;
        rarg = null;
        rarg = this.MatchCastBitXor(exp, cframe, env, globals);
        return rarg.interleave(new GenericPromise(this, 18, new object[] { exp, icframe, env, globals }));
    }
    
    /// <summary>
    /// Accepts exp if it equals Symbols.XorOperator, or if it is a typed expression whose inner
    /// expression equals it; anything else gives the empty stream. Nothing is bound here, so
    /// success returns the incoming frame unchanged.
    /// </summary>
    public Flowable MatchCastXorKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((!(exp.equalp(((Sexp)(Symbols.XorOperator)))) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(((Sexp)(Symbols.XorOperator)))))))
        {
            return KStream.theEmptyStream;
        }
        return cframe
        ;
    }
    
    /// <summary>
    /// The same two-way test as the xor check, but against Symbols.BitXorOperator. It is the first
    /// alternative that MatchCastXor tries.
    /// </summary>
    public Flowable MatchCastBitXor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((!(exp.equalp(((Sexp)(Symbols.BitXorOperator)))) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(((Sexp)(Symbols.BitXorOperator)))))))
        {
            return KStream.theEmptyStream;
        }
        return cframe
        ;
    }
    
    /// <summary>
    /// Reads S1, S2, S3 and Func2 from env, which already contains a matched frame, and returns the
    /// result of applying the CastOperator value. Func2 is applied to the S3 elements, and
    /// ParenOperator to a list holding that result. The Paren result is cross-consed onto the S2
    /// elements, and the S1 elements are cross-appended in front. With S1 (a b), Func2 B, S3 (x y)
    /// and S2 (c), the Cast operator receives a and b, then the parenthesised B applied to x and y,
    /// then c.
    /// </summary>
    public Flowable RewriteCast(Environment env, Globals globals)
    {
        return env.lookupVariable(Symbols.CastOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
    }

    /// <summary>
    /// Entry point of the PreDecrement rule. It matches exactly what MatchCast matches and differs
    /// only in its labels and in the operator that RewritePreDecrement produces.
    /// </summary>
    public Flowable MatchPreDecrement(Compound exp, Environment env, Globals globals)
    {
        Frame cframe;
        cframe = PairFrame.nil;
        return this.MatchPreDecrementSegment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// The same shortest-first prefix search as the Cast rule, with label 16 resuming it one
    /// element past the last match.
    /// </summary>
    public Flowable MatchPreDecrementSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame icframe;
        icframe = cframe;
        Flowable rarg;
        rarg = null;
        SegmentAtom seg;
        // Gets a fresh segment for the same reason as in the Cast search: returned frames keep
        // pointing at it.
        seg = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
        while ((exp != Compound.nil))
        {
            if (((rarg = this.MatchPreDecrementRest(exp, cframe, env, globals)) != KStream.theEmptyStream))
            {
                // Emptiness is again tested by identity with KStream.theEmptyStream before the
                // first hit is returned and interleaved with later splits.
                return rarg.interleave(new GenericPromise(this, 16, new object[] { exp, iseg, icframe, env, globals }));
            }
            exp = exp.cdr;
            seg.setEnd(exp);
        }
        return this.MatchPreDecrementRest(exp, cframe, env, globals);
    }
    
    public Flowable MatchPreDecrementRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp != Compound.nil))
        {
            // Label 15 binds S2 to the elements after the call element for each frame the call
            // match yields.
            return this.MatchPreDecrementCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchPreDecrementTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.BindPreDecrementTail(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Binds S2 from exp to Compound.nil; iseg is not used.
    /// </summary>
    public Flowable BindPreDecrementTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// A null result from the checker means no match; any other result must be a Compound, or the
    /// cast fails.
    /// </summary>
    public Flowable MatchPreDecrementCall(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(((exp = WfeHelper.wfeCheckExpression(exp)) == null)))
        {
            return this.MatchPreDecrementCallElements(((Compound)(exp)), cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchPreDecrementCallElements(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp != Compound.nil))
        {
            // Label 14 binds the elements after the head to S3 for each frame the head test
            // yields.
            return this.MatchPreDecrementCallFunction(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchPreDecrementCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.BindPreDecrementCallArguments(exp, exp, cframe, env, globals);
    }
    
    public Flowable BindPreDecrementCallArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// Label 13 binds the matched head to Func2 once the xor test has passed.
    /// </summary>
    public Flowable MatchPreDecrementCallFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Flowable result;
        result = null;
        result = this.MatchPreDecrementXor(exp, cframe, env, globals);
        return result.flatmap(new GenericInternalFunction(this, 13, new object[] { exp, env, globals }));
    }
    
    public Flowable BindPreDecrementCallFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
        return cframe;
    }
    
    /// <summary>
    /// Bit-xor is tested first; label 12 adds the xor test against the same incoming frame.
    /// </summary>
    public Flowable MatchPreDecrementXor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Frame icframe;
        icframe = cframe;
        Flowable rarg;
        rarg = null;
        rarg = this.MatchPreDecrementBitXor(exp, cframe, env, globals);
        return rarg.interleave(new GenericPromise(this, 12, new object[] { exp, icframe, env, globals }));
    }
    
    /// <summary>
    /// Passes when exp is the xor symbol itself or a typed expression wrapping it, and returns the
    /// frame without binding anything.
    /// </summary>
    public Flowable MatchPreDecrementXorKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((!(exp.equalp(((Sexp)(Symbols.XorOperator)))) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(((Sexp)(Symbols.XorOperator)))))))
        {
            return KStream.theEmptyStream;
        }
        return cframe
        ;
    }
    
    public Flowable MatchPreDecrementBitXor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((!(exp.equalp(((Sexp)(Symbols.BitXorOperator)))) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(((Sexp)(Symbols.BitXorOperator)))))))
        {
            return KStream.theEmptyStream;
        }
        return cframe
        ;
    }
    
    /// <summary>
    /// Builds the same shape as RewriteCast, but applies the PreDecrementOperator value to it.
    /// </summary>
    public Flowable RewritePreDecrement(Environment env, Globals globals)
    {
        return env.lookupVariable(Symbols.PreDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
    }
    
    /// <summary>
    /// Entry point of the PreIncrement rule. Its pattern is identical to the Cast and PreDecrement
    /// rules, and its labels run from 6 to 11.
    /// </summary>
    public Flowable MatchPreIncrement(Compound exp, Environment env, Globals globals)
    {
        Frame cframe;
        cframe = PairFrame.nil;
        return this.MatchPreIncrementSegment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// The prefix search again, with label 10 resuming it one element past the last match.
    /// </summary>
    public Flowable MatchPreIncrementSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame icframe;
        icframe = cframe;
        Flowable rarg;
        rarg = null;
        SegmentAtom seg;
        // A fresh segment is needed here as well, since setEnd below changes it in place.
        seg = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
        while ((exp != Compound.nil))
        {
            if (((rarg = this.MatchPreIncrementRest(exp, cframe, env, globals)) != KStream.theEmptyStream))
            {
                // The first split that matches returns immediately; further splits are left to the
                // promise.
                return rarg.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, icframe, env, globals }));
            }
            exp = exp.cdr;
            seg.setEnd(exp);
        }
        return this.MatchPreIncrementRest(exp, cframe, env, globals);
    }
    
    public Flowable MatchPreIncrementRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp != Compound.nil))
        {
            // Label 9 binds S2 for each frame the call element produces.
            return this.MatchPreIncrementCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchPreIncrementTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.BindPreIncrementTail(exp, exp, cframe, env, globals);
    }
    
    public Flowable BindPreIncrementTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // Binds S2 from exp to Compound.nil; iseg is not used.
        return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable MatchPreIncrementCall(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // The checker decides which elements count as call lists; a null result means no match.
        if (!(((exp = WfeHelper.wfeCheckExpression(exp)) == null)))
        {
            return this.MatchPreIncrementCallElements(((Compound)(exp)), cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchPreIncrementCallElements(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp != Compound.nil))
        {
            // Label 8 binds the elements after the head to S3 for each passing frame.
            return this.MatchPreIncrementCallFunction(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchPreIncrementCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.BindPreIncrementCallArguments(exp, exp, cframe, env, globals);
    }
    
    public Flowable BindPreIncrementCallArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable MatchPreIncrementCallFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Flowable result;
        result = null;
        result = this.MatchPreIncrementXor(exp, cframe, env, globals);
        // Label 7 binds the matched head to Func2.
        return result.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
    }
    
    public Flowable BindPreIncrementCallFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
        return cframe;
    }
    
    public Flowable MatchPreIncrementXor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Frame icframe;
        icframe = cframe;
        Flowable rarg;
        rarg = null;
        rarg = this.MatchPreIncrementBitXor(exp, cframe, env, globals);
        // Bit-xor is tried first, and label 6 supplies the xor alternative.
        return rarg.interleave(new GenericPromise(this, 6, new object[] { exp, icframe, env, globals }));
    }
    
    public Flowable MatchPreIncrementXorKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // Passes when exp is the xor symbol or a typed expression wrapping it.
        if ((!(exp.equalp(((Sexp)(Symbols.XorOperator)))) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(((Sexp)(Symbols.XorOperator)))))))
        {
            return KStream.theEmptyStream;
        }
        return cframe
        ;
    }
    
    public Flowable MatchPreIncrementBitXor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((!(exp.equalp(((Sexp)(Symbols.BitXorOperator)))) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(((Sexp)(Symbols.BitXorOperator)))))))
        {
            return KStream.theEmptyStream;
        }
        return cframe
        ;
    }
    
    public Flowable RewritePreIncrement(Environment env, Globals globals)
    {
        // The same shape as the other rewrites, applied through the PreIncrementOperator value.
        return env.lookupVariable(Symbols.PreIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
    }

    /// <summary>
    /// Entry point of the Not rule, which is closureid 0 and the field's default. Its labels run
    /// from 0 to 5.
    /// </summary>
    public Flowable MatchNot(Compound exp, Environment env, Globals globals)
    {
        Frame cframe;
        cframe = PairFrame.nil;
        return this.MatchNotSegment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// The prefix search, with label 4 resuming it one element past the last match.
    /// </summary>
    public Flowable MatchNotSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame icframe;
        icframe = cframe;
        Flowable rarg;
        rarg = null;
        SegmentAtom seg;
        // A fresh segment for this call; earlier results keep their own.
        seg = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
        while ((exp != Compound.nil))
        {
            if (((rarg = this.MatchNotRest(exp, cframe, env, globals)) != KStream.theEmptyStream))
            {
                // The first match is returned at once, interleaved with the remaining splits.
                return rarg.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, icframe, env, globals }));
            }
            exp = exp.cdr;
            seg.setEnd(exp);
        }
        return this.MatchNotRest(exp, cframe, env, globals);
    }
    
    public Flowable MatchNotRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp != Compound.nil))
        {
            // Label 3 binds S2 after the call element.
            return this.MatchNotCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchNotTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.BindNotTail(exp, exp, cframe, env, globals);
    }
    
    public Flowable BindNotTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // Binds S2 from exp to Compound.nil; iseg is not used.
        return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable MatchNotCall(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // A null result from the checker means no match; any other result is cast to Compound.
        if (!(((exp = WfeHelper.wfeCheckExpression(exp)) == null)))
        {
            return this.MatchNotCallElements(((Compound)(exp)), cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchNotCallElements(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp != Compound.nil))
        {
            // Label 2 binds the elements after the head to S3.
            return this.MatchNotCallFunction(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable MatchNotCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.BindNotCallArguments(exp, exp, cframe, env, globals);
    }
    
    public Flowable BindNotCallArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable MatchNotCallFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Flowable result;
        result = null;
        result = this.MatchNotXor(exp, cframe, env, globals);
        // Label 1 binds the matched head to Func2.
        return result.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
    }
    
    public Flowable BindNotCallFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
        return cframe;
    }
    
    public Flowable MatchNotXor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Frame icframe;
        icframe = cframe;
        Flowable rarg;
        rarg = null;
        rarg = this.MatchNotBitXor(exp, cframe, env, globals);
        // Bit-xor first, with label 0 giving the xor alternative.
        return rarg.interleave(new GenericPromise(this, 0, new object[] { exp, icframe, env, globals }));
    }
    
    public Flowable MatchNotXorKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // Passes when exp is the xor symbol or a typed expression wrapping it.
        if ((!(exp.equalp(((Sexp)(Symbols.XorOperator)))) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(((Sexp)(Symbols.XorOperator)))))))
        {
            return KStream.theEmptyStream;
        }
        return cframe
        ;
    }
    
    public Flowable MatchNotBitXor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((!(exp.equalp(((Sexp)(Symbols.BitXorOperator)))) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(((Sexp)(Symbols.BitXorOperator)))))))
        {
            return KStream.theEmptyStream;
        }
        return cframe
        ;
    }
    
    public Flowable RewriteNot(Environment env, Globals globals)
    {
        // The same shape as the other rewrites, applied through the NotOperator value.
        return env.lookupVariable(Symbols.NotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
    }
    
    // Call corresponding to Closure
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable result;
        result = null;
        // Each label here must equal the number given to the GenericPromise or
        // GenericInternalFunction that captured the state, and each state array must be read in
        // the order it was built. Promise labels use only the state; flatmap labels take the
        // current frame from arg. Labels 23, 17, 11 and 5 take it from arg's head instead.
        switch (label)
        {
            case 23:
                // Used by apply when exp is CallXOperator: the matched frame is adjoined to the
                // closure's env and rewritten. The adjoined environment passes through the static
                // InternalFunction.addjoinresult, which all instances share.
                InternalFunction.addjoinresult = env.adjoin(((Frame)((object)(arg.getHead()))));
                return RewriteCast(InternalFunction.addjoinresult, ((Globals)(state[0])));
            case 22:
                // Resumes the prefix search one element after the position of the previous match.
                // The start position and the frame from before S1 are kept.
                return this.MatchCastSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
            case 21:
                return this.MatchCastTail(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
            case 20:
                return this.MatchCastCallArguments(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
            case 19:
                return this.BindCastCallFunction(((Sexp)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
            case 18:
                return this.MatchCastXorKeyword(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
            case 17:
                InternalFunction.addjoinresult = env.adjoin(((Frame)((object)(arg.getHead()))));
                // Rewrites one PreDecrement frame as the lazy stream reaches it.
                return RewritePreDecrement(InternalFunction.addjoinresult, ((Globals)(state[0])));
            case 16:
                // Resumes the PreDecrement prefix search one element past the last match.
                return this.MatchPreDecrementSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
            case 15:
                return this.MatchPreDecrementTail(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
            case 14:
                return this.MatchPreDecrementCallArguments(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
            case 13:
                return this.BindPreDecrementCallFunction(((Sexp)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
            case 12:
                return this.MatchPreDecrementXorKeyword(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
            case 11:
                InternalFunction.addjoinresult = env.adjoin(((Frame)((object)(arg.getHead()))));
                // Rewrites one PreIncrement frame as the lazy stream reaches it.
                return RewritePreIncrement(InternalFunction.addjoinresult, ((Globals)(state[0])));
            case 10:
                // Resumes the PreIncrement prefix search one element past the last match.
                return this.MatchPreIncrementSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
            case 9:
                return this.MatchPreIncrementTail(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
            case 8:
                return this.MatchPreIncrementCallArguments(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
            case 7:
                return this.BindPreIncrementCallFunction(((Sexp)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
            case 6:
                return this.MatchPreIncrementXorKeyword(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
            case 5:
                InternalFunction.addjoinresult = env.adjoin(((Frame)((object)(arg.getHead()))));
                // Rewrites one Not frame as the lazy stream reaches it.
                return RewriteNot(InternalFunction.addjoinresult, ((Globals)(state[0])));
            case 4:
                // Resumes the Not prefix search one element past the last match.
                return this.MatchNotSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
            case 3:
                return this.MatchNotTail(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
            case 2:
                return this.MatchNotCallArguments(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
            case 1:
                return this.BindNotCallFunction(((Sexp)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
            case 0:
                return this.MatchNotXorKeyword(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
        }
        // A label not listed above falls through and returns null.
        return result;
    }
    
    /// <summary>
    /// Runs the rule that closureid selects. exp is compared by reference and acts as a mode flag.
    /// When it is Symbols.CallXOperator, every match is rewritten lazily through flatmap; otherwise
    /// only the first frame of the match stream is rewritten, at once.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable result;
        result = null;
        Flowable matches;
        matches = null;
        switch (this.closureid)
        {
            case 3:
                matches = this.MatchCast(args, env, globals);
                if ((matches != KStream.theEmptyStream))
                {
                    if ((exp != Symbols.CallXOperator))
                    {
                        // Adjoins the first frame to the closure's own env, so that RewriteCast
                        // can look up the matched parts as variables.
                        result = RewriteCast(env.adjoin(((Frame)((object)(matches.getHead())))), globals);
                    }
                    else
                    {
                        // Label 23 rewrites each matched frame only when the stream is read that
                        // far.
                        result = matches.flatmap(new GenericInternalFunction(this, 23, new object[] { globals }));
                    }
                }
                break;
            case 2:
                matches = this.MatchPreDecrement(args, env, globals);
                if ((matches != KStream.theEmptyStream))
                {
                    if ((exp != Symbols.CallXOperator))
                    {
                        // Rewrites only the first PreDecrement match, at once.
                        result = RewritePreDecrement(env.adjoin(((Frame)((object)(matches.getHead())))), globals);
                    }
                    else
                    {
                        result = matches.flatmap(new GenericInternalFunction(this, 17, new object[] { globals }));
                    }
                }
                break;
            case 1:
                matches = this.MatchPreIncrement(args, env, globals);
                if ((matches != KStream.theEmptyStream))
                {
                    if ((exp != Symbols.CallXOperator))
                    {
                        // Rewrites only the first PreIncrement match, at once.
                        result = RewritePreIncrement(env.adjoin(((Frame)((object)(matches.getHead())))), globals);
                    }
                    else
                    {
                        result = matches.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
                    }
                }
                break;
            case 0:
                matches = this.MatchNot(args, env, globals);
                if ((matches != KStream.theEmptyStream))
                {
                    if ((exp != Symbols.CallXOperator))
                    {
                        // Rewrites only the first Not match, at once.
                        result = RewriteNot(env.adjoin(((Frame)((object)(matches.getHead())))), globals);
                    }
                    else
                    {
                        result = matches.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                    }
                }
                break;
        }
        // When nothing matches, CallXOperator mode gets the empty stream, a symbol exp is returned
        // unchanged, and any other exp throws OutOfTheLanguageException. If closureid is outside 0
        // to 3, matches stays null, this branch is skipped and null is returned.
        if ((matches == KStream.theEmptyStream))
        {
            if ((exp == Symbols.CallXOperator))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                if ((exp is SymbolAtom))
                {
                    return exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
        }
        return result;
    }
    
    // A getter method to clone
    public override ClosureAtom getcopy(Environment env)
    {
        // The copy keeps closureid, so it applies the same rule, but is bound to the given env.
        // Passing null globals is fine because the constructor does not use that argument.
        return new PatternClosure2(this.closureid, env, null);
    }
}
}
