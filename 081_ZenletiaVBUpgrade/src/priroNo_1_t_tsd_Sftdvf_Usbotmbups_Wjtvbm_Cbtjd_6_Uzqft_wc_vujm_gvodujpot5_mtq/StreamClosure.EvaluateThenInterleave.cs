/*
 * Matches an s-expression against a fixed nested pattern and yields a lazy stream of binding
 * frames, one for each way the pattern fits. Each method peels one layer. A Functor method
 * requires, through WfeHelper.wfeFunctorCheckExpression, a compound headed by a given symbol and
 * passes its argument list on. A Single method requires a list of exactly one element, and a
 * marker method compares an element with a keyword and returns the incoming frame unchanged. A
 * mismatch returns KStream.theEmptyStream. Where several results can arise, flatmap runs the rest
 * of a list after each head frame, and interleave merges two alternatives, the second held back in
 * a GenericPromise.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    public partial class StreamClosure : ClosureAtom
    {
        /// <summary>
        /// Combines two alternative matches of the same exp: ExpandFunctorEighth is computed now,
        /// and the second branch stays deferred inside a GenericPromise until interleave needs it.
        /// </summary>
        public Flowable EvaluateThenInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = ExpandFunctorEighth(exp, cframe, env, globals);
            // The promise keeps the original cframe, so the deferred branch starts from the frame
            // passed in here and never from one the first branch extended; the array order is exp,
            // cframe, env, globals.
            object[] arguments = new object[] { exp, cframe, env, globals };
            return matches.interleave(new GenericPromise(this, 38, arguments));
        }

        /// <summary>
        /// Yields exactly the stream ExpandFunctorForm yields for the same arguments.
        /// </summary>
        public Flowable ExpandForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandFunctorForm(exp, cframe, env, globals);
        }

        public Flowable ExpandFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means exp failed the check for SymbolCatalog.m49768; otherwise the
            // result is treated as a Compound and its cdr, the argument list, is matched next.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768);
            if (!object.ReferenceEquals(exp, null))
            {
                return FlatMapTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument with ExpandFirstFunctor, then continues each resulting frame
        /// with the remaining arguments. For an argument list (p q), heads comes from p and the
        /// continuation is given the list (q).
        /// </summary>
        public Flowable FlatMapTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Compound.nil is a shared sentinel compared by reference, so an empty argument list
            // yields no match at all.
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable heads = ExpandFirstFunctor(exp.car, cframe, env, globals);
            // cframe is not packed here: the frames that go on are the elements of heads, which
            // flatmap passes along.
            object[] arguments = new object[] { exp.cdr, env, globals };
            return heads.flatmap(new GenericInternalFunction(this, 37, arguments));
        }

        /// <summary>
        /// Accepts only a one-element list: (x) goes on to ExpandFunctorElement, while () and (x y)
        /// both yield the empty stream.
        /// </summary>
        public Flowable ExpandSingleElement2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return ExpandFunctorElement(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandFunctorElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749);
            if (!object.ReferenceEquals(exp, null))
            {
                return ReturnFrameForMarker(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when the argument list holds exactly one element equal under equalp to
        /// Keywords.m50778; the frame comes back as is, with no binding added.
        /// </summary>
        public Flowable ReturnFrameForMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!object.ReferenceEquals(exp, Compound.nil)
                && object.ReferenceEquals(exp.cdr, Compound.nil)
                && exp.car.equalp(Keywords.m50778))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a compound headed by SymbolCatalog.z150509 and hands its argument list to
        /// ExpandSingleFirstElement, which insists on exactly one argument.
        /// </summary>
        public Flowable ExpandFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z150509);
            if (!object.ReferenceEquals(exp, null))
            {
                return ExpandSingleFirstElement(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandSingleFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return ExpandFunctorSecond(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a compound headed by SymbolCatalog.z149757; its arguments go to
        /// FlatMapTailSecond, which may match any number of them.
        /// </summary>
        public Flowable ExpandFunctorSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757);
            if (!object.ReferenceEquals(exp, null))
            {
                return FlatMapTailSecond(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same shape as FlatMapTail, but the first argument is matched by ExpandFunctorFourth and
        /// the rest are handed on through a GenericInternalFunction with tag 36.
        /// </summary>
        public Flowable FlatMapTailSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable heads = ExpandFunctorFourth(exp.car, cframe, env, globals);
            object[] arguments = new object[] { exp.cdr, env, globals };
            return heads.flatmap(new GenericInternalFunction(this, 36, arguments));
        }

        public Flowable ExpandSingleSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return ExpandFunctorThird(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a compound headed by SymbolCatalog.m50608 and passes its whole argument list,
        /// of any length, on to be bound as a segment.
        /// </summary>
        public Flowable ExpandFunctorThird(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608);
            if (!object.ReferenceEquals(exp, null))
            {
                return ExpandTailWithSegment(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandTailWithSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentToFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the list in a SegmentAtom ending at Compound.nil and binds it to
        /// SymbolCatalog.z150605 through cframe.addBinding. It returns whatever that call returns.
        /// No shape test happens here, so an empty list is bound as well.
        /// </summary>
        public Flowable BindSegmentToFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable segment = (Flowable)new SegmentAtom(exp, (Compound)Compound.nil);
            return cframe.addBinding(new Binding(SymbolCatalog.z150605, segment));
        }

        /// <summary>
        /// Same head symbol as ExpandFunctorForm, but here the arguments go to FlatMapTailThird.
        /// </summary>
        public Flowable ExpandFunctorFourth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768);
            if (!object.ReferenceEquals(exp, null))
            {
                return FlatMapTailThird(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument through ExpandFunctorSixth and continues each resulting frame
        /// with the remaining arguments through tag 35; an empty list yields nothing.
        /// </summary>
        public Flowable FlatMapTailThird(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable heads = ExpandFunctorSixth(exp.car, cframe, env, globals);
            object[] arguments = new object[] { exp.cdr, env, globals };
            return heads.flatmap(new GenericInternalFunction(this, 35, arguments));
        }

        public Flowable ExpandSingleThird(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return ExpandFunctorFifth(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandFunctorFifth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749);
            if (!object.ReferenceEquals(exp, null))
            {
                return ReturnFrameForMarkerTwo(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same test as ReturnFrameForMarker, but against Keywords.z150599.
        /// </summary>
        public Flowable ReturnFrameForMarkerTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!object.ReferenceEquals(exp, Compound.nil)
                && object.ReferenceEquals(exp.cdr, Compound.nil)
                && exp.car.equalp(Keywords.z150599))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandFunctorSixth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768);
            if (!object.ReferenceEquals(exp, null))
            {
                return BindFirstAndCheckRest(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first element, whatever it is, to SymbolCatalog.m49676, then requires exactly
        /// one more element, which must match ExpandFunctorSeventh. Example: for (a b), a is bound
        /// and b is checked next. For (a) or (a b c), the step after the binding yields the empty
        /// stream.
        /// </summary>
        public Flowable BindFirstAndCheckRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            // The first element gets no check of its own before binding; it is only cast to
            // Flowable.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable)exp.car));
            exp = exp.cdr;

            // Fails when nothing follows the bound element or when more than one element does.
            if (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return ExpandFunctorSeventh(exp.car, cframe, env, globals);
        }

        public Flowable ExpandFunctorSeventh(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749);
            if (!object.ReferenceEquals(exp, null))
            {
                return ExpandSingleFourth(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A one-element argument list passes its element on to InterleaveWithPromise; any other
        /// length ends the match.
        /// </summary>
        public Flowable ExpandSingleFourth(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return InterleaveWithPromise(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Alternatives for one element: the immediate branch is the keyword test in
        /// CheckMarkerOrEmptyTwo. Promise tag 34 holds the same exp and cframe, so its branch also
        /// starts from this frame.
        /// </summary>
        public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = CheckMarkerOrEmptyTwo(exp, cframe, env, globals);
            object[] arguments = new object[] { exp, cframe, env, globals };
            return matches.interleave(new GenericPromise(this, 34, arguments));
        }

        /// <summary>
        /// Compares the whole exp, not an argument list, with Keywords.m50590 using equalp and
        /// returns the frame unchanged on a match.
        /// </summary>
        public Flowable CheckMarkerOrEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Keywords.m50590))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same as CheckMarkerOrEmpty, but compares against Keywords.z150589.
        /// </summary>
        public Flowable CheckMarkerOrEmptyTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Keywords.z150589))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandFunctorEighth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768);
            if (!object.ReferenceEquals(exp, null))
            {
                return FlatMapTailFourth(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Heads come from ExpandFunctorTenth on the first argument, and the rest of the list is
        /// continued through tag 33. This stream is the first branch that EvaluateThenInterleave
        /// interleaves.
        /// </summary>
        public Flowable FlatMapTailFourth(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable heads = ExpandFunctorTenth(exp.car, cframe, env, globals);
            object[] arguments = new object[] { exp.cdr, env, globals };
            return heads.flatmap(new GenericInternalFunction(this, 33, arguments));
        }

        public Flowable ExpandSingleFifth(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return ExpandFunctorNinth(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandFunctorNinth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749);
            if (!object.ReferenceEquals(exp, null))
            {
                return ReturnFrameForMarkerThree(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies the same one-element Keywords.m50778 test as ReturnFrameForMarker.
        /// </summary>
        public Flowable ReturnFrameForMarkerThree(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!object.ReferenceEquals(exp, Compound.nil)
                && object.ReferenceEquals(exp.cdr, Compound.nil)
                && exp.car.equalp(Keywords.m50778))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a compound headed by SymbolCatalog.z150509 and allows exactly one argument,
        /// checked in ExpandSingleSixth.
        /// </summary>
        public Flowable ExpandFunctorTenth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z150509);
            if (!object.ReferenceEquals(exp, null))
            {
                return ExpandSingleSixth(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandSingleSixth(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return ExpandFunctorEleventh(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The last layer of the ExpandFunctorEighth path: a compound headed by
        /// SymbolCatalog.z149757 has its argument list passed to m50774 with the current frame.
        /// </summary>
        public Flowable ExpandFunctorEleventh(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757);
            if (!object.ReferenceEquals(exp, null))
            {
                return m50774(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
    }
}
