/*
 * Matches a declaration list against a fixed pattern and returns a stream of binding frames; the
 * empty stream means no match. The list may start with runs of RenamesToMarker forms, attribute
 * items and empty DefaultPropMarker forms, followed by a modifier segment, a type name, a name, an
 * ArgListMarker form and a body. Each matcher adds bindings to a frame and hands it to the next
 * matcher in that order. When a step yields more than one frame, or a segment boundary must be
 * searched, the remaining work is packed into GenericInternalFunction or GenericPromise objects
 * with an integer label. `call` later dispatches on that label to resume the right matcher with
 * the saved arguments.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures25
{
    /// <summary>
    /// The constructor instance registers itself in its environment, so one object serves both as
    /// the matcher and as the value bound to JavaSinglePropDeclaration.
    /// </summary>
    [Serializable()]
    public class PatternMatchConstructor : TypeConstructor
    {
        /// <summary>
        /// Binds `functor` to a new instance; because the constructor also binds
        /// JavaSinglePropDeclaration in the same environment, one call leaves two bindings to the
        /// same object.
        /// </summary>
        public static Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new PatternMatchConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // Method closures are defined only on the first run for a given environment, so
            // repeated calls do not replace them.
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolRegistry.GetParams, (Flowable) new QueryClosure2(0, env, globals));
                env.defineMethod(SymbolRegistry.SetName, (Flowable) new QueryClosure2(1, env, globals));
                env.defineMethod(SymbolRegistry.IsIndexerCandidate, (Flowable) new QueryClosure2(2, env, globals));
                env.defineMethod(SymbolRegistry.SkeletonEval, (Flowable) new QueryClosure2(4, env, globals));
                env.defineMethod(SymbolRegistry.ToRes, (Flowable) new QueryClosure3(0, env, globals));
            }
            // This reset runs on every call, even when the environment was already initialized.
            env.defineVariable(SymbolRegistry.CachedEwiResult, (Flowable)Compound.nil);
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from an empty frame, with the whole list as both the current
            // position and the start of the first segment.
            Frame f = PairFrame.nil;
            return MatchSequenceRest(exp, exp, f, env, globals);
        }

        /// <summary>
        /// Greedily consumes leading elements that match MatchNamedForm and binds RenamesQuery to
        /// the consumed run. The first element that fails, or the end of the list, passes control
        /// to the optional-attribute stage.
        /// </summary>
        public Flowable MatchSequenceRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable res = null;
            Frame newcframe = cframe;
            SegmentAtom seg_end = new SegmentAtom(iseg, exp);
            // The segment object is already inside the frame, so later setEnd calls widen the
            // bound run in place; for (r1 r2 x), the binding ends up covering r1 r2 when x fails.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.RenamesQuery, (Flowable)seg_end));
            while (exp != Compound.nil)
            {
                if ((res = MatchSequenceElement(exp.car, newcframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single result frame lets the loop continue. Several frames are fanned out
                    // with flatmap, and each frame re-enters this method through call label 6 with
                    // the rest of the list and the same segment start.
                    if (res.isSingletonStream())
                    {
                        newcframe = (Frame)(object)res.getHead();
                    }
                    else
                    {
                        // expand the stream and execute the rest
                        return res.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, iseg, env, globals}));
                    }
                }
                else
                {
                    // The tail continues from cframe, the frame holding this segment's binding,
                    // while the per-element frames are threaded through newcframe.
                    return MatchSequenceTail(exp, cframe, env, globals);
                }
                // The end moves forward only after an element has been consumed, so a failing
                // element is never part of the segment.
                seg_end.setEnd(exp);
            }
            return MatchSequenceTail(exp, cframe, env, globals);
        }

        public Flowable MatchSequenceElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Each leading element must be a RenamesToMarker form.
            return MatchNamedForm(exp, cframe, env, globals);
        }

        public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchOptionalRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same greedy loop as MatchSequenceRest, but it consumes attribute items, binds the run to
        /// Attributes and resumes multi-frame results through call label 5.
        /// </summary>
        public Flowable MatchOptionalRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable res = null;
            Frame newcframe = cframe;
            SegmentAtom seg_end = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Attributes, (Flowable)seg_end));
            while (exp != Compound.nil)
            {
                if ((res = MatchOptionalElement(exp.car, newcframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (res.isSingletonStream())
                    {
                        newcframe = (Frame)(object)res.getHead();
                    }
                    else
                    {
                        // expand the stream and execute the rest
                        return res.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, iseg, env, globals}));
                    }
                }
                else
                {
                    return MatchOptionalTail(exp, cframe, env, globals);
                }
                seg_end.setEnd(exp);
            }
            return MatchOptionalTail(exp, cframe, env, globals);
        }

        public Flowable MatchOptionalElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Type test only: a matching element adds no bindings, and the frame is returned as a
            // one-frame result.
            if (!AMHelper.isType(SymbolRegistry.VbAttribute, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }

        public Flowable MatchOptionalTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchRepeatRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same greedy loop again for empty DefaultPropMarker forms; the run is bound to IsDefault,
        /// and multi-frame results resume through call label 4.
        /// </summary>
        public Flowable MatchRepeatRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable res = null;
            Frame newcframe = cframe;
            SegmentAtom seg_end = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.IsDefault, (Flowable)seg_end));
            while (exp != Compound.nil)
            {
                if ((res = MatchRepeatElement(exp.car, newcframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (res.isSingletonStream())
                    {
                        newcframe = (Frame)(object)res.getHead();
                    }
                    else
                    {
                        // expand the stream and execute the rest
                        return res.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals}));
                    }
                }
                else
                {
                    return MatchRepeatTail(exp, cframe, env, globals);
                }
                seg_end.setEnd(exp);
            }
            return MatchRepeatTail(exp, cframe, env, globals);
        }

        public Flowable MatchRepeatElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorTail(exp, cframe, env, globals);
        }

        public Flowable MatchRepeatTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchRepeatSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches for where the Modifiers segment ends, trying the shortest prefix first and
        /// growing it one element at a time until the rest matches type, name and argument list.
        /// </summary>
        public Flowable MatchRepeatSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame newcframe = cframe;
            Flowable f = null;
            SegmentAtom seg_end = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable)seg_end));
            while (exp != Compound.nil)
            {
                if ((f = MatchTwoItemsTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The promise resumes at exp.cdr with newcframe, the frame from before the
                    // Modifiers binding, so each later split adds its own fresh binding instead of
                    // reusing this one.
                    return f.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, newcframe, env, globals}));
                }
                else
                {
                    exp = exp.cdr;
                    seg_end.setEnd(exp);
                }
            }
            // Once the loop has emptied the list, this call always fails, because
            // MatchTwoItemsTail needs at least three elements.
            return MatchTwoItemsTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Takes the next three elements as type name, name and argument form; for (T n (args a b)
        /// body...) it binds TypeName=T and NameSymbol=n. Fewer than three elements gives no match.
        /// </summary>
        public Flowable MatchTwoItemsTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeName, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                // Every frame produced by the argument form continues through call label 2, which
                // binds the elements after the third as the body.
                return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRemainderSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Always succeeds; the body segment runs to the end of the list and may be empty.
            return cframe.addBinding(new Binding(SymbolRegistry.IsBody, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The third element must be an ArgListMarker form; only what follows its functor is
            // matched as arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.ArgListMarker)) != null)
            {
                return MatchFunctorArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchBoundedSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Splits the arguments into Params (all but the last) and LastParam. For (a b c), prefixes
        /// are tried in turn and only Params=(a b) leaves exactly one element, so at most one frame
        /// results. An empty argument list gives no match.
        /// </summary>
        public Flowable MatchBoundedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame newcframe = cframe;
            Flowable f = null;
            SegmentAtom seg_end = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Params, (Flowable)seg_end));
            while (exp != Compound.nil)
            {
                if ((f = MatchSingleItemTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Later splits resume through call label 1 from the next element with the
                    // frame saved before the Params binding.
                    return f.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, newcframe, env, globals}));
                }
                else
                {
                    exp = exp.cdr;
                    seg_end.setEnd(exp);
                }
            }
            return MatchSingleItemTail(exp, cframe, env, globals);
        }

        public Flowable MatchSingleItemTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when exactly one element remains.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.LastParam, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The element must be a DefaultPropMarker form with nothing after the functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.DefaultPropMarker)) != null)
            {
                return MatchEmptyTail(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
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

        public Flowable MatchNamedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The element must be a RenamesToMarker form, whose contents are matched against
            // SSymbol.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.RenamesToMarker)) != null)
            {
                return MatchSegmentBinding(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first RenamesToMarker form binds SSymbol; every later one must repeat the same
            // contents exactly.
            if (cframe.getValue(SymbolRegistry.SSymbol) != null)
            {
                return MatchBoundSegment(exp, cframe, env, globals);
            }
            else
            {
                return BindInitialSegment(exp, exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Binds SSymbol to the whole remaining list: each shorter prefix fails because
        /// MatchEndOfSequence needs an empty rest, so for (a b) only SSymbol=(a b) succeeds.
        /// </summary>
        public Flowable BindInitialSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame newcframe = cframe;
            Flowable f = null;
            SegmentAtom seg_end = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.SSymbol, (Flowable)seg_end));
            while (exp != Compound.nil)
            {
                if ((f = MatchEndOfSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Resumes through call label 0 from the next element; every such attempt fails
                    // until the end of the list.
                    return f.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, newcframe, env, globals}));
                }
                else
                {
                    exp = exp.cdr;
                    seg_end.setEnd(exp);
                }
            }
            return MatchEndOfSequence(exp, cframe, env, globals);
        }

        public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound seg_end = null;
            Compound seg_start = null;
            // Walks the stored segment from start to end and compares it with exp element by
            // element.
            Sexp bound = cframe.getBinding(SymbolRegistry.SSymbol).firstValue();
            if (bound is SegmentAtom)
            {
                SegmentAtom segment = (SegmentAtom)bound;
                seg_end = segment.getEnd();
                seg_start = segment.getStart();
            }
            else
            {
                // SSymbol is expected to hold a segment; any other value aborts matching with an
                // exception instead of returning no match.
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            while (seg_start != seg_end)
            {
                if (exp == Compound.nil)
                {
                    return KStream.theEmptyStream;
                }
                // A shorter or different list ends the match; equalp compares the elements.
                if (!exp.car.equalp(seg_start.car))
                {
                    return KStream.theEmptyStream;
                }
                seg_start = seg_start.cdr;
                exp = exp.cdr;
            }
            // After the stored run, nothing may remain, so (a b c) does not match a stored (a b).
            return MatchBoundSegmentEnd(exp, cframe, env, globals);
        }

        public Flowable MatchBoundSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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

        public Flowable MatchEndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Resumes deferred work. Labels 6, 5, 4 and 2 take the incoming argument as the frame.
        /// Labels 3, 1 and 0 ignore it and restart the segment search one element further on, using
        /// the saved frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable f = null;
            switch (label)
            {
                case 6:
                    f = MatchSequenceRest((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 5:
                    f = MatchOptionalRest((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 4:
                    f = MatchRepeatRest((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 3:
                    // state[0] is the position that was just tried, so .cdr moves the segment end
                    // forward by one element.
                    f = MatchRepeatSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 2:
                    f = BindSegmentRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    f = MatchBoundedSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    f = BindInitialSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }
            return f;
        }

        public PatternMatchConstructor(Environment e, Globals g)
            : base(SymbolRegistry.PropSetMarker)
        {
            // Stores the environment and globals this instance was created with.
            env = e;
            globals = g;
            type = SymbolRegistry.JavaSinglePropDeclaration;
            // Registers the instance in the creating environment under JavaSinglePropDeclaration.
            e.defineVariable(SymbolRegistry.JavaSinglePropDeclaration, (Flowable)this);
        }
    }
}
