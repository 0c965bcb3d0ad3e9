/*
 * Rewrites an argument list for one of four operator rules, chosen by closureid: 0 multiply, 1
 * divide, 2 modulo, 3 subtract. It searches the list for an element that is a compound whose head
 * is the BitXor or Xor operator, then rebuilds the list around that element. Matching is lazy and
 * yields a stream of frames: S1 holds the elements before the match, Func2 its head, S3 its
 * remaining operands and S2 the elements after it. Deferred alternatives (GenericPromise) and
 * per-frame steps (GenericInternalFunction) both re-enter call with a numeric label. apply runs
 * the matcher, and a Build*Result method evaluates the replacement in the environment extended
 * with a matched frame.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    /// <summary>
    /// One class serves all four rules: apply picks the rule by closureid, and call routes each
    /// continuation back to a method of the same rule, so the label numbers passed to
    /// GenericPromise and GenericInternalFunction must stay in step with the cases in call.
    /// </summary>
    [Serializable]
    public class QueryClosure9:ClosureAtom
    {
        /// <summary>
        /// Starts from the empty frame with iseg equal to exp, so the S1 prefix segment begins at
        /// the head of the argument list and is empty at first.
        /// </summary>
        public Flowable MatchSubtract(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        return MatchSubtractPrefix(exp,exp,cframe,env,globals);
    }
        /// <summary>
        /// Scans exp for the first position whose element matches, with S1 bound to the segment
        /// from iseg up to that position. On the first non-empty match it returns that stream
        /// interleaved with a promise (label 22), which resumes the scan one element later, so
        /// later positions remain reachable as alternatives. Example: for (a b c), if b matches
        /// first, S1 covers (a), and the promise restarts at c with a new segment covering (a b).
        /// </summary>
        public Flowable MatchSubtractPrefix(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
        // cf keeps the frame as it was passed in, before S1 is added; the promise resumes from it,
        // so the resumed scan binds its own segment.
        Frame cf=cframe;
        Flowable expres = null;
        // The segment starts empty, with both ends at exp, and setEnd widens it as non-matching
        // elements are skipped.
        SegmentAtom seg=new SegmentAtom(iseg,exp);
        // S1 is bound before any element is tried, so every frame produced at this position
        // carries the prefix.
        cframe=cframe.addBinding(new Binding(Symbols.S1,seg));
        while (exp != Compound.nil)
        {if ((expres=MatchSubtractElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {return expres.interleave(new GenericPromise(this, 22, exp, iseg, cf, env, globals));}
        // Skipping an element moves the scan on and widens the S1 segment object to include that
        // element.
        exp=exp.cdr;
        seg.setEnd(exp);}
        // Reached only when exp is nil, where MatchSubtractElement returns the empty stream, so a
        // list with no matching element yields no frames.
        return MatchSubtractElement(exp, cframe, env, globals);
    }
        /// <summary>
        /// Matches one position: the element must match as an operand, and label 21 passes each
        /// frame that produces to BindSubtractRest with the tail after the element. An empty list
        /// gives the empty stream, which ends the scan in MatchSubtractPrefix.
        /// </summary>
        public Flowable MatchSubtractElement(Compound exp,Frame cframe,Environment env,Globals globals) {
        if (exp != Compound.nil) return MatchSubtractOperand(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 21, exp.cdr, env, globals));
        else return KStream.theEmptyStream;}
        /// <summary>
        /// Passes the tail as both arguments; the segment form ignores iseg.
        /// </summary>
        public Flowable BindSubtractRest(Compound exp,Frame cframe,Environment env,Globals globals) {
        return BindSubtractRestSegment(exp,exp,cframe,env,globals);}
        public Flowable BindSubtractRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
        // Binds S2 from exp to the end of the list; because a Frame is a Flowable, the extended
        // frame is returned directly as the result.
        return cframe=cframe.addBinding(new Binding(Symbols.S2,new SegmentAtom(exp, Compound.nil)));}
        /// <summary>
        /// Accepts the element only when WfeHelper.wfeCheckExpression returns non-null; that result
        /// is cast to Compound, so any non-null result must be a compound, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public Flowable MatchSubtractOperand(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if ((exp=WfeHelper.wfeCheckExpression(exp))!=null) return MatchSubtractOperandList((Compound) exp, cframe, env, globals);
        else return KStream.theEmptyStream;}
        /// <summary>
        /// The operand list's head must match as an operator, and label 20 carries each resulting
        /// frame to BindSubtractArgs with the operands after the head. An empty operand list never
        /// matches.
        /// </summary>
        public Flowable MatchSubtractOperandList(Compound exp,Frame cframe,Environment env,Globals globals) {
        if (exp != Compound.nil) return MatchSubtractOperator(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 20, exp.cdr, env, globals));
        else return KStream.theEmptyStream;}
        public Flowable BindSubtractArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
        return BindSubtractArgsSegment(exp,exp,cframe,env,globals);}
        public Flowable BindSubtractArgsSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
        // Binds S3 to the operands that follow the operator, up to the end of the operand list.
        return cframe=cframe.addBinding(new Binding(Symbols.S3,new SegmentAtom(exp, Compound.nil)));}
        /// <summary>
        /// Tries both operator alternatives, then label 19 extends every surviving frame with
        /// Func2.
        /// </summary>
        public Flowable MatchSubtractOperator(Sexp exp,Frame cframe,Environment env,Globals globals) {
        Flowable l=null;l=MatchSubtractXorAlternatives(exp,cframe,env,globals);
        return l.flatmap(new GenericInternalFunction(this, 19, exp, env, globals));}
        public Flowable BindSubtractOperator(Sexp exp,Frame cframe,Environment env,Globals globals) {
        // Func2 is bound to the operator exactly as written, so a typed-expression wrapper around
        // it is kept.
        cframe=cframe.addBinding(new Binding(Symbols.Func2,exp));
        return cframe;}
        /// <summary>
        /// The BitXor test runs at once on cframe; the Xor test is deferred behind a promise (label
        /// 18) that runs it against the saved frame cf, so frames from both alternatives reach the
        /// stream.
        /// </summary>
        public Flowable MatchSubtractXorAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals) {
        Frame cf=cframe;
        Flowable rest=null;
        rest=MatchSubtractBitXor(exp,cframe,env,globals);
        return rest.interleave(new GenericPromise(this, 18, exp, cf, env, globals));}
        /// <summary>
        /// Succeeds by returning the frame unchanged when exp equals XorOperator, or is a typed
        /// expression whose inner expression equals it; otherwise it returns the empty stream.
        /// </summary>
        public Flowable MatchSubtractXor(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if (!(exp.equalp(Symbols.XorOperator)||(exp.typedExpressionp()&& exp.getExpression().equalp(Symbols.XorOperator)))) return KStream.theEmptyStream;
        else return cframe;}
        /// <summary>
        /// Same test as MatchSubtractXor, against BitXorOperator.
        /// </summary>
        public Flowable MatchSubtractBitXor(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if (!(exp.equalp(Symbols.BitXorOperator)||(exp.typedExpressionp()&& exp.getExpression().equalp(Symbols.BitXorOperator)))) return KStream.theEmptyStream;
        else return cframe;}
        /// <summary>
        /// env must already hold S1, S2, S3 and Func2 from a matched frame. Working from the inside
        /// out: S3 is crossAppended with nil and Func2 is applied to it. That result is crossConsed
        /// onto nil and passed to ParenOperator, and the paren form is crossConsed onto S2
        /// crossAppended with nil. S1 is crossAppended in front, and the whole goes to
        /// EscapedSubtractOperator. Of the four Build methods, only the looked-up operator differs.
        /// </summary>
        public Flowable BuildSubtractResult(Environment env,Globals globals) {
        return env.lookupVariable(Symbols.EscapedSubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))),null,globals);
        }
        /// <summary>
        /// Modulo counterpart of MatchSubtract; the scan, bindings and alternatives are the same,
        /// and only the labels (12 to 17) and the final operator differ.
        /// </summary>
        public Flowable MatchModulo(Compound exp,Environment env,Globals globals) {
        Frame cframe = PairFrame.nil;
        return MatchModuloPrefix(exp,exp,cframe,env,globals);
    }
        /// <summary>
        /// Same prefix scan as MatchSubtractPrefix; its promise resumes through label 16 from the
        /// frame without S1.
        /// </summary>
        public Flowable MatchModuloPrefix(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
        Frame cf=cframe;
        Flowable expres = null;
        SegmentAtom seg=new SegmentAtom(iseg,exp);
        cframe=cframe.addBinding(new Binding(Symbols.S1,seg));
        while (exp != Compound.nil)
        {if ((expres=MatchModuloElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {return expres.interleave(new GenericPromise(this, 16, exp, iseg, cf, env, globals));}
        exp=exp.cdr;
        seg.setEnd(exp);}
        // Only reached at the end of the list, where the element match is always empty.
        return MatchModuloElement(exp, cframe, env, globals);
    }
        /// <summary>
        /// Label 15 carries each operand frame to BindModuloRest, which binds S2 to the tail after
        /// this element.
        /// </summary>
        public Flowable MatchModuloElement(Compound exp,Frame cframe,Environment env,Globals globals) {
        if (exp != Compound.nil) return MatchModuloOperand(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 15, exp.cdr, env, globals));
        else return KStream.theEmptyStream;}
        public Flowable BindModuloRest(Compound exp,Frame cframe,Environment env,Globals globals) {
        return BindModuloRestSegment(exp,exp,cframe,env,globals);}
        public Flowable BindModuloRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
        return cframe=cframe.addBinding(new Binding(Symbols.S2,new SegmentAtom(exp, Compound.nil)));}
        public Flowable MatchModuloOperand(Sexp exp,Frame cframe,Environment env,Globals globals) {
        // A non-null result of wfeCheckExpression must be a Compound for this cast to succeed.
        if ((exp=WfeHelper.wfeCheckExpression(exp))!=null) return MatchModuloOperandList((Compound) exp, cframe, env, globals);
        else return KStream.theEmptyStream;}
        public Flowable MatchModuloOperandList(Compound exp,Frame cframe,Environment env,Globals globals) {
        // Label 14 binds S3 to the remaining operands once the head matches as an operator.
        if (exp != Compound.nil) return MatchModuloOperator(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 14, exp.cdr, env, globals));
        else return KStream.theEmptyStream;}
        public Flowable BindModuloArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
        return BindModuloArgsSegment(exp,exp,cframe,env,globals);}
        public Flowable BindModuloArgsSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
        return cframe=cframe.addBinding(new Binding(Symbols.S3,new SegmentAtom(exp, Compound.nil)));}
        public Flowable MatchModuloOperator(Sexp exp,Frame cframe,Environment env,Globals globals) {
        // Label 13 then binds Func2 to the matched operator.
        Flowable l=null;l=MatchModuloXorAlternatives(exp,cframe,env,globals);
        return l.flatmap(new GenericInternalFunction(this, 13, exp, env, globals));}
        public Flowable BindModuloOperator(Sexp exp,Frame cframe,Environment env,Globals globals) {
        cframe=cframe.addBinding(new Binding(Symbols.Func2,exp));
        return cframe;}
        /// <summary>
        /// BitXor is tested first, and Xor later through label 12 with the saved frame.
        /// </summary>
        public Flowable MatchModuloXorAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals) {
        Frame cf=cframe;
        Flowable rest=null;
        rest=MatchModuloBitXor(exp,cframe,env,globals);
        return rest.interleave(new GenericPromise(this, 12, exp, cf, env, globals));}
        public Flowable MatchModuloXor(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if (!(exp.equalp(Symbols.XorOperator)||(exp.typedExpressionp()&& exp.getExpression().equalp(Symbols.XorOperator)))) return KStream.theEmptyStream;
        else return cframe;}
        public Flowable MatchModuloBitXor(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if (!(exp.equalp(Symbols.BitXorOperator)||(exp.typedExpressionp()&& exp.getExpression().equalp(Symbols.BitXorOperator)))) return KStream.theEmptyStream;
        else return cframe;}
        /// <summary>
        /// Same construction as BuildSubtractResult, but the rebuilt list goes to ModuloOperator.
        /// </summary>
        public Flowable BuildModuloResult(Environment env,Globals globals) {
        return env.lookupVariable(Symbols.ModuloOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))),null,globals);
        }
        /// <summary>
        /// Divide counterpart, using labels 6 to 11.
        /// </summary>
        public Flowable MatchDivide(Compound exp,Environment env,Globals globals) {
        Frame cframe = PairFrame.nil;
        return MatchDividePrefix(exp,exp,cframe,env,globals);
    }
        /// <summary>
        /// Its promise resumes through label 10, one element later, with the frame as it was passed
        /// in.
        /// </summary>
        public Flowable MatchDividePrefix(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
        Frame cf=cframe;
        Flowable expres = null;
        SegmentAtom seg=new SegmentAtom(iseg,exp);
        cframe=cframe.addBinding(new Binding(Symbols.S1,seg));
        while (exp != Compound.nil)
        {if ((expres=MatchDivideElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {return expres.interleave(new GenericPromise(this, 10, exp, iseg, cf, env, globals));}
        exp=exp.cdr;
        seg.setEnd(exp);}
        return MatchDivideElement(exp, cframe, env, globals);
    }
        /// <summary>
        /// Label 9 binds S2 to the tail that follows the matched element.
        /// </summary>
        public Flowable MatchDivideElement(Compound exp,Frame cframe,Environment env,Globals globals) {
        if (exp != Compound.nil) return MatchDivideOperand(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 9, exp.cdr, env, globals));
        else return KStream.theEmptyStream;}
        public Flowable BindDivideRest(Compound exp,Frame cframe,Environment env,Globals globals) {
        return BindDivideRestSegment(exp,exp,cframe,env,globals);}
        public Flowable BindDivideRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
        return cframe=cframe.addBinding(new Binding(Symbols.S2,new SegmentAtom(exp, Compound.nil)));}
        public Flowable MatchDivideOperand(Sexp exp,Frame cframe,Environment env,Globals globals) {
        // The cast requires a non-null result of wfeCheckExpression to be a Compound.
        if ((exp=WfeHelper.wfeCheckExpression(exp))!=null) return MatchDivideOperandList((Compound) exp, cframe, env, globals);
        else return KStream.theEmptyStream;}
        public Flowable MatchDivideOperandList(Compound exp,Frame cframe,Environment env,Globals globals) {
        // Label 8 binds S3 after the operator matches.
        if (exp != Compound.nil) return MatchDivideOperator(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 8, exp.cdr, env, globals));
        else return KStream.theEmptyStream;}
        public Flowable BindDivideArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
        return BindDivideArgsSegment(exp,exp,cframe,env,globals);}
        public Flowable BindDivideArgsSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
        return cframe=cframe.addBinding(new Binding(Symbols.S3,new SegmentAtom(exp, Compound.nil)));}
        public Flowable MatchDivideOperator(Sexp exp,Frame cframe,Environment env,Globals globals) {
        // Label 7 binds Func2 on every frame that survives the alternatives.
        Flowable l=null;l=MatchDivideXorAlternatives(exp,cframe,env,globals);
        return l.flatmap(new GenericInternalFunction(this, 7, exp, env, globals));}
        public Flowable BindDivideOperator(Sexp exp,Frame cframe,Environment env,Globals globals) {
        cframe=cframe.addBinding(new Binding(Symbols.Func2,exp));
        return cframe;}
        /// <summary>
        /// The Xor alternative is deferred through label 6.
        /// </summary>
        public Flowable MatchDivideXorAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals) {
        Frame cf=cframe;
        Flowable rest=null;
        rest=MatchDivideBitXor(exp,cframe,env,globals);
        return rest.interleave(new GenericPromise(this, 6, exp, cf, env, globals));}
        public Flowable MatchDivideXor(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if (!(exp.equalp(Symbols.XorOperator)||(exp.typedExpressionp()&& exp.getExpression().equalp(Symbols.XorOperator)))) return KStream.theEmptyStream;
        else return cframe;}
        public Flowable MatchDivideBitXor(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if (!(exp.equalp(Symbols.BitXorOperator)||(exp.typedExpressionp()&& exp.getExpression().equalp(Symbols.BitXorOperator)))) return KStream.theEmptyStream;
        else return cframe;}
        public Flowable BuildDivideResult(Environment env,Globals globals) {
        // Applies DivideOperator to the rebuilt list.
        return env.lookupVariable(Symbols.DivideOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))),null,globals);
        }
        /// <summary>
        /// Multiply counterpart, using labels 0 to 5.
        /// </summary>
        public Flowable MatchMultiply(Compound exp,Environment env,Globals globals) {
        Frame cframe = PairFrame.nil;
        return MatchMultiplyPrefix(exp,exp,cframe,env,globals);
    }
        /// <summary>
        /// Its promise resumes through label 4.
        /// </summary>
        public Flowable MatchMultiplyPrefix(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
        Frame cf=cframe;
        Flowable expres = null;
        SegmentAtom seg=new SegmentAtom(iseg,exp);
        cframe=cframe.addBinding(new Binding(Symbols.S1,seg));
        while (exp != Compound.nil)
        {if ((expres=MatchMultiplyElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {return expres.interleave(new GenericPromise(this, 4, exp, iseg, cf, env, globals));}
        exp=exp.cdr;
        seg.setEnd(exp);}
        return MatchMultiplyElement(exp, cframe, env, globals);
    }
        public Flowable MatchMultiplyElement(Compound exp,Frame cframe,Environment env,Globals globals) {
        // Label 3 binds S2 to the tail after the matched element.
        if (exp != Compound.nil) return MatchMultiplyOperand(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 3, exp.cdr, env, globals));
        else return KStream.theEmptyStream;}
        public Flowable BindMultiplyRest(Compound exp,Frame cframe,Environment env,Globals globals) {
        return BindMultiplyRestSegment(exp,exp,cframe,env,globals);}
        public Flowable BindMultiplyRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
        return cframe=cframe.addBinding(new Binding(Symbols.S2,new SegmentAtom(exp, Compound.nil)));}
        public Flowable MatchMultiplyOperand(Sexp exp,Frame cframe,Environment env,Globals globals) {
        // The cast requires a non-null result of wfeCheckExpression to be a Compound.
        if ((exp=WfeHelper.wfeCheckExpression(exp))!=null) return MatchMultiplyOperandList((Compound) exp, cframe, env, globals);
        else return KStream.theEmptyStream;}
        public Flowable MatchMultiplyOperandList(Compound exp,Frame cframe,Environment env,Globals globals) {
        // Label 2 binds S3 to the operands after the operator.
        if (exp != Compound.nil) return MatchMultiplyOperator(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 2, exp.cdr, env, globals));
        else return KStream.theEmptyStream;}
        public Flowable BindMultiplyArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
        return BindMultiplyArgsSegment(exp,exp,cframe,env,globals);}
        public Flowable BindMultiplyArgsSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
        return cframe=cframe.addBinding(new Binding(Symbols.S3,new SegmentAtom(exp, Compound.nil)));}
        public Flowable MatchMultiplyOperator(Sexp exp,Frame cframe,Environment env,Globals globals) {
        // Label 1 binds Func2.
        Flowable l=null;l=MatchMultiplyXorAlternatives(exp,cframe,env,globals);
        return l.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));}
        public Flowable BindMultiplyOperator(Sexp exp,Frame cframe,Environment env,Globals globals) {
        cframe=cframe.addBinding(new Binding(Symbols.Func2,exp));
        return cframe;}
        /// <summary>
        /// The Xor alternative is deferred through label 0.
        /// </summary>
        public Flowable MatchMultiplyXorAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals) {
        Frame cf=cframe;
        Flowable rest=null;
        rest=MatchMultiplyBitXor(exp,cframe,env,globals);
        return rest.interleave(new GenericPromise(this, 0, exp, cf, env, globals));}
        public Flowable MatchMultiplyXor(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if (!(exp.equalp(Symbols.XorOperator)||(exp.typedExpressionp()&& exp.getExpression().equalp(Symbols.XorOperator)))) return KStream.theEmptyStream;
        else return cframe;}
        public Flowable MatchMultiplyBitXor(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if (!(exp.equalp(Symbols.BitXorOperator)||(exp.typedExpressionp()&& exp.getExpression().equalp(Symbols.BitXorOperator)))) return KStream.theEmptyStream;
        else return cframe;}
        public Flowable BuildMultiplyResult(Environment env,Globals globals) {
        // Applies MultiplyOperator to the rebuilt list.
        return env.lookupVariable(Symbols.MultiplyOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))),null,globals);
        }
        /// <summary>
        /// Dispatches continuations by label, in blocks of six per rule: base 0 multiply, 6 divide,
        /// 12 modulo, 18 subtract. Within a block, base is the deferred Xor test, +1 binds Func2,
        /// +2 binds S3, +3 binds S2, +4 resumes the prefix scan and +5 builds a result. Example:
        /// label 21 is 18 + 3, BindSubtractRest. Promise labels read everything from state;
        /// function labels take the current frame from arg and the rest from state, in the order
        /// given to the constructor.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg){ Flowable expres=null;
        switch (label){
        // The head of arg is the matched frame, adjoined to this closure's env. The result is
        // stored in the static InternalFunction.addjoinresult, a field every closure shares,
        // before the build. state[0] is globals because apply built this function with globals
        // only.
        case 23:
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          expres=BuildSubtractResult(InternalFunction.addjoinresult,(Globals)state[0]);
        break;
        case 22:
          // Resumes the scan after state[0], keeping the original segment start state[1] and the
          // frame without S1, state[2].
          expres=MatchSubtractPrefix(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
        break;
        case 21:
          expres=BindSubtractRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
        case 20:
          expres=BindSubtractArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
        case 19:
          expres=BindSubtractOperator((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
        case 18:
          // Deferred Xor alternative: it tests the operator saved in state[0] against the saved
          // frame state[1], and arg is not used.
          expres=MatchSubtractXor((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
        break;
        case 17:
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          expres=BuildModuloResult(InternalFunction.addjoinresult,(Globals)state[0]);
        break;
        case 16:
          expres=MatchModuloPrefix(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
        break;
        case 15:
          expres=BindModuloRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
        case 14:
          expres=BindModuloArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
        case 13:
          expres=BindModuloOperator((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
        case 12:
          expres=MatchModuloXor((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
        break;
        case 11:
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          expres=BuildDivideResult(InternalFunction.addjoinresult,(Globals)state[0]);
        break;
        case 10:
          expres=MatchDividePrefix(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
        break;
        case 9:
          expres=BindDivideRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
        case 8:
          expres=BindDivideArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
        case 7:
          expres=BindDivideOperator((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
        case 6:
          expres=MatchDivideXor((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
        break;
        case 5:
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          expres=BuildMultiplyResult(InternalFunction.addjoinresult,(Globals)state[0]);
        break;
        case 4:
          expres=MatchMultiplyPrefix(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
        break;
        case 3:
          expres=BindMultiplyRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
        case 2:
          expres=BindMultiplyArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
        case 1:
          expres=BindMultiplyOperator((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
        case 0:
          expres=MatchMultiplyXor((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
        break;
        }return expres;
    }
       /// <summary>
       /// Selects the rule in apply: 0 multiply, 1 divide, 2 modulo, 3 subtract; getcopy carries it
       /// over.
       /// </summary>
       public int closureid=0;
/// <summary>
/// globals is not stored; only env is passed to the base class.
/// </summary>
public QueryClosure9(int cid,Environment env, Globals globals):base( env){closureid=cid;}
/// <summary>
/// Runs the selected rule's matcher on args. When exp is CallXOperator, every matched frame becomes
/// a result through the rule's build label (23, 17, 11 or 5). Otherwise only the first frame is
/// used and a single result is built at once. When nothing matches, CallXOperator gives the empty
/// stream, a SymbolAtom exp is returned unchanged, and anything else throws
/// OutOfTheLanguageException.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable expres=null;
  Flowable in1=null;
  switch (closureid){
case 3:
in1=MatchSubtract(args,env,globals);
// in1.getHead() uses only the first frame, so the deferred alternatives in the interleaved stream
// are not forced in this branch.
if (in1 != KStream.theEmptyStream)
{if (exp != Symbols.CallXOperator)
expres=BuildSubtractResult(env.adjoin((Frame) in1.getHead()),globals);
else return in1.flatmap(new GenericInternalFunction(this,23,globals));}break;
case 2:
in1=MatchModulo(args,env,globals);
if (in1 != KStream.theEmptyStream)
{if (exp != Symbols.CallXOperator)
expres=BuildModuloResult(env.adjoin((Frame) in1.getHead()),globals);
else return in1.flatmap(new GenericInternalFunction(this,17,globals));}break;
case 1:
in1=MatchDivide(args,env,globals);
if (in1 != KStream.theEmptyStream)
{if (exp != Symbols.CallXOperator)
expres=BuildDivideResult(env.adjoin((Frame) in1.getHead()),globals);
else return in1.flatmap(new GenericInternalFunction(this,11,globals));}break;
case 0:
in1=MatchMultiply(args,env,globals);
if (in1 != KStream.theEmptyStream)
{if (exp != Symbols.CallXOperator)
expres=BuildMultiplyResult(env.adjoin((Frame) in1.getHead()),globals);
else return in1.flatmap(new GenericInternalFunction(this,5,globals));}break;
}
// Checked after the switch, so all four rules share one no-match path.
if (in1 == KStream.theEmptyStream)
{if (exp == Symbols.CallXOperator)
   return KStream.theEmptyStream;
 else if (exp is SymbolAtom)
return exp;
else throw new OutOfTheLanguageException(exp);}
 return expres;
}
/// <summary>
/// The copy keeps closureid but uses the new env; null is passed for globals, which the constructor
/// does not store.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new QueryClosure9(closureid,env,null);
 }
    }
}
