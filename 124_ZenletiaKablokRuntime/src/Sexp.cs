using System;
using System.Text;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.parser.sexpressions
{
    /// <summary>
    /// All data. A Sexp is a one-element stream of itself: its head is itself, flatmap applies
    /// the function to it once, and interleave puts it in front of the other stream.
    /// </summary>
    [Serializable]
    public abstract class Sexp : Flowable
    {
        /// <summary>The empty list.</summary>
        public static Sexp nil { get { return Compound.nil; } }

        public override Sexp getHead() { return this; }

        public override Flowable flatmap(InternalFunction f) { return f.apply(this); }

        public override Flowable interleave(Forzable p)
        {
            // p is forced only when the tail is needed.
            return new ConsStream(this, () => StreamUtils.force(p));
        }

        public override Flowable interleave(Flowable s)
        {
            return new ConsStream(this, () => s);
        }

        public override Flowable forceAllSolutions() { return this; }

        public override bool isSingletonStream() { return true; }

        /// <summary>
        /// Compound.Length hides this method rather than overriding it, so the cast is needed.
        /// Through a Sexp a list counts its elements and any atom counts 1.
        /// </summary>
        public override int Length() { return this is Compound ? ((Compound)this).Length() : 1; }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            throw new UnknownErrorException("Not a procedure: " + this);
        }

        public override Compound crossCons(Flowable x)
        {
            return new Compound(this, StreamUtils.toList(x));
        }

        /// <summary>A single value spliced into a list is one element.</summary>
        public override Compound crossAppend(Flowable x)
        {
            return new Compound(this, StreamUtils.toList(x));
        }

        /// <summary>Structural equality; atoms override it, the default is identity.</summary>
        public override bool equalp(Sexp o)
        {
            return ReferenceEquals(this, o);
        }

        public virtual bool equal(Sexp o) { return equalp(o); }

        /// <summary>True for a value that is not yet a constant.</summary>
        public virtual bool symbolicP() { return false; }

        public virtual bool typedExpressionp() { return false; }

        /// <summary>The wrapped expression of a typed expression; a plain expression is its own.</summary>
        public virtual Sexp getExpression() { return this; }

        /// <summary>The value as a list: a segment's cells as a fresh list, a list itself.</summary>
        public virtual Compound segmentValue()
        {
            throw new UnknownErrorException("Not a segment: " + this);
        }

        /// <summary>
        /// Compound hides car and cdr with fields. These properties run only when the static type
        /// is Sexp, and they throw for atoms and for the empty list.
        /// </summary>
        public Compound cdr
        {
            get
            {
                if (this is Compound && this != Compound.nil)
                    return ((Compound)this).cdr;
                throw new UnknownErrorException("cdr of a non-list: " + this);
            }
        }

        public Sexp car
        {
            get
            {
                if (this is Compound && this != Compound.nil)
                    return ((Compound)this).car;
                throw new UnknownErrorException("car of a non-list: " + this);
            }
        }

        public Flowable asFlowable() { return this; }

        public Sexp firstValue() { return this; }

        /// <summary>The printed text, with strings and characters unquoted.</summary>
        public virtual string toUnquotedString() { return ToString(); }
    }
}

namespace Zenletia.Kablok.Runtime.parser.sexpressions.compounds
{
    /// <summary>A cons cell. Compound.nil is the one shared empty list, compared by reference.</summary>
    [Serializable]
    public class Compound : Sexp
    {
        /// <summary>
        /// nil's car and cdr stay null. Every loop over a list stops at this instance, so a list
        /// must end in it.
        /// </summary>
        public static new Compound nil = new Compound();

        public new Sexp car;
        public new Compound cdr;

        private Compound() { }

        public Compound(Sexp car, Compound cdr)
        {
            this.car = car;
            // A null cdr is stored as nil, so every list built this way ends at the shared empty
            // list.
            this.cdr = cdr ?? nil;
        }

        public new int Length()
        {
            int n = 0;
            // The null test also stops the count at nil's own null cdr.
            for (Compound c = this; c != nil && c != null; c = c.cdr)
                n++;
            return n;
        }

