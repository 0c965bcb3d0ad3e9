using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Kablok.Runtime.evaluator.environments
{
    /// <summary>
    /// A symbol named as an environment variable. The compiled rules cast interned SymbolAtoms
    /// to it in <c>env.lookupVariable((Variable)Symbols.X)</c> and <c>env.defineVariable((Variable)Symbols.X, v)</c>;
    /// it hands back the same interned atom, so lookups and definitions reach the atom's binding.
    /// </summary>
    [Serializable]
    public sealed class Variable
    {
        private readonly SymbolAtom atom;

        public Variable(SymbolAtom atom) { this.atom = atom; }

        public SymbolAtom getAtom() { return atom; }

        public static implicit operator SymbolAtom(Variable s) { return s == null ? null : s.atom; }

        public static implicit operator Variable(SymbolAtom a) { return a == null ? null : new Variable(a); }

        public override bool Equals(object obj) { return obj is Variable && ReferenceEquals(((Variable)obj).atom, atom); }
        public override int GetHashCode() { return atom == null ? 0 : atom.GetHashCode(); }
        public override string ToString() { return atom == null ? "" : atom.ToString(); }
    }
}
