using System;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.evaluator.streams
{
    /// <summary>
    /// A lazy stream of solutions. Every Sexp is also a one-element stream of itself; KStream
    /// holds the empty stream and the streams of several solutions.
    /// </summary>
    [Serializable]
    public abstract class Flowable
    {
        /// <summary>The shared empty stream (the same object as KStream.theEmptyStream).</summary>
        public static Flowable EmptyStream { get { return KStream.theEmptyStream; } }

        /// <summary>Applies the first solution as a procedure to args.</summary>
        public virtual Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Sexp head = getHead();
            if (head == null)
                throw new UnknownErrorException("Cannot apply the empty stream");
            return head.apply(args, exp, globals);
        }

        /// <summary>Applies with an argument list given as a stream or segment.</summary>
        public virtual Flowable apply(Flowable args, Flowable exp, Globals globals)
        {
            return apply(StreamUtils.toList(args), exp, globals);
        }

        /// <summary>Applies with no expression and no globals.</summary>
        public virtual Flowable apply(Flowable args)
        {
            return apply(args, null, null);
        }

        /// <summary>Applies with no expression.</summary>
        public virtual Flowable apply(Flowable args, Globals globals)
        {
            return apply(args, null, globals);
        }

        /// <summary>Conses the first solution onto the list x.</summary>
        public virtual Compound crossCons(Flowable x)
        {
            return new Compound(getHead(), StreamUtils.toList(x));
        }

        /// <summary>Splices the items of the first solution (a list or segment) in front of x.</summary>
        public virtual Compound crossAppend(Flowable x)
        {
            return getHead().crossAppend(x);
        }

        /// <summary>Applies f to every solution and concatenates the resulting streams lazily.</summary>
        public abstract Flowable flatmap(InternalFunction f);

        /// <summary>Fair merge with a promise that is forced only when its turn comes.</summary>
        public abstract Flowable interleave(Forzable p);

        /// <summary>Fair merge with a stream that is already built.</summary>
        public virtual Flowable interleave(Flowable s)
        {
            return interleave(new StreamPromise(s));
        }

        /// <summary>The first solution, or null for the empty stream.</summary>
        public abstract Sexp getHead();

        /// <summary>Drives the stream to its end so that every delayed step runs.</summary>
        public abstract Flowable forceAllSolutions();

        public abstract bool isSingletonStream();

        public virtual bool equalp(Sexp o)
        {
            Sexp head = getHead();
            return head != null && head.equalp(o);
        }

        /// <summary>The first solution.</summary>
        public Sexp head { get { return getHead(); } }

        /// <summary>The first solution.</summary>
        public Sexp Head { get { return getHead(); } }

        /// <summary>The stream after its first solution.</summary>
        public virtual Flowable tail()
        {
            return KStream.theEmptyStream;
        }

        public virtual int Length()
        {
            int n = 0;
            for (Flowable s = this; s != KStream.theEmptyStream; s = s.tail())
                n++;
            return n;
        }

        public virtual bool isSymbol()
        {
            return getHead() is SymbolAtom;
        }
    }

    /// <summary>Streams that are not a single Sexp: the empty stream and streams of several solutions.</summary>
    [Serializable]
    public abstract class KStream : Flowable
    {
        /// <summary>The unique empty stream; "no solution" is signalled by returning this object.</summary>
        public static Flowable theEmptyStream = new EmptyKStream();
    }

    [Serializable]
    internal sealed class EmptyKStream : KStream
    {
        public override Flowable flatmap(InternalFunction f) { return this; }
        public override Flowable interleave(Forzable p) { return StreamUtils.force(p); }
        public override Flowable interleave(Flowable s) { return s; }
        public override Sexp getHead() { return null; }
        public override Flowable forceAllSolutions() { return this; }
        public override bool isSingletonStream() { return false; }
        public override Compound crossCons(Flowable x) { return StreamUtils.toList(x); }
        public override Compound crossAppend(Flowable x) { return StreamUtils.toList(x); }
        public override int Length() { return 0; }
        public override string ToString() { return "#<empty-stream>"; }
    }

    /// <summary>A solution followed by a lazily computed rest of the stream.</summary>
    [Serializable]
    internal sealed class ConsStream : KStream
    {
        private readonly Sexp first;
        private Func<Flowable> rest;
        private Flowable restValue;

        public ConsStream(Sexp first, Func<Flowable> rest)
        {
            this.first = first;
            this.rest = rest;
        }

        public override Flowable tail()
        {
            if (rest != null)
            {
                restValue = rest() ?? theEmptyStream;
                rest = null;
            }
            return restValue;
        }

        public override Sexp getHead() { return first; }

        public override Flowable flatmap(InternalFunction f)
        {
            return StreamUtils.append(f.apply(first), () => tail().flatmap(f));
        }

        public override Flowable interleave(Forzable p)
        {
            return new ConsStream(first, () => StreamUtils.force(p).interleave(tail()));
        }

        public override Flowable interleave(Flowable s)
        {
            return new ConsStream(first, () => s.interleave(tail()));
        }

        public override Flowable forceAllSolutions()
        {
            for (Flowable s = this; s is ConsStream; s = s.tail()) { }
            return this;
        }

        public override bool isSingletonStream() { return false; }

        public override string ToString() { return "#<stream " + first + " ...>"; }
    }

    /// <summary>
    /// The function object that flatmap applies to each solution. The static slots are scratch
    /// storage that generated code writes before use.
    /// </summary>
    [Serializable]
    public class InternalFunction
    {
        public static Environment addjoinresult;
        public static Flowable temp1value;

        private readonly InternalFunction inner;

        protected InternalFunction() { }

        /// <summary>A step that applies inner to each solution.</summary>
        public InternalFunction(InternalFunction inner) { this.inner = inner; }

        /// <summary>Applies this step to one solution.</summary>
        public virtual Flowable apply(Sexp arg)
        {
            return inner.apply(arg);
        }

        public virtual Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            return apply(args);
        }
    }

    /// <summary>A promise: a stream computed only when forced.</summary>
    public interface Forzable
    {
        Flowable force();
    }

    [Serializable]
    internal sealed class StreamPromise : Forzable
    {
        private readonly Flowable value;
        public StreamPromise(Flowable value) { this.value = value; }
        public Flowable force() { return value; }
    }

    internal static class StreamUtils
    {
        /// <summary>A stream of s's solutions followed by those of rest(), computed lazily.</summary>
        public static Flowable append(Flowable s, Func<Flowable> rest)
        {
            if (s == null || s == KStream.theEmptyStream)
                return rest() ?? KStream.theEmptyStream;
            if (s is ConsStream)
            {
                ConsStream c = (ConsStream)s;
                return new ConsStream(c.getHead(), () => append(c.tail(), rest));
            }
            return new ConsStream((Sexp)s, rest);
        }

        public static Flowable force(Forzable p)
        {
            Flowable f = p == null ? null : p.force();
            return f ?? KStream.theEmptyStream;
        }

        /// <summary>The list a value stands for when it is used as an argument list.</summary>
        public static Compound toList(Flowable x)
        {
            if (x == null)
                return Compound.nil;
            if (x is Compound)
                return (Compound)x;
            if (x is SegmentAtom)
                return ((SegmentAtom)x).segmentValue();
            if (x is ListAtom)
                return ((ListAtom)x).getExpandedListContent();
            if (x == KStream.theEmptyStream)
                return Compound.nil;
            if (x is KStream)
                return toList(x.getHead());
            throw new UnknownErrorException("Not a list: " + x);
        }
    }
}
