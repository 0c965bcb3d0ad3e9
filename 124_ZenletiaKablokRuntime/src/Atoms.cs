/*
 * Defines the value atoms of the Kablok runtime: symbols, strings, numbers, characters, booleans,
 * quoted data, list segments, lists, procedures, object types, properties and wrapped .NET
 * objects. Equality runs through equalp overrides. Integers and floats compare numerically across
 * the two types, symbols compare by identity, and strings never equal symbols. A SegmentAtom
 * rebuilds a fresh list from its start and end cells on every read, so a later setEnd changes what
 * it reports. Procedures throw unless a subclass overrides apply, call or ifmethod. Applying a
 * TypeConstructor matches arguments to a frame, runs execbody in the adjoined environment, then
 * marks it initialized and returns an ObjectAtom.
 */
using System;
using System.Globalization;
using System.Text;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Kablok.Runtime.parser.sexpressions.atoms
{
    /// <summary>
    /// Empty base for the non-list values below; it adds nothing to Sexp, so each subclass supplies
    /// its own overrides.
    /// </summary>
    [Serializable]
    public abstract class Atom : Sexp
    {
    }

    /// <summary>
    /// SymbolTable.getSymbol reached where a field named SymbolTable (a symbol) hides the class; an extension, so
    /// it also answers while that field is still null during its class's static initialization.
    /// </summary>
    public static class SymbolAtomExtensions
    {
        /// <summary>
        /// The receiver is never read, so the call works even on a null field; the fully qualified
        /// class name gets past the hiding field.
        /// </summary>
        public static SymbolAtom getSymbol(this SymbolAtom symbolTable, string name) { return Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(name); }
    }

    /// <summary>An interned symbol; made only through SymbolTable.getSymbol and compared by identity. A symbol is a string atom of its name.</summary>
    [Serializable]
    public class SymbolAtom : StringAtom
    {
        private readonly string name;

        /// <summary>
        /// The name is also passed up as the string value, so getValue and toUnquotedString return
        /// the symbol's name.
        /// </summary>
        internal SymbolAtom(string name) : base(name) { this.name = name; }

        public string getName() { return name; }

        /// <summary>
        /// Besides identity, a TypedExpression wrapper matches when its inner expression is this
        /// same symbol. StringAtom.Equals calls this override virtually, so symbols stay
        /// identity-compared there too.
        /// </summary>
        public override bool equalp(Sexp o) { return ReferenceEquals(this, o) || (o is TypedExpression && equalp(o.getExpression())); }
        public override int GetHashCode() { return name.GetHashCode(); }
        public override string ToString() { return name; }
    }

    [Serializable]
    public class StringAtom : Atom
    {
        private readonly string value;

        /// <summary>
        /// A null string is stored as the empty string, so value is never null.
        /// </summary>
        public StringAtom(string s) { value = s ?? ""; }

        public string getValue() { return value; }

        /// <summary>One CharacterAtom per character.</summary>
        public Compound toCharList()
        {
            // Building from the last character backwards lets each new cell be consed onto the
            // front: "ab" gives (#\a #\b), and "" gives Compound.nil.
            Compound r = Compound.nil;
            for (int i = value.Length - 1; i >= 0; i--)
                r = new Compound(new CharacterAtom(value[i]), r);
            return r;
        }

        /// <summary>
        /// Rejecting SymbolAtom on the argument side keeps this symmetric with SymbolAtom.equalp,
        /// so the string "a" and the symbol a are never equalp.
        /// </summary>
        public override bool equalp(Sexp o) { return o is StringAtom && !(o is SymbolAtom) && ((StringAtom)o).value == value; }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override bool Equals(object obj) { return obj is StringAtom && equalp((StringAtom)obj); }
        public override string toUnquotedString() { return value; }

        public override string ToString()
        {
            // Backslashes are doubled before quotes are escaped; in the other order the backslash
            // added before a quote would itself be doubled. For example, a"b prints as "a\"b".
            return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }

    [Serializable]
    public class IntegerAtom : Atom
    {
        private readonly long value;

        public IntegerAtom(long v) { value = v; }

        public long getValue() { return value; }

        public override bool equalp(Sexp o)
        {
            if (o is IntegerAtom) return ((IntegerAtom)o).value == value;
            // The long is widened to double for the comparison, so 3 and 3.0 are equalp.
            if (o is FloatAtom) return ((FloatAtom)o).getValue() == value;
            return false;
        }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override bool Equals(object obj) { return obj is Sexp && equalp((Sexp)obj); }
        /// <summary>
        /// The invariant culture keeps printed numbers independent of the machine's locale.
        /// </summary>
        public override string ToString() { return value.ToString(CultureInfo.InvariantCulture); }
    }

    [Serializable]
    public class FloatAtom : Atom
    {
        private readonly double value;

        public FloatAtom(double d) { value = d; }

        public double getValue() { return value; }

        public override bool equalp(Sexp o)
        {
            if (o is FloatAtom) return ((FloatAtom)o).value == value;
            if (o is IntegerAtom) return ((IntegerAtom)o).getValue() == value;
            return false;
        }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override bool Equals(object obj) { return obj is Sexp && equalp((Sexp)obj); }
        /// <summary>
        /// The "R" round-trip format prints enough digits to read back the same double, and the
        /// invariant culture fixes the decimal point.
        /// </summary>
        public override string ToString() { return value.ToString("R", CultureInfo.InvariantCulture); }
    }

    [Serializable]
    public class CharacterAtom : Atom
    {
        private readonly char value;

        public CharacterAtom(char c) { value = c; }

        public char getValue() { return value; }

        public override bool equalp(Sexp o) { return o is CharacterAtom && ((CharacterAtom)o).value == value; }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override bool Equals(object obj) { return obj is Sexp && equalp((Sexp)obj); }
        public override string toUnquotedString() { return value.ToString(); }
        /// <summary>
        /// Prints the character after a #\ prefix, so 'a' shows as #\a.
        /// </summary>
        public override string ToString() { return "#\\" + value; }
    }

    /// <summary>The type of Globals.TRUE and Globals.FALSE; there are only those two.</summary>
    [Serializable]
    public class BooleanAtom : Atom
    {
        private readonly bool value;

        /// <summary>
        /// Internal, so code outside this assembly cannot construct more instances.
        /// </summary>
        internal BooleanAtom(bool value) { this.value = value; }

        public bool getValue() { return value; }

        public override string ToString() { return value ? "#t" : "#f"; }
    }

    /// <summary>A quoted datum.</summary>
    [Serializable]
    public class QuotedAtom : Atom
    {
        private readonly Sexp datum;

        public QuotedAtom(Sexp s) { datum = s; }

        public Sexp getDatum() { return datum; }

        /// <summary>
        /// The datum serves as the expression; it is the same object getDatum returns.
        /// </summary>
        public override Sexp getExpression() { return datum; }
        /// <summary>
        /// Quoted atoms compare structurally through Equality.equalp on their data, and the hash
        /// below uses the same Equality helpers.
        /// </summary>
        public override bool equalp(Sexp o) { return o is QuotedAtom && Equality.equalp(datum, ((QuotedAtom)o).datum); }
        public override int GetHashCode() { return Equality.hash(datum); }
        public override string ToString() { return "'" + datum; }
    }

    /// <summary>
    /// The cells of a list from start up to, but not including, end. setEnd changes the segment
    /// in place, so a frame that holds it sees the new end.
    /// </summary>
    [Serializable]
    public class SegmentAtom : Atom
    {
        /// <summary>
        /// Both bounds are cell references into one list; start is fixed after construction, while
        /// end can move through setEnd.
        /// </summary>
        private Compound start;
        private Compound end;

        public SegmentAtom(Compound start, Compound end)
        {
            // A null bound becomes Compound.nil, so copy and isEmpty never meet a null cell.
            this.start = start ?? Compound.nil;
            this.end = end ?? Compound.nil;
        }

        /// <summary>
        /// Each argument must be a Compound or null; any other Sexp fails the cast with
        /// InvalidCastException.
        /// </summary>
        public SegmentAtom(Sexp start, Sexp end) : this((Compound)start, (Compound)end) { }

        public void setEnd(Compound end) { this.end = end ?? Compound.nil; }

        /// <summary>
        /// The stream is first turned into a list by StreamUtils.toList, then stored under the same
        /// null rule.
        /// </summary>
        public void setEnd(Flowable end) { setEnd(StreamUtils.toList(end)); }

        public Compound getStart() { return start; }
        public Compound getEnd() { return end; }
        /// <summary>
        /// Compares cell references, not contents: the segment is empty when start already is the
        /// end cell, or when the list is nil.
        /// </summary>
        public bool isEmpty() { return start == end || start == Compound.nil; }

        public override Compound segmentValue()
        {
            // Returns a freshly built list on every call, so callers can change the result without
            // touching the underlying cells.
            return copy(start);
        }

        private Compound copy(Compound c)
        {
            // Copying stops at the end cell or at nil. For (1 2 3) with end at the third cell, the
            // copy is (1 2); if end is not in the list, the whole tail is copied.
            if (c == end || c == Compound.nil)
                return Compound.nil;
            // Iterative copy keeps long segments off the stack.
            Compound head = new Compound(c.car, Compound.nil), last = head;
            for (c = c.cdr; c != end && c != Compound.nil; c = c.cdr)
            {
                Compound cell = new Compound(c.car, Compound.nil);
                last.cdr = cell;
                last = cell;
            }
            return head;
        }

        /// <summary>
        /// Appends onto a copy, so the shared list is left as it was.
        /// </summary>
        public override Compound crossAppend(Flowable x)
        {
            return segmentValue().crossAppend(x);
        }

        /// <summary>
        /// Counting first builds a full copy, so this costs an allocation per cell.
        /// </summary>
        public override int Length() { return segmentValue().Length(); }

        public override bool equalp(Sexp o)
        {
            if (ReferenceEquals(this, o)) return true;
            // Both segments and plain lists are compared through the copied list's equalp, so a
            // segment can equal an ordinary list with the same elements.
            if (o is SegmentAtom || o is Compound) return segmentValue().equalp(o);
            return false;
        }
        /// <summary>
        /// The hash comes from the current copy, so it changes whenever setEnd moves the end.
        /// </summary>
        public override int GetHashCode() { return segmentValue().GetHashCode(); }
        public override bool Equals(object obj) { return obj is Sexp && equalp((Sexp)obj); }

        public override string ToString()
        {
            string s = segmentValue().ToString();
            // The @ prefix marks a segment in printed output, e.g. @(1 2).
            return "@" + s;
        }
    }

    /// <summary>A list value whose content is a list with segments spliced in.</summary>
    [Serializable]
    public class ListAtom : Atom
    {
        private readonly Compound content;

        /// <summary>
        /// A null content is stored as Compound.nil.
        /// </summary>
        public ListAtom(Compound content) { this.content = content ?? Compound.nil; }

        /// <summary>
        /// The expanded form is computed from content on each call rather than stored.
        /// </summary>
        public Compound getExpandedListContent() { return content.withEndingAtomToKons(); }

        /// <summary>
        /// Against another ListAtom both sides are expanded; otherwise the expanded content is
        /// compared with o directly, so a ListAtom can equal a plain list.
        /// </summary>
        public override bool equalp(Sexp o) { return o is ListAtom ? getExpandedListContent().equalp(((ListAtom)o).getExpandedListContent()) : getExpandedListContent().equalp(o); }
        public override string ToString() { return getExpandedListContent().ToString(); }
    }

    /// <summary>
    /// A procedure. Generated rules override apply and resume their delayed steps through call
    /// and ifmethod; getcopy gives the same procedure bound to another environment.
    /// </summary>
    [Serializable]
    public class ClosureAtom : Atom, DelayedCallInterface, Ifable, Procedure, Evaluable
    {
        /// <summary>
        /// Public and mutable; getcopy relies on replacing it in a clone.
        /// </summary>
        public Environment env;

        /// <summary>The empty stream, as generated closures name it bare.</summary>
        protected static Flowable theEmptyStream { get { return KStream.theEmptyStream; } }

        public ClosureAtom() { }

        public ClosureAtom(Environment env) { this.env = env; }

        /// <summary>
        /// The base procedure cannot be applied; every applicable subclass must override this.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            throw new UnknownErrorException("Procedure " + this + " cannot be applied");
        }

        /// <summary>
        /// The label picks which delayed step to resume; the base class has none, so any label
        /// throws.
        /// </summary>
        public virtual Flowable call(int label, object[] state, Sexp arg)
        {
            throw new UnknownErrorException("Procedure " + this + " has no continuation " + label);
        }

        public virtual Flowable ifmethod(int label, Environment env, Globals globals)
        {
            throw new UnknownErrorException("Procedure " + this + " has no branch " + label);
        }

        public virtual ClosureAtom getcopy(Environment env)
        {
            // MemberwiseClone is shallow: every other field is shared with the original, and only
            // env is replaced on the copy. The original keeps its own environment.
            ClosureAtom c = (ClosureAtom)MemberwiseClone();
            c.env = env;
            return c;
        }

        /// <summary>
        /// Bundles this closure with a label and state array so that step can be resumed later.
        /// </summary>
        public GenericInternalFunction makeGenericInternalFunction(int label, object[] state)
        {
            return new GenericInternalFunction(this, label, state);
        }

        public GenericPromise makeGenericPromise(int label, object[] state)
        {
            return new GenericPromise(this, label, state);
        }

        /// <summary>
        /// Uses the runtime subclass name, so generated procedures print under their own type
        /// names.
        /// </summary>
        public override string ToString() { return "#<procedure " + GetType().Name + ">"; }
    }

    /// <summary>A procedure that wraps a .NET call; checkParameters validates the arguments first.</summary>
    [Serializable]
    public class NativeClosureAtom : ClosureAtom
    {
        public NativeClosureAtom() { }

        /// <summary>
        /// Accepts every argument list by default; a subclass overrides this to reject bad
        /// arguments before its .NET call.
        /// </summary>
        public virtual void checkParameters(Compound args) { }
    }

    /// <summary>
    /// An object type. Applying it matches the arguments into a frame, adjoins the frame to the
    /// type's environment, runs execbody there (which installs the methods once per environment)
    /// and returns the new object.
    /// </summary>
    [Serializable]
    public class TypeConstructor : ClosureAtom
    {
        /// <summary>
        /// When null, apply falls back to the globals supplied by its caller.
        /// </summary>
        public Globals globals;
        /// <summary>
        /// Set outside the constructor; wherever it is null, name is used in its place.
        /// </summary>
        public SymbolAtom type;
        internal SymbolAtom name;

        /// <summary>
        /// The argument is stored in name, not type, so type stays null until something assigns it.
        /// </summary>
        public TypeConstructor(SymbolAtom type)
        {
            this.name = type;
        }

        public virtual void execbody(Environment env, Globals globals) { }

        public virtual Flowable match(Compound args, Environment env, Globals globals)
        {
            // The default pattern matches only an empty argument list, giving the single frame
            // PairFrame.nil; any arguments yield the empty stream, meaning no match.
            return args == Compound.nil ? evaluator.environments.PairFrame.nil : KStream.theEmptyStream;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Globals g = this.globals ?? globals;
            Flowable frames = match(args, env, g);
            // No match is detected by reference against the shared empty stream, and is then
            // reported through ApplyProtocol.noMatch with the calling expression.
            if (frames == KStream.theEmptyStream)
                return ApplyProtocol.noMatch(exp);
            // Only the first matching frame is used, even if match yields several.
            Environment objectEnv = env.adjoin(frames.getHead());
            execbody(objectEnv, g);
            // setInitialized is called only after execbody has run, so the body runs while the
            // object environment is not yet marked initialized.
            objectEnv.setInitialized();
            // The object's type falls back to the constructor's name, while its class name is
            // always name.
            return new ObjectAtom(objectEnv, type ?? name, name);
        }

        public override string ToString() { return "#<type " + (type ?? name) + ">"; }
    }

    /// <summary>An object made by a TypeConstructor: its environment holds its state and methods.</summary>
    [Serializable]
    internal class ObjectAtom : Atom
    {
        internal readonly Environment objectEnv;
        internal readonly SymbolAtom type;
        internal readonly SymbolAtom className;

        internal ObjectAtom(Environment objectEnv, SymbolAtom type, SymbolAtom className)
        {
            this.objectEnv = objectEnv;
            this.type = type;
            this.className = className;
        }

        public Environment getEnvironment() { return objectEnv; }

        /// <summary>
        /// Prints the type symbol, or "environment" when the object has none.
        /// </summary>
        public override string ToString() { return "#<" + (type != null ? type.ToString() : "environment") + ">"; }
    }

    /// <summary>A property: a pattern type that smatch tests an expression against.</summary>
    [Serializable]
    public class Property : TypeConstructor
    {
        protected int id;

        /// <summary>
        /// Passing null leaves both name and type null until set elsewhere; ToString then prints
        /// "#&lt;property &gt;".
        /// </summary>
        public Property() : base(null) { }

        public Property(Environment env, Globals globals, int id) : base(null)
        {
            this.env = env;
            this.globals = globals;
            this.id = id;
        }

        /// <summary>The frames in which exp has this property; the empty stream when it has not.</summary>
        public virtual Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            // The default property holds for nothing: it always yields the empty stream.
            return KStream.theEmptyStream;
        }

        /// <summary>Applied to one argument, a property tests it.</summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Exactly one argument is required: an empty list or a second element throws.
            if (args == Compound.nil || args.cdr != Compound.nil)
                throw new UnknownErrorException("Property " + type + " expects one argument");
            // The test runs in the property's own environment, not the caller's. Any frame at all
            // gives TRUE and the frames themselves are discarded; the empty stream gives FALSE.
            return smatch(args.car, env, this.globals ?? globals) == KStream.theEmptyStream ? Globals.FALSE : Globals.TRUE;
        }

        public override string ToString() { return "#<property " + type + ">"; }
    }

    /// <summary>A .NET object carried as a Kablok value.</summary>
    [Serializable]
    public class NativeTypedExpression : Sexp
    {
        private readonly object instance;

        public NativeTypedExpression(object instance) { this.instance = instance; }

        public object getNativeInstance() { return instance; }

        public override bool equalp(Sexp o)
        {
            // The static object.Equals treats two null instances as equal; otherwise it uses the
            // instance's own Equals.
            return o is NativeTypedExpression && Equals(instance, ((NativeTypedExpression)o).instance);
        }
        /// <summary>
        /// A null instance hashes to 0, consistent with null instances being equal.
        /// </summary>
        public override int GetHashCode() { return instance == null ? 0 : instance.GetHashCode(); }
        public override string ToString() { return "#<native " + (instance == null ? "null" : instance.ToString()) + ">"; }
    }
}
