using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Kablok.Runtime.parser.sexpressions.symbols
{
    /// <summary>
    /// A symbol seen as a name rather than as a value. The compiled rules convert interned
    /// SymbolAtoms to it (<c>(Symbol)SymbolAtoms.X</c>) and hand it back where bindings and
    /// lookups take a SymbolAtom; both conversions keep the same interned atom, so the names
    /// bind and compare as the atom does.
    /// </summary>
    [Serializable]
    public sealed class Symbol
    {
        private readonly SymbolAtom atom;

        public Symbol(SymbolAtom atom) { this.atom = atom; }

        public SymbolAtom getAtom() { return atom; }

        public static implicit operator SymbolAtom(Symbol s) { return s == null ? null : s.atom; }

        public static implicit operator Symbol(SymbolAtom a) { return a == null ? null : new Symbol(a); }

        public override bool Equals(object obj) { return obj is Symbol && ReferenceEquals(((Symbol)obj).atom, atom); }
        public override int GetHashCode() { return atom == null ? 0 : atom.GetHashCode(); }
        public override string ToString() { return atom == null ? "" : atom.ToString(); }
    }
}
