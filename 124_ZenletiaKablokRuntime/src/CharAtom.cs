using System;

namespace Zenletia.Kablok.Runtime.parser.sexpressions.atoms
{
    /// <summary>
    /// A character atom under its short name. The compiled rules cast CharacterAtoms to it before
    /// comparing them (<c>exp.car.equalp((Sexp)(CharAtom)Atoms.DotChar)</c>); it hands back the same
    /// CharacterAtom, so the comparison is the CharacterAtom's own.
    /// </summary>
    [Serializable]
    public sealed class CharAtom
    {
        private readonly CharacterAtom atom;

        public CharAtom(CharacterAtom atom) { this.atom = atom; }

        public static implicit operator CharacterAtom(CharAtom c) { return c == null ? null : c.atom; }

        public static implicit operator CharAtom(CharacterAtom a) { return a == null ? null : new CharAtom(a); }

        public override bool Equals(object obj) { return obj is CharAtom && Equals(((CharAtom)obj).atom, atom); }
        public override int GetHashCode() { return atom == null ? 0 : atom.GetHashCode(); }
        public override string ToString() { return atom == null ? "" : atom.ToString(); }
    }
}