        public Sexp getCar() { return car; }
        public Compound getCdr() { return cdr; }
        public bool isEmpty() { return this == nil; }
        public bool isNil() { return this == nil; }
        public bool eq(Compound c) { return ReferenceEquals(this, c); }

        public Compound reverse()
        {
            Compound r = nil;
            // Fresh cells are built, so the original list is left unchanged. Reversing nil gives
            // nil.
            for (Compound c = this; c != nil; c = c.cdr)
                r = new Compound(c.car, r);
            return r;
        }

        /// <summary>The list with a trailing segment atom spliced into it.</summary>
        public Compound withEndingAtomToKons()
        {
            // (a b S), where S's segment value is (c d), gives (a b c d). The cells before the
            // segment are copied.
            if (this == nil)
                return this;
            if (cdr == nil && car is SegmentAtom)
                return ((SegmentAtom)car).segmentValue();
            return new Compound(car, cdr.withEndingAtomToKons());
        }

        public static Compound list(params Sexp[] items)
        {
            Compound r = nil;
            // The list is built from the back so that item order is kept. No items give nil.
            for (int i = items.Length - 1; i >= 0; i--)
                r = new Compound(items[i], r);
            return r;
        }

        public static Compound cast(Compound c) { return c; }

        public override Compound segmentValue() { return this; }

        public override Compound crossAppend(Flowable x)
        {
            // This list's cells are copied and the tail is shared: (a b) with (c) gives (a b c).
            Compound tail = StreamUtils.toList(x);
            if (this == nil)
                return tail;
            return new Compound(car, cdr.crossAppend(tail));
        }

        public override bool equalp(Sexp o)
        {
            if (ReferenceEquals(this, o))
                return true;
            // A segment compares as the list it holds.
            if (o is SegmentAtom)
                o = ((SegmentAtom)o).segmentValue();
            if (!(o is Compound))
                return false;
            Compound a = this, b = (Compound)o;
            while (a != nil && b != nil)
            {
                if (!Equality.equalp(a.car, b.car))
                    return false;
                a = a.cdr;
                b = b.cdr;
            }
            // Lists of different lengths are unequal even when one is a prefix of the other.
            return a == nil && b == nil;
        }

        public override int GetHashCode()
        {
            // The hash is built from the element hashes in order, so lists that are equalp hash
            // alike. nil gives 17, and (a) gives 17*31 + hash(a), which wraps silently on
            // overflow.
            int h = 17;
            for (Compound c = this; c != nil; c = c.cdr)
                h = h * 31 + Equality.hash(c.car);
            return h;
        }

        /// <summary>
        /// Lists used as Dictionary keys therefore compare structurally.
        /// </summary>
        public override bool Equals(object obj) { return obj is Sexp && equalp((Sexp)obj); }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("(");
            for (Compound c = this; c != nil; c = c.cdr)
            {
                if (c != this)
                    sb.Append(' ');
                sb.Append(c.car == null ? "null" : c.car.ToString());
            }
            return sb.Append(')').ToString();
        }
    }

    /// <summary>A typed expression: an expression with the slots (a frame of named values) that describe it.</summary>
    [Serializable]
    public class TypedExpression : Sexp
    {
        protected Sexp expression;
        protected Frame slots;

        public TypedExpression(Sexp expression, Frame slots)
        {
            this.expression = expression;
            // Null slots become the empty frame.
            this.slots = slots ?? PairFrame.nil;
        }

        public override bool typedExpressionp() { return true; }
        public override Sexp getExpression() { return expression; }
        public Frame getSlots() { return slots; }
        /// <summary>
        /// The wrapped expressions are compared. A typed expression with a null expression equals
        /// only itself.
        /// </summary>
        public override bool equalp(Sexp o) { return ReferenceEquals(this, o) || (expression != null && expression.equalp(o is TypedExpression ? o.getExpression() : o)); }
        public override string ToString() { return expression == null ? "null" : expression.ToString(); }
    }

    internal static class Equality
    {
        public static bool equalp(Sexp a, Sexp b)
        {
            // This test comes first, so two nulls are equal.
            if (ReferenceEquals(a, b))
                return true;
            if (a == null || b == null)
                return false;
            return a.equalp(b);
        }

        public static int hash(Sexp a)
        {
            return a == null ? 0 : a.GetHashCode();
        }
    }
}
