/*
 * Matches parsed s-expression trees against a fixed set of tagged node shapes and yields a stream
 * of binding frames, one for each way a shape fits. Each node method checks the head functor with
 * WfeHelper.wfeFunctorCheckExpression and passes the argument list to its args partner, which
 * checks the argument count and recurses into the children. Any mismatch returns
 * KStream.theEmptyStream, and success returns the current Frame as the result. Alternatives are
 * merged with interleave over a GenericPromise, and follow-up matches over several results are
 * chained with flatmap and a GenericInternalFunction, both built from this instance, an integer
 * and the captured arguments. The two segment matchers bind a SegmentAtom into the frame and move
 * its end as they walk a list.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
#pragma warning disable 162
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
    public partial class FlatmapClosureAtom : ClosureAtom
    {
        #region priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq methods declarations
        
        public Flowable MatchIdNode(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The cast keeps only compound results, so a wrong functor or a non-compound
            // expression leaves expC null and the match fails with the empty stream.
            Compound expC = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId) as Compound;
            if (expC != null)
            {
                return MatchIdArgs(((Compound)expC).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument equal to KeywordAtoms.NextNodeAtom. For example,
            // (AmpId NextNodeAtom) matches, while (AmpId) or (AmpId NextNodeAtom x) fail. Nothing
            // is bound, so the frame is returned unchanged.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(KeywordAtoms.NextNodeAtom))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchDoWhileNode(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound expC = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDoWhile) as Compound;
            if (expC != null)
            {
                return MatchDoWhileArgs(((Compound)expC).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchDoWhileArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The single argument is the condition, and it is matched in place of the whole
            // argument list.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchDoWhileCondition(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchDoWhileCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // _P0 keeps the incoming frame so that the promise starts from the same frame as the
            // parenthesized attempt.
            Frame _P0 = cframe;
            Flowable _P1 = null;
            _P1 = MatchParenExpression(exp, cframe, env, globals);
            Flowable _P2 = _P1;
            FlatmapClosureAtom _P3 = this;
            int _P4 = 46;
            Object[] _P5 = new Object[4];
            _P5[0] = exp;
            _P5[1] = _P0;
            _P5[2] = env;
            _P5[3] = globals;
            GenericPromise p = new GenericPromise(_P3, _P4, _P5);
            // Results of the parenthesized form are merged with those reached through the promise,
            // so a condition can succeed along either route.
            return _P2.interleave(p);
        }
        
        public Flowable MatchPlainCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A plain condition is accepted only in the AmpNot form, with no parenthesis wrapper.
            return MatchNotExpression(exp, cframe, env, globals);
        }
        
        public Flowable MatchNotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound expC = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpNot) as Compound;
            if (expC != null)
            {
                return MatchNotArgs(((Compound)expC).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchNotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // AmpNot takes exactly one operand, and that operand must itself be an AmpIs form.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchIsExpression(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchIsExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound expC = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpIs) as Compound;
            if (expC != null)
            {
                return MatchIsArgs(((Compound)expC).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchIsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The nil test runs first, so the Elem binding is consulted only when an argument
            // exists. The first argument must equal the first value bound to Elem. For example,
            // with Elem bound to x, (AmpIs x (AmpNothing)) passes this test and (AmpIs y
            // (AmpNothing)) fails.
            if (exp == Compound.nil || !cframe.getBinding(SymbolCatalog.Elem).firstValue().equalp(exp.car))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                exp = exp.cdr;
            }
            // After the compared element is dropped, exactly one argument must remain, and it must
            // be an AmpNothing form.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchNothing(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchNothing(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound expC = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpNothing) as Compound;
            if (expC != null)
            {
                return MatchNothingArgs(((Compound)expC).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchNothingArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // AmpNothing accepts no arguments, so (AmpNothing) matches and (AmpNothing x) fails.
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// This chain mirrors the plain one wrapped in AmpParen: AmpParen around AmpNot around
        /// AmpIs around AmpNothing. Each level takes one argument, except AmpIs, which takes the
        /// compared element plus one, and AmpNothing, which takes none.
        /// </summary>
        public Flowable MatchParenExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound expC = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParen) as Compound;
            if (expC != null)
            {
                return MatchParenArgs(((Compound)expC).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchParenArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchParenNotExpression(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchParenNotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound expC = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpNot) as Compound;
            if (expC != null)
            {
                return MatchParenNotArgs(((Compound)expC).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchParenNotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchParenIsExpression(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchParenIsExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound expC = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpIs) as Compound;
            if (expC != null)
            {
                return MatchParenIsArgs(((Compound)expC).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchParenIsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This is the same rule as in MatchIsArgs: the first argument must equal the first
            // value bound to Elem, and exactly one argument must follow it.
            if (exp == Compound.nil || !cframe.getBinding(SymbolCatalog.Elem).firstValue().equalp(exp.car))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                exp = exp.cdr;
            }
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchParenNothing(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchParenNothing(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound expC = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpNothing) as Compound;
            if (expC != null)
            {
                return MatchParenNothingArgs(((Compound)expC).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchParenNothingArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchDoNode(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound expC = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDo) as Compound;
            if (expC != null)
            {
                return MatchDoArgs(((Compound)expC).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchDoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // AmpDo needs at least one argument. The first goes to DispatchFourthKeyword, and the
            // rest is carried into the continuation.
            if (exp != Compound.nil)
            {
                Flowable _P0 = DispatchFourthKeyword(exp.car, cframe, env, globals);
                FlatmapClosureAtom _P1 = this;
                int _P2 = 45;
                Object[] _P3 = new Object[3];
                _P3[0] = exp.cdr;
                _P3[1] = env;
                _P3[2] = globals;
                GenericInternalFunction f = new GenericInternalFunction(_P1, _P2, _P3);
                // flatmap applies the continuation to every frame the first argument produces.
                // Each way of matching the head is therefore followed by its own match of the
                // remaining arguments, using the captured env and globals.
                return _P0.flatmap(f);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSequenceBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The body list must hold exactly one element, and that element must be an AmpSeq
            // node.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchSequenceNode(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSequenceNode(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound expC = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSeq) as Compound;
            if (expC != null)
            {
                return MatchSequenceArgs(((Compound)expC).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSequenceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Passing the list twice starts the segment with its start and its current position
            // both at the head of the argument list.
            return MatchSequenceSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable MatchSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // _P0 holds the frame from before the LoopStat1 binding, and that earlier frame is the
            // one handed to the promise.
            Frame _P0 = cframe;
            Flowable _P1 = null;
            // The segment atom is bound once, and setEnd later changes it in place. The bound
            // value therefore follows the scan position without the frame being rebuilt.
            SegmentAtom _P2 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LoopStat1, _P2));
            // Each suffix is tried in turn. For arguments (a b c), the scan tries from a, then (b
            // c), then (c), and moves the segment end each time an attempt yields nothing.
            while (exp != Compound.nil)
            {
                // The result is compared by reference with the shared empty stream, and the first
                // suffix that produces anything stops the scan.
                if ((_P1 = MatchSequenceElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable _P3 = _P1;
                    FlatmapClosureAtom _P4 = this;
                    int _P5 = 44;
                    Object[] _P6 = new Object[5];
                    _P6[0] = exp;
                    _P6[1] = iseg;
                    _P6[2] = _P0;
                    _P6[3] = env;
                    _P6[4] = globals;
                    GenericPromise p = new GenericPromise(_P4, _P5, _P6);
                    // Those results are interleaved with the promise, which captures the current
                    // position, the segment start and the frame from before the binding.
                    return _P3.interleave(p);
                }
                exp = exp.cdr;
                _P2.setEnd(exp);
            }
            // This line is reached only when no suffix matched. At that point exp is nil, so the
            // call returns the empty stream.
            return MatchSequenceElement(exp, cframe, env, globals);
        }
        
        public Flowable MatchSequenceElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The head is dispatched through DispatchOpeningKeyword, and the continuation
                // receives the tail, so the list is consumed head first through flatmap.
                Flowable _P0 = DispatchOpeningKeyword(exp.car, cframe, env, globals);
                FlatmapClosureAtom _P1 = this;
                int _P2 = 43;
                Object[] _P3 = new Object[3];
                _P3[0] = exp.cdr;
                _P3[1] = env;
                _P3[2] = globals;
                GenericInternalFunction f = new GenericInternalFunction(_P1, _P2, _P3);
                return _P0.flatmap(f);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchStatementRun(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchStatementRunSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable MatchStatementRunSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // _P1 is the frame that items are matched against. It is taken before LoopStat2 is
            // bound, so items never see that binding, while cframe with the binding is what a
            // completed run returns.
            Flowable _P0 = null;
            Frame _P1 = cframe;
            SegmentAtom _P2 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LoopStat2, _P2));
            while (exp != Compound.nil)
            {
                // Every element must match. The first failing element sends a non-empty list to
                // MatchRunEnd, which yields the empty stream.
                if ((_P0 = MatchStatementItem(exp.car, _P1, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single result is carried into the next pass without building a
                    // continuation. For example, three blank statements each yield one frame, the
                    // loop runs three times, and exp reaches nil.
                    if (_P0.isSingletonStream())
                    {
                        _P1 = (Frame)_P0.getHead();
                    }
                    else
                    {
                        Flowable _P3 = _P0;
                        FlatmapClosureAtom _P4 = this;
                        int _P5 = 42;
                        Object[] _P6 = new Object[4];
                        _P6[0] = exp;
                        _P6[1] = iseg;
                        _P6[2] = env;
                        _P6[3] = globals;
                        GenericInternalFunction f = new GenericInternalFunction(_P4, _P5, _P6);
                        // With several results, the rest of the run is matched once per frame
                        // through flatmap, capturing the remaining elements and the segment start.
                        // The loop stops here.
                        return _P3.flatmap(f);
                    }
                }
                else
                {
                    return MatchRunEnd(exp, cframe, env, globals);
                }
                // The segment end advances only after an item has matched.
                _P2.setEnd(exp);
            }
            // The loop exits only with exp at nil, so this returns cframe, the frame carrying the
            // LoopStat2 binding.
            return MatchRunEnd(exp, cframe, env, globals);
        }
        
        public Flowable MatchStatementItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A statement item is accepted when it is blank or when the alternative merged in
            // MatchBlankOrComment succeeds.
            return MatchBlankOrComment(exp, cframe, env, globals);
        }
        
        public Flowable MatchRunEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The run succeeds only when the whole list has been consumed.
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchBlankOrComment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This follows the same pattern as MatchDoWhileCondition: the blank-statement test is
            // interleaved with a promise built from the unchanged incoming frame.
            Frame _P0 = cframe;
            Flowable _P1 = null;
            _P1 = MatchBlankStatement(exp, cframe, env, globals);
            Flowable _P2 = _P1;
            FlatmapClosureAtom _P3 = this;
            int _P4 = 41;
            Object[] _P5 = new Object[4];
            _P5[0] = exp;
            _P5[1] = _P0;
            _P5[2] = env;
            _P5[3] = globals;
            GenericPromise p = new GenericPromise(_P3, _P4, _P5);
            return _P2.interleave(p);
        }
        
        public Flowable MatchCommentStatement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The type test goes through AMHelper.isType with env and globals. No binding is
            // added, so on success the frame is returned as it is.
            if (!AMHelper.isType(SymbolCatalog.VbCommentStatement, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchBlankStatement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The blank check uses the same type test as the comment check, this time against
            // VbBlankStatement, and likewise returns the frame unchanged on success.
            if (!AMHelper.isType(SymbolCatalog.VbBlankStatement, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        #endregion
    }
}
