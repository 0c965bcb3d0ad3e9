/*
 * Defines three type constructors and two closures for an s-expression pattern language. Each
 * constructor is bound under a functor symbol. Its match returns a binding frame on success or the
 * empty stream on failure, and its first execbody installs a closure as the ResTo method.
 * UnaryTypeConstructor and SingleItemConstructor3 accept exactly one argument and bind it to X.
 * SequenceConstructor accepts a Properties form followed by one Events form, binding Props and
 * Events to segments of their arguments. The closures look up such names in their environment and
 * hand them, as a list, to a result function. Matches that yield several frames continue through
 * call, keyed by the label given to GenericInternalFunction.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using GLOBALS = Zenletia.Kablok.Runtime.evaluator.Globals;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.soltaRix
{
    /// <summary>
    /// Type constructor for the FormForeInputColor functor. Its match accepts exactly one argument,
    /// and its constructor records RPropDeclaration as the type it produces.
    /// </summary>
    [Serializable]
    public class UnaryTypeConstructor : TypeConstructor
    {
        /// <summary>
        /// Builds a constructor over env and binds it to functor there. The constructor also binds
        /// RPropDeclaration, so one call defines two names.
        /// </summary>
        public static Flowable RegisterUnaryConstructor(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, (Flowable)new UnaryTypeConstructor(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            // The guard stops ResTo from being defined again once env reports that it is
            // initialized.
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.ResTo, (Flowable)new SplitClosure(0, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame fr = PairFrame.nil;
            // Passes only for a one-element list: nil fails the first test, and a longer list has
            // a non-nil cdr. For (a) the frame binds X to a; for () or (a b) the empty stream
            // signals no match.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                fr = fr.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car));
                return fr;
            }
            else
                return KStream.theEmptyStream;
        }
        public UnaryTypeConstructor(Environment e, Globals g) : base(SymbolCatalog.FormForeInputColor)
        {
            env = e;
            globals = g;
            // type and the RPropDeclaration variable get the same symbol, so the instance can be
            // found under the name of the type it builds.
            type = SymbolCatalog.RPropDeclaration;
            e.defineVariable(SymbolCatalog.RPropDeclaration, (Flowable)this);
        }
    }

    /// <summary>
    /// Closure that SingleItemConstructor3 installs as ResTo. closureid selects the body in apply,
    /// and only id 0 has one.
    /// </summary>
    [Serializable]
    public class SegmentClosure2 : ClosureAtom
    {
        public int closureid = 0;
        /// <summary>
        /// Starts from an empty frame and treats the whole argument list as a single segment, so
        /// any list, including nil, yields a frame.
        /// </summary>
        public Flowable StartSegmentExpansion(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // SegmentAtom(exp, nil) spans from exp to the end of the list, so for (a b) Object is
            // bound to the segment a b. The assignment changes only the local parameter; the frame
            // is what is returned.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Object, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable ConsSegments(Environment env, Globals globals)
        {
            // X must resolve through env, and Object must be bound, which apply arranges by
            // adjoining the match frame. X is combined with the Object segment through crossCons
            // and crossAppend, and the result goes to the FormInputFontResult function with a null
            // expression.
            return env.lookupVariable(SymbolCatalog.FormInputFontResult).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.Object).crossAppend((Flowable)Compound.nil)), null, globals);
        }

        /// <summary>
        /// Continuation target for the flatmap in apply. Label 0 receives each matched frame as
        /// arg, and state[0] carries the Globals.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable returnValue = null;
            switch (label)
            {
                case 0:
                    {
                        // The adjoined environment is stored in the static
                        // InternalFunction.addjoinresult before use, so it stays reachable after
                        // this call returns.
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        returnValue = ConsSegments(InternalFunction.addjoinresult, (Globals)state[0]);
                        break;
                    }
            }
            return returnValue;
        }
        public SegmentClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable returnValue = null;
            Flowable match = null;
            switch (closureid)
            {
                case 0:
                    {
                        match = StartSegmentExpansion(args, env, globals);
                        if (match != KStream.theEmptyStream)
                        {
                            // Without CallxOperator the single frame is used directly. With
                            // CallxOperator the result is a stream built by passing each frame
                            // through call label 0.
                            if (exp != SymbolCatalog.CallxOperator)
                            {
                                returnValue = ConsSegments(env.adjoin((Frame)match.getHead()), globals);
                            }
                            else
                            {
                                returnValue = match.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                            }
                        }
                        break;
                    }
            }
            // This is the fallback when no frame matched. Under CallxOperator the answer is the
            // empty stream, a plain symbol is returned unchanged, and any other expression raises
            // OutOfTheLanguageException.
            if (match == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallxOperator)
                {
                    returnValue = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    returnValue = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return returnValue;

        }

        /// <summary>
        /// The copy keeps closureid but binds the given env. Globals is passed as null, since the
        /// constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SegmentClosure2(closureid, env, null);
        }
    }

    /// <summary>
    /// Has the same one-argument match as UnaryTypeConstructor, but is registered for FormInputFont
    /// and installs SegmentClosure2 as ResTo.
    /// </summary>
    [Serializable]
    public class SingleItemConstructor3 : TypeConstructor
    {
        public static Flowable RegisterSingleItemConstructor(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, (Flowable)new SingleItemConstructor3(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.ResTo, (Flowable)new SegmentClosure2(0, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame fr = PairFrame.nil;
            // Only a single-element list matches, with X bound to that element; nil or a longer
            // list gives the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                fr = fr.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car));
                return fr;
            }
            else
                return KStream.theEmptyStream;
        }
        public SingleItemConstructor3(Environment e, Globals g) : base(SymbolCatalog.FormInputFont)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.RPropDeclaration;
            e.defineVariable(SymbolCatalog.RPropDeclaration, (Flowable)this);
        }
    }

    /// <summary>
    /// Closure that SequenceConstructor installs as ResTo. For id 0 it matches only an empty
    /// argument list.
    /// </summary>
    [Serializable]
    public class EmptyArgsClosure2 : ClosureAtom
    {
        public int closureid = 0;
        public Flowable ApplyEmptyArgs(Environment env, Globals globals)
        {
            // Reads Props and Events from env and passes them as a two-element list to the
            // function bound to FormWindowResult.
            return env.lookupVariable(SymbolCatalog.FormWindowResult).apply(env.lookupVariable(SymbolCatalog.Props).crossCons(env.lookupVariable(SymbolCatalog.Events).crossCons((Flowable)Compound.nil)), null, globals);
        }
        public EmptyArgsClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable returnValue = null;
            Flowable match = null;
            switch (closureid)
            {
                case 0:
                    {
                        // Only () matches. An empty frame is adjoined, so Props and Events resolve
                        // through the enclosing environments, and any argument leads to the
                        // fallback below.
                        if (args == Compound.nil)
                        {
                            match = PairFrame.nil;
                            returnValue = ApplyEmptyArgs(env.adjoin((Frame)match.getHead()), globals);
                        }
                        else
                        {
                            match = KStream.theEmptyStream;
                        }
                        break;
                    }
            }
            // Uses the same fallback as SegmentClosure2: the empty stream for CallxOperator, the
            // symbol itself for a symbol, and an exception otherwise.
            if (match == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallxOperator)
                {
                    returnValue = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    returnValue = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return returnValue;

        }

        public override ClosureAtom getcopy(Environment env)
        {
            return new EmptyArgsClosure2(closureid, env, null);
        }
    }

    /// <summary>
    /// Type constructor for FormWindow that produces RWindowObject. It matches (properties-form
    /// events-form), where WfeHelper checks each form's functor against PropertiesKey or EventsKey,
    /// and every argument must be of the declared element type.
    /// </summary>
    [Serializable]
    public class SequenceConstructor : TypeConstructor
    {
        public static Flowable RegisterSequenceConstructor(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, (Flowable)new SequenceConstructor(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.ResTo, (Flowable)new EmptyArgsClosure2(0, env, globals));
            }
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame fr = PairFrame.nil;
            if (exp != Compound.nil)
            {
                // The first element is matched as the Properties form, giving frames with Props
                // bound. Each frame then goes through call label 2 with the remaining arguments to
                // match the Events form. Example: for ((P p1 p2) (E e1)), with P passing the
                // PropertiesKey check and E passing the EventsKey check, Props binds to p1 p2 and
                // Events binds to e1.
                Flowable fl = MatchFunctorPattern(exp.car, fr, env, globals);
                return fl.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one element must remain after the Properties form, so an extra trailing form
            // or a missing Events form yields no match.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                return MatchFunctorTail(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The check returns null when exp is not headed by EventsKey; otherwise the cdr is the
            // list of event arguments.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.EventsKey);
            if (exp != null)
            {
                return MatchTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Events to a segment that starts at iseg, and setEnd moves its end forward after
        /// each accepted element. tmpframe, used for the type checks, is kept apart from cframe,
        /// which holds the Events binding. For (e1 e2), the segment is empty at first, ends at (e2)
        /// after e1, and ends at nil after e2, so it covers both.
        /// </summary>
        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable fl = null;
            Frame tmpframe = cframe;
            SegmentAtom segvar = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Events, (Flowable)segvar));
            while (exp != Compound.nil)
            {
                if ((fl = MatchElementType(exp.car, tmpframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (fl.isSingletonStream())
                    {
                        tmpframe = (Frame)fl.getHead();
                    }
                    else
                    {
                        // A result with several frames continues through call label 1, resuming
                        // from the rest of the list with the original segment start.
                        return fl.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // A rejected element leaves exp non-nil, so CompleteSequenceMatch returns the
                    // empty stream and the whole form fails.
                    return CompleteSequenceMatch(exp, cframe, env, globals);
                }
                segvar.setEnd(exp);
            }
            return CompleteSequenceMatch(exp, cframe, env, globals);
        }
        public Flowable MatchElementType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Returns the frame unchanged on success, so the type test adds no bindings.
            if (!AMHelper.isType(SymbolCatalog.REventDeclaration, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable CompleteSequenceMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when every element has been consumed.
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the expression is not headed by PropertiesKey.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PropertiesKey);
            if (exp != null)
            {
                return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchRemainingSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Mirrors MatchSegment for the Properties form. It binds Props to the accepted elements,
        /// requires each to be of type RPropDeclaration, and continues through call label 0 for
        /// results with several frames. An empty argument list matches, with Props bound to an
        /// empty segment.
        /// </summary>
        public Flowable MatchRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable fl = null;
            Frame tmpframe = cframe;
            SegmentAtom segvar = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Props, (Flowable)segvar));
            while (exp != Compound.nil)
            {
                if ((fl = MatchSingleType(exp.car, tmpframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (fl.isSingletonStream())
                    {
                        tmpframe = (Frame)fl.getHead();
                    }
                    else
                    {
                        return fl.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    return CompleteSingleMatch(exp, cframe, env, globals);
                }
                segvar.setEnd(exp);
            }
            return CompleteSingleMatch(exp, cframe, env, globals);
        }
        public Flowable MatchSingleType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.RPropDeclaration, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable CompleteSingleMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dispatches flatmap continuations. arg is the frame from the previous step, and state
        /// holds the values captured when the GenericInternalFunction was created, in the order of
        /// the target method's remaining parameters.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable returnValue = null;
            switch (label)
            {
                case 2:
                    {
                        returnValue = MatchFirstElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }
                case 1:
                    {
                        returnValue = MatchSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                        break;
                    }
                case 0:
                    {
                        returnValue = MatchRemainingSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                        break;
                    }
            }
            return returnValue;
        }
        /// <summary>
        /// Binds RWindowObject in e to this instance, matching the type it builds.
        /// </summary>
        public SequenceConstructor(Environment e, Globals g) : base(SymbolCatalog.FormWindow)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.RWindowObject;
            e.defineVariable(SymbolCatalog.RWindowObject, (Flowable)this);
        }
    }
}
