/*
 * Matches s-expression trees against one fixed nested shape and returns the resulting frames as a
 * Flowable stream, with KStream.theEmptyStream meaning no match. Each method either checks a
 * functor with WfeHelper and passes the remaining elements on, insists on an exact element count,
 * or adds a Binding to the frame and continues. List walkers match the head element and then
 * flatmap a GenericInternalFunction over this object, carrying the tail, environment and globals.
 * Keyword choices interleave a direct keyword test with a GenericPromise that captures the
 * expression and the starting frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    public partial class StreamClosure : ClosureAtom
    {
        /// <summary>
        /// Walks a list of arguments element by element. An empty list gives the empty stream, not
        /// a frame. For (a b), a goes through MatchArgument, and the frames it yields are
        /// flatmapped with a continuation that receives the tail (b).
        /// </summary>
        public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable head = MatchArgument(exp.car, cframe, env, globals);
            // Only the tail, environment and globals are captured here. The frame is not in the
            // array, so the continuation must get it from each result of head.
            object[] arguments = new object[] { exp.cdr, env, globals };
            return head.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 17, arguments));
        }

        /// <summary>
        /// Succeeds only for a list of exactly one element. The list must not be nil and its cdr
        /// must be nil, so (t) passes, while () and (t u) give the empty stream.
        /// </summary>
        public Flowable MatchSingleTypeArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return MatchTypeReference(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchTypeReference(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // On a mismatch the check returns null in place of exp. The cast to Compound below
            // relies on a non-null result being a compound whose car is the checked functor.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608);
            if ((object)exp != null)
            {
                return BindTypeReference(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Takes a one-element list, such as the cdr of a functor form (f x). It binds
        /// SymbolCatalog.m50684 to x, cast directly to Flowable, and yields the extended frame.
        /// </summary>
        public Flowable BindTypeReference(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return cframe.addBinding(new Binding(SymbolCatalog.m50684, (Flowable)exp.car));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Uses the same functor check as MatchParameterList, MatchParameter and
        /// MatchParameterHead. The only difference is which walker receives the cdr.
        /// </summary>
        public Flowable MatchArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m49768);
            if ((object)exp != null)
            {
                return BindArgumentValue(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Expects a list of exactly two elements, (v m). It binds v under SymbolCatalog.m49676,
        /// then hands m to MatchArgumentModifier. For (v) or (v m n) the binding is made, but the
        /// empty stream is still returned.
        /// </summary>
        public Flowable BindArgumentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            // cframe is reassigned so that the modifier match builds on the frame that already
            // holds this binding.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable)exp.car));
            exp = exp.cdr;
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return MatchArgumentModifier(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires the z149749 functor, then requires exactly one element after it. That element
        /// goes on to MatchModifierKeyword.
        /// </summary>
        public Flowable MatchArgumentModifier(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.z149749);
            if ((object)exp != null)
            {
                return MatchSingleModifier(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSingleModifier(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return MatchModifierKeyword(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Yields the frame if the primary keyword matches, interleaved with the results of a
        /// promise that captures the same expression and frame. The second branch is only forced
        /// when the stream is consumed.
        /// </summary>
        public Flowable MatchModifierKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The frame is saved before the primary match is built, so the promise receives the
            // frame exactly as passed in.
            Frame startFrame = cframe;
            Flowable matches = MatchPrimaryModifierKeyword(exp, cframe, env, globals);
            object[] arguments = new object[] { exp, startFrame, env, globals };
            return matches.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 16, arguments));
        }

        public Flowable MatchAlternateModifierKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The comparison uses equalp against the keyword, not reference identity.
            if (!exp.equalp((Sexp)Keywords.m50590))
            {
                return KStream.theEmptyStream;
            }
            // On a match the unchanged frame itself serves as the single-result stream. A Frame is
            // therefore usable wherever a Flowable is returned.
            return cframe;
        }

        /// <summary>
        /// Identical to MatchAlternateModifierKeyword except for the keyword compared.
        /// </summary>
        public Flowable MatchPrimaryModifierKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.z150589))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchParameterList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m49768);
            if ((object)exp != null)
            {
                return MatchParameterSequence(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same head-then-flatmap walk as MatchArgumentList, but each element goes through
        /// MatchParameterGroup and a different continuation is used. An empty list fails.
        /// </summary>
        public Flowable MatchParameterSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable head = MatchParameterGroup(exp.car, cframe, env, globals);
            object[] arguments = new object[] { exp.cdr, env, globals };
            return head.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 15, arguments));
        }

        /// <summary>
        /// Binds the sole element of a one-element list under SymbolCatalog.z150613. Any other
        /// length yields the empty stream.
        /// </summary>
        public Flowable BindParameterTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return cframe.addBinding(new Binding(SymbolCatalog.z150613, (Flowable)exp.car));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchParameterGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.z149757);
            if ((object)exp != null)
            {
                return MatchParameterGroupItems(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Walks the elements inside a parameter group. Each element is matched by MatchParameter
        /// before the tail continues through the flatmap.
        /// </summary>
        public Flowable MatchParameterGroupItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable head = MatchParameter(exp.car, cframe, env, globals);
            object[] arguments = new object[] { exp.cdr, env, globals };
            return head.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 14, arguments));
        }

        /// <summary>
        /// Accepts exactly one element and passes it to MatchSegmentReference.
        /// </summary>
        public Flowable MatchSingleSegmentReference(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return MatchSegmentReference(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentReference(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This is the same functor check that MatchTypeReference uses. Here, though, the whole
            // cdr becomes a segment instead of binding its single element.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608);
            if ((object)exp != null)
            {
                return BindSegmentReference(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The same list is passed as both the segment start and iseg.
        /// </summary>
        public Flowable BindSegmentReference(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The cdr list, whatever its length, is bound under SymbolCatalog.z150605 as a
            // SegmentAtom ending at nil. This step never fails.
            return cframe.addBinding(new Binding(SymbolCatalog.z150605, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchParameter(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m49768);
            if ((object)exp != null)
            {
                return MatchParameterItems(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same walk as MatchParameterGroupItems, but each element is matched by
        /// MatchParameterHead.
        /// </summary>
        public Flowable MatchParameterItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable head = MatchParameterHead(exp.car, cframe, env, globals);
            object[] arguments = new object[] { exp.cdr, env, globals };
            return head.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 13, arguments));
        }

        /// <summary>
        /// Accepts exactly one element and passes it to MatchDefaultModifier.
        /// </summary>
        public Flowable MatchSingleDefaultModifier(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return MatchDefaultModifier(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchDefaultModifier(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.z149749);
            if ((object)exp != null)
            {
                return MatchDefaultKeyword(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one element, and that element must be equalp to Keywords.z150599. For
        /// (k) with the matching keyword the frame is returned unchanged. Nothing is bound.
        /// </summary>
        public Flowable MatchDefaultKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil)
                && ReferenceEquals(exp.cdr, Compound.nil)
                && exp.car.equalp((Sexp)Keywords.z150599))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchParameterHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m49768);
            if ((object)exp != null)
            {
                return BindParameterValue(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Mirrors BindArgumentValue. The first element of (v m) is bound under
        /// SymbolCatalog.m49676, and m must be the only remaining element, which goes to
        /// MatchParameterModifier.
        /// </summary>
        public Flowable BindParameterValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            // The reassignment lets the modifier match see this binding.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable)exp.car));
            exp = exp.cdr;
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return MatchParameterModifier(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchParameterModifier(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.z149749);
            if ((object)exp != null)
            {
                return MatchSingleParameterModifier(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSingleParameterModifier(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return MatchParameterKeyword(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same interleaving as MatchModifierKeyword, with a different promise code. The primary
        /// test and the promise share the expression and the incoming frame.
        /// </summary>
        public Flowable MatchParameterKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable matches = MatchPrimaryParameterKeyword(exp, cframe, env, globals);
            object[] arguments = new object[] { exp, startFrame, env, globals };
            return matches.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 12, arguments));
        }

        /// <summary>
        /// Identical in logic to MatchAlternateModifierKeyword.
        /// </summary>
        public Flowable MatchAlternateParameterKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.m50590))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Identical in logic to MatchPrimaryModifierKeyword.
        /// </summary>
        public Flowable MatchPrimaryParameterKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.z150589))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Applies the m49768 functor check, then passes the cdr to MatchNestedListItems.
        /// </summary>
        public Flowable MatchNestedList2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m49768);
            if ((object)exp != null)
            {
                return MatchNestedListItems(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
    }
}
