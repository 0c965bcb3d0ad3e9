/*
 * Implements a rewrite rule in four variants over an argument list. The rule looks for an element
 * that is a list headed by one of six operator symbols, binds the pieces around it, and rebuilds
 * the list around an operator looked up in the environment. apply picks the variant by closureid
 * and scans positions left to right, producing a stream of binding frames. It then applies the
 * rule either to the first frame or, when exp is Symbols.CallXOperator, to every frame.
 * Backtracking is lazy: each deferred alternative is a GenericPromise or GenericInternalFunction
 * carrying an integer label and a state array, and call routes each label back to its method. The
 * variants differ only in their label ranges and in the operator applied by their ApplyRule
 * method.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
	
	
	#pragma warning disable
    /// <summary>
    /// Closure whose closureid selects one of four rule variants: 3 is Primary, 2 is Secondary, 1
    /// is Tertiary and 0 is Quaternary. Labels 30–39, 20–29, 10–19 and 0–9 belong to those variants
    /// in the same order, and each range follows the same layout. A variant's first label, plus 9,
    /// applies the rule and plus 8 resumes the position scan. Plus 7 binds S2, plus 6 binds S3 and
    /// plus 5 binds Func2. Plus 4 down to plus 0 step through the remaining keyword tests.
    /// </summary>
    [System.Serializable()]
	public class PatternClosure10 : ClosureAtom
	{
        /// <summary>
        /// Entry point of the Primary matcher. It scans args with an empty frame, so S1 starts as
        /// an empty segment at the head of the list.
        /// </summary>
        public Flowable StartSequenceExpansionPrimary(Compound exp, Environment env, Globals globals)
        {
            // Starts from PairFrame.nil so the only bindings in a result frame are those this
            // matcher adds (S1, S2, S3, Func2).
            Frame cframe = PairFrame.nil;
            return ExpandSequenceFromPrimary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Finds the first position at or after exp where ExpandSequenceItemsPrimary yields any
        /// frame, with S1 bound to the segment from iseg up to that position. For args (a b (h x)
        /// c), if a and b yield nothing, exp advances twice and S1 ends up covering a b when (h x)
        /// is tried. The later positions are kept as a promise with label 38, so they are searched
        /// only when the stream is forced past the current matches.
        /// </summary>
        public Flowable ExpandSequenceFromPrimary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame as it was before S1 was added, so the resumed scan (label 38) adds a
            // fresh S1 rather than stacking a second one on top of this one.
            Frame frame4test = cframe;
            Flowable testresult = null;
            // The segment starts empty (start and end both at exp). The loop below moves its end
            // forward.
            var sa = new SegmentAtom(iseg, exp);
            // The frame holds this same SegmentAtom object, so each later setEnd call changes what
            // S1 covers in cframe without rebuilding the frame.
            cframe = cframe.addBinding(new Binding(Symbols.S1, sa));
            while (exp != Compound.nil)
            {
                // Tries the element at the current position together with everything after it.
                testresult = ExpandSequenceItemsPrimary(exp, cframe, env, globals);
                // Identity test against the shared empty stream. Any other result means at least
                // one match here, and the rest of the scan is deferred by interleaving with a
                // promise that restarts at exp.cdr.
                if (testresult != KStream.theEmptyStream)
                    return testresult.interleave(new GenericPromise(this, 38, new object[] { exp, iseg, frame4test, env, globals }));
                // No match at this position: move one element right and stretch S1 to cover the
                // element just skipped.
                exp = exp.cdr;
                sa.setEnd(exp);
            }

            // Reached only when exp is nil, where ExpandSequenceItemsPrimary returns the empty
            // stream. An input with no matching element therefore yields no frames.
            return ExpandSequenceItemsPrimary(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at exp.car. For each resulting frame, label 37 binds S2 to
        /// everything after that element. An empty list gives the empty stream.
        /// </summary>
        public Flowable ExpandSequenceItemsPrimary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The state array {exp.cdr, env, globals} becomes state[0..2] in call for label 37,
            // and each matched frame arrives there as arg.
            if (exp != Compound.nil)
                return MatchSexpElementPrimary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 37, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 37; it passes exp as both the segment start and the unused iseg
        /// argument.
        /// </summary>
        public Flowable BindRemainingSegmentPrimary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRemainingSegmentFromPrimary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the segment from exp to the end of the list. With args (a b (h x) c) matched
        /// at (h x), S2 covers just c; if the matched element is last, S2 is an empty segment. The
        /// extended frame is returned directly as the result stream.
        /// </summary>
        public Flowable BindRemainingSegmentFromPrimary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Accepts an element only if WfeHelper.wfeCheckExpression returns a non-null result. That
        /// result is cast to Compound, so only list-shaped elements go on to the head test; a null
        /// result gives the empty stream.
        /// </summary>
        public Flowable MatchSexpElementPrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return MatchCompoundElementPrimary((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Tests the head of the element list, and for each frame label 36 binds S3 to the items
        /// after the head. An empty element list never matches.
        /// </summary>
        public Flowable MatchCompoundElementPrimary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // State {exp.cdr, env, globals} lets label 36 see the element's remaining items.
            if (exp != Compound.nil)
                return MatchAndExpandWithDefaultPrimary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 36, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 36; the same list is passed as both start and iseg.
        /// </summary>
        public Flowable StartSegmentBindingPrimary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindEmptySegmentPrimary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S3 to the segment from exp to the end of the element list. For an element (h x y),
        /// S3 covers x y; for (h) it is an empty segment.
        /// </summary>
        public Flowable BindEmptySegmentPrimary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Runs the keyword alternatives on the element head, and for each frame that passes, label
        /// 35 binds Func2 to the head itself.
        /// </summary>
        public Flowable MatchAndExpandWithDefaultPrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable iflistoftext = null;
            // Yields one frame per keyword test the head passes.
            iflistoftext = MatchAlternativeFormsPrimary(exp, cframe, env, globals);
            // The head is captured in the state so BindSexpToFramePrimary can bind it unchanged,
            // including any typed-expression wrapper.
            return iflistoftext.flatmap(new GenericInternalFunction(this, 35, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Continuation for label 35. Func2 holds the matched head as it appeared, so
        /// ApplyRulePrimary can later apply it to S3.
        /// </summary>
        public Flowable BindSexpToFramePrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }

        /// <summary>
        /// Tries six keyword tests in a fixed order: LessOperator now, then GreaterOperator,
        /// LessOrEqualOperator, GreaterOrEqualOperator, IsOperator and TypeOfIsOperator. The later
        /// tests come through the label chain 34→33→32→31→30.
        /// </summary>
        public Flowable MatchAlternativeFormsPrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Saves the incoming frame so each deferred test runs against the same frame as the
            // first one.
            Frame frame4= cframe;
            Flowable illist = null;
            illist =MatchKeywordFivePrimary(exp, cframe, env, globals);
            // Only the first test runs now. The rest are reached through the label 34 promise,
            // which carries {exp, frame4, env, globals}.
            return illist.interleave(new GenericPromise(this, 34, new object[] { exp, frame4, env, globals }));
        }

        /// <summary>
        /// Last test in the chain (label 30). It passes when exp equals TypeOfIsOperator, either
        /// directly or as the inner expression of a typed expression, and then returns the
        /// unchanged frame as its result.
        /// </summary>
        public Flowable MatchNilKeywordPrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The typedExpressionp check comes before getExpression, so getExpression is only
            // called on typed expressions.
            if (!(exp.equalp(Symbols.TypeOfIsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeOfIsOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// Same test for IsOperator; reached from label 31.
        /// </summary>
        public Flowable MatchKeywordOnePrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.IsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IsOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// Same test for GreaterOrEqualOperator; reached from label 32.
        /// </summary>
        public Flowable MatchKeywordTwoPrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.GreaterOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOrEqualOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// Same test for LessOrEqualOperator; reached from label 33.
        /// </summary>
        public Flowable MatchKeywordThreePrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.LessOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOrEqualOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// Same test for GreaterOperator; reached from label 34.
        /// </summary>
        public Flowable MatchKeywordFourPrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.GreaterOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// Same test for LessOperator. This is the first alternative, called directly rather than
        /// through a label.
        /// </summary>
        public Flowable MatchKeywordFivePrimary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.LessOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// Applies the Primary rule in an environment that already contains one match frame, so S1,
        /// S2, S3 and Func2 must all be bound.
        /// </summary>
        public Flowable ApplyRulePrimary(Environment env, Globals globals)
        {
            // Built from the inside out. Func2 is applied to S3; that result is wrapped in a
            // one-item list and passed to ParenOperator. The ParenOperator result is consed in
            // front of S2, and S1 is appended before it. PreIncrementOperator is applied to the
            // whole list. With S1 = a b, Func2 = h, S3 = x y and S2 = c, the argument has the
            // shape a b P c, where P is ParenOperator over h applied to x y.
            return env.lookupVariable(Symbols.PreIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry point of the Secondary matcher (closureid 2). It works like the Primary one, using
        /// labels 20–29.
        /// </summary>
        public Flowable StartSequenceExpansionSecondary(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return ExpandSequenceFromSecondary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Position scan for the Secondary variant. A match is returned interleaved with a label 28
        /// promise that resumes at exp.cdr from the frame without S1.
        /// </summary>
        public Flowable ExpandSequenceFromSecondary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Saved so the resumed scan rebuilds S1 from the frame that existed before this call
            // added it.
            Frame frame4test = cframe;
            Flowable testresult = null;
            // Empty segment whose end is moved forward on each miss. The frame refers to this
            // object, so S1 follows those moves.
            var sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, sa));
            while (exp != Compound.nil)
            {
                testresult = ExpandSequenceItemsSecondary(exp, cframe, env, globals);
                // Compares identity with the shared empty stream. A result that is a different
                // object counts as a match.
                if (testresult != KStream.theEmptyStream)
                    return testresult.interleave(new GenericPromise(this, 28, new object[] { exp, iseg, frame4test, env, globals }));
                exp = exp.cdr;
                // Extends S1 over the element that did not match.
                sa.setEnd(exp);
            }

            // exp is nil here, so this returns the empty stream.
            return ExpandSequenceItemsSecondary(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches exp.car, then uses label 27 to bind S2 to the items after it.
        /// </summary>
        public Flowable ExpandSequenceItemsSecondary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchSexpElementSecondary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 27, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 27 continuation; passes the list as its own start.
        /// </summary>
        public Flowable BindRemainingSegmentSecondary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRemainingSegmentFromSecondary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 covers exp through the end of the list, which is empty when the matched element was
        /// last.
        /// </summary>
        public Flowable BindRemainingSegmentFromSecondary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Only an element whose wfeCheckExpression result is non-null goes on; that result is
        /// treated as a Compound.
        /// </summary>
        public Flowable MatchSexpElementSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return MatchCompoundElementSecondary((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Head test on the element. Label 26 then binds S3 to the element's remaining items. Empty
        /// lists fail.
        /// </summary>
        public Flowable MatchCompoundElementSecondary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchAndExpandWithDefaultSecondary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 26, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 26 continuation.
        /// </summary>
        public Flowable StartSegmentBindingSecondary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindEmptySegmentSecondary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 covers the element's items after the head.
        /// </summary>
        public Flowable BindEmptySegmentSecondary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Keyword alternatives on the head; label 25 binds Func2 for each one that passes.
        /// </summary>
        public Flowable MatchAndExpandWithDefaultSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable iflistoftext = null;
            iflistoftext = MatchAlternativeFormsSecondary(exp, cframe, env, globals);
            return iflistoftext.flatmap(new GenericInternalFunction(this, 25, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 25 continuation, binding the matched head as Func2.
        /// </summary>
        public Flowable BindSexpToFrameSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }

        /// <summary>
        /// Runs the LessOperator test now and defers the others through label 24, using the frame
        /// saved before the first test.
        /// </summary>
        public Flowable MatchAlternativeFormsSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame4 = cframe;
            Flowable illist = null;
            illist =MatchKeywordFiveSecondary(exp, cframe, env, globals);
            return illist.interleave(new GenericPromise(this, 24, new object[] { exp, frame4, env, globals }));
        }

        /// <summary>
        /// Chain end (label 20): passes only on TypeOfIsOperator, plain or inside a typed
        /// expression.
        /// </summary>
        public Flowable MatchNilKeywordSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.TypeOfIsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeOfIsOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// IsOperator test (label 21).
        /// </summary>
        public Flowable MatchKeywordOneSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.IsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IsOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// GreaterOrEqualOperator test (label 22).
        /// </summary>
        public Flowable MatchKeywordTwoSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.GreaterOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOrEqualOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// LessOrEqualOperator test (label 23).
        /// </summary>
        public Flowable MatchKeywordThreeSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.LessOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOrEqualOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// GreaterOperator test (label 24).
        /// </summary>
        public Flowable MatchKeywordFourSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.GreaterOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// LessOperator test, the first alternative.
        /// </summary>
        public Flowable MatchKeywordFiveSecondary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.LessOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// Same list rebuild as ApplyRulePrimary, but NotOperator is applied to the rebuilt list.
        /// </summary>
        public Flowable ApplyRuleSecondary(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.NotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry point of the Tertiary matcher (closureid 1), which uses labels 10–19.
        /// </summary>
        public Flowable StartSequenceExpansionTertiary(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return ExpandSequenceFromTertiary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tertiary position scan. The label 18 promise resumes one element to the right from the
        /// frame that had no S1 binding.
        /// </summary>
        public Flowable ExpandSequenceFromTertiary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Frame before S1 was added; the resumed scan starts from it.
            Frame frame4test = cframe;
            Flowable testresult = null;
            // S1 is shared by reference with the frame, so setEnd below widens it.
            var sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, sa));
            while (exp != Compound.nil)
            {
                testresult = ExpandSequenceItemsTertiary(exp, cframe, env, globals);
                // Identity check against the empty stream decides whether this position matched.
                if (testresult != KStream.theEmptyStream)
                    return testresult.interleave(new GenericPromise(this, 18, new object[] { exp, iseg, frame4test, env, globals }));
                exp = exp.cdr;
                // S1 grows by the skipped element.
                sa.setEnd(exp);
            }

            // exp is nil, so no frames remain.
            return ExpandSequenceItemsTertiary(exp, cframe, env, globals);
        }

        /// <summary>
        /// Element match followed by label 17, which binds S2 to the list tail.
        /// </summary>
        public Flowable ExpandSequenceItemsTertiary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchSexpElementTertiary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 17 continuation.
        /// </summary>
        public Flowable BindRemainingSegmentTertiary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRemainingSegmentFromTertiary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 runs from exp to the end of the list.
        /// </summary>
        public Flowable BindRemainingSegmentFromTertiary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Rejects elements for which wfeCheckExpression returns null. A non-null result is cast to
        /// Compound.
        /// </summary>
        public Flowable MatchSexpElementTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return MatchCompoundElementTertiary((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Head test, with label 16 binding S3 afterwards.
        /// </summary>
        public Flowable MatchCompoundElementTertiary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchAndExpandWithDefaultTertiary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 16 continuation.
        /// </summary>
        public Flowable StartSegmentBindingTertiary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindEmptySegmentTertiary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 covers the items after the element's head.
        /// </summary>
        public Flowable BindEmptySegmentTertiary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Keyword alternatives; label 15 binds Func2.
        /// </summary>
        public Flowable MatchAndExpandWithDefaultTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable iflistoftext = null;
            iflistoftext = MatchAlternativeFormsTertiary(exp, cframe, env, globals);
            return iflistoftext.flatmap(new GenericInternalFunction(this, 15, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 15 continuation.
        /// </summary>
        public Flowable BindSexpToFrameTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }

        /// <summary>
        /// LessOperator test first; the remaining tests follow through label 14 against the saved
        /// frame.
        /// </summary>
        public Flowable MatchAlternativeFormsTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame4 = cframe;
            Flowable illist = null;
            illist =MatchKeywordFiveTertiary(exp, cframe, env, globals);
            return illist.interleave(new GenericPromise(this, 14, new object[] { exp, frame4, env, globals }));
        }

        /// <summary>
        /// Last alternative (label 10), for TypeOfIsOperator.
        /// </summary>
        public Flowable MatchNilKeywordTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.TypeOfIsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeOfIsOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// IsOperator test (label 11).
        /// </summary>
        public Flowable MatchKeywordOneTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.IsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IsOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// GreaterOrEqualOperator test (label 12).
        /// </summary>
        public Flowable MatchKeywordTwoTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.GreaterOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOrEqualOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// LessOrEqualOperator test (label 13).
        /// </summary>
        public Flowable MatchKeywordThreeTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.LessOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOrEqualOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// GreaterOperator test (label 14).
        /// </summary>
        public Flowable MatchKeywordFourTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.GreaterOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// LessOperator test, called directly.
        /// </summary>
        public Flowable MatchKeywordFiveTertiary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.LessOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// Same rebuild as the other variants, applying EscapedSubtractOperator to the rebuilt
        /// list.
        /// </summary>
        public Flowable ApplyRuleTertiary(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.EscapedSubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry point of the Quaternary matcher (closureid 0), which uses labels 0–9.
        /// </summary>
        public Flowable StartSequenceExpansionQuaternary(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return ExpandSequenceFromQuaternary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Quaternary position scan. Later positions are deferred through label 8.
        /// </summary>
        public Flowable ExpandSequenceFromQuaternary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Frame without S1, handed to the resumed scan.
            Frame frame4test = cframe;
            Flowable testresult = null;
            // Segment shared with the frame; its end moves with exp.
            var sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, sa));
            while (exp != Compound.nil)
            {
                testresult = ExpandSequenceItemsQuaternary(exp, cframe, env, globals);
                // A result other than the empty stream object ends the loop at this position.
                if (testresult != KStream.theEmptyStream)
                    return testresult.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, frame4test, env, globals }));
                exp = exp.cdr;
                // Widens S1 by one element.
                sa.setEnd(exp);
            }

            // Only reached with exp nil, giving the empty stream.
            return ExpandSequenceItemsQuaternary(exp, cframe, env, globals);
        }

        /// <summary>
        /// Element match; label 7 binds S2 to the items after it.
        /// </summary>
        public Flowable ExpandSequenceItemsQuaternary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchSexpElementQuaternary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 7 continuation.
        /// </summary>
        public Flowable BindRemainingSegmentQuaternary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRemainingSegmentFromQuaternary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 covers exp to the end of the list.
        /// </summary>
        public Flowable BindRemainingSegmentFromQuaternary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// wfeCheckExpression must return non-null, and that result is used as a Compound.
        /// </summary>
        public Flowable MatchSexpElementQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return MatchCompoundElementQuaternary((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Head test; label 6 binds S3.
        /// </summary>
        public Flowable MatchCompoundElementQuaternary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchAndExpandWithDefaultQuaternary(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 6 continuation.
        /// </summary>
        public Flowable StartSegmentBindingQuaternary(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindEmptySegmentQuaternary(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 covers the element's items after the head.
        /// </summary>
        public Flowable BindEmptySegmentQuaternary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Keyword alternatives; label 5 binds Func2.
        /// </summary>
        public Flowable MatchAndExpandWithDefaultQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable iflistoftext = null;
            iflistoftext = MatchAlternativeFormsQuaternary(exp, cframe, env, globals);
            return iflistoftext.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 5 continuation.
        /// </summary>
        public Flowable BindSexpToFrameQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }

        /// <summary>
        /// LessOperator test now; label 4 starts the deferred chain with the saved frame.
        /// </summary>
        public Flowable MatchAlternativeFormsQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame4 = cframe;
            Flowable illist = null;
            illist =MatchKeywordFiveQuaternary(exp, cframe, env, globals);
            return illist.interleave(new GenericPromise(this, 4, new object[] { exp, frame4, env, globals }));
        }

        /// <summary>
        /// Final alternative (label 0), for TypeOfIsOperator.
        /// </summary>
        public Flowable MatchNilKeywordQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.TypeOfIsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeOfIsOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// IsOperator test (label 1).
        /// </summary>
        public Flowable MatchKeywordOneQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.IsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.IsOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// GreaterOrEqualOperator test (label 2).
        /// </summary>
        public Flowable MatchKeywordTwoQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.GreaterOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOrEqualOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// LessOrEqualOperator test (label 3).
        /// </summary>
        public Flowable MatchKeywordThreeQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.LessOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOrEqualOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// GreaterOperator test (label 4).
        /// </summary>
        public Flowable MatchKeywordFourQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.GreaterOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.GreaterOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// LessOperator test, the first alternative.
        /// </summary>
        public Flowable MatchKeywordFiveQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.LessOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.LessOperator))))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        /// <summary>
        /// Same rebuild, applying ModuloOperator to the rebuilt list.
        /// </summary>
        public Flowable ApplyRuleQuaternary(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ModuloOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Resumes deferred work by label. For flatmap continuations, arg is the frame produced
        /// upstream. For promises, arg is not read and everything comes from state, in the order
        /// the creating method packed it. A label outside 0–39 returns null.
        /// </summary>
        public override Flowable call(int label, System.Object[] state, Sexp arg)
        {
            Flowable ret = null;
            // Each variant's labels run from its highest number downward: rule application, scan
            // resume, S2, S3, Func2, then the keyword chain ending at TypeOfIsOperator.
            switch(label)
            {
				// Per-frame rule application used when apply received CallXOperator. state[0] is
				// globals.
				case 39:
					// The adjoined environment is kept in the static
					// InternalFunction.addjoinresult before use, so that field is overwritten by
					// every such call.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ApplyRulePrimary(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				// Resumes the scan at the element after the one that matched, with the original
				// iseg and the frame saved before S1 was added.
				case 38:
					ret = ExpandSequenceFromPrimary(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				// arg is a frame from the element match; state[0] is the list tail to bind as S2.
				case 37:
					ret = BindRemainingSegmentPrimary((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// arg is a frame from the head test; state[0] is the element's items after the
				// head.
				case 36:
					ret = StartSegmentBindingPrimary((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// arg is a frame from a keyword test; state[0] is the head to bind as Func2.
				case 35:
					ret = BindSexpToFramePrimary((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Each keyword step runs one test and interleaves it with a promise for the next
				// label, copying the same four state values forward.
				case 34:
					ret = MatchKeywordFourPrimary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 33, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 33:
					ret = MatchKeywordThreePrimary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 32, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 32:
					ret = MatchKeywordTwoPrimary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 31, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 31:
					ret = MatchKeywordOnePrimary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 30, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				// The chain ends here: no further promise, just the TypeOfIsOperator test.
				case 30:
					ret = MatchNilKeywordPrimary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				// Secondary range starts; same layout as labels 39–30.
				case 29:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ApplyRuleSecondary(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 28:
					ret = ExpandSequenceFromSecondary(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 27:
					ret = BindRemainingSegmentSecondary((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 26:
					ret = StartSegmentBindingSecondary((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 25:
					ret = BindSexpToFrameSecondary((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 24:
					ret = MatchKeywordFourSecondary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 23, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 23:
					ret = MatchKeywordThreeSecondary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 22, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 22:
					ret = MatchKeywordTwoSecondary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 21, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 21:
					ret = MatchKeywordOneSecondary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 20, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 20:
					ret = MatchNilKeywordSecondary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				// Tertiary range starts; same layout.
				case 19:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ApplyRuleTertiary(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 18:
					ret = ExpandSequenceFromTertiary(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 17:
					ret = BindRemainingSegmentTertiary((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 16:
					ret = StartSegmentBindingTertiary((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 15:
					ret = BindSexpToFrameTertiary((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 14:
					ret = MatchKeywordFourTertiary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 13, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 13:
					ret = MatchKeywordThreeTertiary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 12, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 12:
					ret = MatchKeywordTwoTertiary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 11, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 11:
					ret = MatchKeywordOneTertiary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 10, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 10:
					ret = MatchNilKeywordTertiary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				// Quaternary range starts; same layout.
				case 9:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ApplyRuleQuaternary(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 8:
					ret = ExpandSequenceFromQuaternary(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 7:
					ret = BindRemainingSegmentQuaternary((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					ret = StartSegmentBindingQuaternary((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					ret = BindSexpToFrameQuaternary((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					ret = MatchKeywordFourQuaternary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 3, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 3:
					ret = MatchKeywordThreeQuaternary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 2, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 2:
					ret = MatchKeywordTwoQuaternary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 1, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 1:
					ret = MatchKeywordOneQuaternary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				// End of the Quaternary keyword chain.
				case 0:
					ret = MatchNilKeywordQuaternary((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}
			return ret;
        }

        /// <summary>
        /// Selects the variant in apply (3 Primary, 2 Secondary, 1 Tertiary, 0 Quaternary) and is
        /// carried over by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only env goes to the base class.
        /// </summary>
        public PatternClosure10(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Matches args against the selected variant's pattern. If exp is Symbols.CallXOperator,
        /// the result is a stream with one rule application per match frame, or the empty stream
        /// when nothing matches. Otherwise the rule is applied to the first frame only. When
        /// nothing matches, a SymbolAtom exp is returned as is, and any other exp raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable z = null;
            Flowable y = null;
            // Each case builds the frame stream y first and only touches the rule when y is not
            // the empty stream.
            switch(closureid) {
				// When exp is not CallXOperator, only y's head frame is adjoined to env and the
				// rule runs once. With CallXOperator, label 39 repeats that adjoin-and-apply for
				// every frame as the stream is consumed.
				case 3:
					y = StartSequenceExpansionPrimary(args, env, globals);
					if (!(y == KStream.theEmptyStream))
						if (exp != Symbols.CallXOperator)
							z = ApplyRulePrimary(env.adjoin((Frame)(y.getHead())), globals);
						else
							z = y.flatmap(new GenericInternalFunction(this, 39, new object[] { globals }));
					break;
				// Secondary variant; label 29 handles the CallXOperator case.
				case 2:
					y = StartSequenceExpansionSecondary(args, env, globals);
					if (!(y == KStream.theEmptyStream))
						if (exp != Symbols.CallXOperator)
							z = ApplyRuleSecondary(env.adjoin((Frame)(y.getHead())), globals);
						else
							z = y.flatmap(new GenericInternalFunction(this, 29, new object[] { globals }));
					break;
				// Tertiary variant; label 19 handles the CallXOperator case.
				case 1:
					y = StartSequenceExpansionTertiary(args, env, globals);
					if (!(y == KStream.theEmptyStream))
						if (exp != Symbols.CallXOperator)
							z = ApplyRuleTertiary(env.adjoin((Frame)(y.getHead())), globals);
						else
							z = y.flatmap(new GenericInternalFunction(this, 19, new object[] { globals }));
					break;
				// Quaternary variant; label 9 handles the CallXOperator case.
				case 0:
					y = StartSequenceExpansionQuaternary(args, env, globals);
					if (!(y == KStream.theEmptyStream))
						if (exp != Symbols.CallXOperator)
							z = ApplyRuleQuaternary(env.adjoin((Frame)(y.getHead())), globals);
						else
							z = y.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
					break;
            };
            // Runs after the switch and handles the no-match case for every variant.
            if (y == KStream.theEmptyStream) {if (exp == Symbols.CallXOperator) z = KStream.theEmptyStream; else if ((exp is SymbolAtom)) z = exp; else throw new OutOfTheLanguageException(exp);}
            return z;
        }

        /// <summary>
        /// Copy bound to another environment that keeps the same variant; globals is passed as
        /// null, which the constructor does not store.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PatternClosure10(closureid, env, null);
        }
	}
}
