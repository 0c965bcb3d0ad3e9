/*
 * Rewrites an expression list by finding an element that is a compound headed by
 * Symbols.BitOrOperator, either bare or inside a typed expression. That element is wrapped with
 * Symbols.ParenOperator, and the list is rebuilt under one of four outer operators chosen by
 * closureid. apply picks the family and calls its Start*Join. It then either completes the first
 * match frame directly or, when exp is Symbols.CallXOperator, maps every match frame through call.
 * Matching runs as lazy streams: *Segments walks positions binding S1, *Head and Match*Item bind
 * Func2 and S3 from the matched element, and *From binds S2 to the tail. call is the one
 * continuation dispatcher, whose integer labels tie each promise and internal function back to the
 * method it resumes, three labels per family.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    [System.Serializable]
    public class BitOrPrecedenceRules : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Starts the product search from an empty frame. The scan position and the segment start
        /// are both the head of exp, so the first S1 is an empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartProductJoin(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ProductSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans exp left to right for the first position whose element matches. iseg stays fixed
        /// at the list start while exp moves, so S1 spans from iseg up to the current position. On
        /// a match it returns those frames interleaved with a GenericPromise under label 10. That
        /// promise later restarts the scan one element further on, so matches at later positions
        /// are produced lazily as well. With no match anywhere the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Saves the caller's frame before S1 is added. The resumed scan must start from this
            // frame, because it binds its own fresh S1.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame p = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // seg is bound into cframe and then mutated by setEnd as the scan moves, so the
            // binding always sees the current end. After a match returns, this loop no longer
            // touches seg, and the resumed scan builds a new segment, so frames already returned
            // keep their S1.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // "No result" is signalled by the shared KStream.theEmptyStream instance, compared
                // by reference.
                if ((res = ProductHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Example: exp is (a b c) and only b, shaped (BitOr x y), matches. The scan
                    // fails at a, moves to (b c) with S1 covering (a), and matches. The promise
                    // captures exp = (b c), so label 10 resumes at (c).
                    return (res).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[]{exp, iseg, p, env, globals}));
                }
                // Moves the position forward and stretches S1 to cover the element just rejected.
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp).cdr;
                seg.setEnd(exp);
            }
            // Reached only with exp at nil, where ProductHead returns the empty stream.
            return ProductHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries the element at the current position. Each frame that EvaluateProductItem yields
        /// goes through label 9 to ProductFrom, together with exp.cdr, the elements after the
        /// matched one. An exhausted list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return EvaluateProductItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation for label 9. cframe is a frame from the item match and already holds S1,
        /// Func2 and S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProductFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return BindProductSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to everything after the matched element, from exp to the end of the list, and
        /// returns the extended frame itself as the result. iseg is not read. In the (a b c)
        /// example S2 covers (c); for a match on the last element S2 starts at nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProductSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Passes the element through WfeHelper.wfeCheckExpression. A null result rejects the
        /// element. Any other result is cast to Compound, so it must be one or the cast throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateProductItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchProductItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts a non-empty compound whose head equals Symbols.BitOrOperator, either bare or as
        /// the expression of a typed expression. Anything else gives the empty stream. On success
        /// Func2 is bound to that head as given, typed wrapper included, and S3 to the operands
        /// that follow it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProductItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // typedExpressionp is checked first, so getExpression is called only on typed
                // expressions.
                if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)).equalp(Symbols.BitOrOperator) && !(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)).typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)).getExpression().equalp(Symbols.BitOrOperator)))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // The head is cast to Flowable so CompleteProductJoin can later apply it as a
                // function.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp).cdr;
                // The operand list is passed as both exp and iseg; only exp is used downstream.
                return BindProductRemainder(exp, exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds S3 to the operands of the matched element, for example (x y) for (BitOr x y), and
        /// returns the frame as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProductRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Builds the rewritten list from variables looked up in env, which must already hold S1,
        /// S2, S3 and Func2 through adjoin. Reading inside out: Func2 is applied to the S3 list,
        /// and that result is wrapped in a one-element list and passed to ParenOperator. The
        /// parenthesized value is consed onto the S2 list, S1 is appended in front, and
        /// PostIncrementOperator is applied to the whole. Each apply receives null as its exp
        /// argument. For S1 (a), S3 (x y) and S2 (c) this gives PostIncrementOperator over (a,
        /// Paren(BitOr(x y)), c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteProductJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.PostIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Same scheme as the product family, with an empty starting frame. The filter family uses
        /// labels 6, 7 and 8, and DotOperator as its outer operator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartFilterJoin(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return FilterSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Position scan for the filter family. A match is interleaved with a label-7 promise that
        /// restarts one element later from the saved frame p with iseg unchanged. As a result, S1
        /// in later matches grows to include every element before them, including earlier matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame p = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // Segment from the list start to the current position; setEnd below keeps its end in
            // step with exp.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first position that yields any frame stops this loop; later positions are
                // left to the promise.
                if ((res = FilterHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return (res).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{exp, iseg, p, env, globals}));
                }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp).cdr;
                // Extends S1 before the next position is tried.
                seg.setEnd(exp);
            }
            // Only reached with exp at nil, so this yields the empty stream.
            return FilterHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at the current position and hands each resulting frame, plus the
        /// tail exp.cdr, to label 6, which is FilterFrom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return EvaluateFilterItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 6 continuation. arg is a frame from MatchFilterItem carrying S1, Func2 and S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return BindFilterSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the tail after the matched element and returns the frame. A match on the
        /// last element leaves S2 as a segment that starts at nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFilterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Rejects the element when wfeCheckExpression returns null. Any other result is treated as
        /// a Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFilterItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchFilterItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same head test as the product family. A nil element fails before its head is examined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Both forms of the head are accepted: the operator symbol itself, or a typed
                // expression wrapping it.
                if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)).equalp(Symbols.BitOrOperator) && !(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)).typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)).getExpression().equalp(Symbols.BitOrOperator)))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Func2 keeps the original head, so any typed wrapper is carried into the rebuilt
                // expression.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp).cdr;
                // Continues with the operands after the head, which become S3.
                return BindFilterRemainder(exp, exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds S3 to the matched element's operands and returns the frame as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFilterRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Same rebuilding as the product completion, with DotOperator as the outer operator. The
        /// result is DotOperator over S1, then Paren of Func2 applied to S3, then S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteFilterJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Select family entry. It starts from an empty frame and uses labels 3, 4 and 5, with
        /// BitNotOperator as the outer operator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSelectJoin(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return SelectSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Position scan for the select family. The first matching position returns its frames
        /// interleaved with a label-4 promise, which covers the positions after it. S1 is the
        /// prefix from iseg up to the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame p = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // Mutable prefix segment; it must be bound before the loop so SelectHead sees S1 in
            // every frame it produces.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // SelectHead inherits cframe, so every frame it yields already contains S1.
                if ((res = SelectHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The promise captures exp, iseg and the pre-S1 frame p; label 4 restarts from
                    // exp.cdr.
                    return (res).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{exp, iseg, p, env, globals}));
                }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp).cdr;
                // Advances the position; the rejected element becomes part of S1.
                seg.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream.
            return SelectHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Evaluates the element at exp and chains each frame into label 3, SelectFrom, with the
        /// tail after that element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return EvaluateSelectItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 3 continuation, receiving a frame from MatchSelectItem as cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return BindSelectSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Adds S2, the elements after the matched one up to the end of the list, and returns the
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// A null from wfeCheckExpression makes the element a non-match. Any other result goes on
        /// to the head test as a Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSelectItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchSelectItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a non-empty compound headed by BitOrOperator, either directly or inside a typed
        /// expression. Any other element yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)).equalp(Symbols.BitOrOperator) && !(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)).typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)).getExpression().equalp(Symbols.BitOrOperator)))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Binds Func2 to the head unchanged and then drops it, leaving only the operands.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp).cdr;
                // The operands feed S3 in BindSelectRemainder.
                return BindSelectRemainder(exp, exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds S3 to the operands of the matched element and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Rebuilds the list as BitNotOperator applied to S1, followed by Paren of Func2 over S3,
        /// followed by S2. The environment must already contain all four bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteSelectJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.BitNotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Grouped family entry, used when closureid is 0. Its labels are 0, 1 and 2, and its outer
        /// operator is CastAsOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartGroupedJoin(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return GroupedSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Position scan for the grouped family, with the same prefix and resume logic as the other
        /// three. Resumption goes through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GroupedSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame p = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // Shared prefix segment covering iseg up to exp; its end moves with the loop.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, seg));
            
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Stops at the first position whose element yields any frame.
                if ((res = GroupedHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 1 resumes with state[0].cdr, so the matched position itself is not
                    // tried again.
                    return (res).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, iseg, p, env, globals}));
                }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp).cdr;
                // Grows S1 by the element that did not match.
                seg.setEnd(exp);
            }
            // With exp at nil this returns the empty stream.
            return GroupedHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at exp and routes each resulting frame through label 0 to
        /// GroupedFrom, together with the remaining tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GroupedHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return EvaluateGroupedItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 0 continuation; cframe is a frame from MatchGroupedItem.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GroupedFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return BindGroupedSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the tail after the matched element and returns the completed match frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroupedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Filters the element through wfeCheckExpression. A null result means no match; otherwise
        /// the element is cast to Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGroupedItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchGroupedItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks that the element's head is BitOrOperator, bare or typed; otherwise it returns the
        /// empty stream. A nil element also fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupedItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)).equalp(Symbols.BitOrOperator) && !(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)).typedExpressionp() && ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)).getExpression().equalp(Symbols.BitOrOperator)))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Func2 is the head as written, so it may be a typed expression rather than the
                // bare symbol.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp).cdr;
                // The remaining operands become S3.
                return BindGroupedRemainder(exp, exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds S3 to the operands following the head and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroupedRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Rebuilds the list under CastAsOperator: S1, then Paren of Func2 applied to S3, then S2.
        /// For S1 (a), S3 (x y) and S2 (c) this is CastAsOperator over (a, Paren(BitOr(x y)), c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteGroupedJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.CastAsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Chooses which family apply runs; only values 0 to 3 are handled. getcopy carries it over
        /// to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Single continuation entry point for the GenericPromise and GenericInternalFunction
        /// objects this class creates. label picks the step, and state holds the values captured
        /// when the object was built. The labels per family are: From steps 0, 3, 6 and 9; resumed
        /// scans 1, 4, 7 and 10; completions 2, 5, 8 and 11. An unknown label leaves result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 11: 
                    // Completion for CallXOperator mode. The frame at the head of arg is adjoined
                    // to the closure's env and stored in the static
                    // InternalFunction.addjoinresult, which is then the lookup environment.
                    // state[0] is the globals captured in apply.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());{ result = CompleteProductJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break; }

                // Restarts the product scan at state[0].cdr, one past the matching position, using
                // the original iseg and the pre-S1 frame p.
                case 10: 
                    { result = ProductSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; }

                // arg is a frame from the item match. state holds the tail after the matched
                // element, followed by env and globals.
                case 9: 
                    { result = ProductFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; }

                case 8: 
                    // Filter completion. It adjoins the head frame of arg and rebuilds the list
                    // under DotOperator.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());{ result = CompleteFilterJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break; }

                // Resumes the filter scan after the position that matched, with the saved iseg and
                // frame.
                case 7: 
                    { result = FilterSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; }

                // Adds S2 to the filter match frame passed in as arg.
                case 6: 
                    { result = FilterFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; }

                case 5: 
                    // Select completion. It adjoins the head frame of arg and rebuilds the list
                    // under BitNotOperator.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());{ result = CompleteSelectJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break; }

                // Resumes the select scan one element past the previous match.
                case 4: 
                    { result = SelectSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; }

                // Adds S2 to the select match frame passed in as arg.
                case 3: 
                    { result = SelectFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; }

                case 2: 
                    // Grouped completion. It adjoins the head frame of arg and rebuilds the list
                    // under CastAsOperator.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());{ result = CompleteGroupedJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break; }

                // Resumes the grouped scan one element past the previous match.
                case 1: 
                    { result = GroupedSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; }

                // Adds S2 to the grouped match frame passed in as arg.
                case 0: 
                    { result = GroupedFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; }
            }
            return result;
        }

        /// <summary>
        /// globals is not stored. env goes to the ClosureAtom base, which supplies the env field
        /// read by call and apply.
        /// </summary>
        public BitOrPrecedenceRules(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the family chosen by closureid on args. When exp is not Symbols.CallXOperator, only
        /// the first match frame is used and res is its completed expression. When exp is
        /// CallXOperator, every match frame is completed lazily through call. With no match at all,
        /// CallXOperator gives the empty stream, a SymbolAtom exp is returned unchanged, and any
        /// other exp throws OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            // A closureid outside 0 to 3 matches no case. r and res then stay null, the
            // empty-stream test below is false, and null is returned.
            switch (closureid)
            {
                case 3: 
                    if ((r = StartProductJoin(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Reference comparison against the CallXOperator symbol instance.
                        if (exp != Symbols.CallXOperator)
                        {
                            // Completes only the head frame of r; later matches in the stream are
                            // never forced.
                            res = CompleteProductJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()), globals);
                        }
                        else
                        {
                            // Label 11 completes each product frame. Only globals is captured,
                            // because env comes from the closure itself.
                            res = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{globals}));
                        }
                    }
                    break;
                case 2: 
                    if ((r = StartFilterJoin(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            // First filter match only, rebuilt under DotOperator.
                            res = CompleteFilterJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()), globals);
                        }
                        else
                        {
                            // Every filter match frame is completed through label 8.
                            res = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{globals}));
                        }
                    }
                    break;
                case 1: 
                    if ((r = StartSelectJoin(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            // First select match only, rebuilt under BitNotOperator.
                            res = CompleteSelectJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()), globals);
                        }
                        else
                        {
                            // Every select match frame is completed through label 5.
                            res = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
                        }
                    }
                    break;
                case 0: 
                    if ((r = StartGroupedJoin(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            // First grouped match only, rebuilt under CastAsOperator.
                            res = CompleteGroupedJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()), globals);
                        }
                        else
                        {
                            // Every grouped match frame is completed through label 2.
                            res = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{globals}));
                        }
                    }
                    break;
            }
            // Runs only when the search produced no frame; a matched case keeps the res set above.
            if (r == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A symbol with no match passes through as its own result.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        res = exp;
                    }
                    else
                    {
                        // Any non-symbol exp with no match is rejected with an exception.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Builds an equivalent closure bound to a new environment. globals is passed as null
        /// because the constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new BitOrPrecedenceRules(closureid, env, null);
        }
    }
}
