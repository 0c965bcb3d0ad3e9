using System;
using System.Collections.Generic;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.evaluator.environments
{
    /// <summary>
    /// A chain of scopes. Each environment has its own bindings (from the frame it was adjoined
    /// with, and from defineVariable) and a parent that is searched after them.
    /// </summary>
    [Serializable]
    public class Environment
    {
        private readonly Environment parent;
        private readonly Dictionary<SymbolAtom, Binding> bindings = new Dictionary<SymbolAtom, Binding>();
        private bool initialized;

        public Environment() { }

        public Environment(Environment parent) { this.parent = parent; }

        public Environment getParent() { return parent; }

        /// <summary>A new child environment whose innermost bindings are those of frame.</summary>
        public Environment adjoin(Frame f)
        {
            Environment e = new Environment(this);
            if (f != null)
                f.addTo(e.bindings);
            return e;
        }

        public Environment adjoin(Sexp f)
        {
            if (f == null || f is Frame)
                return adjoin((Frame)f);
            throw new UnknownErrorException("Not a frame: " + f);
        }

        public Environment adjoin(Flowable f)
        {
            return adjoin((Sexp)f);
        }

        internal Binding find(SymbolAtom name)
        {
            for (Environment e = this; e != null; e = e.parent)
            {
                Binding b;
                if (e.bindings.TryGetValue(name, out b))
                    return b;
            }
            return null;
        }

        internal bool isBound(SymbolAtom name) { return find(name) != null; }

        /// <summary>The value bound to name, searched from the innermost scope outwards.</summary>
        public Flowable lookupVariable(SymbolAtom name)
        {
            Binding b = find(name);
            if (b == null)
                throw new UnknownErrorException("Unbound variable: " + name);
            return b.value;
        }

        public Flowable lookupVariable(Sexp name)
        {
            if (!(name is SymbolAtom))
                throw new UnknownErrorException("Not a variable name: " + name);
            return lookupVariable((SymbolAtom)name);
        }

        /// <summary>The same lookup for a name passed as a stream or untyped value.</summary>
        public Flowable lookupVariable(object name)
        {
            return lookupVariable((Sexp)name);
        }

        /// <summary>
        /// Binds name in this environment's own scope and returns the name. A procedure defined
        /// under a name that already holds a rule procedure here is added as a further clause,
        /// tried before the earlier ones; likewise a property defined under a name that already
        /// holds a property here is added as a further alternative of that type, tried before the
        /// earlier ones. Any other value replaces the old one.
        /// </summary>
        public Sexp defineVariable(SymbolAtom name, Flowable value)
        {
            Binding b;
            if (bindings.TryGetValue(name, out b) && MethodAtom.isClause(b.value) && MethodAtom.isClause(value))
                b.value = MethodAtom.addClause(b.value, (ClosureAtom)value);
            else if (b != null && b.value is Property && value is Property)
                b.value = PropertyAlternatives.add((Property)b.value, (Property)value);
            else
                bindings[name] = new Binding(name, value);
            return name;
        }

        /// <summary>defineVariable for a name given as a string or an untyped value, and an untyped value.</summary>
        public Sexp defineVariable(object name, object value)
        {
            return defineVariable(name is string ? SymbolTable.getSymbol((string)name) : (SymbolAtom)name, (Flowable)value);
        }

        /// <summary>Registers closure as a further clause of the method name, tried before the earlier ones.</summary>
        public Flowable defineMethod(SymbolAtom name, Flowable closure)
        {
            Binding b;
            if (bindings.TryGetValue(name, out b) && b.value is ClosureAtom && closure is ClosureAtom)
                b.value = MethodAtom.addClause(b.value, (ClosureAtom)closure);
            else
                bindings[name] = new Binding(name, closure);
            return name;
        }

        /// <summary>
        /// Updates the nearest existing binding of name. A name bound nowhere becomes a global:
        /// it is bound in the outermost environment (the rules set globals they never define).
        /// </summary>
        public Flowable setVariable(SymbolAtom name, Flowable value)
        {
            Binding b = find(name);
            if (b == null)
            {
                Environment global = this;
                while (global.parent != null)
                    global = global.parent;
                global.bindings[name] = new Binding(name, value);
                return value;
            }
            b.value = value;
            return value;
        }

        /// <summary>The same update for a name passed as a stream or string atom.</summary>
        public Flowable setVariable(Flowable name, Flowable value) { return setVariable((SymbolAtom)name.getHead(), value); }

        public void addBinding(Binding b)
        {
            bindings[b.name] = b;
        }

        /// <summary>True once the methods of this environment have been installed.</summary>
        public bool IsInitialized() { return initialized; }

        internal void setInitialized() { initialized = true; }

        /// <summary>The environment as a value that can be passed in argument lists.</summary>
        public Flowable optimize() { return new ObjectAtom(this, null, null); }

        /// <summary>Applies the procedure given as the first argument to the rest, in this environment.</summary>
        public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            return args.car.apply(args.cdr, exp, globals);
        }

        internal IEnumerable<Binding> ownBindings() { return bindings.Values; }
    }

    /// <summary>
    /// A persistent set of bindings. addBinding returns the extended frame and leaves this one as
    /// it was. A frame is an atom (not a list), and so a one-element stream of itself.
    /// </summary>
    [Serializable]
    public abstract class Frame : Atom
    {
        public Frame addBinding(Binding b) { return extend(b); }

        internal abstract Frame extend(Binding b);

        /// <summary>The binding of name in this frame, or null.</summary>
        public abstract Binding getBinding(SymbolAtom name);

        /// <summary>The value of name in this frame, or null when it is unbound.</summary>
        public Flowable getValue(SymbolAtom name)
        {
            Binding b = getBinding(name);
            return b == null ? null : b.value;
        }

        /// <summary>The value of the name spelled name in this frame, or null when it is unbound.</summary>
        public Flowable getValue(string name)
        {
            return getValue(SymbolTable.getSymbol(name));
        }

        internal abstract void addTo(Dictionary<SymbolAtom, Binding> table);
    }

    [Serializable]
    public class PairFrame : Frame
    {
        public static new PairFrame nil = new PairFrame(null, null);

        private readonly Binding binding;
        private readonly PairFrame next;

        private PairFrame(Binding binding, PairFrame next)
        {
            this.binding = binding;
            this.next = next;
        }

        public new PairFrame addBinding(Binding b)
        {
            return new PairFrame(b, this);
        }

        internal override Frame extend(Binding b) { return addBinding(b); }

        public override Binding getBinding(SymbolAtom name)
        {
            for (PairFrame f = this; f.binding != null; f = f.next)
                if (f.binding.name == name)
                    return f.binding;
            return null;
        }

        internal override void addTo(Dictionary<SymbolAtom, Binding> table)
        {
            // The newest binding of a name wins, as in getBinding.
            for (PairFrame f = this; f.binding != null; f = f.next)
                if (!table.ContainsKey(f.binding.name))
                    table[f.binding.name] = f.binding;
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("#<frame");
            for (PairFrame f = this; f.binding != null; f = f.next)
                sb.Append(' ').Append(f.binding.name).Append('=').Append(f.binding.value);
            return sb.Append('>').ToString();
        }
    }

    /// <summary>A name and its value; the value is updated in place by setVariable.</summary>
    [Serializable]
    public class Binding : Sexp
    {
        public readonly SymbolAtom name;
        public Flowable value;

        public Binding(SymbolAtom name, Flowable value)
        {
            this.name = name;
            this.value = value;
        }

        public Binding(string name, Flowable value) : this(SymbolTable.getSymbol(name), value) { }

        public Binding(object name, Flowable value) : this(name is string ? SymbolTable.getSymbol((string)name) : (SymbolAtom)name, value) { }

        /// <summary>The first solution of the bound value.</summary>
        public new Sexp firstValue() { return value == null ? null : value.getHead(); }

        public override string ToString() { return "#<binding " + name + "=" + value + ">"; }
    }
}

namespace Zenletia.Kablok.Runtime.evaluator.environments
{
    /// <summary>A reference to a variable by name, resolved in an environment when read.</summary>
    [Serializable]
    public class VariableRef
    {
        public readonly SymbolAtom name;

        public VariableRef(SymbolAtom name) { this.name = name; }

        public static explicit operator VariableRef(SymbolAtom a) { return a == null ? null : new VariableRef(a); }

        public static implicit operator SymbolAtom(VariableRef r) { return r == null ? null : r.name; }

        public Flowable getValue(Environment env) { return env.lookupVariable(name); }
    }
}
