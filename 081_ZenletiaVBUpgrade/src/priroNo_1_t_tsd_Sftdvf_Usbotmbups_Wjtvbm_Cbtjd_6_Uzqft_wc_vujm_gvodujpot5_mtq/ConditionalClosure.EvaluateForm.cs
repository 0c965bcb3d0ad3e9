/*
 * Matches and solves s-expression forms. A match fails by returning KStream.theEmptyStream and
 * succeeds by returning a Frame, which may carry new bindings. The m52076 checkers (EvaluateForm,
 * EvaluateArgument, EvaluateHeadArgument) accept only an expression that passes WfeHelper's check
 * and has nothing after its first element, and they return the incoming frame unchanged. The
 * m50608 checkers walk a list, flatmapping the first item's result into a numbered
 * GenericInternalFunction continuation. DefineAndSolve and DefineAndSolveSingle define z152251 and
 * then call SolveBody or SolveSingleBody, which read that variable back, split its head into a
 * segment of two items or one, bind those items and build a final call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    
    
    public partial class ConditionalClosure : ClosureAtom
    {

        /// <summary>
        /// Returns cframe unchanged only when exp passes the m52076 functor check and nothing
        /// follows its first element. Any other input returns the empty stream. No bindings are
        /// added in either case.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The check's result replaces exp. A non-null result is cast to Compound so that its
            // cdr, the elements after the first, can be tested.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
            {
                return FrameIfEmpty(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Treats exp as the elements left after the first. Nil means none are left, so the match
        /// succeeds with cframe. For example, a one-element form has a nil cdr and returns cframe,
        /// while a cdr of (x) returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies m52068 to a three-item list. The items are the value of m51810, z149699 applied
        /// to (SuccessFrame SuccessFrame), and z149699 applied to nil. The result is defined as
        /// z152251, and forceAllSolutions is called on what defineVariable returns, cast to Sexp.
        /// The two-item list is created once in Keywords.m52326 and reused.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndSolve(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.z152251, env.lookupVariable(SymbolCatalog.m52068).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Keywords.m52326 == null ? (Keywords.m52326 = new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, Compound.nil))) : Keywords.m52326, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
            // Has to follow the definition above, because SolveBody looks up z152251 and takes its
            // head.
            return SolveBody(env, globals);
        }
        /// <summary>
        /// Needs the head of z152251 to be a segment of exactly two items. Those items are bound to
        /// m52276 and z152255 in a new frame, and the environment is extended with that frame
        /// before the final call is built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBody(Environment env, Globals globals)
        {
            Sexp val = env.lookupVariable(SymbolCatalog.z152251).getHead();
            Flowable temp = null;
            // BindSegment starts from the empty PairFrame.nil, so the new frame holds only the two
            // segment bindings. The empty stream here means the head was not a two-item segment.
            if ((temp = BindSegment(val, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // adjoin returns the extended environment. Reassigning env is what lets the next
                // line look up m52276 and z152255.
                env = env.adjoin(temp.getHead() as Frame);
                // Applies z152261 to four items. The first is z149927 applied to the results of
                // m49928 on (value of m49676) and m49916 on the cached list (m52262). The next two
                // are z149937 results, each built from a fresh z150237 result followed by the
                // value of m52276 or z152255. The last is the value of m52088.
                return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152263 == null ? (Keywords.z152263 = new Compound(Keywords.m52262, Compound.nil)) : Keywords.z152263, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52088).crossCons(Compound.nil)))), null, globals);
            }
            else
            {
                // When the head does not split as needed, this throws an exception instead of
                // returning a failed match.
                throw new OutOfTheLanguageException(Keywords.m49734);
            }
        }
        /// <summary>
        /// Returns the empty stream unless expr is a SegmentAtom whose items BindPairOfTwo accepts.
        /// On success it returns the frame with both bindings added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            Flowable temp;
            if (expr is SegmentAtom)
            {
                temp = BindPairOfTwo((expr as SegmentAtom).segmentValue(), cframe, env, globals);
                if (temp == KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                // A result from BindPairOfTwo that is not the empty stream is the Frame returned
                // by addBinding, so this cast keeps the new bindings.
                cframe = temp as Frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// For the list (a b), m52276 is bound to a and z152255 to b. A list of one or three items
        /// returns the empty stream and adds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOfTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                // addBinding returns the extended frame, so each result has to be stored back into
                // cframe.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the m50608 functor check and passes the elements after the first to
        /// EvaluateSequenceItems. If the check fails, the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
            {
                return EvaluateSequenceItems(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first item goes through EvaluateArgument. flatmap hands the frames it yields to
        /// continuation 12, together with the remaining items, env and globals. An empty list
        /// returns the empty stream, so a list with no items does not match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds m51810 in cframe to a SegmentAtom over the whole of exp, ending at nil. The same
        /// list is passed as both list arguments of AddSegmentBinding2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentBinding2(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// No shape check is made, so this returns the extended frame and never returns the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same test as EvaluateForm: an m52076 form with nothing after its first element returns
        /// cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
            {
                return FrameIfNilTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A nil cdr returns cframe. A cdr such as (x) returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same steps as DefineAndSolve, except that z149699 is applied to the one-item list
        /// (SuccessFrame), created once in Keywords.z151491 and reused. SolveSingleBody then reads
        /// z152251.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndSolveSingle(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.z152251, env.lookupVariable(SymbolCatalog.m52068).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Keywords.z151491 == null ? (Keywords.z151491 = new Compound(Keywords.SuccessFrame, Compound.nil)) : Keywords.z151491, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
            return SolveSingleBody(env, globals);
        }
        /// <summary>
        /// Needs the head of z152251 to be a one-item segment, which is bound to z152255. The call
        /// applies z152261 to three items: the same z149927 result as in SolveBody, one z149937
        /// result for z152255, and the value of m52088.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSingleBody(Environment env, Globals globals)
        {
            Sexp val = env.lookupVariable(SymbolCatalog.z152251).getHead();
            Flowable temp = null;
            if ((temp = BindSingleSegment(val, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(temp.getHead() as Frame);
                return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152263 == null ? (Keywords.z152263 = new Compound(Keywords.m52262, Compound.nil)) : Keywords.z152263, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52088).crossCons(Compound.nil))), null, globals);
            }
            else
            {
                throw new OutOfTheLanguageException(Keywords.m49734);
            }
        }
        /// <summary>
        /// Works like BindSegment but delegates to BindSingleItem, so only a one-item segment
        /// succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            Flowable temp;
            if (expr is SegmentAtom)
            {
                temp = BindSingleItem((expr as SegmentAtom).segmentValue(), cframe, env, globals);
                if (temp == KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                cframe = temp as Frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Rejects nil and any list that has a second element. For example, (a) binds z152255 to a,
        /// while () and (a b) return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, exp.car));
                return cframe;
            }
        }
        /// <summary>
        /// Uses the m50608 check like EvaluateAlternative, but passes the elements after the first
        /// to EvaluateSingleSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
            {
                return EvaluateSingleSequence(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs the first item through this class's Evaluate and flatmaps the result into
        /// continuation 11 with the remaining items. Nil returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return Evaluate(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Works like EvaluateSequenceItems, but the first item goes through EvaluateHeadArgument
        /// and the continuation is number 10.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateHeadArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Makes the same binding as BindWholeSegment: m51810 becomes a SegmentAtom over all of
        /// exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentCall(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentFrame(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same m52076 check as EvaluateForm and EvaluateArgument. The elements after the first go
        /// to FrameIfNilEnd.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
            {
                return FrameIfNilEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns cframe only when no elements remain after the first. Otherwise it returns the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNilEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
