using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Kablok.Runtime.parser.sexpressions.atoms
{
    /// <summary>
    /// A symbol taken as a binding key. The compiled rules cast interned SymbolAtoms to it
    /// (<c>(KSymbol)(KnownSymbols.X)</c>) where they bind or look up a name; it hands back the same
    /// interned atom, so the name binds and compares as the atom does.
    /// </summary>
    [Serializable]
    public sealed class KSymbol
    {
        private readonly SymbolAtom atom;

        public KSymbol(SymbolAtom atom) { this.atom = atom; }

        public SymbolAtom getAtom() { return atom; }

        public static implicit operator SymbolAtom(KSymbol s) { return s == null ? null : s.atom; }

        public static implicit operator KSymbol(SymbolAtom a) { return a == null ? null : new KSymbol(a); }

        public override bool Equals(object obj) { return obj is KSymbol && ReferenceEquals(((KSymbol)obj).atom, atom); }
        public override int GetHashCode() { return atom == null ? 0 : atom.GetHashCode(); }
        public override string ToString() { return atom == null ? "" : atom.ToString(); }
    }
}
