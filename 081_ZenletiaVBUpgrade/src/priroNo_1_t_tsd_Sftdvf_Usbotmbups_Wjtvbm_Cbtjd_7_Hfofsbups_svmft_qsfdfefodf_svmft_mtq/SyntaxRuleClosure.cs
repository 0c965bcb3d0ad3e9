/*
 * Rewrites an argument list for four operator rules (ShiftLeftOperator, ShiftRightOperator,
 * ConcatOperator and AddOperator). It finds an element whose first item is the Or or OrElse
 * operator and wraps that element in a ParenOperator application. apply picks the rule by
 * closureid and runs a matching chain: Rule, Prefix, Element, Operand, OperandItems, Function,
 * then OrOperator. The chain yields frames binding S1 (items before the element), Func2 (its
 * operator item), S3 (its remaining items) and S2 (items after it). Deferred steps are
 * GenericPromise or GenericInternalFunction objects carrying a label and a state array, which
 * call() sends back to the matching method.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    [System.Serializable]
    public class SyntaxRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry point of the Add rule. It matches the whole argument list and returns a stream of
        /// frames, one per way the list splits around an Or/OrElse element. The empty-stream
        /// singleton means no split matched. exp is passed both as the list start (iseg) and as the
        /// current scan position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Matching starts from PairFrame.nil, so the produced frames hold only the bindings
            // this rule adds.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            return MatchAddPrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each position from exp onward as the place of the Or/OrElse element, with S1 bound
        /// to the items from iseg up to that position. It returns at the first position that yields
        /// any frame. Those frames are interleaved with a promise that resumes the scan one
        /// position further, so later splits are computed only when the stream is consumed beyond
        /// them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // tframe keeps the frame reference passed in, from before S1 is added. The resume
            // promise carries it, so the next scan binds its own S1 instead of building on this
            // one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
            // The segment runs from iseg up to the current position, and the current item is
            // excluded because it is the candidate element. On entry from MatchAddRule, iseg
            // equals exp, so S1 starts out empty.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            // S1 is bound to the segment object itself, so the setEnd calls below widen the value
            // already held in cframe without binding S1 again.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A match is detected by comparing the result with the shared empty-stream
                // singleton; any other stream counts as at least one split found at this position.
                if ((h = MatchAddElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Returning here stops the loop, so the segment referenced by the returned
                    // frames is never moved again. Label 22 in call() re-enters this method at
                    // exp.cdr with the original iseg and tframe, which creates a fresh segment for
                    // the later positions.
                    return h.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, new object[] { exp, iseg, tframe, env, globals }));
                }
                // Worked case: for (p q (Or x y) r), suppose p and q fail as elements. The loop
                // then advances twice, and setEnd leaves S1 covering (p q) when (Or x y) is tried.
                exp = exp.cdr;
                segment.setEnd(exp);
            }

            // Reached only once exp is nil. MatchAddElement returns the empty stream for nil, so a
            // list with no matching element, or an empty args list, yields no frames.
            return MatchAddElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Treats the head of exp as the candidate element and, for each frame its operand match
        /// produces, binds S2 to the items after it. A nil list yields the empty stream, which is
        /// how the prefix scan ends.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The state array is {tail after the element, env, globals}. Case 21 in call()
                // casts it in that order and takes the frame from arg, so the layout and label
                // must change together.
                return MatchAddOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds S2 to the items after the matched element. The frame returned is itself the single
        /// result of this branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindAddSuffixSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddSuffixSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The segment runs from exp to nil, the whole remaining tail: for (p q (Or x y) r) it
            // is (r). An element in last position gives an empty S2. iseg is not read here.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Accepts an element only when WfeHelper.wfeCheckExpression returns non-null for it. The
        /// returned value is then matched item by item as a Compound. A null result yields the
        /// empty stream, and the prefix scan moves on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool temp_bool;
            // exp is replaced by the checker's result, so the items matched below come from that
            // value rather than from the raw element.
            temp_bool = (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null;
            if (temp_bool) {
                return MatchAddOperandItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Splits the element into its first item, which must pass the Or/OrElse test, and the
        /// rest, which label 20 binds as S3. An empty element yields the empty stream, so () never
        /// matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddOperandItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The flatmap runs BindAddArguments once per frame produced by the operator test.
                // The state order {rest, env, globals} matches the casts in case 20.
                return MatchAddFunction(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds S3 to the element's items after its operator. For (Or x y) that is (x y), and for
        /// (Or) it is an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindAddArgumentsSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddArgumentsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // As with S2, the segment runs to nil and iseg is not read.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Tests the element's first item against the operator symbols, then binds Func2 to it
        /// through label 19 in every frame the test yields. Func2 receives the item as written, so
        /// a typed expression around the operator stays wrapped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;

            h = MatchAddOrOperator(exp, cframe, env, globals);
            // exp goes into the state so that BindAddFunction binds the item that was tested. The
            // frame itself arrives separately as arg.
            return h.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Adds Func2 to the frame handed in by the flatmap and returns that frame as a one-result
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));

            return cframe;
        }

        /// <summary>
        /// Offers two alternatives for the operator item. Or is tested now, and OrElse is deferred
        /// in a label-18 promise interleaved with the first result. Each test returns the incoming
        /// frame unchanged or the empty stream, so this step adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddOrOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // tframe is the frame before either test. The deferred OrElse test returns it on
            // success.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;

            h = MatchAddOrSymbol(exp, cframe, env, globals);
            // If the Or test fails, the interleave is left with only the promise's result; if it
            // succeeds, the OrElse test is still run when the stream is read past the Or frame.
            return h.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[] { exp, tframe, env, globals }));
        }

        /// <summary>
        /// Succeeds when exp equals OrElseOperator, or is a typed expression whose inner expression
        /// equals it. Success returns cframe itself as the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddOrElseSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The typedExpressionp check comes first, so getExpression is called only on typed
            // expressions.
            if (!(exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }

        /// <summary>
        /// Same test as the OrElse variant but against OrOperator. Failure gives the empty stream,
        /// leaving only the deferred OrElse alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddOrSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }

        /// <summary>
        /// Builds the rewritten expression from env. Func2 is applied to S3. That result becomes a
        /// one-item list passed to ParenOperator. The Paren result is consed in front of S2, S1 is
        /// appended in front of that, and AddOperator is applied to the whole list. Every lookup
        /// needs a binding, so env must already be adjoined with a frame from MatchAddRule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAddResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Worked case: with S1 = (p q), Func2 = Or, S3 = (x y) and S2 = (r), AddOperator
            // receives p, q, the Paren result around Or applied to (x y), then r. The wrapped
            // element keeps its position among the others.
            return env.lookupVariable(Symbols.AddOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Entry for the Concat rule, chosen by closureid 2. Its methods mirror the Add chain step
        /// for step and differ only in their call() labels, 12 to 17, and in BuildConcatResult
        /// applying ConcatOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConcatRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            return MatchConcatPrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans split positions as in MatchAddPrefix. A match returns at once together with a
        /// label-16 promise that resumes at exp.cdr from tframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConcatPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
            // Bound as S1 before the loop and widened in place by setEnd while no position
            // matches. It is left fixed once frames referencing it are returned.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The first position producing any frame ends this call; later positions are left
                // to the promise.
                if ((h = MatchConcatElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return h.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[] { exp, iseg, tframe, env, globals }));
                }
                // Moving exp and the segment end together keeps S1 equal to the items skipped so
                // far.
                exp = exp.cdr;
                segment.setEnd(exp);
            }

            // Only reached with exp at nil, where MatchConcatElement returns the empty stream.
            return MatchConcatElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Operand match for the element at the head of exp; then label 15 binds the items after it
        /// as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConcatElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchConcatOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// S2 binding for Concat, delegating with exp as both start and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConcatSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindConcatSuffixSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConcatSuffixSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The suffix segment runs from exp to nil, so an element in last position leaves S2
            // empty.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// An element counts as an operand only if wfeCheckExpression returns non-null. The
        /// returned value, not the raw element, is split into items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConcatOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool temp_bool;
            temp_bool = (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null;
            if (temp_bool) {
                return MatchConcatOperandItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first item must pass the operator test, and label 14 then binds the remaining items
        /// as S3. An empty element never matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConcatOperandItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchConcatFunction(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// S3 binding for Concat: a segment from exp to nil, so for (OrElse x) it is (x).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConcatArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindConcatArgumentsSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConcatArgumentsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Operator test, followed by label 13, which binds Func2 to the item as written, typed
        /// wrapper included.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConcatFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;

            h = MatchConcatOrOperator(exp, cframe, env, globals);
            return h.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Adds Func2 to the incoming frame and returns that frame as the branch's single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConcatFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));

            return cframe;
        }

        /// <summary>
        /// Or is tested now and OrElse lazily under label 12. Both alternatives start from the
        /// frame passed in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConcatOrOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;

            h = MatchConcatOrSymbol(exp, cframe, env, globals);
            // state is {item, frame, env, globals}, the order case 12 casts back into
            // MatchConcatOrElseSymbol.
            return h.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[] { exp, tframe, env, globals }));
        }

        /// <summary>
        /// Returns cframe unchanged when exp is OrElseOperator, bare or inside a typed expression;
        /// otherwise it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConcatOrElseSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }

        /// <summary>
        /// Same test against OrOperator; this is the alternative produced first by the interleave.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConcatOrSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }

        /// <summary>
        /// Same construction as BuildAddResult with ConcatOperator as the outer head:
        /// ConcatOperator is applied to S1, then Paren of Func2 applied to S3, then S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConcatResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.ConcatOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Entry for the ShiftRight rule, chosen by closureid 1. Its chain uses labels 6 to 11, and
        /// BuildShiftRightResult applies ShiftRightOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftRightRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            return MatchShiftRightPrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Position scan for ShiftRight. A match returns immediately, interleaved with a label-10
        /// promise that restarts the scan at exp.cdr with the same iseg and the frame from before
        /// S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftRightPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            // S1 is bound once and widened in place by setEnd as the scan advances past
            // non-matching elements.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Whether any frame came back is judged by identity with the empty-stream
                // singleton.
                if ((h = MatchShiftRightElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return h.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { exp, iseg, tframe, env, globals }));
                }
                exp = exp.cdr;
                // Keeps S1 ending just before the element tried next.
                segment.setEnd(exp);
            }

            // With exp at nil this always yields the empty stream.
            return MatchShiftRightElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches exp.car as the operand and, through label 9, binds the rest of the list as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftRightElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchShiftRightOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// S2 for ShiftRight: the items from exp to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindShiftRightSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindShiftRightSuffixSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindShiftRightSuffixSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Operand filter through wfeCheckExpression; null means this element cannot be the wrapped
        /// element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftRightOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool temp_bool;
            temp_bool = (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null;
            if (temp_bool) {
                return MatchShiftRightOperandItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs the operator test on exp.car; label 8 then binds exp.cdr as S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftRightOperandItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchShiftRightFunction(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// S3 for ShiftRight, covering the element's items after its operator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindShiftRightArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindShiftRightArgumentsSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindShiftRightArgumentsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Operator test, then label 7 binds Func2 in every resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftRightFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;

            h = MatchShiftRightOrOperator(exp, cframe, env, globals);
            return h.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Func2 holds the operator item exactly as it appeared in the element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindShiftRightFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));

            return cframe;
        }

        /// <summary>
        /// Or is tested now and OrElse deferred under label 6; both alternatives start from the
        /// same frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftRightOrOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;

            h = MatchShiftRightOrSymbol(exp, cframe, env, globals);
            return h.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, tframe, env, globals }));
        }

        /// <summary>
        /// Succeeds with cframe for OrElseOperator, bare or typed; otherwise it returns the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftRightOrElseSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }

        /// <summary>
        /// Succeeds with cframe for OrOperator, bare or typed; otherwise it returns the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftRightOrSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }

        /// <summary>
        /// ShiftRightOperator is applied to S1, then Paren of Func2 applied to S3, then S2. Every
        /// symbol must be bound in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildShiftRightResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.ShiftRightOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Entry for the ShiftLeft rule, chosen by closureid 0. Its continuations use labels 0 to
        /// 5, and BuildShiftLeftResult applies ShiftLeftOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftLeftRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            return MatchShiftLeftPrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scan with label 4 as the resume promise. Its state {exp, iseg, tframe, env, globals}
        /// must keep this order for case 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftLeftPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
            // Segment from iseg to exp, empty on entry from MatchShiftLeftRule.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The first position that produces any frame ends this call.
                if ((h = MatchShiftLeftElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return h.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, tframe, env, globals }));
                }
                exp = exp.cdr;
                // Extends the S1 segment already held in cframe to cover the element just
                // rejected.
                segment.setEnd(exp);
            }

            // exp is nil here, so the result is the empty stream.
            return MatchShiftLeftElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Operand match on exp.car; label 3 then binds S2 from exp.cdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftLeftElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchShiftLeftOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// S2 for ShiftLeft: the tail after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindShiftLeftSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindShiftLeftSuffixSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindShiftLeftSuffixSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// The wfeCheckExpression result gates the operand, and that result, not the raw element,
        /// is split into items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftLeftOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool temp_bool;
            temp_bool = (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null;
            if (temp_bool) {
                return MatchShiftLeftOperandItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// exp.car goes to the operator test and exp.cdr becomes S3 under label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftLeftOperandItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchShiftLeftFunction(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// S3 for ShiftLeft, from exp to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindShiftLeftArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindShiftLeftArgumentsSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindShiftLeftArgumentsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Operator test, then label 1 binds Func2 to exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftLeftFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;

            h = MatchShiftLeftOrOperator(exp, cframe, env, globals);
            return h.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Func2 binding for ShiftLeft; the frame comes from arg in case 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindShiftLeftFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));

            return cframe;
        }

        /// <summary>
        /// Or is tested first, and OrElse lazily under label 0 with the untouched frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftLeftOrOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;

            h = MatchShiftLeftOrSymbol(exp, cframe, env, globals);
            return h.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, tframe, env, globals }));
        }

        /// <summary>
        /// Succeeds with cframe for OrElseOperator, bare or typed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftLeftOrElseSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }

        /// <summary>
        /// Succeeds with cframe for OrOperator, bare or typed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftLeftOrSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }

        /// <summary>
        /// ShiftLeftOperator is applied to S1, then Paren of Func2 applied to S3, then S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildShiftLeftResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.ShiftLeftOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Selects the rule apply runs: 0 ShiftLeft, 1 ShiftRight, 2 Concat, 3 Add. getcopy carries
        /// it over to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only cid is stored. env goes to the ClosureAtom base, and the globals argument is not
        /// kept, since every rule receives globals through apply.
        /// </summary>
        public SyntaxRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Resumes a continuation created by this closure. label picks the method, and state holds
        /// the values captured when the GenericPromise or GenericInternalFunction was made. Promise
        /// labels read every input from state. Function labels take the frame or frame holder from
        /// arg and the rest from state.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval_ = null;

            // Labels come in blocks of six per rule: ShiftLeft 0 to 5, ShiftRight 6 to 11, Concat
            // 12 to 17, Add 18 to 23. The six steps are the deferred OrElse test, the Func2
            // binding, S3, S2, the prefix scan resumed one position on, and adjoin-and-build. A
            // creation site's label and state layout must match its case here.
            switch (label) {
                // Deferred OrElse test; state is {item, frame before the Or test, env, globals}
                // from MatchShiftLeftOrOperator.
                case 0:
                    retval_ = MatchShiftLeftOrElseSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                // Binds Func2 in the frame arg; state is {item, env, globals}.
                case 1:
                    retval_ = BindShiftLeftFunction((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // state[0] is the element's item tail, bound as S3.
                case 2:
                    retval_ = BindShiftLeftArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // state[0] is the list tail after the element, bound as S2.
                case 3:
                    retval_ = BindShiftLeftSuffix((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 4:
                    // state[0] is the position where the last match was found, so its cdr is the
                    // next position to try. state[2] is the frame from before S1 was bound.
                    retval_ = MatchShiftLeftPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                case 5:
                    // CallX path from apply: the frame at the head of arg is adjoined to the
                    // closure's env. The result passes through the static
                    // InternalFunction.addjoinresult before the build reads it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    retval_ = BuildShiftLeftResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // ShiftRight block, same six steps as 0 to 5, starting with its deferred OrElse
                // test.
                case 6:
                    retval_ = MatchShiftRightOrElseSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                // Func2 binding for ShiftRight, using the frame in arg.
                case 7:
                    retval_ = BindShiftRightFunction((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 8:
                    retval_ = BindShiftRightArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 9:
                    retval_ = BindShiftRightSuffix((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Resumes the ShiftRight scan one position after the last match, from the frame
                // without S1.
                case 10:
                    retval_ = MatchShiftRightPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                case 11:
                    // Builds one ShiftRight result per frame streamed by the CallX flatmap.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    retval_ = BuildShiftRightResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Concat block, the same six steps as the ShiftLeft block.
                case 12:
                    retval_ = MatchConcatOrElseSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                case 13:
                    retval_ = BindConcatFunction((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 14:
                    retval_ = BindConcatArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 15:
                    retval_ = BindConcatSuffix((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Resumes the Concat scan at the next position.
                case 16:
                    retval_ = MatchConcatPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                case 17:
                    // Builds one Concat result per frame in the CallX case.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    retval_ = BuildConcatResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Add block, the same six steps as the ShiftLeft block.
                case 18:
                    retval_ = MatchAddOrElseSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                case 19:
                    retval_ = BindAddFunction((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 20:
                    retval_ = BindAddArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 21:
                    retval_ = BindAddSuffix((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Resumes the Add scan at the next position.
                case 22:
                    retval_ = MatchAddPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                case 23:
                    // Builds one Add result per frame in the CallX case.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    retval_ = BuildAddResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
            }

            return retval_;
        }

        /// <summary>
        /// Runs the rule chosen by closureid on args with the closure's env. On a match, a plain
        /// call builds one result from the first frame only. When exp is CallXOperator, every frame
        /// goes through the build step (labels 5, 11, 17, 23), giving one result per split. With no
        /// match, CallX gets the empty stream, a symbol exp is returned unchanged, and any other
        /// exp raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval_ = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_ = null;

            switch (closureid) {
                case 0:
                    // value_ is the lazy stream of match frames.
                    value_ = MatchShiftLeftRule(args, env, globals);
                    if (value_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // Any exp other than the CallX marker takes the single-result path.
                        if (exp != Symbols.CallXOperator) {
                            // Worked case: suppose args is ((Or x) (OrElse y)) and both elements
                            // pass wfeCheckExpression. The first split has S1 empty, S3 (x) and S2
                            // ((OrElse y)). The second has S1 ((Or x)), S3 (y) and S2 empty. This
                            // path builds only from the first; the CallX path builds both.
                            retval_ = BuildShiftLeftResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) value_.getHead()), globals);
                        } else {
                            // Label 5 adjoins each frame in turn and builds from it; state holds
                            // only globals.
                            retval_ = value_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    value_ = MatchShiftRightRule(args, env, globals);
                    if (value_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperator) {
                            retval_ = BuildShiftRightResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) value_.getHead()), globals);
                        } else {
                            retval_ = value_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    value_ = MatchConcatRule(args, env, globals);
                    if (value_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperator) {
                            retval_ = BuildConcatResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) value_.getHead()), globals);
                        } else {
                            retval_ = value_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { globals }));
                        }
                    }
                    break;
                case 3:
                    value_ = MatchAddRule(args, env, globals);
                    if (value_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperator) {
                            retval_ = BuildAddResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) value_.getHead()), globals);
                        } else {
                            retval_ = value_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] { globals }));
                        }
                    }
                    break;
            }

            // Checked after the switch for every rule: the empty-stream singleton means no split
            // matched.
            if (value_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // A CallX caller receives the empty stream rather than an exception when nothing
                // matches.
                if (exp == Symbols.CallXOperator) {
                    retval_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // A non-matching symbol passes through unchanged as the result.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        retval_ = exp;
                    } else {
                        // Any other non-matching exp is rejected with an exception that carries
                        // that exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }

            return retval_;
        }

        /// <summary>
        /// Returns a new closure with the same closureid bound to the given env. globals is passed
        /// as null, which the constructor does not store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq.SyntaxRuleClosure(closureid, env, null);
        }
    }
}
